/*
 * Applies one live international forex quote to the forward-rate calculator grid. The grid's row
 * count picks the layout: 23 rows or 19 rows, and any other count does nothing. The quote symbol
 * is either a spot symbol or a spot symbol followed by a tenor code. A spot quote rewrites row 0.
 * A tenor quote is mapped to a fixed row, written there in the selected display format, and turned
 * into an annualized premium and an outright forward rate, both built from the spot bid and ask
 * held in row 0. Each written cell is colored up, down or default against the value it replaced,
 * and the window title shows the latest update time. After a spot or in-range tenor update, two
 * other grid updaters get the same quote, and any exception stops the update and is logged.
 */
using System;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    public partial class CFrmFWDRateCalculator : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// Takes the composite quote symbol, the incoming bid (buy) and ask (sell), the open, high,
        /// low and close values, and the source and time strings that are copied into the row
        /// unchanged. Row 0 must already hold numeric spot bid and ask text before any quote
        /// arrives, because both layouts parse those two cells first. If either cell is empty, null
        /// or not a number, the parse throws and the whole quote ends in the log instead of the
        /// grid.
        /// </summary>
        private void IntlForexLiveDataUpdate(string f_strCompositeSymbol, double f_dbBuyRate, double f_dbSellRate, double f_dbOpen, double f_dbHigh, double f_dbLow, double f_dbClose, string f_strSource, string f_strTime)
        {
            // Every grid read and number parse below can throw. The single catch at the end turns
            // any such failure into a log entry, so a bad quote never reaches the caller. Cells
            // written before the failure keep their new values.
            try
            {
                int l_nRowCount;
                // The 23-row layout keeps the spot in row 0 and tenors ON through 05Y in rows 1 to
                // 22. A tenor whose mapped row is 23 or higher is never written. The 19-row block
                // further down repeats this logic with its own locals and a shorter tenor map.
                if (this.m_dgvGridView.Rows.Count == 23)
                {
                    // On the first call the stored previous update time is still empty. Seeding it
                    // with the current time makes the comparison below treat the two as equal, so
                    // the title is set on the first quote.
                    if (this.m_strTempLUT == "")
                    {
                        this.m_strTempLUT = this.m_strLastUpdateTime;
                    }
                    // DateTime.Parse throws on any text it cannot read as a date and time. That
                    // sends control straight to the catch, so neither the title nor any cell is
                    // updated for this quote.
                    DateTime l_dtLastUpdate = DateTime.Parse(this.m_strLastUpdateTime);
                    DateTime l_dtPrevUpdate = DateTime.Parse(this.m_strTempLUT);
                    // The title is refreshed only when the current update time is the same as or
                    // later than the last one shown. An older time leaves the title unchanged.
                    // When it passes, the stored comparison time moves forward to the current time
                    // before the field is turned into display text.
                    if (DateTime.Compare(l_dtLastUpdate, l_dtPrevUpdate) >= 0)
                    {
                        this.m_strTempLUT = this.m_strLastUpdateTime;
                        // The last-update-time field is rewritten in place into its display form,
                        // with a leading label and an IST suffix when the configured time-zone
                        // offset is zero. After this call the field holds the decorated text, not
                        // the raw time.
                        this.m_strLastUpdateTime = "   LUT : " + this.m_strLastUpdateTime;
                        if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                        {
                            this.m_strLastUpdateTime += " IST";
                        }
                        // The window text changes only while the title bar is visible. Tag always
                        // receives the same caption, so the caption is available whether or not
                        // the title is shown.
                        if (this.IsTitleVisible)
                        {
                            this.Text = "FWD-Rate Calc - " + this.m_strFWDCalcCurrencyName + " " + this.m_strLastUpdateTime;
                        }
                        this.Tag = "FWD-Rate Calc - " + this.m_strFWDCalcCurrencyName + " " + this.m_strLastUpdateTime;
                    }
                    // These flags are set only by the ON and TN cases of the tenor map. They
                    // suppress writing to row 1 or row 2 when the calculation date leads to
                    // skipping that tenor.
                    bool l_bSkipONRow = false;
                    bool l_bSkipTNRow = false;
                    string l_strQuoteSymbol = f_strCompositeSymbol;
                    double l_dBidRate = f_dbBuyRate;
                    double l_dAskRate = f_dbSellRate;
                    // The incoming mid is the plain average of bid and ask, before any display
                    // scaling. For example, bid 83.50 and ask 83.60 give 83.55. It is compared
                    // against the row's previous mid to pick the mid column's color.
                    double l_dMidRate = (l_dBidRate + l_dAskRate) / 2;
                    string l_strPrevBid = "";
                    double l_dPrevBid = 0.0;
                    string l_strPrevAsk = "";
                    double l_dPrevAsk = 0.0;
                    double l_dPrevMid = 0.0;
                    double l_dBidAskSum = 0.0;
                    double l_dDays = 0.0;
                    double l_dBidPremium = 0.0;
                    string l_strPrevBidPremium = string.Empty;
                    string l_strPrevTenorBid = "";
                    double l_dAskPremium = 0.0;
                    double l_dPrevBidPremium = 0.0;
                    string l_strPrevTenorAsk = "";
                    string l_strPrevAskPremium = "";
                    double l_dPrevAskPremium = 0.0;
                    double l_dPrevFwdBid = 0.0;
                    double l_dPrevFwdAsk = 0.0;
                    int l_nTenorRow = 0;
                    int l_nSpotSymbolLength = 0;
                    string l_strTenor = "";
                    double l_dFwdBid = 0.0;
                    double l_dFwdAsk = 0.0;
                    double l_dOpen = f_dbOpen;
                    double l_dHigh = f_dbHigh;
                    double l_dLow = f_dbLow;
                    double l_dClose = f_dbClose;
                    string l_strPrevClose = string.Empty;
                    string l_strPrevOpen = "";
                    string l_strPrevHigh = "";
                    string l_strPrevLow = "";
                    l_nRowCount = this.m_dgvGridView.Rows.Count;
                    // Row 0's spot bid and ask are read before this quote is applied. Tenor quotes
                    // therefore build premiums and forward rates from the spot values already on
                    // screen. A spot quote rewrites row 0 later in this block, and that does not
                    // change these locals.
                    string l_strSpotBid = this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                    double l_dSpotBid = double.Parse(l_strSpotBid);
                    string l_strSpotAsk = this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                    double l_dSpotAsk = double.Parse(l_strSpotAsk);
                    // The quote symbol is split by position on its trimmed text. Symbols
                    // containing COMP have a 10-character spot part and a tenor starting at index
                    // 15. Other symbols have a 7-character spot part and a tenor starting at index
                    // 8. For example, an 11-character plain symbol yields its last three
                    // characters as the tenor, such as 01M.
                    if (l_strQuoteSymbol.Trim().Contains("COMP"))
                    {
                        l_nSpotSymbolLength = 10;
                        if (l_strQuoteSymbol.Trim().Length > 15)
                        {
                            l_strTenor = l_strQuoteSymbol.Trim().Substring(15, l_strQuoteSymbol.Trim().Length - 15);
                        }
                    }
                    else
                    {
                        l_nSpotSymbolLength = 7;
                        // For plain symbols a tenor is taken only when the trimmed length is above
                        // 9. Lengths 8 and 9 are neither spot nor tenor quotes. The tenor stays
                        // empty, the map sends it to row 31, and nothing is written or passed on.
                        if (l_strQuoteSymbol.Trim().Length > 9)
                        {
                            l_strTenor = l_strQuoteSymbol.Trim().Substring(8, l_strQuoteSymbol.Trim().Length - 8);
                        }
                    }
                    // A quote counts as spot only when its trimmed length equals the spot length
                    // exactly. A COMP symbol of 11 to 15 characters is not spot and yields no
                    // tenor, so it falls through to the default row and is ignored.
                    if (l_strQuoteSymbol.Trim().Length == l_nSpotSymbolLength)
                    {
                        // The current row 0 bid and ask are kept as the previous values. Their
                        // average becomes the previous mid used for the up, down or default
                        // coloring at the end of this branch.
                        l_strPrevBid = this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                        l_strPrevAsk = this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                        l_dPrevBid = Convert.ToDouble(l_strPrevBid);
                        l_dPrevAsk = Convert.ToDouble(l_strPrevAsk);
                        l_dPrevMid = (l_dPrevBid + l_dPrevAsk) / 2.0;
                        l_strPrevOpen = this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NOPEN].Value.ToString();
                        l_strPrevHigh = this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value.ToString();
                        l_strPrevLow = this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NLOW_RATE].Value.ToString();
                        l_strPrevClose = this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NCLOSERATE].Value.ToString();
                        Convert.ToDouble(l_strPrevOpen);
                        Convert.ToDouble(l_strPrevHigh);
                        Convert.ToDouble(l_strPrevLow);
                        Convert.ToDouble(l_strPrevClose);
                        // The spot locals are reset to row 0's values as they stood before this
                        // tick. The new spot rates are then recorded separately in the live-price
                        // fields for use outside this method.
                        l_dSpotBid = l_dPrevBid;
                        l_dSpotAsk = l_dPrevAsk;
                        l_nSpotRateBidPriceLive = l_dBidRate;
                        l_nSpotRateAskPriceLive = l_dAskRate;
                        // This branch checks the quote symbol, not the calculator currency, to
                        // choose the precision. Symbols without INR get five decimals and INR
                        // symbols get four. Row 0's forward bid and ask simply mirror spot,
                        // because the spot row has no forward points to add.
                        if (!l_strQuoteSymbol.Contains("INR"))
                        {
                            string l_strSpotBid5Dp = l_dBidRate.ToString("0.00000");
                            // Each value is formatted, parsed back and formatted again. The cell
                            // therefore holds text rounded to the shown decimals: 1.234567 is
                            // stored as "1.23457". Formatting and parsing both use the current
                            // culture, so the round trip reads back the number it wrote.
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(l_strSpotBid5Dp).ToString("0.00000");
                            string l_strSpotAsk5Dp = l_dAskRate.ToString("0.00000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(l_strSpotAsk5Dp).ToString("0.00000");
                            string l_strSpotFwdBid5Dp = l_dBidRate.ToString("0.00000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(l_strSpotFwdBid5Dp).ToString("0.00000");
                            string l_strSpotFwdAsk5Dp = l_dAskRate.ToString("0.00000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(l_strSpotFwdAsk5Dp).ToString("0.00000");
                            string l_strSpotOpen5Dp = l_dOpen.ToString("0.00000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NOPEN].Value = Convert.ToDouble(l_strSpotOpen5Dp).ToString("0.00000");
                            string l_strSpotHigh5Dp = l_dHigh.ToString("0.00000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = Convert.ToDouble(l_strSpotHigh5Dp).ToString("0.00000");
                            string l_strSpotLow5Dp = l_dLow.ToString("0.00000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = Convert.ToDouble(l_strSpotLow5Dp).ToString("0.00000");
                            string l_strSpotClose5Dp = l_dClose.ToString("0.00000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = Convert.ToDouble(l_strSpotClose5Dp).ToString("0.00000");
                        }
                        else
                        {
                            string l_strSpotBid4Dp = l_dBidRate.ToString("0.0000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(l_strSpotBid4Dp).ToString("0.0000");
                            string l_strSpotAsk4Dp = l_dAskRate.ToString("0.0000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(l_strSpotAsk4Dp).ToString("0.0000");
                            string l_strSpotFwdBid4Dp = l_dBidRate.ToString("0.0000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(l_strSpotFwdBid4Dp).ToString("0.0000");
                            string l_strSpotFwdAsk4Dp = l_dAskRate.ToString("0.0000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(l_strSpotFwdAsk4Dp).ToString("0.0000");
                            string l_strSpotOpen4Dp = l_dOpen.ToString("0.0000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NOPEN].Value = Convert.ToDouble(l_strSpotOpen4Dp).ToString("0.0000");
                            string l_strSpotHigh4Dp = l_dHigh.ToString("0.0000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = Convert.ToDouble(l_strSpotHigh4Dp).ToString("0.0000");
                            string l_strSpotLow4Dp = l_dLow.ToString("0.0000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = Convert.ToDouble(l_strSpotLow4Dp).ToString("0.0000");
                            string l_strSpotClose4Dp = l_dClose.ToString("0.0000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = Convert.ToDouble(l_strSpotClose4Dp).ToString("0.0000");
                        }
                        // Source is addressed by its literal column name, while the timestamp uses
                        // a column constant. Both strings are stored exactly as received.
                        m_dgvGridView.Rows[0].Cells["Source"].Value = f_strSource;
                        m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_TIMESTAMP].Value = f_strTime;
                        // The mid value is written only when the grid has a mid column. Its value
                        // is the average of the raw incoming bid and ask, shown with five
                        // decimals.
                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_MID))
                        {
                            if (!l_strQuoteSymbol.Contains("INR"))
                            {
                                double l_dSpotMid5Dp = (Convert.ToDouble(l_dBidRate) + Convert.ToDouble(l_dAskRate)) / 2.0;
                                string l_strSpotMid5Dp = l_dSpotMid5Dp.ToString("0.00000");
                                m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_MID].Value = Convert.ToDouble(l_strSpotMid5Dp).ToString("0.00000");
                            }
                            else
                            {
                                double l_dSpotMidINR5Dp = (Convert.ToDouble(l_dBidRate) + Convert.ToDouble(l_dAskRate)) / 2.0;
                                string l_strSpotMidINR5Dp = l_dSpotMidINR5Dp.ToString("0.00000");
                                m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_MID].Value = Convert.ToDouble(l_strSpotMidINR5Dp).ToString("0.00000");
                            }
                        }
                        // The three comparisons cannot overlap for ordinary numbers, so exactly
                        // one color is applied. A bid equal to the previous value resets the color
                        // to the default. The forward bid column takes the same color because on
                        // row 0 it mirrors spot.
                        if (l_dBidRate > l_dPrevBid)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_UpTickColor;
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_UpTickColor;
                        }
                        if (l_dBidRate < l_dPrevBid)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DownTickColor;
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_DownTickColor;
                        }
                        if (l_dBidRate == l_dPrevBid)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DefaultColor;
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_DefaultColor;
                        }
                        // Ask coloring follows the same rule as the bid. Row 0's forward ask cell
                        // is colored together with the ask cell because both now hold the same
                        // incoming ask.
                        if (l_dAskRate > l_dPrevAsk)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_UpTickColor;
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_UpTickColor;
                        }
                        if (l_dAskRate < l_dPrevAsk)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DownTickColor;
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_DownTickColor;
                        }
                        if (l_dAskRate == l_dPrevAsk)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DefaultColor;
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_DefaultColor;
                        }
                        // The incoming mid is compared with the mid of the previous row 0 bid and
                        // ask, not with the text in the mid cell. The color therefore follows the
                        // average of the two sides.
                        if (l_dMidRate > l_dPrevMid)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_UpTickColor;
                        }
                        if (l_dMidRate < l_dPrevMid)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_DownTickColor;
                        }
                        if (l_dMidRate == l_dPrevMid)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_DefaultColor;
                        }
                    }
                    else
                    {
                        // Maps the tenor code to a row in the 23-row layout. ON, TN and SN take
                        // rows 1 to 3, weeks take 4 to 6, months 01M to 11M take 7 to 17, and 01Y
                        // and 12M share row 18. 02Y to 05Y take rows 19 to 22. Later years and the
                        // 15M, 18M and 21M codes map to 23 or higher and are excluded below. Any
                        // unknown or empty code goes to 31.
                        switch (l_strTenor)
                        {
                            case "ON":
                                // For ON, the boolean result from the calculation date and the USD
                                // holiday list decides whether row 1 is skipped. A true result
                                // leaves row 1 untouched, but the quote is still passed to the two
                                // grid updaters at the end.
                                l_bSkipONRow = GetValidDateCalculate(m_dtCalculateCurrentDate, m_strUSDHolidayList);
                                l_nTenorRow = 1;
                                break;
                            case "TN":
                                {
                                    // For TN, the next valid date after the calculation date is
                                    // found using the general holiday list. When that date falls
                                    // on the calculated spot date, the TN row is skipped for this
                                    // quote.
                                    DateTime l_dtNextValidDate = GetValidDate(m_dtCalculateCurrentDate.AddDays(1.0), m_strHolidayList);
                                    if (DateTime.Compare(l_dtNextValidDate.Date, m_dtCalculateSpotdate.Date) == 0)
                                    {
                                        l_bSkipTNRow = true;
                                    }
                                    l_nTenorRow = 2;
                                    break;
                                }
                            case "SN":
                                l_nTenorRow = 3;
                                break;
                            case "01W":
                                l_nTenorRow = 4;
                                break;
                            case "02W":
                                l_nTenorRow = 5;
                                break;
                            case "03W":
                                l_nTenorRow = 6;
                                break;
                            case "01M":
                                l_nTenorRow = 7;
                                break;
                            case "02M":
                                l_nTenorRow = 8;
                                break;
                            case "03M":
                                l_nTenorRow = 9;
                                break;
                            case "04M":
                                l_nTenorRow = 10;
                                break;
                            case "05M":
                                l_nTenorRow = 11;
                                break;
                            case "06M":
                                l_nTenorRow = 12;
                                break;
                            case "07M":
                                l_nTenorRow = 13;
                                break;
                            case "08M":
                                l_nTenorRow = 14;
                                break;
                            case "09M":
                                l_nTenorRow = 15;
                                break;
                            case "10M":
                                l_nTenorRow = 16;
                                break;
                            case "11M":
                                l_nTenorRow = 17;
                                break;
                            case "01Y":
                            case "12M":
                                l_nTenorRow = 18;
                                break;
                            case "15M":
                                l_nTenorRow = 28;
                                break;
                            case "18M":
                                l_nTenorRow = 29;
                                break;
                            case "21M":
                                l_nTenorRow = 30;
                                break;
                            case "02Y":
                                l_nTenorRow = 19;
                                break;
                            case "03Y":
                                l_nTenorRow = 20;
                                break;
                            case "04Y":
                                l_nTenorRow = 21;
                                break;
                            case "05Y":
                                l_nTenorRow = 22;
                                break;
                            case "06Y":
                                l_nTenorRow = 23;
                                break;
                            case "07Y":
                                l_nTenorRow = 24;
                                break;
                            case "08Y":
                                l_nTenorRow = 25;
                                break;
                            case "09Y":
                                l_nTenorRow = 26;
                                break;
                            case "10Y":
                                l_nTenorRow = 27;
                                break;
                            default:
                                l_nTenorRow = 31;
                                break;
                        }
                    }
                    // Row 0 is excluded here because spot quotes are fully handled above. Rows 23
                    // and above, including the default 31, are excluded as well, so only tenor
                    // rows 1 to 22 receive premiums and forward rates.
                    if (l_nTenorRow != 0 && l_nTenorRow < 23)
                    {
                        // The skip flags matter only for their own rows. Row 1 is blocked only
                        // when the ON flag is set, and row 2 only when the TN flag is set. Every
                        // other row passes both tests.
                        if (l_nTenorRow != 1 || !l_bSkipONRow)
                        {
                            if (l_nTenorRow != 2 || !l_bSkipTNRow)
                            {
                                if (m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() == "" && m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() == "")
                                {
                                    // The seed precision depends on the calculator's currency
                                    // name, not on the quote symbol: five decimals unless the name
                                    // contains INR. The spot branch above checks the symbol
                                    // instead.
                                    if (!m_strFWDCalcCurrencyName.Contains("INR"))
                                    {
                                        string l_strSeedBid5Dp = l_dBidRate.ToString("0.00000");
                                        m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(l_strSeedBid5Dp).ToString("0.00000");
                                        string l_strSeedAsk5Dp = l_dAskRate.ToString("0.00000");
                                        m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(l_strSeedAsk5Dp).ToString("0.00000");
                                        double l_dSeedMid5Dp = (Convert.ToDouble(l_dBidRate) + Convert.ToDouble(l_dAskRate)) / 2.0;
                                        string l_strSeedMid5Dp = l_dSeedMid5Dp.ToString("0.00000");
                                        m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_MID].Value = Convert.ToDouble(l_strSeedMid5Dp).ToString("0.00000");
                                    }
                                    else
                                    {
                                        string l_strSeedBid4Dp = l_dBidRate.ToString("0.0000");
                                        m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(l_strSeedBid4Dp).ToString("0.0000");
                                        string l_strSeedAsk4Dp = l_dAskRate.ToString("0.0000");
                                        m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(l_strSeedAsk4Dp).ToString("0.0000");
                                        double l_dSeedMid4Dp = (Convert.ToDouble(l_dBidRate) + Convert.ToDouble(l_dAskRate)) / 2.0;
                                        string l_strSeedMid4Dp = l_dSeedMid4Dp.ToString("0.0000");
                                        m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_MID].Value = Convert.ToDouble(l_strSeedMid4Dp).ToString("0.0000");
                                    }
                                }
                                // Previous tenor bid and ask are read after any seeding and before
                                // the new values are written. Their average gives the previous
                                // mid. These are the baselines for the rate and mid coloring
                                // further down.
                                l_strPrevTenorBid = m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                l_strPrevTenorAsk = m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                l_dPrevBid = Convert.ToDouble(l_strPrevTenorBid);
                                l_dPrevAsk = Convert.ToDouble(l_strPrevTenorAsk);
                                l_dPrevMid = (l_dPrevBid + l_dPrevAsk) / 2.0;
                                // The display format is chosen by the format combo box text. In
                                // True Decimal mode, every shown rate and OHLC value is the
                                // incoming value divided by the format converter, with five
                                // decimals unless the currency name contains INR. Any other format
                                // shows the raw incoming points with four decimals.
                                if (m_TPComboBoxFormat.Text == "True Decimal")
                                {
                                    if (!m_strFWDCalcCurrencyName.Contains("INR"))
                                    {
                                        double l_dTrueDecBid5Dp = l_dBidRate / m_nDefaultFormatConverter;
                                        string l_strTrueDecBid5Dp = l_dTrueDecBid5Dp.ToString("0.00000");
                                        m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(l_strTrueDecBid5Dp).ToString("0.00000");
                                        double l_dTrueDecAsk5Dp = l_dAskRate / m_nDefaultFormatConverter;
                                        string l_strTrueDecAsk5Dp = l_dTrueDecAsk5Dp.ToString("0.00000");
                                        m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(l_strTrueDecAsk5Dp).ToString("0.00000");
                                        // In True Decimal mode the mid is the average of the two
                                        // divided values, not the raw mid. For example, bid 20 and
                                        // ask 30 with converter C give a mid of 25/C.
                                        l_dBidAskSum = Convert.ToDouble(l_dBidRate / m_nDefaultFormatConverter) + Convert.ToDouble(l_dAskRate / m_nDefaultFormatConverter);
                                        double l_dTrueDecMid5Dp = l_dBidAskSum / 2.0;
                                        string l_strTrueDecMid5Dp = l_dTrueDecMid5Dp.ToString("0.00000");
                                        m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_MID].Value = Convert.ToDouble(l_strTrueDecMid5Dp).ToString("0.00000");
                                        double l_dTrueDecOpen5Dp = l_dOpen / m_nDefaultFormatConverter;
                                        string l_strTrueDecOpen5Dp = l_dTrueDecOpen5Dp.ToString("0.00000");
                                        m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_NOPEN].Value = Convert.ToDouble(l_strTrueDecOpen5Dp).ToString("0.00000");
                                        double l_dTrueDecHigh5Dp = l_dHigh / m_nDefaultFormatConverter;
                                        string l_strTrueDecHigh5Dp = l_dTrueDecHigh5Dp.ToString("0.00000");
                                        m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = Convert.ToDouble(l_strTrueDecHigh5Dp).ToString("0.00000");
                                        double l_dTrueDecLow5Dp = l_dLow / m_nDefaultFormatConverter;
                                        string l_strTrueDecLow5Dp = l_dTrueDecLow5Dp.ToString("0.00000");
                                        m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = Convert.ToDouble(l_strTrueDecLow5Dp).ToString("0.00000");
                                        double l_dTrueDecClose5Dp = l_dClose / m_nDefaultFormatConverter;
                                        string l_strTrueDecClose5Dp = l_dTrueDecClose5Dp.ToString("0.00000");
                                        m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = Convert.ToDouble(l_strTrueDecClose5Dp).ToString("0.00000");
                                    }
                                    else
                                    {
                                        double l_dTrueDecBid4Dp = l_dBidRate / m_nDefaultFormatConverter;
                                        string l_strTrueDecBid4Dp = l_dTrueDecBid4Dp.ToString("0.0000");
                                        m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(l_strTrueDecBid4Dp).ToString("0.0000");
                                        double l_dTrueDecAsk4Dp = l_dAskRate / m_nDefaultFormatConverter;
                                        string l_strTrueDecAsk4Dp = l_dTrueDecAsk4Dp.ToString("0.0000");
                                        m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(l_strTrueDecAsk4Dp).ToString("0.0000");
                                        l_dBidAskSum = Convert.ToDouble(l_dBidRate / m_nDefaultFormatConverter) + Convert.ToDouble(l_dAskRate / m_nDefaultFormatConverter);
                                        double l_dTrueDecMid4Dp = l_dBidAskSum / 2.0;
                                        string l_strTrueDecMid4Dp = l_dTrueDecMid4Dp.ToString("0.0000");
                                        m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_MID].Value = Convert.ToDouble(l_strTrueDecMid4Dp).ToString("0.0000");
                                        double l_dTrueDecOpen4Dp = l_dOpen / m_nDefaultFormatConverter;
                                        string l_strTrueDecOpen4Dp = l_dTrueDecOpen4Dp.ToString("0.0000");
                                        m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_NOPEN].Value = Convert.ToDouble(l_strTrueDecOpen4Dp).ToString("0.0000");
                                        double l_dTrueDecHigh4Dp = l_dHigh / m_nDefaultFormatConverter;
                                        string l_strTrueDecHigh4Dp = l_dTrueDecHigh4Dp.ToString("0.0000");
                                        m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = Convert.ToDouble(l_strTrueDecHigh4Dp).ToString("0.0000");
                                        double l_dTrueDecLow4Dp = l_dLow / m_nDefaultFormatConverter;
                                        string l_strTrueDecLow4Dp = l_dTrueDecLow4Dp.ToString("0.0000");
                                        m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = Convert.ToDouble(l_strTrueDecLow4Dp).ToString("0.0000");
                                        double l_dTrueDecClose4Dp = l_dClose / m_nDefaultFormatConverter;
                                        string l_strTrueDecClose4Dp = l_dTrueDecClose4Dp.ToString("0.0000");
                                        m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = Convert.ToDouble(l_strTrueDecClose4Dp).ToString("0.0000");
                                    }
                                    // Source and time are written in this branch and again in the
                                    // other format branch, so every written tenor row carries the
                                    // latest quote's source and time.
                                    m_dgvGridView.Rows[l_nTenorRow].Cells["Source"].Value = f_strSource;
                                    m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_TIMESTAMP].Value = f_strTime;
                                }
                                else
                                {
                                    // Outside True Decimal mode the incoming points are shown as
                                    // they are, always with four decimals, whatever the currency.
                                    // The mid is their plain average.
                                    string l_strQuotedBid4Dp = l_dBidRate.ToString("0.0000");
                                    m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(l_strQuotedBid4Dp).ToString("0.0000");
                                    string l_strQuotedAsk4Dp = l_dAskRate.ToString("0.0000");
                                    m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(l_strQuotedAsk4Dp).ToString("0.0000");
                                    l_dBidAskSum = Convert.ToDouble(l_dBidRate) + Convert.ToDouble(l_dAskRate);
                                    double l_dQuotedMid4Dp = l_dBidAskSum / 2.0;
                                    string l_strQuotedMid4Dp = l_dQuotedMid4Dp.ToString("0.0000");
                                    m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_MID].Value = Convert.ToDouble(l_strQuotedMid4Dp).ToString("0.0000");
                                    string l_strQuotedOpen4Dp = l_dOpen.ToString("0.0000");
                                    m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_NOPEN].Value = Convert.ToDouble(l_strQuotedOpen4Dp).ToString("0.0000");
                                    string l_strQuotedHigh4Dp = l_dHigh.ToString("0.0000");
                                    m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = Convert.ToDouble(l_strQuotedHigh4Dp).ToString("0.0000");
                                    string l_strQuotedLow4Dp = l_dLow.ToString("0.0000");
                                    m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = Convert.ToDouble(l_strQuotedLow4Dp).ToString("0.0000");
                                    string l_strQuotedClose4Dp = l_dClose.ToString("0.0000");
                                    m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = Convert.ToDouble(l_strQuotedClose4Dp).ToString("0.0000");
                                    m_dgvGridView.Rows[l_nTenorRow].Cells["Source"].Value = f_strSource;
                                    m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_TIMESTAMP].Value = f_strTime;
                                }
                                // The row's Days cell gives the tenor length in days. An empty or
                                // zero value becomes 1, which keeps the premium division below
                                // finite.
                                l_dDays = Convert.ToInt32(m_dgvGridView.Rows[l_nTenorRow].Cells["Days"].Value);
                                if (l_dDays == 0.0)
                                {
                                    l_dDays = 1.0;
                                }
                                // The annualized premium is points × 365 × 100 ÷ (days × spot ×
                                // division factor), rounded to four decimals. The bid side divides
                                // by the spot ask and the ask side by the spot bid. For example,
                                // bid points 25, days 30 and spot ask 83.50 give 912500 ÷ (2505 ×
                                // F), which is about 364.27 ÷ F.
                                l_dBidPremium = Math.Round((l_dBidRate * 365.0 * 100.0) / (l_dDays * l_dSpotAsk * m_nDefaultDivisionFactor), 4);
                                l_dBidPremium.ToString("0.0000");
                                l_dAskPremium = Math.Round((l_dAskRate * 365.0 * 100.0) / (l_dDays * l_dSpotBid * m_nDefaultDivisionFactor), 4);
                                l_dAskPremium.ToString("0.0000");
                                // Previous premiums are read before they are overwritten. An empty
                                // cell counts as equal to the new premium, so a row's first
                                // premium is shown in the default color.
                                l_strPrevBidPremium = m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_BID_PERCENT].Value.ToString();
                                l_strPrevAskPremium = m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_ASK_PERCENT].Value.ToString();
                                if (l_strPrevBidPremium == "")
                                {
                                    l_dPrevBidPremium = l_dBidPremium;
                                }
                                else
                                {
                                    l_dPrevBidPremium = Convert.ToDouble(l_strPrevBidPremium);
                                }
                                if (l_strPrevAskPremium == "")
                                {
                                    l_dPrevAskPremium = l_dAskPremium;
                                }
                                else
                                {
                                    l_dPrevAskPremium = Convert.ToDouble(l_strPrevAskPremium);
                                }
                                // Premiums are always stored with four decimals, whatever the
                                // currency or format. The same rounded values are then compared
                                // with the previous ones to choose the premium colors.
                                string l_strBidPremium4Dp = l_dBidPremium.ToString("0.0000");
                                m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_BID_PERCENT].Value = Convert.ToDouble(l_strBidPremium4Dp).ToString("0.0000");
                                string l_strAskPremium4Dp = l_dAskPremium.ToString("0.0000");
                                m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_ASK_PERCENT].Value = Convert.ToDouble(l_strAskPremium4Dp).ToString("0.0000");
                                // The forward bid and ask now on screen are captured before the
                                // tenor branches below overwrite them. They are the baseline for
                                // the forward-column coloring after the branches. Reusing the two
                                // previous-text locals does not change the numeric previous bid
                                // and ask already parsed for rate coloring.
                                l_strPrevAsk = m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value.ToString();
                                l_strPrevBid = m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_FORWARD_BID].Value.ToString();
                                // The forward rate is built differently for each kind of row. ON
                                // (row 1) and TN (row 2) subtract points from spot, while all
                                // later rows add their points to spot.
                                if (l_nTenorRow == 1)
                                {
                                    string l_strRow2Bid = "";
                                    string l_strRow2Ask = "";
                                    double l_dRow2AskPoints = 0.0;
                                    double l_dRow2BidPoints = 0.0;
                                    // Sides cross for the ON forward: the ON ask points feed the
                                    // forward bid and the ON bid points feed the forward ask. Both
                                    // are read back from the row just written, so in True Decimal
                                    // mode they are already divided by the converter.
                                    string l_strONBid = m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                    string l_strONAsk = m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                    double l_dBidSidePoints = Convert.ToDouble(l_strONAsk) / m_nDefaultDivisionFactor;
                                    double l_dAskSidePoints = Convert.ToDouble(l_strONBid) / m_nDefaultDivisionFactor;
                                    // TN points from row 2 are added to ON only when both of row
                                    // 2's rate cells hold values. Otherwise the ON forward uses ON
                                    // points alone, because the two row 2 locals stay at zero.
                                    if (m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                                    {
                                        l_strRow2Bid = m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                        l_strRow2Ask = m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                        // In True Decimal mode, row 2 already holds values divided
                                        // by the converter. They are divided by the division factor
                                        // here and scaled back up together with the ON part below.
                                        if (m_TPComboBoxFormat.Text == "True Decimal")
                                        {
                                            l_dRow2AskPoints = Convert.ToDouble(l_strRow2Ask) / m_nDefaultDivisionFactor;
                                            l_dRow2BidPoints = Convert.ToDouble(l_strRow2Bid) / m_nDefaultDivisionFactor;
                                        }
                                        else
                                        {
                                            l_dRow2AskPoints = Convert.ToDouble(l_strRow2Ask) / m_nDefaultDivisionFactor;
                                            l_dRow2BidPoints = Convert.ToDouble(l_strRow2Bid) / m_nDefaultDivisionFactor;
                                        }
                                    }
                                    // The TN side points are added to the matching ON side. The ON
                                    // forward thus reflects the combined ON and TN distance from
                                    // spot, with the TN ask added to the bid side and the TN bid
                                    // to the ask side.
                                    l_dBidSidePoints += l_dRow2AskPoints;
                                    l_dAskSidePoints += l_dRow2BidPoints;
                                    // In True Decimal mode, the cell values were divided by the
                                    // converter when written. Multiplying the summed points by the
                                    // converter restores their scale before they are subtracted
                                    // from spot.
                                    if (m_TPComboBoxFormat.Text == "True Decimal")
                                    {
                                        l_dBidSidePoints *= m_nDefaultFormatConverter;
                                        l_dAskSidePoints *= m_nDefaultFormatConverter;
                                    }
                                    // The ON forward is spot minus the combined points. For
                                    // example, spot bid 83.50 with ON ask 2 and TN ask 3 gives a
                                    // forward bid of 83.50 − 5/F, where F is the division factor.
                                    // Spot here is row 0 as it stood before this quote.
                                    l_dFwdBid = l_dSpotBid - l_dBidSidePoints;
                                    l_dFwdAsk = l_dSpotAsk - l_dAskSidePoints;
                                    // Forward rates get five decimals only when the currency name
                                    // lacks INR and True Decimal mode is on. Every other
                                    // combination gets four decimals.
                                    if (!m_strFWDCalcCurrencyName.Contains("INR") && m_TPComboBoxFormat.Text == "True Decimal")
                                    {
                                        string l_strONFwdBid5Dp = l_dFwdBid.ToString("0.00000");
                                        m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(l_strONFwdBid5Dp).ToString("0.00000");
                                        string l_strONFwdAsk5Dp = l_dFwdAsk.ToString("0.00000");
                                        m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(l_strONFwdAsk5Dp).ToString("0.00000");
                                    }
                                    else
                                    {
                                        string l_strONFwdBid4Dp = l_dFwdBid.ToString("0.0000");
                                        m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(l_strONFwdBid4Dp).ToString("0.0000");
                                        string l_strONFwdAsk4Dp = l_dFwdAsk.ToString("0.0000");
                                        m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(l_strONFwdAsk4Dp).ToString("0.0000");
                                    }
                                }
                                else if (l_nTenorRow == 2)
                                {
                                    // For TN, the forward uses only TN's own points, again with
                                    // crossed sides: the TN ask sets the forward bid and the TN
                                    // bid sets the forward ask. In True Decimal mode the divided
                                    // cell values are multiplied back by the converter.
                                    string l_strTNBid = m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                    string l_strTNAsk = m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                    double l_dTNAskPoints = Convert.ToDouble(l_strTNAsk) / m_nDefaultDivisionFactor;
                                    double l_dTNBidPoints = Convert.ToDouble(l_strTNBid) / m_nDefaultDivisionFactor;
                                    if (m_TPComboBoxFormat.Text == "True Decimal")
                                    {
                                        l_dTNAskPoints *= m_nDefaultFormatConverter;
                                        l_dTNBidPoints *= m_nDefaultFormatConverter;
                                    }
                                    // The TN forward is spot minus TN points. For example, spot
                                    // ask 83.60 with TN bid 4 gives a forward ask of 83.60 − 4/F.
                                    l_dFwdBid = l_dSpotBid - l_dTNAskPoints;
                                    l_dFwdAsk = l_dSpotAsk - l_dTNBidPoints;
                                    if (!m_strFWDCalcCurrencyName.Contains("INR") && m_TPComboBoxFormat.Text == "True Decimal")
                                    {
                                        string l_strTNFwdBid5Dp = l_dFwdBid.ToString("0.00000");
                                        m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(l_strTNFwdBid5Dp).ToString("0.00000");
                                        string l_strTNFwdAsk5Dp = l_dFwdAsk.ToString("0.00000");
                                        m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(l_strTNFwdAsk5Dp).ToString("0.00000");
                                    }
                                    else
                                    {
                                        string l_strTNFwdBid4Dp = l_dFwdBid.ToString("0.0000");
                                        m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(l_strTNFwdBid4Dp).ToString("0.0000");
                                        string l_strTNFwdAsk4Dp = l_dFwdAsk.ToString("0.0000");
                                        m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(l_strTNFwdAsk4Dp).ToString("0.0000");
                                    }
                                    // A TN quote changes the ON forward, because the ON forward
                                    // includes TN points. When row 1 holds both rates, its forward
                                    // columns are recomputed from the stored ON values plus the TN
                                    // points worked out above. Row 1's colors are not changed by
                                    // this refresh.
                                    if (m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                                    {
                                        string l_strRow1Bid = m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                        string l_strRow1Ask = m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                        double l_dONBidSidePoints = Convert.ToDouble(l_strRow1Ask) / m_nDefaultDivisionFactor;
                                        double l_dONAskSidePoints = Convert.ToDouble(l_strRow1Bid) / m_nDefaultDivisionFactor;
                                        // In True Decimal mode the stored row 1 values are used as
                                        // they stand, without the division factor. They are then
                                        // added to the TN points, which were already scaled by the
                                        // converter above.
                                        if (m_TPComboBoxFormat.Text == "True Decimal")
                                        {
                                            l_dONBidSidePoints = Convert.ToDouble(l_strRow1Ask);
                                            l_dONAskSidePoints = Convert.ToDouble(l_strRow1Bid);
                                        }
                                        l_dONBidSidePoints += l_dTNAskPoints;
                                        l_dONAskSidePoints += l_dTNBidPoints;
                                        l_dFwdBid = l_dSpotBid - l_dONBidSidePoints;
                                        l_dFwdAsk = l_dSpotAsk - l_dONAskSidePoints;
                                        if (!m_strFWDCalcCurrencyName.Contains("INR") && m_TPComboBoxFormat.Text == "True Decimal")
                                        {
                                            string l_strONRefreshFwdBid5Dp = l_dFwdBid.ToString("0.00000");
                                            m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(l_strONRefreshFwdBid5Dp).ToString("0.00000");
                                            string l_strONRefreshFwdAsk5Dp = l_dFwdAsk.ToString("0.00000");
                                            m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(l_strONRefreshFwdAsk5Dp).ToString("0.00000");
                                        }
                                        else
                                        {
                                            string l_strONRefreshFwdBid4Dp = l_dFwdBid.ToString("0.0000");
                                            m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(l_strONRefreshFwdBid4Dp).ToString("0.0000");
                                            string l_strONRefreshFwdAsk4Dp = l_dFwdAsk.ToString("0.0000");
                                            m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(l_strONRefreshFwdAsk4Dp).ToString("0.0000");
                                        }
                                    }
                                }
                                else
                                {
                                    // Rows after TN add their points to spot after dividing by the
                                    // division factor. For example, bid points 25 on a spot bid of
                                    // 83.50 give a forward bid of 83.50 + 25/F. The ask side uses
                                    // the spot ask in the same way.
                                    l_dFwdBid = l_dBidRate / m_nDefaultDivisionFactor + l_dSpotBid;
                                    l_dFwdAsk = l_dAskRate / m_nDefaultDivisionFactor + l_dSpotAsk;
                                    if (!m_strFWDCalcCurrencyName.Contains("INR") && m_TPComboBoxFormat.Text == "True Decimal")
                                    {
                                        string l_strOutrightFwdBid5Dp = l_dFwdBid.ToString("0.00000");
                                        m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(l_strOutrightFwdBid5Dp).ToString("0.00000");
                                        string l_strOutrightFwdAsk5Dp = l_dFwdAsk.ToString("0.00000");
                                        m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(l_strOutrightFwdAsk5Dp).ToString("0.00000");
                                    }
                                    else
                                    {
                                        string l_strOutrightFwdBid4Dp = l_dFwdBid.ToString("0.0000");
                                        m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(l_strOutrightFwdBid4Dp).ToString("0.0000");
                                        string l_strOutrightFwdAsk4Dp = l_dFwdAsk.ToString("0.0000");
                                        m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(l_strOutrightFwdAsk4Dp).ToString("0.0000");
                                    }
                                }
                                // An empty previous forward cell counts as equal to the new
                                // forward rate. The first forward written to a row therefore gets
                                // the default color rather than an up or down color.
                                if (l_strPrevBid == "")
                                {
                                    l_dPrevFwdBid = l_dFwdBid;
                                }
                                else
                                {
                                    l_dPrevFwdBid = Convert.ToDouble(l_strPrevBid);
                                }
                                if (l_strPrevAsk == "")
                                {
                                    l_dPrevFwdAsk = l_dFwdAsk;
                                }
                                else
                                {
                                    l_dPrevFwdAsk = Convert.ToDouble(l_strPrevAsk);
                                }
                                // Forward coloring compares the newly computed forward rates with
                                // the values captured before the branches. For a TN quote this
                                // colors row 2 only, even though row 1's forward was also
                                // refreshed.
                                if (l_dFwdBid > l_dPrevFwdBid)
                                {
                                    m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_UpTickColor;
                                }
                                if (l_dFwdBid < l_dPrevFwdBid)
                                {
                                    m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_DownTickColor;
                                }
                                if (l_dFwdBid == l_dPrevFwdBid)
                                {
                                    m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_DefaultColor;
                                }
                                if (l_dFwdAsk > l_dPrevFwdAsk)
                                {
                                    m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_UpTickColor;
                                }
                                if (l_dFwdAsk < l_dPrevFwdAsk)
                                {
                                    m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_DownTickColor;
                                }
                                if (l_dFwdAsk == l_dPrevFwdAsk)
                                {
                                    m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_DefaultColor;
                                }
                                // The bid, ask and mid cells are colored by comparing the raw
                                // incoming values with the previous cell values parsed before this
                                // tick's write. An equal value resets the cell to the default
                                // color.
                                if (l_dBidRate > l_dPrevBid)
                                {
                                    m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_UpTickColor;
                                }
                                if (l_dBidRate < l_dPrevBid)
                                {
                                    m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DownTickColor;
                                }
                                if (l_dBidRate == l_dPrevBid)
                                {
                                    m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DefaultColor;
                                }
                                if (l_dAskRate > l_dPrevAsk)
                                {
                                    m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_UpTickColor;
                                }
                                if (l_dAskRate < l_dPrevAsk)
                                {
                                    m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DownTickColor;
                                }
                                if (l_dAskRate == l_dPrevAsk)
                                {
                                    m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DefaultColor;
                                }
                                if (l_dMidRate > l_dPrevMid)
                                {
                                    m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_UpTickColor;
                                }
                                if (l_dMidRate < l_dPrevMid)
                                {
                                    m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_DownTickColor;
                                }
                                if (l_dMidRate == l_dPrevMid)
                                {
                                    m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_DefaultColor;
                                }
                                // The premium tests are written with the previous value first, but
                                // they mean the same as the rate tests. A higher new premium gets
                                // the up color, a lower one the down color, and an equal one the
                                // default.
                                if (l_dPrevBidPremium > l_dBidPremium)
                                {
                                    m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = m_DownTickColor;
                                }
                                if (l_dPrevBidPremium < l_dBidPremium)
                                {
                                    m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = m_UpTickColor;
                                }
                                if (l_dPrevBidPremium == l_dBidPremium)
                                {
                                    m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = m_DefaultColor;
                                }
                                if (l_dPrevAskPremium > l_dAskPremium)
                                {
                                    m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = m_DownTickColor;
                                }
                                if (l_dPrevAskPremium < l_dAskPremium)
                                {
                                    m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = m_UpTickColor;
                                }
                                if (l_dPrevAskPremium == l_dAskPremium)
                                {
                                    m_dgvGridView.Rows[l_nTenorRow].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = m_DefaultColor;
                                }
                            }
                        }
                    }
                    // Spot quotes (row 0) and every tenor mapped below 23 are passed on to the
                    // date-select and forward grid updaters, with the raw bid and ask and the row
                    // number. This runs even when the ON or TN row was skipped above. Rows 23 and
                    // higher, including the unknown-tenor row 31, are not passed on.
                    if (l_nTenorRow < 23)
                    {
                        LiveUpdateDateSelectGridForIntlForex(l_strQuoteSymbol, l_dBidRate, l_dAskRate, l_nTenorRow);
                        LiveUpdateForwardGridForIntlForex(l_strQuoteSymbol, l_dBidRate, l_dAskRate, l_nTenorRow);
                    }
                }
                // The 19-row layout repeats the 23-row steps with its own locals. The two layouts
                // differ only in the tenor map and the row bound. The order of steps is the same:
                // title, symbol split, spot or tenor write, premium, forward and coloring.
                if (m_dgvGridView.Rows.Count == 19)
                {
                    // As in the larger layout, an empty stored comparison time is seeded first, so
                    // the first quote always passes the time check and sets the title.
                    if (m_strTempLUT == "")
                    {
                        m_strTempLUT = m_strLastUpdateTime;
                    }
                    // A time that cannot be parsed throws here. The catch then logs it and leaves
                    // the whole grid as it was for this quote.
                    DateTime l_dtLastUpdateIn19 = DateTime.Parse(m_strLastUpdateTime);
                    DateTime l_dtPrevUpdateIn19 = DateTime.Parse(m_strTempLUT);
                    if (DateTime.Compare(l_dtLastUpdateIn19, l_dtPrevUpdateIn19) >= 0)
                    {
                        m_strTempLUT = m_strLastUpdateTime;
                        // The same in-place decoration is applied: a leading label and an IST
                        // suffix when the offset is zero. After this call the field holds the
                        // display form.
                        m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                        if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                        {
                            m_strLastUpdateTime += " IST";
                        }
                        if (IsTitleVisible)
                        {
                            Text = "FWD-Rate Calc - " + m_strFWDCalcCurrencyName + " " + m_strLastUpdateTime;
                        }
                        Tag = "FWD-Rate Calc - " + m_strFWDCalcCurrencyName + " " + m_strLastUpdateTime;
                    }
                    bool l_bSkipONRowIn19 = false;
                    bool l_bSkipTNRowIn19 = false;
                    string l_strQuoteSymbolIn19 = f_strCompositeSymbol;
                    double l_dBidRateIn19 = f_dbBuyRate;
                    double l_dAskRateIn19 = f_dbSellRate;
                    double l_dMidRateIn19 = (l_dBidRateIn19 + l_dAskRateIn19) / 2;
                    string l_strPrevBidIn19 = "";
                    double l_dPrevBidIn19 = 0.0;
                    string l_strPrevAskIn19 = "";
                    double l_dPrevAskIn19 = 0.0;
                    double l_dPrevMidIn19 = 0.0;
                    double l_dBidAskSumIn19 = 0.0;
                    double l_dDaysIn19 = 0.0;
                    double l_dBidPremiumIn19 = 0.0;
                    string l_strPrevBidPremiumIn19 = string.Empty;
                    string l_strPrevTenorBidIn19 = "";
                    double l_dAskPremiumIn19 = 0.0;
                    double l_dPrevBidPremiumIn19 = 0.0;
                    string l_strPrevTenorAskIn19 = "";
                    string l_strPrevAskPremiumIn19 = "";
                    double l_dPrevAskPremiumIn19 = 0.0;
                    double l_dPrevFwdBidIn19 = 0.0;
                    double l_dPrevFwdAskIn19 = 0.0;
                    int l_nTenorRowIn19 = 0;
                    int l_nSpotSymbolLengthIn19 = 0;
                    string l_strTenorIn19 = "";
                    double l_dFwdBidIn19 = 0.0;
                    double l_dFwdAskIn19 = 0.0;
                    double l_dOpenIn19 = f_dbOpen;
                    double l_dHighIn19 = f_dbHigh;
                    double l_dLowIn19 = f_dbLow;
                    double l_dCloseIn19 = f_dbClose;
                    string l_strPrevCloseIn19 = string.Empty;
                    string l_strPrevOpenIn19 = "";
                    string l_strPrevHighIn19 = "";
                    string l_strPrevLowIn19 = "";
                    // Row 0's spot bid and ask are parsed before anything else. A missing or
                    // non-numeric spot cell ends this quote in the catch. Tenor premiums and
                    // forward rates use these values from before this tick.
                    l_nRowCount = m_dgvGridView.Rows.Count;
                    string l_strSpotBidIn19 = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                    double l_dSpotBidIn19 = double.Parse(l_strSpotBidIn19);
                    string l_strSpotAskIn19 = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                    double l_dSpotAskIn19 = double.Parse(l_strSpotAskIn19);
                    // The symbol split is the same as in the 23-row layout. COMP symbols have a
                    // 10-character spot part and a tenor from index 15, and plain symbols have a
                    // 7-character spot part and a tenor from index 8 when longer than 9
                    // characters.
                    if (l_strQuoteSymbolIn19.Trim().Contains("COMP"))
                    {
                        l_nSpotSymbolLengthIn19 = 10;
                        if (l_strQuoteSymbolIn19.Trim().Length > 15)
                        {
                            l_strTenorIn19 = l_strQuoteSymbolIn19.Trim().Substring(15, l_strQuoteSymbolIn19.Trim().Length - 15);
                        }
                    }
                    else
                    {
                        l_nSpotSymbolLengthIn19 = 7;
                        if (l_strQuoteSymbolIn19.Trim().Length > 9)
                        {
                            l_strTenorIn19 = l_strQuoteSymbolIn19.Trim().Substring(8, l_strQuoteSymbolIn19.Trim().Length - 8);
                        }
                    }
                    // Only a trimmed symbol whose length equals the spot length is treated as a
                    // spot quote. It rewrites row 0 and records the live spot prices in the class
                    // fields.
                    if (l_strQuoteSymbolIn19.Trim().Length == l_nSpotSymbolLengthIn19)
                    {
                        l_strPrevBidIn19 = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                        l_strPrevAskIn19 = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                        l_dPrevBidIn19 = Convert.ToDouble(l_strPrevBidIn19);
                        l_dPrevAskIn19 = Convert.ToDouble(l_strPrevAskIn19);
                        l_dPrevMidIn19 = (l_dPrevBidIn19 + l_dPrevAskIn19) / 2.0;
                        l_strPrevOpenIn19 = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NOPEN].Value.ToString();
                        l_strPrevHighIn19 = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value.ToString();
                        l_strPrevLowIn19 = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NLOW_RATE].Value.ToString();
                        l_strPrevCloseIn19 = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NCLOSERATE].Value.ToString();
                        Convert.ToDouble(l_strPrevOpenIn19);
                        Convert.ToDouble(l_strPrevHighIn19);
                        Convert.ToDouble(l_strPrevLowIn19);
                        Convert.ToDouble(l_strPrevCloseIn19);
                        l_dSpotBidIn19 = l_dPrevBidIn19;
                        l_dSpotAskIn19 = l_dPrevAskIn19;
                        l_nSpotRateBidPriceLive = l_dBidRateIn19;
                        l_nSpotRateAskPriceLive = l_dAskRateIn19;
                        // Precision follows the quote symbol here: five decimals without INR and
                        // four with it. Row 0's forward columns are set equal to spot bid and ask.
                        if (!l_strQuoteSymbolIn19.Contains("INR"))
                        {
                            string l_strSpotBid5DpIn19 = l_dBidRateIn19.ToString("0.00000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(l_strSpotBid5DpIn19).ToString("0.00000");
                            string l_strSpotAsk5DpIn19 = l_dAskRateIn19.ToString("0.00000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(l_strSpotAsk5DpIn19).ToString("0.00000");
                            string l_strSpotFwdBid5DpIn19 = l_dBidRateIn19.ToString("0.00000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(l_strSpotFwdBid5DpIn19).ToString("0.00000");
                            string l_strSpotFwdAsk5DpIn19 = l_dAskRateIn19.ToString("0.00000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(l_strSpotFwdAsk5DpIn19).ToString("0.00000");
                            string l_strSpotOpen5DpIn19 = l_dOpenIn19.ToString("0.00000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NOPEN].Value = Convert.ToDouble(l_strSpotOpen5DpIn19).ToString("0.00000");
                            string l_strSpotHigh5DpIn19 = l_dHighIn19.ToString("0.00000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = Convert.ToDouble(l_strSpotHigh5DpIn19).ToString("0.00000");
                            string l_strSpotLow5DpIn19 = l_dLowIn19.ToString("0.00000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = Convert.ToDouble(l_strSpotLow5DpIn19).ToString("0.00000");
                            string l_strSpotClose5DpIn19 = l_dCloseIn19.ToString("0.00000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = Convert.ToDouble(l_strSpotClose5DpIn19).ToString("0.00000");
                        }
                        else
                        {
                            string l_strSpotBid4DpIn19 = l_dBidRateIn19.ToString("0.0000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(l_strSpotBid4DpIn19).ToString("0.0000");
                            string l_strSpotAsk4DpIn19 = l_dAskRateIn19.ToString("0.0000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(l_strSpotAsk4DpIn19).ToString("0.0000");
                            string l_strSpotFwdBid4DpIn19 = l_dBidRateIn19.ToString("0.0000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(l_strSpotFwdBid4DpIn19).ToString("0.0000");
                            string l_strSpotFwdAsk4DpIn19 = l_dAskRateIn19.ToString("0.0000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(l_strSpotFwdAsk4DpIn19).ToString("0.0000");
                            string l_strSpotOpen4DpIn19 = l_dOpenIn19.ToString("0.0000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NOPEN].Value = Convert.ToDouble(l_strSpotOpen4DpIn19).ToString("0.0000");
                            string l_strSpotHigh4DpIn19 = l_dHighIn19.ToString("0.0000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = Convert.ToDouble(l_strSpotHigh4DpIn19).ToString("0.0000");
                            string l_strSpotLow4DpIn19 = l_dLowIn19.ToString("0.0000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = Convert.ToDouble(l_strSpotLow4DpIn19).ToString("0.0000");
                            string l_strSpotClose4DpIn19 = l_dCloseIn19.ToString("0.0000");
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = Convert.ToDouble(l_strSpotClose4DpIn19).ToString("0.0000");
                        }
                        m_dgvGridView.Rows[0].Cells["Source"].Value = f_strSource;
                        m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_TIMESTAMP].Value = f_strTime;
                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_MID))
                        {
                            if (!l_strQuoteSymbolIn19.Contains("INR"))
                            {
                                double l_dSpotMid5DpIn19 = (Convert.ToDouble(l_dBidRateIn19) + Convert.ToDouble(l_dAskRateIn19)) / 2.0;
                                string l_strSpotMid5DpIn19 = l_dSpotMid5DpIn19.ToString("0.00000");
                                m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_MID].Value = Convert.ToDouble(l_strSpotMid5DpIn19).ToString("0.00000");
                            }
                            else
                            {
                                double l_dSpotMidINR5DpIn19 = (Convert.ToDouble(l_dBidRateIn19) + Convert.ToDouble(l_dAskRateIn19)) / 2.0;
                                string l_strSpotMidINR5DpIn19 = l_dSpotMidINR5DpIn19.ToString("0.00000");
                                m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_MID].Value = Convert.ToDouble(l_strSpotMidINR5DpIn19).ToString("0.00000");
                            }
                        }
                        // Row 0's bid and forward bid are colored together against the previous
                        // spot bid, and the ask pair likewise. This keeps the two mirrored columns
                        // showing the same direction.
                        if (l_dBidRateIn19 > l_dPrevBidIn19)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_UpTickColor;
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_UpTickColor;
                        }
                        if (l_dBidRateIn19 < l_dPrevBidIn19)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DownTickColor;
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_DownTickColor;
                        }
                        if (l_dBidRateIn19 == l_dPrevBidIn19)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DefaultColor;
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_DefaultColor;
                        }
                        if (l_dAskRateIn19 > l_dPrevAskIn19)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_UpTickColor;
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_UpTickColor;
                        }
                        if (l_dAskRateIn19 < l_dPrevAskIn19)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DownTickColor;
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_DownTickColor;
                        }
                        if (l_dAskRateIn19 == l_dPrevAskIn19)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DefaultColor;
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_DefaultColor;
                        }
                        // As in the larger layout, the mid color compares the incoming mid with
                        // the average of the previous spot bid and ask.
                        if (l_dMidRateIn19 > l_dPrevMidIn19)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_UpTickColor;
                        }
                        if (l_dMidRateIn19 < l_dPrevMidIn19)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_DownTickColor;
                        }
                        if (l_dMidRateIn19 == l_dPrevMidIn19)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_DefaultColor;
                        }
                    }
                    else
                    {
                        // In the 19-row layout, rows 1 to 18 match the 23-row map from ON through
                        // 01Y and 12M. 15M, 18M and 21M take rows 19 to 21, and 02Y to 10Y take
                        // rows 22 to 30. All of these are excluded by the bound below, so only
                        // tenors up to one year are written here.
                        switch (l_strTenorIn19)
                        {
                            case "ON":
                                // The ON row is skipped when this result is true, using the USD
                                // holiday list and the calculation date, as in the larger layout.
                                l_bSkipONRowIn19 = GetValidDateCalculate(m_dtCalculateCurrentDate, m_strUSDHolidayList);
                                l_nTenorRowIn19 = 1;
                                break;
                            case "TN":
                                {
                                    // TN is skipped when the next valid date after the calculation
                                    // date, found with the general holiday list, equals the spot
                                    // date.
                                    DateTime l_dtNextValidDateIn19 = GetValidDate(m_dtCalculateCurrentDate.AddDays(1.0), m_strHolidayList);
                                    if (DateTime.Compare(l_dtNextValidDateIn19.Date, m_dtCalculateSpotdate.Date) == 0)
                                    {
                                        l_bSkipTNRowIn19 = true;
                                    }
                                    l_nTenorRowIn19 = 2;
                                    break;
                                }
                            case "SN":
                                l_nTenorRowIn19 = 3;
                                break;
                            case "01W":
                                l_nTenorRowIn19 = 4;
                                break;
                            case "02W":
                                l_nTenorRowIn19 = 5;
                                break;
                            case "03W":
                                l_nTenorRowIn19 = 6;
                                break;
                            case "01M":
                                l_nTenorRowIn19 = 7;
                                break;
                            case "02M":
                                l_nTenorRowIn19 = 8;
                                break;
                            case "03M":
                                l_nTenorRowIn19 = 9;
                                break;
                            case "04M":
                                l_nTenorRowIn19 = 10;
                                break;
                            case "05M":
                                l_nTenorRowIn19 = 11;
                                break;
                            case "06M":
                                l_nTenorRowIn19 = 12;
                                break;
                            case "07M":
                                l_nTenorRowIn19 = 13;
                                break;
                            case "08M":
                                l_nTenorRowIn19 = 14;
                                break;
                            case "09M":
                                l_nTenorRowIn19 = 15;
                                break;
                            case "10M":
                                l_nTenorRowIn19 = 16;
                                break;
                            case "11M":
                                l_nTenorRowIn19 = 17;
                                break;
                            case "01Y":
                            case "12M":
                                l_nTenorRowIn19 = 18;
                                break;
                            case "15M":
                                l_nTenorRowIn19 = 19;
                                break;
                            case "18M":
                                l_nTenorRowIn19 = 20;
                                break;
                            case "21M":
                                l_nTenorRowIn19 = 21;
                                break;
                            case "02Y":
                                l_nTenorRowIn19 = 22;
                                break;
                            case "03Y":
                                l_nTenorRowIn19 = 23;
                                break;
                            case "04Y":
                                l_nTenorRowIn19 = 24;
                                break;
                            case "05Y":
                                l_nTenorRowIn19 = 25;
                                break;
                            case "06Y":
                                l_nTenorRowIn19 = 26;
                                break;
                            case "07Y":
                                l_nTenorRowIn19 = 27;
                                break;
                            case "08Y":
                                l_nTenorRowIn19 = 28;
                                break;
                            case "09Y":
                                l_nTenorRowIn19 = 29;
                                break;
                            case "10Y":
                                l_nTenorRowIn19 = 30;
                                break;
                            default:
                                l_nTenorRowIn19 = 31;
                                break;
                        }
                    }
                    // Only tenor rows 1 to 18 are written in this layout. Row 0 is excluded
                    // because spot was handled above, and rows 19 and higher are excluded by the
                    // bound.
                    if (l_nTenorRowIn19 != 0 && l_nTenorRowIn19 < 19)
                    {
                        if (l_nTenorRowIn19 != 1 || !l_bSkipONRowIn19)
                        {
                            if (l_nTenorRowIn19 != 2 || !l_bSkipTNRowIn19)
                            {
                                // An unfilled tenor row is seeded with the incoming rates first,
                                // so the parses below never see empty text. The first quote for a
                                // row then has equal previous and new rates, and its rate colors
                                // fall to the default.
                                if (m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() == "" && m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() == "")
                                {
                                    if (!m_strFWDCalcCurrencyName.Contains("INR"))
                                    {
                                        string l_strSeedBid5DpIn19 = l_dBidRateIn19.ToString("0.00000");
                                        m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(l_strSeedBid5DpIn19).ToString("0.00000");
                                        string l_strSeedAsk5DpIn19 = l_dAskRateIn19.ToString("0.00000");
                                        m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(l_strSeedAsk5DpIn19).ToString("0.00000");
                                        double l_dSeedMid5DpIn19 = (Convert.ToDouble(l_dBidRateIn19) + Convert.ToDouble(l_dAskRateIn19)) / 2.0;
                                        string l_strSeedMid5DpIn19 = l_dSeedMid5DpIn19.ToString("0.00000");
                                        m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_MID].Value = Convert.ToDouble(l_strSeedMid5DpIn19).ToString("0.00000");
                                    }
                                    else
                                    {
                                        string l_strSeedBid4DpIn19 = l_dBidRateIn19.ToString("0.0000");
                                        m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(l_strSeedBid4DpIn19).ToString("0.0000");
                                        string l_strSeedAsk4DpIn19 = l_dAskRateIn19.ToString("0.0000");
                                        m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(l_strSeedAsk4DpIn19).ToString("0.0000");
                                        double l_dSeedMid4DpIn19 = (Convert.ToDouble(l_dBidRateIn19) + Convert.ToDouble(l_dAskRateIn19)) / 2.0;
                                        string l_strSeedMid4DpIn19 = l_dSeedMid4DpIn19.ToString("0.0000");
                                        m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_MID].Value = Convert.ToDouble(l_strSeedMid4DpIn19).ToString("0.0000");
                                    }
                                }
                                // Previous bid, ask and mid for coloring come from the row after
                                // seeding and before this quote is written.
                                l_strPrevTenorBidIn19 = m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                l_strPrevTenorAskIn19 = m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                l_dPrevBidIn19 = Convert.ToDouble(l_strPrevTenorBidIn19);
                                l_dPrevAskIn19 = Convert.ToDouble(l_strPrevTenorAskIn19);
                                l_dPrevMidIn19 = (l_dPrevBidIn19 + l_dPrevAskIn19) / 2.0;
                                // True Decimal mode divides every displayed rate and OHLC value by
                                // the format converter. It uses five decimals unless the currency
                                // name contains INR. Other formats show raw values with four
                                // decimals.
                                if (m_TPComboBoxFormat.Text == "True Decimal")
                                {
                                    if (!m_strFWDCalcCurrencyName.Contains("INR"))
                                    {
                                        double l_dTrueDecBid5DpIn19 = l_dBidRateIn19 / m_nDefaultFormatConverter;
                                        string l_strTrueDecBid5DpIn19 = l_dTrueDecBid5DpIn19.ToString("0.00000");
                                        m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(l_strTrueDecBid5DpIn19).ToString("0.00000");
                                        double l_dTrueDecAsk5DpIn19 = l_dAskRateIn19 / m_nDefaultFormatConverter;
                                        string l_strTrueDecAsk5DpIn19 = l_dTrueDecAsk5DpIn19.ToString("0.00000");
                                        m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(l_strTrueDecAsk5DpIn19).ToString("0.00000");
                                        l_dBidAskSumIn19 = Convert.ToDouble(l_dBidRateIn19 / m_nDefaultFormatConverter) + Convert.ToDouble(l_dAskRateIn19 / m_nDefaultFormatConverter);
                                        double l_dTrueDecMid5DpIn19 = l_dBidAskSumIn19 / 2.0;
                                        string l_strTrueDecMid5DpIn19 = l_dTrueDecMid5DpIn19.ToString("0.00000");
                                        m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_MID].Value = Convert.ToDouble(l_strTrueDecMid5DpIn19).ToString("0.00000");
                                        double l_dTrueDecOpen5DpIn19 = l_dOpenIn19 / m_nDefaultFormatConverter;
                                        string l_strTrueDecOpen5DpIn19 = l_dTrueDecOpen5DpIn19.ToString("0.00000");
                                        m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_NOPEN].Value = Convert.ToDouble(l_strTrueDecOpen5DpIn19).ToString("0.00000");
                                        double l_dTrueDecHigh5DpIn19 = l_dHighIn19 / m_nDefaultFormatConverter;
                                        string l_strTrueDecHigh5DpIn19 = l_dTrueDecHigh5DpIn19.ToString("0.00000");
                                        m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = Convert.ToDouble(l_strTrueDecHigh5DpIn19).ToString("0.00000");
                                        double l_dTrueDecLow5DpIn19 = l_dLowIn19 / m_nDefaultFormatConverter;
                                        string l_strTrueDecLow5DpIn19 = l_dTrueDecLow5DpIn19.ToString("0.00000");
                                        m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = Convert.ToDouble(l_strTrueDecLow5DpIn19).ToString("0.00000");
                                        double l_dTrueDecClose5DpIn19 = l_dCloseIn19 / m_nDefaultFormatConverter;
                                        string l_strTrueDecClose5DpIn19 = l_dTrueDecClose5DpIn19.ToString("0.00000");
                                        m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = Convert.ToDouble(l_strTrueDecClose5DpIn19).ToString("0.00000");
                                    }
                                    else
                                    {
                                        double l_dTrueDecBid4DpIn19 = l_dBidRateIn19 / m_nDefaultFormatConverter;
                                        string l_strTrueDecBid4DpIn19 = l_dTrueDecBid4DpIn19.ToString("0.0000");
                                        m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(l_strTrueDecBid4DpIn19).ToString("0.0000");
                                        double l_dTrueDecAsk4DpIn19 = l_dAskRateIn19 / m_nDefaultFormatConverter;
                                        string l_strTrueDecAsk4DpIn19 = l_dTrueDecAsk4DpIn19.ToString("0.0000");
                                        m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(l_strTrueDecAsk4DpIn19).ToString("0.0000");
                                        l_dBidAskSumIn19 = Convert.ToDouble(l_dBidRateIn19 / m_nDefaultFormatConverter) + Convert.ToDouble(l_dAskRateIn19 / m_nDefaultFormatConverter);
                                        double l_dTrueDecMid4DpIn19 = l_dBidAskSumIn19 / 2.0;
                                        string l_strTrueDecMid4DpIn19 = l_dTrueDecMid4DpIn19.ToString("0.0000");
                                        m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_MID].Value = Convert.ToDouble(l_strTrueDecMid4DpIn19).ToString("0.0000");
                                        double l_dTrueDecOpen4DpIn19 = l_dOpenIn19 / m_nDefaultFormatConverter;
                                        string l_strTrueDecOpen4DpIn19 = l_dTrueDecOpen4DpIn19.ToString("0.0000");
                                        m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_NOPEN].Value = Convert.ToDouble(l_strTrueDecOpen4DpIn19).ToString("0.0000");
                                        double l_dTrueDecHigh4DpIn19 = l_dHighIn19 / m_nDefaultFormatConverter;
                                        string l_strTrueDecHigh4DpIn19 = l_dTrueDecHigh4DpIn19.ToString("0.0000");
                                        m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = Convert.ToDouble(l_strTrueDecHigh4DpIn19).ToString("0.0000");
                                        double l_dTrueDecLow4DpIn19 = l_dLowIn19 / m_nDefaultFormatConverter;
                                        string l_strTrueDecLow4DpIn19 = l_dTrueDecLow4DpIn19.ToString("0.0000");
                                        m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = Convert.ToDouble(l_strTrueDecLow4DpIn19).ToString("0.0000");
                                        double l_dTrueDecClose4DpIn19 = l_dCloseIn19 / m_nDefaultFormatConverter;
                                        string l_strTrueDecClose4DpIn19 = l_dTrueDecClose4DpIn19.ToString("0.0000");
                                        m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = Convert.ToDouble(l_strTrueDecClose4DpIn19).ToString("0.0000");
                                    }
                                    m_dgvGridView.Rows[l_nTenorRowIn19].Cells["Source"].Value = f_strSource;
                                    m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_TIMESTAMP].Value = f_strTime;
                                }
                                else
                                {
                                    string l_strQuotedBid4DpIn19 = l_dBidRateIn19.ToString("0.0000");
                                    m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(l_strQuotedBid4DpIn19).ToString("0.0000");
                                    string l_strQuotedAsk4DpIn19 = l_dAskRateIn19.ToString("0.0000");
                                    m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(l_strQuotedAsk4DpIn19).ToString("0.0000");
                                    l_dBidAskSumIn19 = Convert.ToDouble(l_dBidRateIn19) + Convert.ToDouble(l_dAskRateIn19);
                                    double l_dQuotedMid4DpIn19 = l_dBidAskSumIn19 / 2.0;
                                    string l_strQuotedMid4DpIn19 = l_dQuotedMid4DpIn19.ToString("0.0000");
                                    m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_MID].Value = Convert.ToDouble(l_strQuotedMid4DpIn19).ToString("0.0000");
                                    string l_strQuotedOpen4DpIn19 = l_dOpenIn19.ToString("0.0000");
                                    m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_NOPEN].Value = Convert.ToDouble(l_strQuotedOpen4DpIn19).ToString("0.0000");
                                    string l_strQuotedHigh4DpIn19 = l_dHighIn19.ToString("0.0000");
                                    m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = Convert.ToDouble(l_strQuotedHigh4DpIn19).ToString("0.0000");
                                    string l_strQuotedLow4DpIn19 = l_dLowIn19.ToString("0.0000");
                                    m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = Convert.ToDouble(l_strQuotedLow4DpIn19).ToString("0.0000");
                                    string l_strQuotedClose4DpIn19 = l_dCloseIn19.ToString("0.0000");
                                    m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = Convert.ToDouble(l_strQuotedClose4DpIn19).ToString("0.0000");
                                    m_dgvGridView.Rows[l_nTenorRowIn19].Cells["Source"].Value = f_strSource;
                                    m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_TIMESTAMP].Value = f_strTime;
                                }
                                // Days come from the row's Days cell, and an empty or zero value
                                // is replaced by 1 so the premium division stays finite.
                                l_dDaysIn19 = Convert.ToInt32(m_dgvGridView.Rows[l_nTenorRowIn19].Cells["Days"].Value);
                                if (l_dDaysIn19 == 0.0)
                                {
                                    l_dDaysIn19 = 1.0;
                                }
                                // The premium formula is the same as in the larger layout: points
                                // × 36500 ÷ (days × opposite-side spot × division factor), rounded
                                // to four decimals. For example, ask points 30, days 30 and spot
                                // bid 83.50 give 1095000 ÷ (2505 × F), which is about 437.13 ÷ F.
                                l_dBidPremiumIn19 = Math.Round((l_dBidRateIn19 * 365.0 * 100.0) / (l_dDaysIn19 * l_dSpotAskIn19 * m_nDefaultDivisionFactor), 4);
                                l_dBidPremiumIn19.ToString("0.0000");
                                l_dAskPremiumIn19 = Math.Round((l_dAskRateIn19 * 365.0 * 100.0) / (l_dDaysIn19 * l_dSpotBidIn19 * m_nDefaultDivisionFactor), 4);
                                l_dAskPremiumIn19.ToString("0.0000");
                                // Previous premiums are read before being overwritten. An empty
                                // cell is treated as equal to the new premium, so the first
                                // premium shows in the default color.
                                l_strPrevBidPremiumIn19 = m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_BID_PERCENT].Value.ToString();
                                l_strPrevAskPremiumIn19 = m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_ASK_PERCENT].Value.ToString();
                                if (l_strPrevBidPremiumIn19 == "")
                                {
                                    l_dPrevBidPremiumIn19 = l_dBidPremiumIn19;
                                }
                                else
                                {
                                    l_dPrevBidPremiumIn19 = Convert.ToDouble(l_strPrevBidPremiumIn19);
                                }
                                if (l_strPrevAskPremiumIn19 == "")
                                {
                                    l_dPrevAskPremiumIn19 = l_dAskPremiumIn19;
                                }
                                else
                                {
                                    l_dPrevAskPremiumIn19 = Convert.ToDouble(l_strPrevAskPremiumIn19);
                                }
                                string l_strBidPremium4DpIn19 = l_dBidPremiumIn19.ToString("0.0000");
                                m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_BID_PERCENT].Value = Convert.ToDouble(l_strBidPremium4DpIn19).ToString("0.0000");
                                string l_strAskPremium4DpIn19 = l_dAskPremiumIn19.ToString("0.0000");
                                m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_ASK_PERCENT].Value = Convert.ToDouble(l_strAskPremium4DpIn19).ToString("0.0000");
                                // The forward bid and ask now on screen are captured into the
                                // tenor-named locals before the branches overwrite them. They
                                // become the baseline for forward coloring after the branches.
                                l_strPrevTenorAskIn19 = m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value.ToString();
                                l_strPrevTenorBidIn19 = m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_FORWARD_BID].Value.ToString();
                                // The ON forward is spot minus the crossed ON points, plus row 2's
                                // TN points when row 2 holds both rates. In True Decimal mode the
                                // sum is scaled back up by the converter before it is subtracted.
                                if (l_nTenorRowIn19 == 1)
                                {
                                    string l_strRow2BidIn19 = "";
                                    string l_strRow2AskIn19 = "";
                                    double l_dRow2AskPointsIn19 = 0.0;
                                    double l_dRow2BidPointsIn19 = 0.0;
                                    string l_strONBidIn19 = m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                    string l_strONAskIn19 = m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                    double l_dBidSidePointsIn19 = Convert.ToDouble(l_strONAskIn19) / m_nDefaultDivisionFactor;
                                    double l_dAskSidePointsIn19 = Convert.ToDouble(l_strONBidIn19) / m_nDefaultDivisionFactor;
                                    // When either of row 2's rate cells is empty, the TN
                                    // contribution stays zero and the ON forward rests on ON
                                    // points alone.
                                    if (m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                                    {
                                        l_strRow2BidIn19 = m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                        l_strRow2AskIn19 = m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                        if (m_TPComboBoxFormat.Text == "True Decimal")
                                        {
                                            l_dRow2AskPointsIn19 = Convert.ToDouble(l_strRow2AskIn19) / m_nDefaultDivisionFactor;
                                            l_dRow2BidPointsIn19 = Convert.ToDouble(l_strRow2BidIn19) / m_nDefaultDivisionFactor;
                                        }
                                        else
                                        {
                                            l_dRow2AskPointsIn19 = Convert.ToDouble(l_strRow2AskIn19) / m_nDefaultDivisionFactor;
                                            l_dRow2BidPointsIn19 = Convert.ToDouble(l_strRow2BidIn19) / m_nDefaultDivisionFactor;
                                        }
                                    }
                                    l_dBidSidePointsIn19 += l_dRow2AskPointsIn19;
                                    l_dAskSidePointsIn19 += l_dRow2BidPointsIn19;
                                    // Stored True Decimal values were divided by the converter
                                    // when written. Multiplying the combined points by the
                                    // converter puts them back on the scale of the spot rates they
                                    // are subtracted from.
                                    if (m_TPComboBoxFormat.Text == "True Decimal")
                                    {
                                        l_dBidSidePointsIn19 *= m_nDefaultFormatConverter;
                                        l_dAskSidePointsIn19 *= m_nDefaultFormatConverter;
                                    }
                                    // For example, spot ask 83.60 with ON bid 2 and TN bid 1 gives
                                    // a forward ask of 83.60 − 3/F, where F is the division
                                    // factor.
                                    l_dFwdBidIn19 = l_dSpotBidIn19 - l_dBidSidePointsIn19;
                                    l_dFwdAskIn19 = l_dSpotAskIn19 - l_dAskSidePointsIn19;
                                    if (!m_strFWDCalcCurrencyName.Contains("INR") && m_TPComboBoxFormat.Text == "True Decimal")
                                    {
                                        string l_strONFwdBid5DpIn19 = l_dFwdBidIn19.ToString("0.00000");
                                        m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(l_strONFwdBid5DpIn19).ToString("0.00000");
                                        string l_strONFwdAsk5DpIn19 = l_dFwdAskIn19.ToString("0.00000");
                                        m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(l_strONFwdAsk5DpIn19).ToString("0.00000");
                                    }
                                    else
                                    {
                                        string l_strONFwdBid4DpIn19 = l_dFwdBidIn19.ToString("0.0000");
                                        m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(l_strONFwdBid4DpIn19).ToString("0.0000");
                                        string l_strONFwdAsk4DpIn19 = l_dFwdAskIn19.ToString("0.0000");
                                        m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(l_strONFwdAsk4DpIn19).ToString("0.0000");
                                    }
                                }
                                else if (l_nTenorRowIn19 == 2)
                                {
                                    // The TN forward is spot minus TN's own crossed points. In
                                    // True Decimal mode those points are scaled by the converter
                                    // before subtracting.
                                    string l_strTNBidIn19 = m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                    string l_strTNAskIn19 = m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                    double l_dTNAskPointsIn19 = Convert.ToDouble(l_strTNAskIn19) / m_nDefaultDivisionFactor;
                                    double l_dTNBidPointsIn19 = Convert.ToDouble(l_strTNBidIn19) / m_nDefaultDivisionFactor;
                                    if (m_TPComboBoxFormat.Text == "True Decimal")
                                    {
                                        l_dTNAskPointsIn19 *= m_nDefaultFormatConverter;
                                        l_dTNBidPointsIn19 *= m_nDefaultFormatConverter;
                                    }
                                    l_dFwdBidIn19 = l_dSpotBidIn19 - l_dTNAskPointsIn19;
                                    l_dFwdAskIn19 = l_dSpotAskIn19 - l_dTNBidPointsIn19;
                                    if (!m_strFWDCalcCurrencyName.Contains("INR") && m_TPComboBoxFormat.Text == "True Decimal")
                                    {
                                        string l_strTNFwdBid5DpIn19 = l_dFwdBidIn19.ToString("0.00000");
                                        m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(l_strTNFwdBid5DpIn19).ToString("0.00000");
                                        string l_strTNFwdAsk5DpIn19 = l_dFwdAskIn19.ToString("0.00000");
                                        m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(l_strTNFwdAsk5DpIn19).ToString("0.00000");
                                    }
                                    else
                                    {
                                        string l_strTNFwdBid4DpIn19 = l_dFwdBidIn19.ToString("0.0000");
                                        m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(l_strTNFwdBid4DpIn19).ToString("0.0000");
                                        string l_strTNFwdAsk4DpIn19 = l_dFwdAskIn19.ToString("0.0000");
                                        m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(l_strTNFwdAsk4DpIn19).ToString("0.0000");
                                    }
                                    // A TN quote also refreshes row 1's forward columns, but only
                                    // when row 1 holds both rates. The refresh combines the stored
                                    // ON values with the TN points worked out just above.
                                    if (m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                                    {
                                        string l_strRow1BidIn19 = m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                        string l_strRow1AskIn19 = m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                        double l_dONBidSidePointsIn19 = Convert.ToDouble(l_strRow1AskIn19) / m_nDefaultDivisionFactor;
                                        double l_dONAskSidePointsIn19 = Convert.ToDouble(l_strRow1BidIn19) / m_nDefaultDivisionFactor;
                                        // In True Decimal mode the row 1 values are taken as
                                        // stored, without dividing by the division factor, before
                                        // the TN points are added.
                                        if (m_TPComboBoxFormat.Text == "True Decimal")
                                        {
                                            l_dONBidSidePointsIn19 = Convert.ToDouble(l_strRow1AskIn19);
                                            l_dONAskSidePointsIn19 = Convert.ToDouble(l_strRow1BidIn19);
                                        }
                                        l_dONBidSidePointsIn19 += l_dTNAskPointsIn19;
                                        l_dONAskSidePointsIn19 += l_dTNBidPointsIn19;
                                        l_dFwdBidIn19 = l_dSpotBidIn19 - l_dONBidSidePointsIn19;
                                        l_dFwdAskIn19 = l_dSpotAskIn19 - l_dONAskSidePointsIn19;
                                        if (!m_strFWDCalcCurrencyName.Contains("INR") && m_TPComboBoxFormat.Text == "True Decimal")
                                        {
                                            string l_strONRefreshFwdBid5DpIn19 = l_dFwdBidIn19.ToString("0.00000");
                                            m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(l_strONRefreshFwdBid5DpIn19).ToString("0.00000");
                                            string l_strONRefreshFwdAsk5DpIn19 = l_dFwdAskIn19.ToString("0.00000");
                                            m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(l_strONRefreshFwdAsk5DpIn19).ToString("0.00000");
                                        }
                                        else
                                        {
                                            string l_strONRefreshFwdBid4DpIn19 = l_dFwdBidIn19.ToString("0.0000");
                                            m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(l_strONRefreshFwdBid4DpIn19).ToString("0.0000");
                                            string l_strONRefreshFwdAsk4DpIn19 = l_dFwdAskIn19.ToString("0.0000");
                                            m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(l_strONRefreshFwdAsk4DpIn19).ToString("0.0000");
                                        }
                                    }
                                }
                                else
                                {
                                    // Rows after TN add their points, divided by the division
                                    // factor, to spot. For example, bid points 40 on a spot bid of
                                    // 83.50 give 83.50 + 40/F.
                                    l_dFwdBidIn19 = l_dBidRateIn19 / m_nDefaultDivisionFactor + l_dSpotBidIn19;
                                    l_dFwdAskIn19 = l_dAskRateIn19 / m_nDefaultDivisionFactor + l_dSpotAskIn19;
                                    if (!m_strFWDCalcCurrencyName.Contains("INR") && m_TPComboBoxFormat.Text == "True Decimal")
                                    {
                                        string l_strOutrightFwdBid5DpIn19 = l_dFwdBidIn19.ToString("0.00000");
                                        m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(l_strOutrightFwdBid5DpIn19).ToString("0.00000");
                                        string l_strOutrightFwdAsk5DpIn19 = l_dFwdAskIn19.ToString("0.00000");
                                        m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(l_strOutrightFwdAsk5DpIn19).ToString("0.00000");
                                    }
                                    else
                                    {
                                        string l_strOutrightFwdBid4DpIn19 = l_dFwdBidIn19.ToString("0.0000");
                                        m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(l_strOutrightFwdBid4DpIn19).ToString("0.0000");
                                        string l_strOutrightFwdAsk4DpIn19 = l_dFwdAskIn19.ToString("0.0000");
                                        m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(l_strOutrightFwdAsk4DpIn19).ToString("0.0000");
                                    }
                                }
                                // An empty captured forward value makes the previous equal to the
                                // new, so a row's first forward rate is shown in the default
                                // color.
                                if (l_strPrevTenorBidIn19 == "")
                                {
                                    l_dPrevFwdBidIn19 = l_dFwdBidIn19;
                                }
                                else
                                {
                                    l_dPrevFwdBidIn19 = Convert.ToDouble(l_strPrevTenorBidIn19);
                                }
                                if (l_strPrevTenorAskIn19 == "")
                                {
                                    l_dPrevFwdAskIn19 = l_dFwdAskIn19;
                                }
                                else
                                {
                                    l_dPrevFwdAskIn19 = Convert.ToDouble(l_strPrevTenorAskIn19);
                                }
                                // Forward colors compare the new forward rates with the values
                                // captured before the branches. For a TN quote only row 2 is
                                // colored here.
                                if (l_dFwdBidIn19 > l_dPrevFwdBidIn19)
                                {
                                    m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_UpTickColor;
                                }
                                if (l_dFwdBidIn19 < l_dPrevFwdBidIn19)
                                {
                                    m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_DownTickColor;
                                }
                                if (l_dFwdBidIn19 == l_dPrevFwdBidIn19)
                                {
                                    m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_DefaultColor;
                                }
                                if (l_dFwdAskIn19 > l_dPrevFwdAskIn19)
                                {
                                    m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_UpTickColor;
                                }
                                if (l_dFwdAskIn19 < l_dPrevFwdAskIn19)
                                {
                                    m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_DownTickColor;
                                }
                                if (l_dFwdAskIn19 == l_dPrevFwdAskIn19)
                                {
                                    m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_DefaultColor;
                                }
                                // Rate colors compare the raw incoming bid, ask and mid with the
                                // previous values read from the row before this write.
                                if (l_dBidRateIn19 > l_dPrevBidIn19)
                                {
                                    m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_UpTickColor;
                                }
                                if (l_dBidRateIn19 < l_dPrevBidIn19)
                                {
                                    m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DownTickColor;
                                }
                                if (l_dBidRateIn19 == l_dPrevBidIn19)
                                {
                                    m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DefaultColor;
                                }
                                if (l_dAskRateIn19 > l_dPrevAskIn19)
                                {
                                    m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_UpTickColor;
                                }
                                if (l_dAskRateIn19 < l_dPrevAskIn19)
                                {
                                    m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DownTickColor;
                                }
                                if (l_dAskRateIn19 == l_dPrevAskIn19)
                                {
                                    m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DefaultColor;
                                }
                                if (l_dMidRateIn19 > l_dPrevMidIn19)
                                {
                                    m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_UpTickColor;
                                }
                                if (l_dMidRateIn19 < l_dPrevMidIn19)
                                {
                                    m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_DownTickColor;
                                }
                                if (l_dMidRateIn19 == l_dPrevMidIn19)
                                {
                                    m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_DefaultColor;
                                }
                                // Premium colors use the same direction rule as the rates, with
                                // the comparison written from the previous value's side.
                                if (l_dPrevBidPremiumIn19 > l_dBidPremiumIn19)
                                {
                                    m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = m_DownTickColor;
                                }
                                if (l_dPrevBidPremiumIn19 < l_dBidPremiumIn19)
                                {
                                    m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = m_UpTickColor;
                                }
                                if (l_dPrevBidPremiumIn19 == l_dBidPremiumIn19)
                                {
                                    m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = m_DefaultColor;
                                }
                                if (l_dPrevAskPremiumIn19 > l_dAskPremiumIn19)
                                {
                                    m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = m_DownTickColor;
                                }
                                if (l_dPrevAskPremiumIn19 < l_dAskPremiumIn19)
                                {
                                    m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = m_UpTickColor;
                                }
                                if (l_dPrevAskPremiumIn19 == l_dAskPremiumIn19)
                                {
                                    m_dgvGridView.Rows[l_nTenorRowIn19].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = m_DefaultColor;
                                }
                            }
                        }
                    }
                    // Spot quotes and tenors mapped below 19 are passed on to the date-select and
                    // forward grid updaters, even when the ON or TN row itself was skipped. Longer
                    // tenors and unknown codes are not passed on.
                    if (l_nTenorRowIn19 < 19)
                    {
                        LiveUpdateDateSelectGridForIntlForex(l_strQuoteSymbolIn19, l_dBidRateIn19, l_dAskRateIn19, l_nTenorRowIn19);
                        LiveUpdateForwardGridForIntlForex(l_strQuoteSymbolIn19, l_dBidRateIn19, l_dAskRateIn19, l_nTenorRowIn19);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from parsing, cell access or the called helpers is logged with the
                // method name and message, and nothing is rethrown. Cells written before the
                // failure keep their new values and the rest of this quote's updates are dropped.
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "IntlForexLiveDataUpdate()", ex.Message, 3);
            }
        }
    }
}
