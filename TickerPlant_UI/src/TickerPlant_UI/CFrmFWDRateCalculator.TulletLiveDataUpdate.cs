/*
 * Applies one live bid/ask quote to the forward-rate calculator grid. The quote comes with open,
 * high, low and close figures, a source and a time. Work proceeds only when the grid has exactly
 * 12 rows. Row 0 holds the spot rate, and every tenor row's forward points and annualised
 * percentages are measured against it. For each cell it rewrites, the code first reads the old
 * value so it can colour the cell up, down or unchanged. After the grid is updated, the quote goes
 * on to the date-select and forward grid updaters. Any failure along the way is logged and not
 * rethrown.
 */
namespace TickerPlant_UI
{
    using System;
    using System.Windows.Forms;
    using TickerPlant_Common;
    using FennoRel;

    public partial class CFrmFWDRateCalculator : TickerPlant_UI.frmUIBaseAsync, IGeneralUIWindow
    {
        #region Tullett
        /// <summary>
        /// Entry point for one quote. If the symbol contains "REF", the quote updates spot row 0.
        /// Otherwise characters 14 to 16 of the symbol pick a tenor row. Bid and sell rates are the
        /// live prices. Open, high, low and close are copied unchanged into the matching columns.
        /// Source and time are copied into the Source and timestamp cells.
        /// </summary>
        private void TulletLiveDataUpdate(string f_strCompositeSymbol, double f_dbBuyRate, double f_dbSellRate, double f_dbOpen, double f_dbHigh, double f_dbLow, double f_dbClose, string f_strSource, string f_strTime)
        {
            try
            {

                // The 12-row check guards every fixed row index used below. Rows 0 to 11 are read
                // or written without further bounds checks, and any other row count skips the
                // whole update silently.
                if (m_dgvGridView.Rows.Count == 12)
                {
                    // The actual tag calc will only happen if the LUT is greater than existing time.
                    if (m_strTempLUT == "")
                    {
                        // On the first call the baseline is seeded with the current time. The
                        // comparison below is then equal (result 0) and the title still gets
                        // refreshed.
                        m_strTempLUT = m_strLastUpdateTime;
                    }
                    // DateTime.Parse throws on text it cannot read. The exception goes to the
                    // catch block, so no grid cell is touched for this quote.
                    DateTime dtLastUpdateTime = DateTime.Parse(m_strLastUpdateTime);
                    DateTime dtTempTime = DateTime.Parse(m_strTempLUT);
                    if (DateTime.Compare(dtLastUpdateTime, dtTempTime) >= 0)
                    {
                        // The raw time is copied into m_strTempLUT before m_strLastUpdateTime is
                        // overwritten with display text. That makes m_strTempLUT the only place
                        // the parseable time survives for the next comparison.
                        m_strTempLUT = m_strLastUpdateTime;
                        m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                        // The " IST" suffix is added only when the time-zone offset constant is
                        // zero. Any other offset shows the time without a zone label.
                        if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                        {
                            m_strLastUpdateTime = m_strLastUpdateTime + " IST";
                        }
                        // The window caption changes only when the title is visible. Tag gets the
                        // same text on every refresh, so it carries the label even when the
                        // caption is hidden.
                        if (IsTitleVisible)
                        {
                            Text = "FWD-Rate Calc - " + m_strFWDCalcCurrencyName + " " + m_strLastUpdateTime;
                        }
                        Tag = "FWD-Rate Calc - " + m_strFWDCalcCurrencyName + " " + m_strLastUpdateTime;
                    }

                    bool fCheckFlag = false;
                    string strIntlCompSymbol = f_strCompositeSymbol;
                    double nIntlBidPriceLTP = f_dbBuyRate;
                    double nIntlAskPriceLTP = f_dbSellRate;
                    // This is the mid of the incoming quote. Only the spot path uses it, comparing
                    // it with the previous spot mid to colour row 0's mid cell.
                    double nIntlMidRateLive = (nIntlBidPriceLTP + nIntlAskPriceLTP) / 2;
                    string strIntlNbidRateLive = "";
                    double nIntlNbidRateLive = 0.0;
                    string strIntlNaskRateLive = "";
                    double nIntlNaskRateLive = 0.0;
                    double nIntlMidRateLIVE = 0.0;
                    double nIntlForwardBidPercentValueCalcLastUpdated = 0.0;
                    double nIntlForwardAskPercentValueCalcLastUpdated = 0.0;

                    string strFlgNotEmptyForwardBidPercentValue = "";
                    string strFlgNotEmptyForwardAskPercentValue = "";
                    double dbToBeCompForwardBidPercentValueTemp = 0;
                    double dbToBeCompForwardAskPercentValueTemp = 0;

                    double nIntlForwardBidLTP = 0.0;
                    double nIntlForwardAskLTP = 0.0;
                    int nDate = 0;
                    int nIDMultipleMarker = 0;
                    double nIntlForwardBidPointTemp = 0.0;
                    double nIntlForwardAskPointTemp = 0.0;
                    double nIntlMidRateLiveTempHolder = 0.0;
                    // The four OHLC parameters are held under spot-rate names. They are written,
                    // unchanged and formatted to four decimals, into the open, high, low and close
                    // columns of whichever row is updated.
                    double nIntlSpotRateBidPrice = f_dbOpen;
                    double nIntlSpotRateAskPrice = f_dbHigh;
                    double nIntlSpotRateMidPrice = f_dbLow;
                    double nIntlSpotRateClosePrice = f_dbClose;
                    string strIntlSpotRateBidPrice = "";
                    string strIntlSpotRateAskPrice = "";
                    string strIntlSpotRateMidPrice = "";
                    string strIntlSpotRateClosePrice = "";

                    // Get the Spot-rates first!
                    string strSpotRateBidLive = this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();

                    // Row 0's bid and ask must already hold numeric text. double.Parse throws on
                    // an empty cell, so no tenor can be calculated until a spot value has been
                    // placed in row 0. These two values are the base that forward points subtract
                    // from.
                    double nSpotRateBidLive = double.Parse(strSpotRateBidLive);
                    string strSpotRateAskLive = this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                    double nSpotRateAskLive = double.Parse(strSpotRateAskLive);

                    // A symbol containing "REF" is treated as the spot quote and refreshes row 0.
                    // Every other symbol is treated as a forward tenor.
                    if (strIntlCompSymbol.Trim().Contains("REF"))
                    {
                        // Get the updated values.
                        strIntlNbidRateLive = this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                        // The previous spot bid and ask are read before row 0 is overwritten
                        // below. They serve as the baseline for the tick colours.
                        strIntlNaskRateLive = this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                        nIntlNbidRateLive = Convert.ToDouble(strIntlNbidRateLive);
                        nIntlNaskRateLive = Convert.ToDouble(strIntlNaskRateLive);
                        // This is the previous spot mid, compared with the incoming mid to choose
                        // the colour of row 0's mid cell.
                        nIntlMidRateLIVE = (nIntlNbidRateLive + nIntlNaskRateLive) / 2;
                        strIntlSpotRateBidPrice = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NOPEN].Value.ToString();
                        strIntlSpotRateAskPrice = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value.ToString();
                        strIntlSpotRateMidPrice = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NLOW_RATE].Value.ToString();
                        strIntlSpotRateClosePrice = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NCLOSERATE].Value.ToString();
                        Convert.ToDouble(strIntlSpotRateBidPrice);
                        Convert.ToDouble(strIntlSpotRateAskPrice);
                        Convert.ToDouble(strIntlSpotRateMidPrice);
                        Convert.ToDouble(strIntlSpotRateClosePrice);


                        // Save the Live Spot Rates as the most recent rates.
                        nSpotRateBidLive = nIntlNbidRateLive;
                        // From here on, the spot comparisons use the values read from the grid
                        // before this quote was applied.
                        nSpotRateAskLive = nIntlNaskRateLive;
                        // The incoming spot bid and ask are also stored in fields that outlive
                        // this call.
                        l_nSpotRateBidPriceLive = nIntlBidPriceLTP;
                        l_nSpotRateAskPriceLive = nIntlAskPriceLTP;

                        // Assign to grid.
                        m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble(nIntlBidPriceLTP).ToString("0.0000");
                        // On the spot row, the forward bid and ask columns are given the spot
                        // prices themselves.
                        m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble(nIntlAskPriceLTP).ToString("0.0000");
                        m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = Convert.ToDouble(nIntlBidPriceLTP).ToString("0.0000");
                        m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = Convert.ToDouble(nIntlAskPriceLTP).ToString("0.0000");

                        // Open, high, low and close from the feed replace row 0's values,
                        // formatted to four decimals.
                        this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NOPEN].Value = Convert.ToDouble(nIntlSpotRateBidPrice).ToString("0.0000");
                        this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = Convert.ToDouble(nIntlSpotRateAskPrice).ToString("0.0000");
                        this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = Convert.ToDouble(nIntlSpotRateMidPrice).ToString("0.0000");
                        this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = Convert.ToDouble(nIntlSpotRateClosePrice).ToString("0.0000");

                        m_dgvGridView.Rows[0].Cells["Source"].Value = f_strSource;
                        m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_TIMESTAMP].Value = f_strTime;

                        // When the month-end table has at least one row, its first row receives
                        // the same OHLC, source and timestamp. An empty table is left untouched.
                        if(m_dtUSDINRCOMPmonthEndDataTable.Rows.Count>0)
                        {
                            this.m_dtUSDINRCOMPmonthEndDataTable.Rows[0][TERMINAL_COLUMN_NOPEN] = nIntlSpotRateBidPrice.ToString("0.0000");
                            this.m_dtUSDINRCOMPmonthEndDataTable.Rows[0][TERMINAL_COLUMN_NHIGH_RATE] = nIntlSpotRateAskPrice.ToString("0.0000");
                            this.m_dtUSDINRCOMPmonthEndDataTable.Rows[0][TERMINAL_COLUMN_NLOW_RATE] = nIntlSpotRateMidPrice.ToString("0.0000");
                            this.m_dtUSDINRCOMPmonthEndDataTable.Rows[0][TERMINAL_COLUMN_NCLOSERATE] = nIntlSpotRateClosePrice.ToString("0.0000");

                            m_dtUSDINRCOMPmonthEndDataTable.Rows[0]["Source"] = f_strSource;
                            m_dtUSDINRCOMPmonthEndDataTable.Rows[0][TERMINAL_COLUMN_TIMESTAMP] = f_strTime;
                        }

                        // The mid value is written only if the grid has a Mid column.
                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_MID))
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_MID].Value = ((Convert.ToDouble(nIntlBidPriceLTP) + Convert.ToDouble(nIntlAskPriceLTP)) / 2).ToString("0.0000");
                        }

                        // Compare the uptick and downtick conditions.
                        if (nIntlBidPriceLTP > nSpotRateBidLive)
                        {
                            // Tick colouring compares the new quote with the old grid value. For
                            // example, an old bid of 83.2000 and a new bid of 83.2100 turn both
                            // the bid and forward-bid cells to the up-tick colour. An equal value
                            // restores the default colour.
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_UpTickColor;
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_UpTickColor;
                        }
                        if (nIntlBidPriceLTP < nSpotRateBidLive)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DownTickColor;
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_DownTickColor;
                        }
                        if (nIntlBidPriceLTP == nSpotRateBidLive)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DefaultColor;
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_DefaultColor;
                        }
                        // The ask side follows the same three-way rule as the bid, using the
                        // previous spot ask as the baseline.
                        if (nIntlAskPriceLTP > nSpotRateAskLive)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_UpTickColor;
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_UpTickColor;
                        }
                        if (nIntlAskPriceLTP < nSpotRateAskLive)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DownTickColor;
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_DownTickColor;
                        }
                        if (nIntlAskPriceLTP == nSpotRateAskLive)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DefaultColor;
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_DefaultColor;
                        }
                        // The mid colour compares the incoming mid with the mid of the previous
                        // row-0 bid and ask.
                        if (nIntlMidRateLive > nIntlMidRateLIVE)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_UpTickColor;
                        }
                        if (nIntlMidRateLive < nIntlMidRateLIVE)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_DownTickColor;
                        }
                        if (nIntlMidRateLive == nIntlMidRateLIVE)
                        {
                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_DefaultColor;
                        }

                    }
                    else
                    {
                        // The three-letter tenor code at position 14 maps to a grid row. For
                        // example, "03M" maps to row 4, and "01Y" and "12M" both map to row 7. A
                        // symbol shorter than 17 characters throws here, and the exception is
                        // logged. Tenors from 06Y upward map to 12 through 16, and unknown codes
                        // map to 17. Those values are past the last row and are not written.
                        switch (strIntlCompSymbol.Substring(14, 3))
                        {
                            case "01W":
                                nDate = 1;
                                break;
                            case "01M":
                                nDate = 2;
                                break;
                            case "02M":
                                nDate = 3;
                                break;
                            case "03M":
                                nDate = 4;
                                break;
                            case "06M":
                                nDate = 5;
                                break;
                            case "09M":
                                nDate = 6;
                                break;
                            case "01Y":
                            case "12M":
                                nDate = 7;
                                break;
                            case "02Y":
                            case "24M":
                                nDate = 8;
                                break;
                            case "03Y":
                                nDate = 9;
                                break;
                            case "04Y":
                                nDate = 10;
                                break;
                            case "05Y":
                                nDate = 11;
                                break;
                            case "06Y":
                                nDate = 12;
                                break;
                            case "07Y":
                                nDate = 13;
                                break;
                            case "08Y":
                                nDate = 14;
                                break;
                            case "09Y":
                                nDate = 15;
                                break;
                            case "10Y":
                                nDate = 16;
                                break;
                            default:
                                nDate = 17;
                                break;
                        }

                        // Only tenors mapped to rows 1 to 11 get their grid row recalculated here.
                        if (nDate != 0 && nDate < 12 && !fCheckFlag)
                        {
                            if (this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() == "" && this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() == "")
                            {
                                // In "True Decimal" format the raw price difference is shown.
                                // Other formats multiply it by m_nDefaultDivisionFactor. For
                                // example, 83.5000 minus a spot of 83.2000 shows 0.3000, while a
                                // factor of 100 would show 30.0000.
                                if (this.m_TPComboBoxFormat.Text == "True Decimal")
                                {
                                    this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble((nIntlBidPriceLTP - nSpotRateBidLive)).ToString("0.0000");
                                    this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble((nIntlAskPriceLTP - nSpotRateAskLive)).ToString("0.0000");
                                    this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_MID].Value = ((Convert.ToDouble(nIntlBidPriceLTP - nSpotRateBidLive) + Convert.ToDouble(nIntlAskPriceLTP - nSpotRateAskLive)) / 2).ToString("0.0000");
                                }
                                else
                                {
                                    this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble((nIntlBidPriceLTP - nSpotRateBidLive) * m_nDefaultDivisionFactor).ToString("0.0000");
                                    this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble((nIntlAskPriceLTP - nSpotRateAskLive) * m_nDefaultDivisionFactor).ToString("0.0000");
                                    this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_MID].Value = ((Convert.ToDouble(nIntlBidPriceLTP - nSpotRateBidLive) + Convert.ToDouble(nIntlAskPriceLTP - nSpotRateAskLive)) / 2).ToString("0.0000");
                                }
                            }

                            // The row's previous bid and ask points are read before they are
                            // overwritten. The mid of these old points is the baseline for the
                            // point-cell colours further down.
                            strIntlNbidRateLive = this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                            strIntlNaskRateLive = this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                            nIntlNbidRateLive = Convert.ToDouble(strIntlNbidRateLive);
                            nIntlNaskRateLive = Convert.ToDouble(strIntlNaskRateLive);
                            nIntlMidRateLIVE = (nIntlNbidRateLive + nIntlNaskRateLive) / 2;
                            // The new forward points replace the old ones. The OHLC, source and
                            // timestamp for the tenor row are written in the same step. Each
                            // branch scales the mid exactly as it scales the bid and ask.
                            if (this.m_TPComboBoxFormat.Text == "True Decimal")
                            {
                                this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble((nIntlBidPriceLTP - nSpotRateBidLive)).ToString("0.0000");
                                this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble((nIntlAskPriceLTP - nSpotRateAskLive)).ToString("0.0000");
                                this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_MID].Value = (((nIntlBidPriceLTP - nSpotRateBidLive) + (nIntlAskPriceLTP - nSpotRateAskLive)) / 2).ToString("0.0000");
                                this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_NOPEN].Value = Convert.ToDouble(nIntlSpotRateBidPrice).ToString("0.0000");
                                this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = Convert.ToDouble(nIntlSpotRateAskPrice).ToString("0.0000");
                                this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = Convert.ToDouble(nIntlSpotRateMidPrice).ToString("0.0000");
                                this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = Convert.ToDouble(nIntlSpotRateClosePrice).ToString("0.0000");

                                m_dgvGridView.Rows[nDate].Cells["Source"].Value = f_strSource;
                                m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_TIMESTAMP].Value = f_strTime;
                            }
                            else
                            {
                                this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_NBID_RATE].Value = Convert.ToDouble((nIntlBidPriceLTP - nSpotRateBidLive) * m_nDefaultDivisionFactor).ToString("0.0000");
                                this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_NASK_RATE].Value = Convert.ToDouble((nIntlAskPriceLTP - nSpotRateAskLive) * m_nDefaultDivisionFactor).ToString("0.0000");
                                this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_MID].Value = ((((nIntlBidPriceLTP - nSpotRateBidLive) + (nIntlAskPriceLTP - nSpotRateAskLive)) / 2) * m_nDefaultDivisionFactor).ToString("0.0000");
                                this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_NOPEN].Value = Convert.ToDouble(nIntlSpotRateBidPrice).ToString("0.0000");
                                this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = Convert.ToDouble(nIntlSpotRateAskPrice).ToString("0.0000");
                                this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = Convert.ToDouble(nIntlSpotRateMidPrice).ToString("0.0000");
                                this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = Convert.ToDouble(nIntlSpotRateClosePrice).ToString("0.0000");

                                m_dgvGridView.Rows[nDate].Cells["Source"].Value = f_strSource;
                                m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_TIMESTAMP].Value = f_strTime;
                            }

                            // A Days value of zero is raised to 1 so the percentage divisor below
                            // is never zero.
                            int nIntlNoOfDaysLastUpdated = Convert.ToInt32(this.m_dgvGridView.Rows[nDate].Cells["Days"].Value);
                            if (nIntlNoOfDaysLastUpdated == 0)
                            {
                                nIntlNoOfDaysLastUpdated++;
                            }
                            // This gives an annualised forward premium percentage, with each side
                            // divided by the opposite spot side. For example, with bid 83.50, spot
                            // bid 83.20, spot ask 83.22, 30 days and a factor of 1: 0.30 × 365 ×
                            // 100 / (30 × 83.22) = 4.3860 after rounding to 4 places.
                            double nForwardPercentDiffBidPerAskTemp = Math.Round((nIntlBidPriceLTP - nSpotRateBidLive) * 365 * 100 / (nIntlNoOfDaysLastUpdated * nSpotRateAskLive * m_nDefaultDivisionFactor), 4);
                            double nForwardPercentDiffAskPerBidTemp = Math.Round((nIntlAskPriceLTP - nSpotRateAskLive) * 365 * 100 / (nIntlNoOfDaysLastUpdated * nSpotRateBidLive * m_nDefaultDivisionFactor), 4);
                            // These are the previous percentages shown in the row. An empty cell
                            // falls back to the new value, so the first calculation compares equal
                            // and gets the default colour.
                            string strForwardPercentDiffBidPerAskTemp = this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_BID_PERCENT].Value.ToString();
                            string strForwardPercentDiffAskPerBidTemp = this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_ASK_PERCENT].Value.ToString();
                            if (strForwardPercentDiffBidPerAskTemp == "")
                            {
                                nIntlForwardBidPercentValueCalcLastUpdated = nForwardPercentDiffBidPerAskTemp;
                            }
                            else
                            {
                                nIntlForwardBidPercentValueCalcLastUpdated = Convert.ToDouble(strForwardPercentDiffBidPerAskTemp);
                            }
                            if (strForwardPercentDiffAskPerBidTemp == "")
                            {
                                nIntlForwardAskPercentValueCalcLastUpdated = nForwardPercentDiffAskPerBidTemp;
                            }
                            else
                            {
                                nIntlForwardAskPercentValueCalcLastUpdated = Convert.ToDouble(strForwardPercentDiffAskPerBidTemp);
                            }

                            this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_BID_PERCENT].Value = nForwardPercentDiffBidPerAskTemp.ToString("0.0000");

                            this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_ASK_PERCENT].Value = nForwardPercentDiffAskPerBidTemp.ToString("0.0000");

                            // The previous forward outright values are captured before the new
                            // ones are written. As with the percentages, an empty cell falls back
                            // to the new value and so compares equal.
                            strFlgNotEmptyForwardAskPercentValue = this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value.ToString();
                            strFlgNotEmptyForwardBidPercentValue = this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_FORWARD_BID].Value.ToString();
                            nIntlForwardBidLTP = nIntlBidPriceLTP;
                            nIntlForwardAskLTP = nIntlAskPriceLTP;
                            // The forward outright columns show the incoming tenor prices
                            // directly, not spot plus points.
                            this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = nIntlForwardBidLTP.ToString("0.0000");
                            this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = nIntlForwardAskLTP.ToString("0.0000");
                            if (strFlgNotEmptyForwardBidPercentValue == "")
                            {
                                dbToBeCompForwardBidPercentValueTemp = nIntlForwardBidLTP;
                            }
                            else
                            {
                                dbToBeCompForwardBidPercentValueTemp = Convert.ToDouble(strFlgNotEmptyForwardBidPercentValue);
                            }
                            if (strFlgNotEmptyForwardAskPercentValue == "")
                            {
                                dbToBeCompForwardAskPercentValueTemp = nIntlForwardAskLTP;
                            }
                            else
                            {
                                dbToBeCompForwardAskPercentValueTemp = Convert.ToDouble(strFlgNotEmptyForwardAskPercentValue);
                            }
                            // The multiplier matches the display format: 1 for "True Decimal",
                            // otherwise the division factor. This puts the recomputed points in
                            // the same units as the old grid values they are compared with.
                            if (this.m_TPComboBoxFormat.Text == "True Decimal")
                            {
                                nIDMultipleMarker = 1;
                            }
                            else
                            {
                                nIDMultipleMarker = m_nDefaultDivisionFactor;
                            }

                            // Forward outright colours compare the new price with the value
                            // displayed before this quote.
                            if (nIntlForwardBidLTP > dbToBeCompForwardBidPercentValueTemp)
                            {
                                this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = this.m_UpTickColor;
                            }
                            if (nIntlForwardBidLTP < dbToBeCompForwardBidPercentValueTemp)
                            {
                                this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = this.m_DownTickColor;
                            }
                            if (nIntlForwardBidLTP == dbToBeCompForwardBidPercentValueTemp)
                            {
                                this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = this.m_DefaultColor;
                            }

                            if (nIntlForwardAskLTP > dbToBeCompForwardAskPercentValueTemp)
                            {
                                this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = this.m_UpTickColor;
                            }
                            if (nIntlForwardAskLTP < dbToBeCompForwardAskPercentValueTemp)
                            {
                                this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = this.m_DownTickColor;
                            }
                            if (nIntlForwardAskLTP == dbToBeCompForwardAskPercentValueTemp)
                            {
                                this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = this.m_DefaultColor;
                            }

                            // The points are rounded through four-decimal text so they match the
                            // grid's stored precision. For example, 83.5 − 83.2 is
                            // 0.29999999999999716 in double and becomes 0.3. It then equals a
                            // displayed 0.3000 instead of showing a false down-tick.
                            nIntlForwardBidPointTemp = Convert.ToDouble((nIDMultipleMarker * (nIntlBidPriceLTP - nSpotRateBidLive)).ToString("0.0000"));
                            nIntlForwardAskPointTemp = Convert.ToDouble((nIDMultipleMarker * (nIntlAskPriceLTP - nSpotRateAskLive)).ToString("0.0000"));
                            nIntlMidRateLiveTempHolder = (nIntlForwardBidPointTemp + nIntlForwardAskPointTemp) / 2;

                            // Each point cell is coloured by comparing its new value with the old
                            // value read before the overwrite. The mid cell is compared with the
                            // mid of those old values.
                            if (nIntlForwardBidPointTemp > nIntlNbidRateLive)
                            {
                                m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_UpTickColor;
                            }

                            if (nIntlForwardBidPointTemp < nIntlNbidRateLive)
                            {
                                m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DownTickColor;
                            }

                            if (nIntlForwardBidPointTemp == nIntlNbidRateLive)
                            {
                                m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DefaultColor;
                            }

                            if (nIntlForwardAskPointTemp > nIntlNaskRateLive)
                            {
                                m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_UpTickColor;
                            }

                            if (nIntlForwardAskPointTemp < nIntlNaskRateLive)
                            {
                                m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DownTickColor;
                            }

                            if (nIntlForwardAskPointTemp == nIntlNaskRateLive)
                            {
                                m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DefaultColor;
                            }

                            if (nIntlMidRateLiveTempHolder > nIntlMidRateLIVE)
                            {
                                m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_UpTickColor;
                            }

                            if (nIntlMidRateLiveTempHolder < nIntlMidRateLIVE)
                            {
                                m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_DownTickColor;
                            }

                            if (nIntlMidRateLiveTempHolder == nIntlMidRateLIVE)
                            {
                                m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_DefaultColor;
                            }

                            // Percentages follow the same rule. A previous value above the new one
                            // means the percentage fell and gets the down-tick colour. A previous
                            // value below it gets the up-tick colour.
                            if (nIntlForwardBidPercentValueCalcLastUpdated > nForwardPercentDiffBidPerAskTemp)
                            {
                                this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = this.m_DownTickColor;
                            }

                            if (nIntlForwardBidPercentValueCalcLastUpdated < nForwardPercentDiffBidPerAskTemp)
                            {
                                this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = this.m_UpTickColor;
                            }

                            if (nIntlForwardBidPercentValueCalcLastUpdated == nForwardPercentDiffBidPerAskTemp)
                            {
                                this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = this.m_DefaultColor;
                            }

                            // The ask percentage uses the same rule, comparing the previous ask
                            // percentage with the newly computed one.
                            if (nIntlForwardAskPercentValueCalcLastUpdated > nForwardPercentDiffAskPerBidTemp)
                            {
                                this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = this.m_DownTickColor;
                            }

                            if (nIntlForwardAskPercentValueCalcLastUpdated < nForwardPercentDiffAskPerBidTemp)
                            {
                                this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = this.m_UpTickColor;
                            }

                            if (nIntlForwardAskPercentValueCalcLastUpdated == nForwardPercentDiffAskPerBidTemp)
                            {
                                this.m_dgvGridView.Rows[nDate].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = this.m_DefaultColor;
                            }
                        }
                    }

                    // The spot path leaves nDate at 0, so spot quotes also reach both downstream
                    // updaters with row 0. Tenors mapped to 12 or above are not passed on. Both
                    // calls receive the raw incoming bid and ask, not the computed points.
                    if (nDate < 12)
                    {
                        this.LiveUpdateDateSelectGridForTullette(strIntlCompSymbol, nIntlBidPriceLTP, nIntlAskPriceLTP, nDate); 
                        this.LiveUpdateForwardGridForTullette(strIntlCompSymbol, nIntlBidPriceLTP, nIntlAskPriceLTP, nDate);
                    }
                }
            }
            catch (Exception exp)
            {
                // Any parse, substring, index or grid exception ends the update here. Grid cells
                // written before the failure keep their new values. The exception message is
                // logged under the fixed label shown.
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME,"IntlForexLiveDataUpdate()",exp.Message,3);
            }
        }
        #endregion
    }
}
