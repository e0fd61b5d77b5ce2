/*
 * Recomputes every row of the forward calculator grid m_dgvGridViewForwards when a new bid/ask
 * arrives for an international forex symbol. For each row it reads two entered dates and the swap
 * and outright values already shown, then accepts each date only if it is not before the current
 * date, not after the last quoted forward date in m_dgvGridView, and GetValidDateCalculate returns
 * false for it. If the trimmed symbol length matches 10 (symbols containing COMP) or 7 (others),
 * the incoming rates become the spot and are added to the row's existing swap points. Any other
 * symbol gets its swap points rebuilt from quoted rows of m_dgvGridView, with interpolation
 * between the quoted dates on either side. Both paths then derive the spread between the two
 * dates, colour cells up, down or default against the old values, and log any exception through
 * CErrorLog.
 */
#region Namespaces
using System;
using System.Windows.Forms;
using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_GeneralFeed;
using TickerPlant_CCIL;
using TickerPlant_FBIL;
using TickerPlant_ICE;
using TickerPlant_ACE;
using TickerPlant_LME;
using TickerPlant_ICEX;
using TickerPlant_DGCX;
using TickerPlant_NCX;
using TickerPlant_GBOT;
using TickerPlant_NMCE;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_SGX;
using TickerPlant_CBOT;
using TickerPlant_NYMEX;
using TickerPlant_CME;
using TickerPlant_COMEX;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_CSE;
using TickerPlant_SMX;
using TickerPlant_NSEL;
using TickerPlant_MoneyMarket;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_GlobalIndices;
using TickerPlant_LIFFE;
using TickerPlant_TPContributors;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_DCE;
using TickerPlant_ECOIND;
using TickerPlant_USE;
using TickerPlant_BSEINX;
#endregion

namespace TickerPlant_UI
{
    public partial class CFrmFWDRateCalculator
    {

        /// <summary>
        /// m_strCompositeSymbol picks both the path and the decimal places. m_dbBuyRate and
        /// m_dbSellRate are used only on the spot path. f_nRowNumber is used only on the
        /// interpolation path, where it selects the m_dgvGridView row whose forward date must match
        /// a bracketing date before that date's swap points are recomputed. Results go straight
        /// into cells of m_dgvGridViewForwards, so nothing is returned.
        /// </summary>
        private void LiveUpdateForwardGridForIntlForex(string m_strCompositeSymbol,double m_dbBuyRate ,double m_dbSellRate, int f_nRowNumber)
            {
            // The try wraps the whole row loop. An exception in any row, such as a bad number or
            // date string or a missing row, ends the update for that row and for every row after
            // it.
            try
	            {

                // Each forwards row is handled independently. All locals are re-declared inside
                // the loop, so no value carries from one row to the next. Within a row, values can
                // still carry from the first-date section into the second-date section.
                for (int m_nIndex = 0; m_nIndex < this.m_dgvGridViewForwards.Rows.Count; m_nIndex++)
                {
                    // Raw cell texts. An empty string means the cell has no value, and each later
                    // step tests for "" before parsing or writing.
                    string m_strBen1Buy = "";
                    string m_strBen1Sell = "";
                    string m_strBen1OutBuy = "";
                    string m_strBen1OutSell = "";
                    string m_strBen2Buy = "";
                    string m_strBen2Sell = "";
                    string m_strBen2OutBuy = "";
                    string m_strBen2OutSell = "";
                    string m_strSwapBuy = "";
                    string m_strSwapSell = "";
                    string m_strOutBuy = "";
                    string m_strOutSell = "";
                    // Numeric forms of the cells. They start at 0, so an empty cell takes part in
                    // later sums and comparisons as zero.
                    double m_dbBen1Buy = 0;
                    double m_dbBen1Sell = 0;
                    double m_dbBen1OutBuy = 0;
                    double m_dbBen1OutSell = 0;
                    // Outrights displayed before this tick. They stay unchanged so the colour
                    // checks can compare the new outrights against them.
                    double m_dbBen1OutBuyOldValue = 0;
                    double m_dbBen1OutSellOldValue = 0;
                    double m_dbBen2Buy = 0;
                    double m_dbBen2Sell = 0;
                    double m_dbSwapBuy = 0;
                    double m_dbSwapSell = 0;
                    double m_dbBen2OutBuy = 0;
                    double m_dbBen2OutSell = 0;
                    double m_dbBen2OutBuyOldValue = 0;
                    double m_dbBen2OutSellOldValue = 0;
                    double m_dbOutBuy = 0;
                    double m_dbOutSell = 0;
                    double m_dbLabel14 = 0;
                    double m_dbLabel7 = 0;
                    // Column 2 holds the first (near) date and column 7 the second (far) date.
                    // Both are read by index while the rate cells are read by name.
                    string m_strInputFirstDate = System.Convert.ToString(this.m_dgvGridViewForwards.Rows[m_nIndex].Cells[2].Value);
                    string m_strInputSecondDate = System.Convert.ToString(this.m_dgvGridViewForwards.Rows[m_nIndex].Cells[7].Value);
                    string m_strLabel1  ="";
                    string m_strLabel2 = "";
                    string m_strLabel3 = "";
                    string m_strLabel4 = "";
                    string m_strLabel5 = "";
                    string m_strLabel6 = "";
                    // Index into m_dgvGridView of the row whose quoted bid/ask is used as the far
                    // end of an interpolation. It is reset to 0 before each date section.
                    double m_dbLabel7_1 = 0;
                    int m_nLabel7 = 0;
                    // Scratch spans. Each one is reassigned before it is read, so their values
                    // only matter inside the statement group that sets them.
                    TimeSpan m_DayDifference1;
                    TimeSpan m_DayDifference2;
                    TimeSpan m_DayDifference3;
                    double m_dbLabel10 = 0;
                    double m_dbLabel16 = 0;
                    double m_dbLabel17 = 0;
                    double m_dbLabel18 = 0;
                    double m_dbLabel11 = 0;
                    double m_dbLabel12 = 0;
                    string m_strLabel10 = "";
                    string m_strLabel16 = "";
                    double m_dbLabel13 = 0;
                    double m_dbLabel15 = 0;
                    // This local is compared only against the symbol length. The scaling steps
                    // further down use the member m_nDefaultFormatConverter, which is a separate
                    // value.
                    int m_nDefaultFormatConvertor;
                    // Declared once per forwards row. A true set by the first-date section is
                    // still true when the second-date section tests it.
                    bool m_bflag = false;
                    // Sets the symbol length that selects the spot path: 10 if the trimmed symbol
                    // contains COMP, otherwise 7.
                    if (m_strCompositeSymbol.Trim().Contains("COMP"))
                        m_nDefaultFormatConvertor = 10;
                    else
                        m_nDefaultFormatConvertor = 7;

                    // Reads every value the row currently shows. FF1 and FF2 cells belong to the
                    // first and second dates, and the FF cells hold the spread between them. These
                    // values are kept as the old values that the colour checks compare against.
                    m_strBen1Buy = System.Convert.ToString(this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1Bid"].Value);
                    m_strBen1Sell = System.Convert.ToString(this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1Ask"].Value);
                    m_strBen2Buy = System.Convert.ToString(this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2Bid"].Value);
                    m_strBen2Sell = System.Convert.ToString(this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2Ask"].Value);
                    m_strBen1OutBuy = System.Convert.ToString(this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1OutrightBid"].Value);
                    m_strBen1OutSell = System.Convert.ToString(this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1OutrightAsk"].Value);
                    m_strBen2OutBuy = System.Convert.ToString(this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2OutrightBid"].Value);
                    m_strBen2OutSell = System.Convert.ToString(this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2OutrightAsk"].Value);
                    m_strSwapBuy = System.Convert.ToString(this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FFBid"].Value);
                    m_strSwapSell = System.Convert.ToString(this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FFAsk"].Value);
                    m_strOutBuy = System.Convert.ToString(this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FFOutrightBid"].Value);
                    m_strOutSell = System.Convert.ToString(this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FFOutrightAsk"].Value);
                    if (m_strBen1Buy != "")
                        m_dbBen1Buy = System.Convert.ToDouble(m_strBen1Buy);
                    if (m_strBen1Sell != "")
                        m_dbBen1Sell = System.Convert.ToDouble(m_strBen1Sell);
                    if (m_strBen2Buy != "")
                        m_dbBen2Buy = System.Convert.ToDouble(m_strBen2Buy);
                    if (m_strBen2Sell != "")
                        m_dbBen2Sell = System.Convert.ToDouble(m_strBen2Sell);
                    // Existing outrights are stored as OldValue and not as current values. The new
                    // outrights are computed separately and compared with these.
                    if (m_strBen1OutBuy != "")
                        m_dbBen1OutBuyOldValue = System.Convert.ToDouble(m_strBen1OutBuy);
                    if (m_strBen1OutSell != "")
                        m_dbBen1OutSellOldValue = System.Convert.ToDouble(m_strBen1OutSell);
                    if (m_strBen2OutBuy != "")
                        m_dbBen2OutBuyOldValue = System.Convert.ToDouble(m_strBen2OutBuy);
                    if (m_strBen2OutSell != "")
                        m_dbBen2OutSellOldValue = System.Convert.ToDouble(m_strBen2OutSell);
                    // Previous spread and spread-outright values, kept only for colouring the FF
                    // cells after the new spread is derived.
                    if (m_strSwapBuy != "")
                        m_dbSwapBuy = System.Convert.ToDouble(m_strSwapBuy);
                    if (m_strSwapSell != "")
                        m_dbSwapSell = System.Convert.ToDouble(m_strSwapSell);
                    if (m_strOutBuy != "")
                        m_dbOutBuy = System.Convert.ToDouble(m_strOutBuy);
                    if (m_strOutSell != "")
                        m_dbOutSell = System.Convert.ToDouble(m_strOutSell);

                    // The forward date of the last m_dgvGridView row is the upper limit for both
                    // entered dates. It is read on every row, so an empty grid or a null cell
                    // throws here.
                    string m_strOutRightLastQuoteDate = this.m_dgvGridView.Rows[m_dgvGridView.Rows.Count - 1].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                    System.DateTime m_dtLastQuoteDate = System.Convert.ToDateTime(m_strOutRightLastQuoteDate);
                    
                    // Art1 and Art2 say whether the first and second dates fall in the usable
                    // window. Every write and colour step for a date requires its flag, and the
                    // spread steps require both flags.
                    bool Art1 = false, Art2 = false;
                    DateTime dtinput1 = new DateTime(), dtinput2 = new DateTime();
                    bool blnColumnCheckInputFirstDate;
                    // Date-window rule: the date must be on or after m_dtCalculateCurrentDate, on
                    // or before the last quoted date, and GetValidDateCalculate must return false.
                    // For example, with a current date of the 5th and a last quote on the 30th, a
                    // date of the 31st leaves Art1 false and the FF1 cells are left unchanged.
                    if (m_strInputFirstDate != "")
                    {
                        dtinput1 = System.DateTime.Parse(m_strInputFirstDate);
                        // Only a false result from GetValidDateCalculate against m_strHolidayList
                        // can make the date usable. A true result leaves Art1 false whatever the
                        // other checks give.
                        blnColumnCheckInputFirstDate = GetValidDateCalculate(dtinput1, this.m_strHolidayList);
                        // Both bounds are inclusive and compare dates only, so a time of day in
                        // the cell has no effect.
                        if (DateTime.Compare(dtinput1.Date, this.m_dtCalculateCurrentDate.Date) >= 0)
                        {
                            if ((blnColumnCheckInputFirstDate == false) && DateTime.Compare(dtinput1.Date, m_dtLastQuoteDate.Date) <= 0)
                            {
                                Art1 = true;
                            }
                        }
                    }
                    bool blnColumnCheckInputSecondDate;
                    // The second date follows exactly the same rules as the first and sets Art2.
                    if (m_strInputSecondDate != "")
                    {
                        dtinput2 = System.DateTime.Parse(m_strInputSecondDate);
                        blnColumnCheckInputSecondDate = GetValidDateCalculate(dtinput2, this.m_strHolidayList);
                        if (DateTime.Compare(dtinput2.Date, this.m_dtCalculateCurrentDate.Date) >= 0)
                        {
                            if ((blnColumnCheckInputSecondDate == false) && DateTime.Compare(dtinput2.Date, m_dtLastQuoteDate.Date) <= 0)
                            {
                                Art2 = true;
                            }
                        }
                    }
                    // Chooses the path. A symbol takes the spot path only when its trimmed length
                    // exactly equals 10 (if it contains COMP) or 7 (if not). Every other length
                    // takes the interpolation path, which rebuilds swap points from m_dgvGridView
                    // instead of using m_dbBuyRate/m_dbSellRate.
                    if (m_strCompositeSymbol.Trim().Length == m_nDefaultFormatConvertor)
                    {
                        // Decimal rule used for every write in this method: five places when the
                        // symbol has no INR and the format box reads "True Decimal", otherwise
                        // four. For example, 1.234567 is shown as 1.23457 or 1.2346.
                        if (((m_strCompositeSymbol.Contains("INR") == false)) && m_TPComboBoxFormat.Text == "True Decimal")
                        {
                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["SpotBid"].Value = System.Convert.ToDouble(m_dbBuyRate).ToString("0.00000");
                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["SpotAsk"].Value = System.Convert.ToDouble(m_dbSellRate).ToString("0.00000");
                        }
                        else
                        {
                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["SpotBid"].Value = System.Convert.ToDouble(m_dbBuyRate).ToString("0.0000");
                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["SpotAsk"].Value = System.Convert.ToDouble(m_dbSellRate).ToString("0.0000");
                        }
                        // New outright = incoming spot + the swap points already shown. For
                        // example, a spot bid of 83.10 plus an FF1 bid of 0.05 gives 83.15. These
                        // sums are computed even when the write below is skipped, and they feed
                        // the colour checks and the spread.
                        m_dbBen1OutBuy = m_dbBuyRate + m_dbBen1Buy;
                        m_dbBen1OutSell = m_dbSellRate + m_dbBen1Sell;
                        m_dbBen2OutBuy = m_dbBuyRate + m_dbBen2Buy;
                        m_dbBen2OutSell = m_dbSellRate + m_dbBen2Sell;
                        // The FF1 outright is refreshed only if it already had a value and the
                        // first date is usable, so an empty outright cell stays empty on this
                        // path.
                        if (m_strBen1OutBuy != "" && m_strBen1OutSell != "" && m_strInputFirstDate != "")
                        {
                            if (Art1 == true)
                            {
                                if ((m_strCompositeSymbol.Contains("INR") == false) && m_TPComboBoxFormat.Text == "True Decimal")
                                {
                                    this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1OutrightBid"].Value = m_dbBen1OutBuy.ToString("0.00000");
                                    this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1OutrightAsk"].Value = m_dbBen1OutSell.ToString("0.00000");
                                }
                                else
                                {
                                    this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1OutrightBid"].Value = m_dbBen1OutBuy.ToString("0.0000");
                                    this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1OutrightAsk"].Value = m_dbBen1OutSell.ToString("0.0000");
                                }
                            }
                        }
                        // The FF2 outrights are written under the same conditions, using the
                        // second date and Art2.
                        if (m_strBen2OutBuy != "" && m_strBen2OutSell != "" && m_strInputSecondDate != "")
                        {
                            if (Art2 == true)
                            {
                                if ((m_strCompositeSymbol.Contains("INR") == false) && m_TPComboBoxFormat.Text == "True Decimal")
                                {
                                    this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2OutrightBid"].Value = m_dbBen2OutBuy.ToString("0.00000");
                                    this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2OutrightAsk"].Value = m_dbBen2OutSell.ToString("0.00000");
                                }
                                else
                                {
                                    this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2OutrightBid"].Value = m_dbBen2OutBuy.ToString("0.0000");
                                    this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2OutrightAsk"].Value = m_dbBen2OutSell.ToString("0.0000");
                                }
                            }
                        }
                        // The spread between the dates is computed only when all four outright
                        // cells were filled before this tick and both dates are usable.
                        if (m_strBen1OutBuy != "" && m_strBen1OutSell != "" && m_strBen2OutBuy != "" && m_strBen2OutSell != "" && m_strInputFirstDate != "" && m_strInputSecondDate != "")
                        {
                            if (Art1 == true && Art2 == true)
                            {
                                // The dates are parsed again from the same cells, giving the same
                                // values as dtinput1 and dtinput2.
                                dtinput1 = System.Convert.ToDateTime(this.m_dgvGridViewForwards.Rows[m_nIndex].Cells[2].Value);
                                dtinput2 = System.Convert.ToDateTime(this.m_dgvGridViewForwards.Rows[m_nIndex].Cells[7].Value);
                                // Calendar days between the dates go into column 10. For example,
                                // the 10th to the 40th day gives 30. A second date before the
                                // first would give a negative count, because nothing here orders
                                // the dates.
                                m_DayDifference1 = dtinput2.Date - dtinput1.Date;
                                m_dbLabel7_1 = m_DayDifference1.TotalDays;
                                this.m_dgvGridViewForwards.Rows[m_nIndex].Cells[10].Value = m_dbLabel7_1;
                                // The spread is built from the cross of the two sides: bid = far
                                // bid − near ask and ask = far ask − near bid. The spread
                                // outrights add these to the near outrights computed above from
                                // the new spot.
                                m_dbLabel16 = m_dbBen2Buy - m_dbBen1Sell;
                                m_dbLabel17 = m_dbBen2Sell - m_dbBen1Buy;
                                m_dbLabel18 = m_dbBen1OutBuy + m_dbLabel16;
                                m_dbLabel11 = m_dbBen1OutSell + m_dbLabel17;
                                // In "Standard" format only the spread points are multiplied by
                                // m_nDefaultFormatConverter. The outrights were already summed
                                // from the unscaled values, so they are not affected.
                                if (this.m_TPComboBoxFormat.Text == "Standard")
                                {
                                    m_dbLabel16 = m_dbLabel16 * m_nDefaultFormatConverter;
                                    m_dbLabel17 = m_dbLabel17 * m_nDefaultFormatConverter;
                                }
                                // Columns 11 to 14 receive the spread bid, spread ask, spread
                                // outright bid and spread outright ask, using the decimal rule
                                // above.
                                if ((m_strCompositeSymbol.Contains("INR") == false) && m_TPComboBoxFormat.Text == "True Decimal")
                                {
                                    this.m_dgvGridViewForwards.Rows[m_nIndex].Cells[11].Value = m_dbLabel16.ToString("0.00000");
                                    this.m_dgvGridViewForwards.Rows[m_nIndex].Cells[12].Value = m_dbLabel17.ToString("0.00000");
                                    this.m_dgvGridViewForwards.Rows[m_nIndex].Cells[13].Value = m_dbLabel18.ToString("0.00000");
                                    this.m_dgvGridViewForwards.Rows[m_nIndex].Cells[14].Value = m_dbLabel11.ToString("0.00000");
                                }
                                else
                                {
                                    this.m_dgvGridViewForwards.Rows[m_nIndex].Cells[11].Value = m_dbLabel16.ToString("0.0000");
                                    this.m_dgvGridViewForwards.Rows[m_nIndex].Cells[12].Value = m_dbLabel17.ToString("0.0000");
                                    this.m_dgvGridViewForwards.Rows[m_nIndex].Cells[13].Value = m_dbLabel18.ToString("0.0000");
                                    this.m_dgvGridViewForwards.Rows[m_nIndex].Cells[14].Value = m_dbLabel11.ToString("0.0000");
                                }
                            }
                        }
                        // The FF1 outright colours show the direction of change on this tick. They
                        // use the freshly summed outrights even when the write above was skipped
                        // because a cell was empty.
                        if (m_strInputFirstDate != "")
                        {
                            if (Art1 == true)
                            {
                                if ((m_strBen1OutBuy != ""))
                                {
                                    // Three separate tests give up when the value rose, down when
                                    // it fell and default when it is unchanged. If either value is
                                    // NaN none of the tests passes and the colour stays as it was.
                                    if (m_dbBen1OutBuyOldValue < m_dbBen1OutBuy)
                                    {
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1OutrightBid"].Style.ForeColor = this.m_UpTickColor;

                                    }
                                    if (m_dbBen1OutBuyOldValue > m_dbBen1OutBuy)
                                    {
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1OutrightBid"].Style.ForeColor = this.m_DownTickColor;
                                    }
                                    if (m_dbBen1OutBuyOldValue == m_dbBen1OutBuy)
                                    {
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1OutrightBid"].Style.ForeColor = this.m_DefaultColor;
                                    }
                                }
                                if ((m_strBen1OutSell != ""))
                                {
                                    if (m_dbBen1OutSellOldValue < m_dbBen1OutSell)
                                    {
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1OutrightAsk"].Style.ForeColor = this.m_UpTickColor;
                                    }
                                    if (m_dbBen1OutSellOldValue > m_dbBen1OutSell)
                                    {
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1OutrightAsk"].Style.ForeColor = this.m_DownTickColor;
                                    }
                                    if (m_dbBen1OutSellOldValue == m_dbBen1OutSell)
                                    {
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1OutrightAsk"].Style.ForeColor = this.m_DefaultColor;
                                    }
                                }
                            }
                        }
                        // The FF2 outrights are coloured the same way against their old values.
                        if (m_strInputSecondDate != "")
                        {
                            if (Art2 == true)
                            {
                                if ((m_strBen2OutBuy != ""))
                                {
                                    if (m_dbBen2OutBuyOldValue < m_dbBen2OutBuy)
                                    {
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2OutrightBid"].Style.ForeColor = this.m_UpTickColor;
                                    }
                                    if (m_dbBen2OutBuyOldValue > m_dbBen2OutBuy)
                                    {
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2OutrightBid"].Style.ForeColor = this.m_DownTickColor;
                                    }
                                    if (m_dbBen2OutBuyOldValue == m_dbBen2OutBuy)
                                    {
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2OutrightBid"].Style.ForeColor = this.m_DefaultColor;
                                    }
                                }
                                if ((m_strBen2OutSell != ""))
                                {
                                    if (m_dbBen2OutSellOldValue < m_dbBen2OutSell)
                                    {
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2OutrightAsk"].Style.ForeColor = this.m_UpTickColor;

                                    }
                                    if (m_dbBen2OutSellOldValue > m_dbBen2OutSell)
                                    {
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2OutrightAsk"].Style.ForeColor = this.m_DownTickColor;

                                    }
                                    if (m_dbBen2OutSellOldValue == m_dbBen2OutSell)
                                    {
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2OutrightAsk"].Style.ForeColor = this.m_DefaultColor;
                                    }
                                }
                            }
                        }
                        // The spread cells are coloured against the spread values computed above.
                        // These conditions are looser than the ones for computing the spread, so
                        // if that step was skipped the comparison is against the initial 0.
                        if (m_strInputSecondDate != "" && m_strInputFirstDate != "")
                        {
                            if (Art1 == true)
                            {
                                if (Art2 == true)
                                {
                                    if (m_strSwapBuy != "")
                                    {
                                        // The spread bid turns up when the old value is below the
                                        // new one. For example, 0.15 shown and 0.18 computed gives
                                        // up.
                                        if (m_dbSwapBuy < m_dbLabel16)
                                        {
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FFBid"].Style.ForeColor = this.m_UpTickColor;
                                        }
                                        if (m_dbSwapBuy > m_dbLabel16)
                                        {
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FFBid"].Style.ForeColor = this.m_DownTickColor;
                                        }
                                        if (m_dbSwapBuy == m_dbLabel16)
                                        {
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FFBid"].Style.ForeColor = this.m_DefaultColor;
                                        }
                                    }
                                    if ((m_strSwapSell != ""))
                                    {
                                        if (m_dbSwapSell < m_dbLabel17)
                                        {
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FFAsk"].Style.ForeColor = this.m_UpTickColor;
                                        }
                                        if (m_dbSwapSell > m_dbLabel17)
                                        {
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FFAsk"].Style.ForeColor = this.m_DownTickColor;
                                        }
                                        if (m_dbSwapSell == m_dbLabel17)
                                        {
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FFAsk"].Style.ForeColor = this.m_DefaultColor;
                                        }
                                    }
                                    // The spread outright cells are compared with the new spread
                                    // outrights in the same way.
                                    if ((m_strOutBuy != ""))
                                    {
                                        if (m_dbOutBuy < m_dbLabel18)
                                        {
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FFOutrightBid"].Style.ForeColor = this.m_UpTickColor;
                                        }
                                        if (m_dbOutBuy > m_dbLabel18)
                                        {
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FFOutrightBid"].Style.ForeColor = this.m_DownTickColor;
                                        }
                                        if (m_dbOutBuy == m_dbLabel18)
                                        {
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FFOutrightBid"].Style.ForeColor = this.m_DefaultColor;
                                        }
                                    }
                                    if ((m_strOutSell != ""))
                                    {
                                        if (m_dbOutSell < m_dbLabel11)
                                        {
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FFOutrightAsk"].Style.ForeColor = this.m_UpTickColor;

                                        }
                                        if (m_dbOutSell > m_dbLabel11)
                                        {
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FFOutrightAsk"].Style.ForeColor = this.m_DownTickColor;
                                        }
                                        if (m_dbOutSell == m_dbLabel11)
                                        {
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FFOutrightAsk"].Style.ForeColor = this.m_DefaultColor;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Interpolation path. The forward date of the m_dgvGridView row named by
                        // f_nRowNumber decides, through m_bflag, whether a far date's swap points
                        // are recomputed.
                        m_strLabel6 = this.m_dgvGridView.Rows[f_nRowNumber].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                        System.DateTime dtlabel6 = System.Convert.ToDateTime(m_strLabel6);
                        // First-date section. When Art1 holds it writes FF1 swap points and
                        // outrights, and one of four cases is chosen by where the date falls.
                        if (m_strInputFirstDate != "")
                        {
                            m_nLabel7 = 0;
                            if (Art1 == true)
                            {
                                // The old outrights are the default new values. A case that writes
                                // nothing leaves the colour comparison at "unchanged".
                                m_dbLabel18 = m_dbBen1OutBuyOldValue;
                                m_dbLabel11 = m_dbBen1OutSellOldValue;
                                // The cases are tested in order: after spot, equal to spot, equal
                                // to m_dtCalculateT1date, equal to the current date. The first
                                // match wins. A date before spot that matches neither of the last
                                // two dates gets no new values.
                                if (DateTime.Compare(dtinput1.Date, this.m_dtCalculateSpotdate.Date) > 0)
                                {
                                    // A far date is recomputed only when the f_nRowNumber row's
                                    // date is also after spot.
                                    if (DateTime.Compare(dtlabel6.Date, this.m_dtCalculateSpotdate.Date) > 0)
                                    {
                                        // Days from spot to the entered date, used to find the
                                        // first m_dgvGridView row whose "Days" value reaches it.
                                        m_DayDifference1 = dtinput1.Date - this.m_dtCalculateSpotdate.Date;
                                        m_dbLabel10 = m_DayDifference1.TotalDays;
                                        // m_dbDaysDifferenceForSN is a member, so this assignment
                                        // changes shared state: it stores the day count from spot
                                        // to m_dtCalculateT3date.
                                        m_DayDifference3 = this.m_dtCalculateT3date.Date - this.m_dtCalculateSpotdate.Date;
                                        m_dbDaysDifferenceForSN = m_DayDifference3.TotalDays;
                                        // When the date is exactly the m_dtCalculateT3date tenor,
                                        // the interval starts at spot with lower points
                                        // m_dbLabel13/15 still at 0, so the rate is scaled from
                                        // zero up to the first row at or past that day count.
                                        if (m_dbDaysDifferenceForSN == m_dbLabel10)
                                        {
                                            // The search starts at row 3, so rows 0 to 2 are never
                                            // used as a tenor end. If no row reaches the day
                                            // count, m_strLabel1 stays empty and the date
                                            // conversion that follows throws.
                                            for (int iLabel7 = 3; iLabel7 < this.m_dgvGridView.Rows.Count; iLabel7++)
                                            {
                                                if (System.Convert.ToDouble(this.m_dgvGridView.Rows[iLabel7].Cells["Days"].Value) >= m_dbLabel10)
                                                {
                                                    m_nLabel7 = iLabel7;
                                                    m_strLabel1 = this.m_dgvGridView.Rows[iLabel7].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                                    break;
                                                }
                                            }
                                            // The update for this date happens only when the
                                            // f_nRowNumber row is the row found.
                                            DateTime GridDate = System.Convert.ToDateTime(m_strLabel1);
                                            if (dtlabel6.Date == GridDate.Date)
                                            {
                                                m_bflag = true;
                                            }
                                            // The interval runs from spot to the found row's date.
                                            // For example, 30 days against 30 days gives a ratio
                                            // of 1 in the interpolation.
                                            m_DayDifference2 = GridDate.Date - this.m_dtCalculateSpotdate.Date;
                                            m_dbLabel12 = m_DayDifference2.TotalDays;
                                            m_DayDifference3 = dtinput1.Date - this.m_dtCalculateSpotdate.Date;
                                            m_dbLabel14 = m_DayDifference3.TotalDays;
                                        }
                                        else
                                        {
                                            // General case: find the first row whose "Days"
                                            // reaches the date, then bracket it with the nearest
                                            // rows that have both bid and ask.
                                            for (int iLabel7 = 3; iLabel7 < this.m_dgvGridView.Rows.Count; iLabel7++)
                                            {
                                                if (System.Convert.ToDouble(this.m_dgvGridView.Rows[iLabel7].Cells["Days"].Value) >= m_dbLabel10)
                                                {
                                                    m_nLabel7 = iLabel7;
                                                    m_strLabel1 = this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                                    m_strLabel2 = this.m_dgvGridView.Rows[iLabel7].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                                    // The downward search stops at row 3 and also sets
                                                    // the lower points m_dbLabel13/15. If no quoted row
                                                    // exists below, the lower points stay 0 and the
                                                    // lower date stays the row-0 date.
                                                    for (int iLabel12 = iLabel7 - 1; iLabel12 >= 3; iLabel12--)
                                                    {
                                                        if (this.m_dgvGridView.Rows[iLabel12].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && this.m_dgvGridView.Rows[iLabel12].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                                                        {
                                                            m_strLabel1 = this.m_dgvGridView.Rows[iLabel12].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                                            m_strLabel4 = this.m_dgvGridView.Rows[iLabel12].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                                            m_strLabel5 = this.m_dgvGridView.Rows[iLabel12].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                                            m_dbLabel13 = System.Convert.ToDouble(m_strLabel4.ToString());
                                                            m_dbLabel15 = System.Convert.ToDouble(m_strLabel5.ToString());
                                                            break;
                                                        }
                                                    }
                                                    // The upward search starts at the found row itself.
                                                    // If that row is quoted it remains the upper end. If
                                                    // no quoted row exists above, m_nLabel7 stays on the
                                                    // found row and the quoted check below fails.
                                                    for (int iLabel12 = iLabel7; iLabel12 < this.m_dgvGridView.Rows.Count; iLabel12++)
                                                    {
                                                        if (this.m_dgvGridView.Rows[iLabel12].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && this.m_dgvGridView.Rows[iLabel12].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                                                        {
                                                            m_nLabel7 = iLabel12;
                                                            m_strLabel2 = this.m_dgvGridView.Rows[iLabel12].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                                            break;
                                                        }
                                                    }
                                                    // This break ends the outer search after the first
                                                    // qualifying row, so only one bracket is built.
                                                    break;
                                                }
                                            }
                                            DateTime Label1Date = System.Convert.ToDateTime(m_strLabel1);
                                            DateTime Label2Date = System.Convert.ToDateTime(m_strLabel2);
                                            // The date is recomputed only if the f_nRowNumber row
                                            // is one of the two bracket rows, so a tick on another
                                            // row leaves the value as it is.
                                            if (dtlabel6.Date == Label1Date.Date || dtlabel6.Date == Label2Date.Date)
                                            {
                                                m_bflag = true;
                                            }
                                            // m_dbLabel12 is the bracket length and m_dbLabel14 is
                                            // the offset of the entered date from the lower end.
                                            // For example, bracket dates 30 and 60 days out with
                                            // an entry at 40 give 30 and 10.
                                            m_DayDifference2 = Label2Date.Date - Label1Date.Date;
                                            m_dbLabel12 = m_DayDifference2.TotalDays;
                                            m_DayDifference3 = dtinput1.Date - Label1Date.Date;
                                            m_dbLabel14 = m_DayDifference3.TotalDays;
                                        }
                                        // The upper bracket row must have both bid and ask. An
                                        // empty cell here skips the write, and the colouring then
                                        // compares against the old values.
                                        if (this.m_dgvGridView.Rows[m_nLabel7].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && this.m_dgvGridView.Rows[m_nLabel7].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                                        {
                                            if (m_bflag == true)
                                            {
                                                // Row 0 bid and ask are added to the swap points to
                                                // form the outrights, so they act as the base rate.
                                                m_strLabel16 = this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                                m_strLabel10 = this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                                m_dbLabel16 = System.Convert.ToDouble(m_strLabel16);
                                                m_dbLabel17 = System.Convert.ToDouble(m_strLabel10);
                                                // The upper row's bid is stored in m_dbLabel11 and
                                                // its ask in m_dbLabel18. The interpolation below
                                                // pairs them with the lower bid m_dbLabel13 and the
                                                // lower ask m_dbLabel15.
                                                m_strLabel3 = this.m_dgvGridView.Rows[m_nLabel7].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                                m_strLabel6 = this.m_dgvGridView.Rows[m_nLabel7].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                                m_dbLabel11 = System.Convert.ToDouble(m_strLabel3.ToString());
                                                m_dbLabel18 = System.Convert.ToDouble(m_strLabel6.ToString());
                                                // In "True Decimal" format the quoted points of both
                                                // bracket ends are multiplied by
                                                // m_nDefaultFormatConverter before interpolating.
                                                // The row 0 base rate is not scaled.
                                                if (this.m_TPComboBoxFormat.Text == "True Decimal")
                                                {
                                                    m_dbLabel11 = m_dbLabel11 * m_nDefaultFormatConverter;
                                                    m_dbLabel18 = m_dbLabel18 * m_nDefaultFormatConverter;
                                                    m_dbLabel13 = m_dbLabel13 * m_nDefaultFormatConverter;
                                                    m_dbLabel15 = m_dbLabel15 * m_nDefaultFormatConverter;
                                                }
                                                if ((m_strCompositeSymbol.Contains("INR") == false) && m_TPComboBoxFormat.Text == "True Decimal")
                                                {
                                                    // Linear interpolation, then division by
                                                    // m_nDefaultDivisionFactor. For example, a lower bid
                                                    // of 10 and an upper bid of 40 with a bracket of 30
                                                    // and an offset of 10 give 10 + 30/30 × 10 = 20,
                                                    // which is then divided by the factor.
                                                    m_dbLabel10 = m_dbLabel13 + ((m_dbLabel11 - m_dbLabel13) / m_dbLabel12 * m_dbLabel14);
                                                    m_dbLabel10 = m_dbLabel10 / m_nDefaultDivisionFactor;
                                                    this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1Bid"].Value = System.Convert.ToDouble(m_dbLabel10).ToString("0.00000");
                                                    m_dbLabel7 = m_dbLabel15 + ((m_dbLabel18 - m_dbLabel15) / m_dbLabel12 * m_dbLabel14);
                                                    m_dbLabel7 = m_dbLabel7 / m_nDefaultDivisionFactor;
                                                    this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1Ask"].Value = System.Convert.ToDouble(m_dbLabel7).ToString("0.00000");
                                                    // The new outright is the interpolated points plus
                                                    // the row 0 base. It overwrites m_dbLabel18/11,
                                                    // which the colour step then reads.
                                                    m_dbLabel18 = m_dbLabel10 + m_dbLabel16;
                                                    m_dbLabel11 = m_dbLabel7 + m_dbLabel17;
                                                    this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1OutrightBid"].Value = System.Convert.ToDouble(m_dbLabel18).ToString("0.00000");
                                                    this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1OutrightAsk"].Value = System.Convert.ToDouble(m_dbLabel11).ToString("0.00000");
                                                }
                                                else
                                                {
                                                    m_dbLabel10 = m_dbLabel13 + ((m_dbLabel11 - m_dbLabel13) / m_dbLabel12 * m_dbLabel14);
                                                    m_dbLabel10 = m_dbLabel10 / m_nDefaultDivisionFactor;
                                                    this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1Bid"].Value = System.Convert.ToDouble(m_dbLabel10).ToString("0.0000");
                                                    m_dbLabel7 = m_dbLabel15 + ((m_dbLabel18 - m_dbLabel15) / m_dbLabel12 * m_dbLabel14);
                                                    m_dbLabel7 = m_dbLabel7 / m_nDefaultDivisionFactor;
                                                    this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1Ask"].Value = System.Convert.ToDouble(m_dbLabel7).ToString("0.0000");
                                                    m_dbLabel18 = m_dbLabel10 + m_dbLabel16;
                                                    m_dbLabel11 = m_dbLabel7 + m_dbLabel17;
                                                    this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1OutrightBid"].Value = System.Convert.ToDouble(m_dbLabel18).ToString("0.0000");
                                                    this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1OutrightAsk"].Value = System.Convert.ToDouble(m_dbLabel11).ToString("0.0000");
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (DateTime.Compare(dtinput1.Date, this.m_dtCalculateSpotdate.Date) == 0)
                                {
                                    // On the spot date the swap points are zero and the outright
                                    // equals the row 0 bid and ask. m_dbLabel18/11 are set for the
                                    // colour step.
                                    m_strLabel16 = this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                    m_strLabel10 = this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                    m_dbLabel18 = System.Convert.ToDouble(m_strLabel16);
                                    m_dbLabel11 = System.Convert.ToDouble(m_strLabel10);
                                    if ((m_strCompositeSymbol.Contains("INR") == false) && m_TPComboBoxFormat.Text == "True Decimal")
                                    {
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1Bid"].Value = "0.00000";
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1Ask"].Value = "0.00000";
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1OutrightBid"].Value = System.Convert.ToDouble(m_dbLabel18).ToString("0.00000");
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1OutrightAsk"].Value = System.Convert.ToDouble(m_dbLabel11).ToString("0.00000");
                                    }
                                    else
                                    {
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1Bid"].Value = "0.0000";
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1Ask"].Value = "0.0000";
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1OutrightBid"].Value = System.Convert.ToDouble(m_dbLabel18).ToString("0.0000");
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1OutrightAsk"].Value = System.Convert.ToDouble(m_dbLabel11).ToString("0.0000");
                                    }
                                }
                                else if (DateTime.Compare(dtinput1.Date, this.m_dtCalculateT1date.Date) == 0)
                                {
                                    // For m_dtCalculateT1date, row 2 must have both bid and ask.
                                    // Otherwise nothing is written and the colours compare against
                                    // unchanged values.
                                    if (System.Convert.ToString(this.m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NBID_RATE].Value) != ""
                                        && System.Convert.ToString(this.m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NASK_RATE].Value) != "")
                                    {
                                        m_strLabel16 = this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                        m_strLabel10 = this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                        m_dbLabel16 = System.Convert.ToDouble(m_strLabel16);
                                        m_dbLabel17 = System.Convert.ToDouble(m_strLabel10);
                                        // Row 2 is read crossed: its ask becomes the new bid and
                                        // its bid the new ask.
                                        m_dbLabel10 = System.Convert.ToDouble(this.m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString());
                                        m_dbLabel7 = System.Convert.ToDouble(this.m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString());
                                        if (this.m_TPComboBoxFormat.Text == "True Decimal")
                                        {
                                            m_dbLabel10 *= m_nDefaultFormatConverter;
                                            m_dbLabel7 *= m_nDefaultFormatConverter;
                                        }
                                        // The points are negated and divided by
                                        // m_nDefaultDivisionFactor. For example, a row 2 ask of 5
                                        // and bid of 3 give a bid of −5 and an ask of −3 before
                                        // the division.
                                        m_dbLabel10 = -m_dbLabel10 / m_nDefaultDivisionFactor;
                                        m_dbLabel7 = -m_dbLabel7 / m_nDefaultDivisionFactor;
                                        if ((m_strCompositeSymbol.Contains("INR") == false) && m_TPComboBoxFormat.Text == "True Decimal")
                                        {
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1Bid"].Value = System.Convert.ToDouble(m_dbLabel10).ToString("0.00000");
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1Ask"].Value = System.Convert.ToDouble(m_dbLabel7).ToString("0.00000");
                                            m_dbLabel18 = m_dbLabel10 + m_dbLabel16;
                                            m_dbLabel11 = m_dbLabel7 + m_dbLabel17;
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1OutrightBid"].Value = System.Convert.ToDouble(m_dbLabel18).ToString("0.00000");
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1OutrightAsk"].Value = System.Convert.ToDouble(m_dbLabel11).ToString("0.00000");
                                        }
                                        else
                                        {
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1Bid"].Value = System.Convert.ToDouble(m_dbLabel10).ToString("0.0000");
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1Ask"].Value = System.Convert.ToDouble(m_dbLabel7).ToString("0.0000");
                                            m_dbLabel18 = m_dbLabel10 + m_dbLabel16;
                                            m_dbLabel11 = m_dbLabel7 + m_dbLabel17;
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1OutrightBid"].Value = System.Convert.ToDouble(m_dbLabel18).ToString("0.0000");
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1OutrightAsk"].Value = System.Convert.ToDouble(m_dbLabel11).ToString("0.0000");
                                        }
                                    }
                                }
                                else if (DateTime.Compare(dtinput1.Date, this.m_dtCalculateCurrentDate.Date) == 0)
                                {
                                    // For the current date, rows 1 and 2 are combined. Either pair
                                    // may be empty, and an empty pair counts as 0.
                                    m_strLabel1 = System.Convert.ToString(this.m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NBID_RATE].Value);
                                    m_strLabel2 = System.Convert.ToString(this.m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NASK_RATE].Value);
                                    m_strLabel4 = System.Convert.ToString(this.m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NBID_RATE].Value);
                                    m_strLabel5 = System.Convert.ToString(this.m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NASK_RATE].Value);
                                    double m_dbLabel10_1 = 0;
                                    double m_dbLabel11_1 = 0;
                                    double m_dbLabel12_1 = 0;
                                    double m_dbLabel13_1 = 0;
                                    if (m_strLabel1 != "" && m_strLabel2 != "")
                                    {
                                        m_dbLabel10_1 = System.Convert.ToDouble(m_strLabel1);
                                        m_dbLabel11_1 = System.Convert.ToDouble(m_strLabel2);
                                    }
                                    if (m_strLabel4 != "" && m_strLabel5 != "")
                                    {
                                        m_dbLabel12_1 = System.Convert.ToDouble(m_strLabel4);
                                        m_dbLabel13_1 = System.Convert.ToDouble(m_strLabel5);
                                    }
                                    // The scaling applies to both pairs even when one of them
                                    // stayed 0.
                                    if (m_TPComboBoxFormat.Text == "True Decimal")
                                    {
                                        m_dbLabel10_1 *= m_nDefaultFormatConverter;
                                        m_dbLabel11_1 *= m_nDefaultFormatConverter;
                                        m_dbLabel12_1 *= m_nDefaultFormatConverter;
                                        m_dbLabel13_1 *= m_nDefaultFormatConverter;
                                    }
                                    m_strLabel16 = this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                    m_strLabel10 = this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                    m_dbLabel16 = System.Convert.ToDouble(m_strLabel16);
                                    m_dbLabel17 = System.Convert.ToDouble(m_strLabel10);
                                    // The bid is the negated sum of the row 1 and row 2 asks, and
                                    // the ask is the negated sum of their bids. For example, asks
                                    // of 2 and 5 give a bid of −7 before division.
                                    m_dbLabel10 = -(m_dbLabel11_1 + m_dbLabel13_1) / m_nDefaultDivisionFactor;
                                    m_dbLabel7 = -(m_dbLabel10_1 + m_dbLabel12_1) / m_nDefaultDivisionFactor;
                                    if ((m_strCompositeSymbol.Contains("INR") == false) && m_TPComboBoxFormat.Text == "True Decimal")
                                    {
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1Bid"].Value = System.Convert.ToDouble(m_dbLabel10).ToString("0.00000");
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1Ask"].Value = System.Convert.ToDouble(m_dbLabel7).ToString("0.00000");
                                        m_dbLabel18 = m_dbLabel10 + m_dbLabel16;
                                        m_dbLabel11 = m_dbLabel7 + m_dbLabel17;
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1OutrightBid"].Value = System.Convert.ToDouble(m_dbLabel18).ToString("0.00000");
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1OutrightAsk"].Value = System.Convert.ToDouble(m_dbLabel11).ToString("0.00000");
                                    }
                                    else
                                    {
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1Bid"].Value = System.Convert.ToDouble(m_dbLabel10).ToString("0.0000");
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1Ask"].Value = System.Convert.ToDouble(m_dbLabel7).ToString("0.0000");
                                        m_dbLabel18 = m_dbLabel10 + m_dbLabel16;
                                        m_dbLabel11 = m_dbLabel7 + m_dbLabel17;
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1OutrightBid"].Value = System.Convert.ToDouble(m_dbLabel18).ToString("0.0000");
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1OutrightAsk"].Value = System.Convert.ToDouble(m_dbLabel11).ToString("0.0000");
                                    }
                                }
                                // Colouring is done after whichever case ran. If no case wrote the
                                // outrights, m_dbLabel18/11 still hold the values shown before
                                // this tick.
                                if (m_strBen1OutBuy != "")
                                {
                                    // A higher new outright than the one shown before gives the up
                                    // colour.
                                    if (m_dbBen1OutBuyOldValue < m_dbLabel18)
                                    {
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1OutrightBid"].Style.ForeColor = this.m_UpTickColor;
                                    }
                                    if (m_dbBen1OutBuyOldValue > m_dbLabel18)
                                    {
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1OutrightBid"].Style.ForeColor = this.m_DownTickColor;
                                    }
                                    if (m_dbBen1OutBuyOldValue == m_dbLabel18)
                                    {
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1OutrightBid"].Style.ForeColor = this.m_DefaultColor;
                                    }
                                }
                                // The ask outright follows the same three-way rule against
                                // m_dbLabel11.
                                if ((m_strBen1OutSell != ""))
                                {
                                    if (m_dbBen1OutSellOldValue < m_dbLabel11)
                                    {
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1OutrightAsk"].Style.ForeColor = this.m_UpTickColor;
                                    }
                                    if (m_dbBen1OutSellOldValue > m_dbLabel11)
                                    {
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1OutrightAsk"].Style.ForeColor = this.m_DownTickColor;
                                    }
                                    if (m_dbBen1OutSellOldValue == m_dbLabel11)
                                    {
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1OutrightAsk"].Style.ForeColor = this.m_DefaultColor;
                                    }
                                }
                            }
                        }
                        // Second-date section. It repeats the first-date logic for FF2 cells and
                        // keeps its new outrights in m_dbBen2OutBuy/m_dbBen2OutSell.
                        if (m_strInputSecondDate != "")
                        {
                            m_nLabel7 = 0;
                            if (Art2 == true)
                            {
                                // The old FF2 outrights are the default new values, so a case that
                                // writes nothing colours the FF2 outrights as unchanged.
                                m_dbBen2OutBuy = m_dbBen2OutBuyOldValue;
                                m_dbBen2OutSell = m_dbBen2OutSellOldValue;
                                // The case order is the same as for the first date: after spot,
                                // spot, m_dtCalculateT1date, current date.
                                if (DateTime.Compare(dtinput2.Date, this.m_dtCalculateSpotdate.Date) > 0)
                                {
                                    if (DateTime.Compare(dtlabel6.Date, this.m_dtCalculateSpotdate.Date) > 0)
                                    {
                                        m_DayDifference1 = dtinput2.Date - this.m_dtCalculateSpotdate.Date;
                                        m_dbLabel10 = m_DayDifference1.TotalDays;
                                        m_DayDifference3 = this.m_dtCalculateT3date.Date - this.m_dtCalculateSpotdate.Date;
                                        m_dbDaysDifferenceForSN = m_DayDifference3.TotalDays;
                                        // In the T3-tenor case m_dbLabel13/15 are not reset here.
                                        // They hold whatever the first-date section left in them,
                                        // or 0 if it never set them.
                                        if (m_dbDaysDifferenceForSN == m_dbLabel10)
                                        {
                                            // As in the first section, the search begins at row 3,
                                            // and if no row reaches the day count the empty date
                                            // string throws.
                                            for (int iLabel7 = 3; iLabel7 < this.m_dgvGridView.Rows.Count; iLabel7++)
                                            {
                                                if (System.Convert.ToDouble(this.m_dgvGridView.Rows[iLabel7].Cells["Days"].Value) >= m_dbLabel10)
                                                {
                                                    m_nLabel7 = iLabel7;
                                                    m_strLabel1 = this.m_dgvGridView.Rows[iLabel7].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                                    break;
                                                }
                                            }
                                            DateTime GridDate = System.Convert.ToDateTime(m_strLabel1);
                                            if (dtlabel6.Date == GridDate.Date)
                                            {
                                                m_bflag = true;
                                            }
                                            m_DayDifference2 = GridDate.Date - this.m_dtCalculateSpotdate.Date;
                                            m_dbLabel12 = m_DayDifference2.TotalDays;
                                            m_DayDifference3 = dtinput2.Date - this.m_dtCalculateSpotdate.Date;
                                            m_dbLabel14 = m_DayDifference3.TotalDays;
                                        }
                                        else
                                        {
                                            for (int iLabel7 = 3; iLabel7 < this.m_dgvGridView.Rows.Count; iLabel7++)
                                            {
                                                if (System.Convert.ToDouble(this.m_dgvGridView.Rows[iLabel7].Cells["Days"].Value) >= m_dbLabel10)
                                                {
                                                    m_nLabel7 = iLabel7;
                                                    // Here the lower date starts at the spot row 0. The
                                                    // downward search below replaces it with the nearest
                                                    // quoted row.
                                                    m_strLabel1 = this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                                    // The upper end is first the found row. The upward
                                                    // search below may move it to the next quoted row.
                                                    m_strLabel2 = this.m_dgvGridView.Rows[iLabel7].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                                    for (int iLabel12 = iLabel7 - 1; iLabel12 >= 3; iLabel12--)
                                                    {
                                                        if (this.m_dgvGridView.Rows[iLabel12].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && this.m_dgvGridView.Rows[iLabel12].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                                                        {
                                                            m_strLabel1 = this.m_dgvGridView.Rows[iLabel12].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                                            m_strLabel4 = this.m_dgvGridView.Rows[iLabel12].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                                            m_strLabel5 = this.m_dgvGridView.Rows[iLabel12].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                                            m_dbLabel13 = System.Convert.ToDouble(m_strLabel4.ToString());
                                                            m_dbLabel15 = System.Convert.ToDouble(m_strLabel5.ToString());
                                                            break;
                                                        }
                                                    }
                                                    for (int iLabel12 = iLabel7; iLabel12 < this.m_dgvGridView.Rows.Count; iLabel12++)
                                                    {
                                                        if (this.m_dgvGridView.Rows[iLabel12].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && this.m_dgvGridView.Rows[iLabel12].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                                                        {
                                                            m_nLabel7 = iLabel12;
                                                            m_strLabel2 = this.m_dgvGridView.Rows[iLabel12].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                                            break;
                                                        }
                                                    }
                                                    break;
                                                }
                                            }
                                            // The bracket dates are converted and checked against
                                            // the f_nRowNumber row's date in the same way as for
                                            // the first date.
                                            DateTime Label1Date = System.Convert.ToDateTime(m_strLabel1);
                                            DateTime Label2Date = System.Convert.ToDateTime(m_strLabel2);
                                            if (dtlabel6.Date == Label1Date.Date || dtlabel6.Date == Label2Date.Date)
                                            {
                                                m_bflag = true;
                                            }
                                            m_DayDifference2 = Label2Date.Date - Label1Date.Date;
                                            m_dbLabel12 = m_DayDifference2.TotalDays;
                                            m_DayDifference3 = dtinput2.Date - Label1Date.Date;
                                            m_dbLabel14 = m_DayDifference3.TotalDays;
                                        }
                                        // A recompute needs the upper row to be quoted and m_bflag
                                        // to be true. m_bflag may already be true from the
                                        // first-date section.
                                        if (this.m_dgvGridView.Rows[m_nLabel7].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" && this.m_dgvGridView.Rows[m_nLabel7].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                                        {
                                            if (m_bflag == true)
                                            {
                                                m_strLabel16 = this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                                m_strLabel10 = this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                                m_dbLabel16 = System.Convert.ToDouble(m_strLabel16);
                                                m_dbLabel17 = System.Convert.ToDouble(m_strLabel10);
                                                m_strLabel3 = this.m_dgvGridView.Rows[m_nLabel7].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                                m_strLabel6 = this.m_dgvGridView.Rows[m_nLabel7].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                                m_dbLabel11 = System.Convert.ToDouble(m_strLabel3.ToString());
                                                m_dbLabel18 = System.Convert.ToDouble(m_strLabel6.ToString());
                                                // The same "True Decimal" scaling of bracket points
                                                // by m_nDefaultFormatConverter applies before the
                                                // FF2 interpolation.
                                                if (this.m_TPComboBoxFormat.Text == "True Decimal")
                                                {
                                                    m_dbLabel11 = m_dbLabel11 * m_nDefaultFormatConverter;
                                                    m_dbLabel18 = m_dbLabel18 * m_nDefaultFormatConverter;
                                                    m_dbLabel13 = m_dbLabel13 * m_nDefaultFormatConverter;
                                                    m_dbLabel15 = m_dbLabel15 * m_nDefaultFormatConverter;
                                                }
                                                if ((m_strCompositeSymbol.Contains("INR") == false) && m_TPComboBoxFormat.Text == "True Decimal")
                                                {

                                                    // The interpolated FF2 points are computed as for
                                                    // FF1: lower + (upper − lower) / bracket length ×
                                                    // offset, divided by m_nDefaultDivisionFactor.
                                                    m_dbLabel10 = m_dbLabel13 + ((m_dbLabel11 - m_dbLabel13) / m_dbLabel12 * m_dbLabel14);
                                                    m_dbLabel10 = m_dbLabel10 / m_nDefaultDivisionFactor;
                                                    this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2Bid"].Value = System.Convert.ToDouble(m_dbLabel10).ToString("0.00000");
                                                    m_dbLabel7 = m_dbLabel15 + ((m_dbLabel18 - m_dbLabel15) / m_dbLabel12 * m_dbLabel14);
                                                    m_dbLabel7 = m_dbLabel7 / m_nDefaultDivisionFactor;
                                                    this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2Ask"].Value = System.Convert.ToDouble(m_dbLabel7).ToString("0.00000");
                                                    // The FF2 outright is the interpolated points plus
                                                    // the row 0 base, and it feeds the FF2 colour
                                                    // checks.
                                                    m_dbBen2OutBuy = m_dbLabel10 + m_dbLabel16;
                                                    m_dbBen2OutSell = m_dbLabel7 + m_dbLabel17;
                                                    this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2OutrightBid"].Value = System.Convert.ToDouble(m_dbBen2OutBuy).ToString("0.00000");
                                                    this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2OutrightAsk"].Value = System.Convert.ToDouble(m_dbBen2OutSell).ToString("0.00000");
                                                }
                                                else
                                                {
                                                    m_dbLabel10 = m_dbLabel13 + ((m_dbLabel11 - m_dbLabel13) / m_dbLabel12 * m_dbLabel14);
                                                    m_dbLabel10 = m_dbLabel10 / m_nDefaultDivisionFactor;
                                                    this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2Bid"].Value = System.Convert.ToDouble(m_dbLabel10).ToString("0.0000");
                                                    m_dbLabel7 = m_dbLabel15 + ((m_dbLabel18 - m_dbLabel15) / m_dbLabel12 * m_dbLabel14);
                                                    m_dbLabel7 = m_dbLabel7 / m_nDefaultDivisionFactor;
                                                    this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2Ask"].Value = System.Convert.ToDouble(m_dbLabel7).ToString("0.0000");
                                                    m_dbBen2OutBuy = m_dbLabel10 + m_dbLabel16;
                                                    m_dbBen2OutSell = m_dbLabel7 + m_dbLabel17;
                                                    this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2OutrightBid"].Value = System.Convert.ToDouble(m_dbBen2OutBuy).ToString("0.0000");
                                                    this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2OutrightAsk"].Value = System.Convert.ToDouble(m_dbBen2OutSell).ToString("0.0000");
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (DateTime.Compare(dtinput2.Date, this.m_dtCalculateSpotdate.Date) == 0)
                                {
                                    // On the spot date the FF2 points are zero and the outrights
                                    // equal the row 0 bid and ask.
                                    m_strLabel16 = this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                    m_strLabel10 = this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                    m_dbBen2OutBuy = System.Convert.ToDouble(m_strLabel16);
                                    m_dbBen2OutSell = System.Convert.ToDouble(m_strLabel10);
                                    if ((m_strCompositeSymbol.Contains("INR") == false) && m_TPComboBoxFormat.Text == "True Decimal")
                                    {
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2Bid"].Value = "0.00000";
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2Ask"].Value = "0.00000";
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2OutrightBid"].Value = System.Convert.ToDouble(m_dbBen2OutBuy).ToString("0.00000");
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2OutrightAsk"].Value = System.Convert.ToDouble(m_dbBen2OutSell).ToString("0.00000");
                                    }
                                    else
                                    {
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2Bid"].Value = "0.0000";
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2Ask"].Value = "0.0000";
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2OutrightBid"].Value = System.Convert.ToDouble(m_dbBen2OutBuy).ToString("0.0000");
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2OutrightAsk"].Value = System.Convert.ToDouble(m_dbBen2OutSell).ToString("0.0000");
                                    }
                                }
                                else if (DateTime.Compare(dtinput2.Date, this.m_dtCalculateT1date.Date) == 0)
                                {
                                    // For m_dtCalculateT1date, row 2 must be quoted on both sides,
                                    // or the FF2 cells are left untouched.
                                    if (System.Convert.ToString(this.m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NBID_RATE].Value) != "" 
                                        && System.Convert.ToString(this.m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NASK_RATE].Value) != "")
                                    {
                                        m_strLabel16 = this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                        m_strLabel10 = this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                        m_dbLabel16 = System.Convert.ToDouble(m_strLabel16);
                                        m_dbLabel17 = System.Convert.ToDouble(m_strLabel10);
                                        // As for FF1, row 2 is read crossed and then negated, so
                                        // the bid comes from its ask and the ask from its bid.
                                        m_dbLabel10 = System.Convert.ToDouble(this.m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString());
                                        m_dbLabel7 = System.Convert.ToDouble(this.m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString());
                                        if (this.m_TPComboBoxFormat.Text == "True Decimal")
                                        {
                                            m_dbLabel10 *= m_nDefaultFormatConverter;
                                            m_dbLabel7 *= m_nDefaultFormatConverter;
                                        }
                                        m_dbLabel10 = -m_dbLabel10 / m_nDefaultDivisionFactor;
                                        m_dbLabel7 = -m_dbLabel7 / m_nDefaultDivisionFactor;
                                        if ((m_strCompositeSymbol.Contains("INR") == false) && m_TPComboBoxFormat.Text == "True Decimal")
                                        {
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2Bid"].Value = System.Convert.ToDouble(m_dbLabel10).ToString("0.00000");
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2Ask"].Value = System.Convert.ToDouble(m_dbLabel7).ToString("0.00000");
                                            m_dbBen2OutBuy = m_dbLabel10 + m_dbLabel16;
                                            m_dbBen2OutSell = m_dbLabel7 + m_dbLabel17;
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2OutrightBid"].Value = System.Convert.ToDouble(m_dbBen2OutBuy).ToString("0.00000");
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2OutrightAsk"].Value = System.Convert.ToDouble(m_dbBen2OutSell).ToString("0.00000");
                                        }
                                        else
                                        {
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2Bid"].Value = System.Convert.ToDouble(m_dbLabel10).ToString("0.0000");
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2Ask"].Value = System.Convert.ToDouble(m_dbLabel7).ToString("0.0000");
                                            m_dbBen2OutBuy = m_dbLabel10 + m_dbLabel16;
                                            m_dbBen2OutSell = m_dbLabel7 + m_dbLabel17;
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2OutrightBid"].Value = System.Convert.ToDouble(m_dbBen2OutBuy).ToString("0.0000");
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2OutrightAsk"].Value = System.Convert.ToDouble(m_dbBen2OutSell).ToString("0.0000");
                                        }
                                    }
                                }
                                else if (DateTime.Compare(dtinput2.Date, this.m_dtCalculateCurrentDate.Date) == 0)
                                {
                                    // For the current date, row 1 and row 2 are summed, and a
                                    // missing pair counts as 0.
                                    m_strLabel1 = System.Convert.ToString(this.m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NBID_RATE].Value);
                                    m_strLabel2 = System.Convert.ToString(this.m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NASK_RATE].Value);
                                    m_strLabel4 = System.Convert.ToString(this.m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NBID_RATE].Value);
                                    m_strLabel5 = System.Convert.ToString(this.m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NASK_RATE].Value);
                                    double m_dbLabel10_1 = 0;
                                    double m_dbLabel11_1 = 0;
                                    double m_dbLabel12_1 = 0;
                                    double m_dbLabel13_1 = 0;
                                    if (m_strLabel1 != "" && m_strLabel2 != "")
                                    {
                                        m_dbLabel10_1 = System.Convert.ToDouble(m_strLabel1);
                                        m_dbLabel11_1 = System.Convert.ToDouble(m_strLabel2);
                                    }
                                    if (m_strLabel4 != "" && m_strLabel5 != "")
                                    {
                                        m_dbLabel12_1 = System.Convert.ToDouble(m_strLabel4);
                                        m_dbLabel13_1 = System.Convert.ToDouble(m_strLabel5);
                                    }
                                    if (m_TPComboBoxFormat.Text == "True Decimal")
                                    {
                                        m_dbLabel10_1 *= m_nDefaultFormatConverter;
                                        m_dbLabel11_1 *= m_nDefaultFormatConverter;
                                        m_dbLabel12_1 *= m_nDefaultFormatConverter;
                                        m_dbLabel13_1 *= m_nDefaultFormatConverter;
                                    }
                                    m_strLabel16 = this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                    m_strLabel10 = this.m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                    m_dbLabel16 = System.Convert.ToDouble(m_strLabel16);
                                    m_dbLabel17 = System.Convert.ToDouble(m_strLabel10);
                                    // The negated sums are divided by m_nDefaultDivisionFactor.
                                    // The row 0 base is added afterwards to give the FF2
                                    // outrights.
                                    m_dbLabel10 = -(m_dbLabel11_1 + m_dbLabel13_1) / m_nDefaultDivisionFactor;
                                    m_dbLabel7 = -(m_dbLabel10_1 + m_dbLabel12_1) / m_nDefaultDivisionFactor;
                                    if ((m_strCompositeSymbol.Contains("INR") == false) && m_TPComboBoxFormat.Text == "True Decimal")
                                    {
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2Bid"].Value = System.Convert.ToDouble(m_dbLabel10).ToString("0.00000");
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2Ask"].Value = System.Convert.ToDouble(m_dbLabel7).ToString("0.00000");
                                        m_dbBen2OutBuy = m_dbLabel10 + m_dbLabel16;
                                        m_dbBen2OutSell = m_dbLabel7 + m_dbLabel17;
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2OutrightBid"].Value = System.Convert.ToDouble(m_dbBen2OutBuy).ToString("0.00000");
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2OutrightAsk"].Value = System.Convert.ToDouble(m_dbBen2OutSell).ToString("0.00000");
                                    }
                                    else
                                    {
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2Bid"].Value = System.Convert.ToDouble(m_dbLabel10).ToString("0.0000");
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2Ask"].Value = System.Convert.ToDouble(m_dbLabel7).ToString("0.0000");
                                        m_dbBen2OutBuy = m_dbLabel10 + m_dbLabel16;
                                        m_dbBen2OutSell = m_dbLabel7 + m_dbLabel17;
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2OutrightBid"].Value = System.Convert.ToDouble(m_dbBen2OutBuy).ToString("0.0000");
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2OutrightAsk"].Value = System.Convert.ToDouble(m_dbBen2OutSell).ToString("0.0000");
                                    }
                                }
                                // The FF2 outrights are coloured against their old values with the
                                // same three-way rule.
                                if (m_strBen2OutBuy != "")
                                {
                                    if (m_dbBen2OutBuyOldValue < m_dbBen2OutBuy)
                                    {
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2OutrightBid"].Style.ForeColor = this.m_UpTickColor;
                                    }
                                    if (m_dbBen2OutBuyOldValue > m_dbBen2OutBuy)
                                    {
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2OutrightBid"].Style.ForeColor = this.m_DownTickColor;
                                    }
                                    if (m_dbBen2OutBuyOldValue == m_dbBen2OutBuy)
                                    {
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2OutrightBid"].Style.ForeColor = this.m_DefaultColor;
                                    }
                                }
                                if ((m_strBen2OutSell != ""))
                                {
                                    if (m_dbBen2OutSellOldValue < m_dbBen2OutSell)
                                    {
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2OutrightAsk"].Style.ForeColor = this.m_UpTickColor;
                                    }
                                    if (m_dbBen2OutSellOldValue > m_dbBen2OutSell)
                                    {
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2OutrightAsk"].Style.ForeColor = this.m_DownTickColor;
                                    }
                                    if (m_dbBen2OutSellOldValue == m_dbBen2OutSell)
                                    {
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2OutrightAsk"].Style.ForeColor = this.m_DefaultColor;
                                    }
                                }
                            }
                        }
                        // Final spread step of the interpolation path. It needs both dates usable
                        // and all four outright cells filled, which can include values written
                        // during this pass.
                        if (m_strInputSecondDate != "" && m_strInputFirstDate != "")
                        {
                            if (Art1 == true && Art2 == true)
                            {
                                if (System.Convert.ToString(this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1OutrightBid"].Value) != "" &&
                                    System.Convert.ToString(this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1OutrightAsk"].Value) != "" &&
                                    System.Convert.ToString(this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2OutrightBid"].Value) != "" &&
                                    System.Convert.ToString(this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2OutrightAsk"].Value) != "")
                                {
                                    // The values are read back from the grid instead of the
                                    // locals, so they reflect any FF1/FF2 writes made above,
                                    // rounded to the displayed decimal places. The FF1/FF2 swap
                                    // cells are not checked for empty before conversion.
                                    m_dbBen1OutBuy = System.Convert.ToDouble(this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1OutrightBid"].Value);
                                    m_dbBen1OutSell = System.Convert.ToDouble(this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1OutrightAsk"].Value);
                                    m_dbBen2OutBuy = System.Convert.ToDouble(this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2OutrightBid"].Value);
                                    m_dbBen2OutSell = System.Convert.ToDouble(this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2OutrightAsk"].Value);
                                    m_dbBen1Buy = System.Convert.ToDouble(this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1Bid"].Value);
                                    m_dbBen1Sell = System.Convert.ToDouble(this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF1Ask"].Value);
                                    m_dbBen2Buy = System.Convert.ToDouble(this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2Bid"].Value);
                                    m_dbBen2Sell = System.Convert.ToDouble(this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FF2Ask"].Value);
                                    // Calendar days between the two dates go into column 10, as on
                                    // the spot path.
                                    m_DayDifference1 = dtinput2.Date - dtinput1.Date;
                                    m_dbLabel14 = m_DayDifference1.TotalDays;
                                    this.m_dgvGridViewForwards.Rows[m_nIndex].Cells[10].Value = m_dbLabel14;
                                    // Cross spread, for example FF1 bid 0.10 / ask 0.12 and FF2
                                    // bid 0.30 / ask 0.33: bid 0.30 − 0.12 = 0.18, ask 0.33 − 0.10
                                    // = 0.23. With FF1 outrights 83.10/83.14 the spread outrights
                                    // become 83.28/83.37.
                                    m_dbLabel16 = m_dbBen2Buy - m_dbBen1Sell;
                                    m_dbLabel17 = m_dbBen2Sell - m_dbBen1Buy;
                                    m_dbLabel18 = m_dbBen1OutBuy + m_dbLabel16;
                                    m_dbLabel11 = m_dbBen1OutSell + m_dbLabel17;
                                    // In "Standard" format only the spread points are scaled,
                                    // after the spread outrights have been summed from the
                                    // unscaled values.
                                    if (this.m_TPComboBoxFormat.Text == "Standard")
                                    {
                                        m_dbLabel16 = m_dbLabel16 * m_nDefaultFormatConverter;
                                        m_dbLabel17 = m_dbLabel17 * m_nDefaultFormatConverter;
                                    }
                                    // The spread values go into columns 11 to 14 with the usual
                                    // decimal rule.
                                    if ((m_strCompositeSymbol.Contains("INR") == false) && m_TPComboBoxFormat.Text == "True Decimal")
                                    {
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells[11].Value = m_dbLabel16.ToString("0.00000");
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells[12].Value = m_dbLabel17.ToString("0.00000");
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells[13].Value = m_dbLabel18.ToString("0.00000");
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells[14].Value = m_dbLabel11.ToString("0.00000");
                                    }
                                    else
                                    {
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells[11].Value = m_dbLabel16.ToString("0.0000");
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells[12].Value = m_dbLabel17.ToString("0.0000");
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells[13].Value = m_dbLabel18.ToString("0.0000");
                                        this.m_dgvGridViewForwards.Rows[m_nIndex].Cells[14].Value = m_dbLabel11.ToString("0.0000");
                                    }

                                    // The spread cells are coloured against the values they showed
                                    // at the start of the row. A larger new spread gives the up
                                    // colour.
                                    if (m_strSwapBuy != "")
                                    {
                                        if (m_dbSwapBuy < m_dbLabel16)
                                        {
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FFBid"].Style.ForeColor = this.m_UpTickColor;
                                        }
                                        if (m_dbSwapBuy > m_dbLabel16)
                                        {
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FFBid"].Style.ForeColor = this.m_DownTickColor;
                                        }
                                        if (m_dbSwapBuy == m_dbLabel16)
                                        {
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FFBid"].Style.ForeColor = this.m_DefaultColor;
                                        }
                                    }
                                    if ((m_strSwapSell != ""))
                                    {
                                        if (m_dbSwapSell < m_dbLabel17)
                                        {
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FFAsk"].Style.ForeColor = this.m_UpTickColor;
                                        }
                                        if (m_dbSwapSell > m_dbLabel17)
                                        {
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FFAsk"].Style.ForeColor = this.m_DownTickColor;
                                        }
                                        if (m_dbSwapSell == m_dbLabel17)
                                        {
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FFAsk"].Style.ForeColor = this.m_DefaultColor;
                                        }
                                    }
                                    // The spread outrights are compared with the values read at
                                    // the start of the row.
                                    if ((m_strOutBuy != ""))
                                    {
                                        if (m_dbOutBuy < m_dbLabel18)
                                        {
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FFOutrightBid"].Style.ForeColor = this.m_UpTickColor;
                                        }
                                        if (m_dbOutBuy > m_dbLabel18)
                                        {
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FFOutrightBid"].Style.ForeColor = this.m_DownTickColor;
                                        }
                                        if (m_dbOutBuy == m_dbLabel18)
                                        {
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FFOutrightBid"].Style.ForeColor = this.m_DefaultColor;
                                        }
                                    }
                                    if ((m_strOutSell != ""))
                                    {
                                        if (m_dbOutSell < m_dbLabel11)
                                        {
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FFOutrightAsk"].Style.ForeColor = this.m_UpTickColor;
                                        }
                                        if (m_dbOutSell > m_dbLabel11)
                                        {
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FFOutrightAsk"].Style.ForeColor = this.m_DownTickColor;
                                        }
                                        if (m_dbOutSell == m_dbLabel11)
                                        {
                                            this.m_dgvGridViewForwards.Rows[m_nIndex].Cells["FFOutrightAsk"].Style.ForeColor = this.m_DefaultColor;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
	            }
            catch (Exception exe)
	            {
                // The exception message is logged under the method name with level 3. No cell is
                // restored, so rows already updated keep their new values.
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "LiveUpdateForwardGridForIntlForex()", exe.Message, 3);
	            }
            }

    }
}
