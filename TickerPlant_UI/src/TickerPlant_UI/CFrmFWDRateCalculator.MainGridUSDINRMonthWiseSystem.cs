/*
 * Recalculates part of the forward rate calculator's main grid after a quote changes in one row of
 * m_dtUSDINRCOMPmonthEndDataTable, chosen by the row index passed in. Data rows 1 and 3 are
 * handled here in full. Their bid, ask, mid, open, high, low and close values, annualised
 * percentages and forward values are written into grid rows 1 and 2. Each of those cells is
 * coloured against the text it held before, and the quote is then passed on to the date-select and
 * forward grids. Data rows 4 to 15 are handed to CalculationInMainGridUSDINRMonthWiseSystem for a
 * fixed set of grid rows, and again for the following data row when that row has a quote. Every
 * path first reads the spot bid and ask from grid row 0, and any exception is written to the log
 * instead of being thrown to the caller.
 */
using System;
using System.Windows.Forms;

using TickerPlant_Common;
using TickerPlant_UI.Properties;
using FennoRel;

namespace TickerPlant_UI
{
    //This Class provides FWD Rate Calculator......
    public partial class CFrmFWDRateCalculator : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// f_nRowCount is the index of the changed row in m_dtUSDINRCOMPmonthEndDataTable and is
        /// also the switch selector. Only the values 1, 3 and 4 to 15 match a case, so 0, 2 or
        /// anything above 15 leaves the grid untouched. f_strSource and f_strTime are written only
        /// on the paths for data rows 1 and 3, into the Source and timestamp cells of grid rows 1
        /// and 2. f_strCompositeSymbol is forwarded unchanged to every callee.
        /// </summary>
        private void FillMainGridForUSDINRMonthWiseSystem(int f_nRowCount, string f_strCompositeSymbol, string f_strSource, string f_strTime)
        {
            // Everything below runs inside one try block. A parse failure, a DBNull cell, a
            // missing row or an unparseable date stops the method where it happens. Cells already
            // written before that point keep their new values, because nothing is rolled back.
            try
            {
               
                // Local copy of the symbol, passed to each LiveUpdate call and to each
                // CalculationInMainGridUSDINRMonthWiseSystem call below.
                string l_strTempCompositeSymbol = f_strCompositeSymbol;
                // l_dBID and l_dASK hold raw quote values read from the data table, in the same
                // units as the table and not divided for display. l_nRow is used both to pick the
                // case and to index the data table rows.
                double l_dBID = 0.0; double l_dASK = 0.0; int l_nRow = f_nRowCount;
                double l_dMID = 0.0;
                // l_dSTFrac is used only as the previous mid value, rebuilt from the grid text,
                // when the mid cell is coloured.
                double l_dSTFrac = 0.0;
                // l_strForwardMid holds the date parsed from a grid row's last-forward-date cell
                // in cases 4 to 15. That date is compared by month with the data row's date and
                // passed as the last argument to CalculationInMainGridUSDINRMonthWiseSystem.
                TimeSpan l_tsDaycount; double l_dTotaldays; DateTime l_strForwardMid;
                string l_strBuy = "",  l_strSell = "";
                string l_strPreviousBuy = "", l_strPreviousSell = "", l_strPreviousMid = "";
                // l_dBuyMidB and l_dSellMidA are reused scratch values. They first hold the
                // previous bid and ask for colouring, then the previous bid and ask percentages.
                // l_dBuyRate and l_dSellRate hold the quote divided by the denomination, which the
                // forward calculation subtracts from spot.
                double l_dBuyRate = 0.0, l_dSellRate = 0.0, l_dBuyMidB = 0.0;
                double l_dSellMidA = 0.0; double l_dBuyPer = 0.0; double l_dSellPer = 0.0;
                string l_strPreviousBuyPer = "", l_strPreviousSellPer = "";
                // l_Denomination turns raw ask and bid points into the units subtracted from the
                // spot rate, for example an ask of 6 becomes 0.06. In the percentage formula it
                // cancels against the literal 100 in the numerator.
                int l_Denomination = 100; string l_strForwardBuyRate = "", l_strForwardSellRate = "";
                double l_dForwardBuyRate = 0.0, l_dForwardSellRate = 0.0,
                l_dForwardBuyRateFrac = 0.0, l_dForwardSellRateFrac = 0.0;
                // In cases 4 to 15, l_strForwardTenorDate is the last-forward-date of the data row
                // being recalculated. l_strOrignalForwardTenorDate is the date of the data row
                // before it, which is passed as the start date of that calculation.
                string l_strForwardTenor=""; DateTime l_strForwardTenorDate;
                string l_strOrignalForwardTenor=""; DateTime l_strOrignalForwardTenorDate;
                // Holds the day after the current calculation date, adjusted by GetValidDate
                // against the INR holiday list, in case 3 only.
                DateTime l_dTemp;
                
                // These hold the results of GetValidDateCalculate. The data row 1 and data row 3
                // updates run only when the relevant result is false.
                bool l_blnCurrentValidDate = false;
                bool l_blnNextValidDate = false;

                // Open, high, low and close are copied from the data table into the grid for data
                // rows 1 and 3. They take no part in any calculation or colouring.
                double l_dOpenrate = 0.0;
                double l_dHighrate = 0.0;
                double l_dLowrate = 0.0;
                double l_dClosingrate = 0.0;
                // Previous bid/ask/mid cells hold display text, so they are scaled back to raw points for the tick colours; the new mid, rounded when shown, is taken from its shown text the same way.
                double l_dFormatScale = (m_TPComboBoxFormat.Text == "True Decimal") ? (double)m_nDefaultFormatConverter : 1.0;

                // The spot bid and ask come from grid row 0, which must be filled before any case
                // runs. double.Parse uses the current culture and throws on empty or non-numeric
                // text, so an empty spot row stops every case, including cases 4 to 15 that never
                // use these values.
                string l_strSpotBuy = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                double l_dSpotBuy = double.Parse(l_strSpotBuy);
                string l_strSpotSell = m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                double l_dSpotSell = double.Parse(l_strSpotSell);

                // Data row 1 maps to grid row 1 and data row 3 maps to grid row 2. From data row 4
                // onward, each case names its grid rows explicitly in the calls to
                // CalculationInMainGridUSDINRMonthWiseSystem.
                switch (l_nRow)
                {
                    // Data row 1 is written into grid row 1. The forward value of grid row 1 is
                    // cumulative: it subtracts both its own quote and the quote currently shown in
                    // grid row 2 from spot.
                    case 1:
                        // The current calculation date is checked against the USD holiday list.
                        // Everything in this case depends on the result.
                        l_blnCurrentValidDate = GetValidDateCalculate(m_dtCalculateCurrentDate, m_strUSDHolidayList);
                        
                        // The whole row 1 update, including the LiveUpdate calls, runs only when
                        // GetValidDateCalculate returns false. When it returns true the case only
                        // breaks, and grid row 1 keeps its old values.
                        if (!l_blnCurrentValidDate)
                        {
                            l_dBID = System.Convert.ToDouble(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow][TERMINAL_COLUMN_NBID_RATE]);
                            l_dASK = System.Convert.ToDouble(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow][TERMINAL_COLUMN_NASK_RATE]);
                            // This mid is provisional. When the previous mid, bid and ask texts
                            // all exist, it is replaced at the colouring step by the mid read back
                            // from the cell.
                            l_dMID = ((l_dBID + l_dASK)/2.0);
                            l_dOpenrate = System.Convert.ToDouble(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow][TERMINAL_COLUMN_NOPEN]);
                            l_dHighrate = System.Convert.ToDouble(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow][TERMINAL_COLUMN_NHIGH_RATE]);
                            l_dLowrate = System.Convert.ToDouble(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow][TERMINAL_COLUMN_NLOW_RATE]);
                            l_dClosingrate = System.Convert.ToDouble(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow][TERMINAL_COLUMN_NCLOSERATE]);

                            // The span runs from the current calculation date to the T1 date. Only
                            // the date parts are used, so the times of day do not matter.
                            l_tsDaycount = m_dtCalculateT1date.Date - m_dtCalculateCurrentDate.Date;
                            l_dTotaldays = l_tsDaycount.TotalDays;
                            // Only an exact zero is replaced, so the percentage formulas below
                            // never divide by zero days. Any other value, including a negative
                            // one, is used as it is.
                            if (l_dTotaldays == 0)
                            {
                                l_dTotaldays = 1;
                            }
                            // The bid percentage uses the spot sell rate and the ask percentage
                            // uses the spot buy rate. Because the 100 in the numerator cancels the
                            // denomination, the result is BID*365/(days*spot). For example, BID 5,
                            // 1 day and spot sell 83 give 182500/8300, which is 21.98795, rounded
                            // to 21.9880.
                            l_dBuyPer = System.Math.Round(((l_dBID * 365.00 * 100) / (l_dTotaldays * l_dSpotSell * l_Denomination)), 4);
                            l_dSellPer = System.Math.Round(((l_dASK * 365.00 * 100) / (l_dTotaldays * l_dSpotBuy * l_Denomination)), 4);
                            // The old cell texts of grid row 1 are captured before any cell is
                            // overwritten below. The tick colours compare against these texts, so
                            // moving the writes above this block would make every comparison read
                            // the new values.
                            l_strPreviousBuy = System.Convert.ToString(m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NBID_RATE].Value);
                            l_strPreviousSell = System.Convert.ToString(m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NASK_RATE].Value);
                            l_strPreviousMid = System.Convert.ToString(m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_MID].Value);
                            l_strPreviousBuyPer = System.Convert.ToString(m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_BID_PERCENT].Value);
                            l_strPreviousSellPer = System.Convert.ToString(m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_ASK_PERCENT].Value);
                            l_strForwardBuyRate =System.Convert.ToString(m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_FORWARD_BID].Value);
                            l_strForwardSellRate = System.Convert.ToString(m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value);

                            // In "True Decimal" mode the bid, ask, open, high, low and close are
                            // shown divided by m_nDefaultFormatConverter, and the mid is the
                            // average of the two divided values. In any other mode the raw values
                            // are shown. Both modes format to four decimals.
                            if (m_TPComboBoxFormat.Text == "True Decimal")
                            {
                                m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NBID_RATE].Value = System.Convert.ToDouble(l_dBID / m_nDefaultFormatConverter).ToString("0.0000");
                                m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NASK_RATE].Value = System.Convert.ToDouble(l_dASK / m_nDefaultFormatConverter).ToString("0.0000");
                                m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_MID].Value = System.Convert.ToDouble((l_dBID / m_nDefaultFormatConverter + l_dASK / m_nDefaultFormatConverter) / 2).ToString("0.0000");
                                m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NOPEN].Value = System.Convert.ToDouble(l_dOpenrate / m_nDefaultFormatConverter).ToString("0.0000");
                                m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = System.Convert.ToDouble(l_dHighrate / m_nDefaultFormatConverter).ToString("0.0000");
                                m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = System.Convert.ToDouble(l_dLowrate / m_nDefaultFormatConverter).ToString("0.0000");
                                m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = System.Convert.ToDouble(l_dClosingrate / m_nDefaultFormatConverter).ToString("0.0000");
                            }
                            else
                            {
                                m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NOPEN].Value = l_dOpenrate.ToString("0.0000");
                                m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = l_dHighrate.ToString("0.0000");
                                m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = l_dLowrate.ToString("0.0000");
                                m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = l_dClosingrate.ToString("0.0000");
                                m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NBID_RATE].Value = l_dBID.ToString("0.0000");
                                m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NASK_RATE].Value = l_dASK.ToString("0.0000");
                                m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_MID].Value = System.Convert.ToDouble((l_dBID + l_dASK) / 2).ToString("0.0000"); 
                            }

                            // The percentages are written the same way in both display modes.
                            // Because they are never scaled, their colour comparison below reads
                            // the previous text directly.
                            m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_BID_PERCENT].Value = l_dBuyPer.ToString("0.0000");
                            m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_ASK_PERCENT].Value = l_dSellPer.ToString("0.0000");                            
                            // The source cell is addressed by the literal column name "Source",
                            // unlike the other columns, which use the TERMINAL_COLUMN constants.
                            m_dgvGridView.Rows[1].Cells["Source"].Value = f_strSource;                            
                            m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_TIMESTAMP].Value = f_strTime;

                            // Row 1's own contribution to the forward rates. The buy side comes
                            // from ASK and the sell side from BID, each divided by 100, so an ASK
                            // of 6 gives 0.06.
                            l_dBuyRate = l_dASK / l_Denomination;
                            l_dSellRate = l_dBID / l_Denomination;
                            // These are cleared so that, when grid row 2 is empty, nothing from
                            // row 2 is added and the forward rates use row 1's quote alone.
                            l_strBuy = ""; l_strSell = "";
                            l_dForwardBuyRate = 0.0;
                            l_dForwardSellRate = 0.0;

                            // Grid row 2's quote is added only when both its bid and ask cells
                            // hold text. It is taken from the displayed text, so it reflects
                            // whatever row 2 last showed and not the data table.
                            if (m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" &&
                                m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                            {
                                l_strBuy = m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                l_strSell = m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();
                                // In "True Decimal" mode the displayed row 2 values are used as
                                // shown. Otherwise they are divided by 100 to match row 1's units.
                                // Row 2's ask text feeds the buy side and its bid text feeds the
                                // sell side, mirroring row 1's use of ASK for buy and BID for
                                // sell.
                                if (m_TPComboBoxFormat.Text == "True Decimal")
                                {
                                    l_dForwardBuyRate = System.Convert.ToDouble(l_strSell);
                                    l_dForwardSellRate = System.Convert.ToDouble(l_strBuy);
                                }
                                else
                                {
                                    l_dForwardBuyRate = (System.Convert.ToDouble(l_strSell)) / (l_Denomination * 1.0);
                                    l_dForwardSellRate = (System.Convert.ToDouble(l_strBuy)) / (l_Denomination * 1.0);
                                }
                            }
                            // These are cumulative sums of row 1's contribution and row 2's
                            // contribution, or row 1's alone when row 2 is blank.
                            l_dBuyRate = l_dBuyRate + l_dForwardBuyRate;
                            l_dSellRate = l_dSellRate + l_dForwardSellRate;

                            // The forward value is the spot rate minus the cumulative sum. For
                            // example, spot buy 83, row 1 ASK 6 (0.06) and row 2 ask shown as 4 in
                            // the raw mode (0.04) give 83 - 0.10 = 82.9000 in the forward bid
                            // cell.
                            l_dForwardBuyRateFrac = l_dSpotBuy - l_dBuyRate;
                            l_dForwardSellRateFrac = l_dSpotSell - l_dSellRate;

                            m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = l_dForwardBuyRateFrac.ToString("0.0000");
                            m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = l_dForwardSellRateFrac.ToString("0.0000");
                                                       
                            // Each tick colour compares the new value with the text captured
                            // before the write. The colour becomes m_UpTickColor when the value
                            // rose, m_DownTickColor when it fell and m_DefaultColor when it is
                            // equal. An empty previous text, as on the first fill, leaves the
                            // colour unchanged.
                            if (l_strPreviousBuy != "")
                            {
                                l_dBuyMidB = System.Math.Round(System.Convert.ToDouble(l_strPreviousBuy) * l_dFormatScale, 4);
                                // The new bid is compared unrounded with the previous text rounded
                                // to four decimals. A raw bid with more than four decimals can
                                // therefore differ from an unchanged displayed value.
                                if (l_dBID > l_dBuyMidB)
                                {
                                    m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_UpTickColor;
                                }
                                else if (l_dBID < l_dBuyMidB)
                                {
                                    m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DownTickColor;
                                }
                                else if (l_dBID == l_dBuyMidB)
                                {
                                    m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DefaultColor;
                                }
                            }

                            // The same comparison is made for the ask against its previous
                            // displayed text, scaled back to raw units in the same way as the bid.
                            if (l_strPreviousSell != "")
                            {
                                l_dSellMidA = System.Math.Round(System.Convert.ToDouble(l_strPreviousSell) * l_dFormatScale, 4);
                                if (l_dASK > l_dSellMidA)
                                {
                                    m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_UpTickColor;
                                }
                                else if (l_dASK < l_dSellMidA)
                                {
                                    m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DownTickColor;
                                }
                                else if (l_dASK == l_dSellMidA)
                                {
                                    m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DefaultColor;
                                }
                            }

                            // In this case the mid is coloured only when the previous mid, bid and
                            // ask texts are all present.
                            if (l_strPreviousMid != "" && l_strPreviousSell != "" && l_strPreviousBuy != "")
                            {
                                l_dSTFrac = System.Math.Round(System.Convert.ToDouble(l_strPreviousMid) * l_dFormatScale, 4);
                                // The new mid is read back from the cell that was just written, so
                                // both sides of the comparison are four-decimal display values
                                // brought back to raw units and rounded to four decimals.
                                l_dMID = System.Math.Round(System.Convert.ToDouble(m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_MID].Value) * l_dFormatScale, 4);
                                if (l_dMID > l_dSTFrac)
                                {
                                    m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_UpTickColor;
                                }
                                else if (l_dMID < l_dSTFrac)
                                {
                                    m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_DownTickColor;
                                }
                                else if (l_dMID == l_dSTFrac)
                                {
                                    m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_DefaultColor;
                                }
                            }

                            // Percentages are stored unscaled, so the previous text is converted
                            // without l_dFormatScale. The new value was already rounded to four
                            // decimals, so an unchanged percentage compares as equal.
                            if (l_strPreviousBuyPer != "")
                            {
                                l_dBuyMidB = System.Convert.ToDouble(l_strPreviousBuyPer);
                                if (l_dBuyPer > l_dBuyMidB)
                                {
                                    m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = m_UpTickColor;
                                }
                                else if (l_dBuyPer < l_dBuyMidB)
                                {
                                    m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = m_DownTickColor;
                                }
                                else if (l_dBuyPer == l_dBuyMidB)
                                {
                                    m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = m_DefaultColor;
                                }
                            }

                            if (l_strPreviousSellPer != "")
                            {
                                l_dSellMidA = System.Convert.ToDouble(l_strPreviousSellPer);
                                if (l_dSellPer > l_dSellMidA)
                                {
                                    m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = m_UpTickColor;
                                }
                                else if (l_dSellPer < l_dSellMidA)
                                {
                                    m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = m_DownTickColor;
                                }
                                else if (l_dSellPer == l_dSellMidA)
                                {
                                    m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = m_DefaultColor;
                                }
                            }

                            // The previous forward text is compared directly with the new
                            // unrounded forward value. Forward values are never divided for
                            // display, so no scaling applies. For example, a new 82.91 against a
                            // previous "82.9000" colours the cell up.
                            if (l_strForwardBuyRate != "")
                            {
                                l_dForwardBuyRate = System.Convert.ToDouble(l_strForwardBuyRate);
                                if (l_dForwardBuyRateFrac > l_dForwardBuyRate)
                                {
                                    m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_UpTickColor;
                                }
                                else if (l_dForwardBuyRateFrac < l_dForwardBuyRate)
                                {
                                    m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_DownTickColor;
                                }
                                else if (l_dForwardBuyRateFrac == l_dForwardBuyRate)
                                {
                                    m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_DefaultColor;
                                }
                            }

                            // The forward ask cell is coloured the same way, against its previous
                            // text.
                            if (l_strForwardSellRate != "")
                            {
                                l_dForwardSellRate = System.Convert.ToDouble(l_strForwardSellRate);
                                if (l_dForwardSellRateFrac > l_dForwardSellRate)
                                {
                                    m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_UpTickColor;
                                }
                                else if (l_dForwardSellRateFrac < l_dForwardSellRate)
                                {
                                    m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_DownTickColor;
                                }
                                else if (l_dForwardSellRateFrac == l_dForwardSellRate)
                                {
                                    m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_DefaultColor;
                                }
                            }

                            // The raw bid and ask, not the displayed values, are passed with index
                            // 1 to both LiveUpdate methods. This happens only after grid row 1 has
                            // been fully written and coloured.
                            LiveUpdateDateSelectGridForIntlForex(l_strTempCompositeSymbol, l_dBID, l_dASK, 1);
                            LiveUpdateForwardGridForIntlForex(l_strTempCompositeSymbol, l_dBID, l_dASK, 1);
                        }

                        // The break is reached whether or not the update ran, so a true validity
                        // result leaves every grid untouched for this quote.
                        break;

                    // Data row 3 is written into grid row 2. No case exists for 2, so a change in
                    // data row 2 updates nothing in this method.
                    case 3:

                        l_blnCurrentValidDate = GetValidDateCalculate(m_dtCalculateCurrentDate, m_strUSDHolidayList);
                        // The date tested here is the day after the current calculation date,
                        // moved by GetValidDate with the INR holiday list. It is then checked with
                        // GetValidDateCalculate against the USD holiday list.
                        l_dTemp = GetValidDate(m_dtCalculateCurrentDate.AddDays(1), m_strINRHolidayList);
                        l_blnNextValidDate = GetValidDateCalculate(l_dTemp, m_strUSDHolidayList);

                        // Only l_blnNextValidDate decides whether this update runs. When it is
                        // true, grid row 2, grid row 1's forward cells and the LiveUpdate targets
                        // all keep their old values.
                        if (!l_blnNextValidDate)
                        {
                            l_dBID = System.Convert.ToDouble(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow][TERMINAL_COLUMN_NBID_RATE]);
                            l_dASK = System.Convert.ToDouble(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow][TERMINAL_COLUMN_NASK_RATE]);
                            l_dMID = ((l_dBID + l_dASK) / 2.0);
                            l_dOpenrate = System.Convert.ToDouble(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow][TERMINAL_COLUMN_NOPEN]);
                            l_dHighrate = System.Convert.ToDouble(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow][TERMINAL_COLUMN_NHIGH_RATE]);
                            l_dLowrate = System.Convert.ToDouble(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow][TERMINAL_COLUMN_NLOW_RATE]);
                            l_dClosingrate = System.Convert.ToDouble(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow][TERMINAL_COLUMN_NCLOSERATE]);

                            // The span runs from the T1 date to the spot date, not from the
                            // current date as in row 1. A zero span is treated as one day.
                            l_tsDaycount = m_dtCalculateSpotdate.Date - m_dtCalculateT1date.Date;
                            l_dTotaldays = l_tsDaycount.TotalDays;
                            if (l_dTotaldays == 0)
                            {
                                l_dTotaldays = 1;
                            }
                            // This is the same formula as row 1, using this span. For example, BID
                            // 10, 2 days and spot sell 80 give 10*36500/(2*80*100), which is
                            // 365000/16000 = 22.8125.
                            l_dBuyPer = System.Math.Round(((l_dBID * 365.00 * 100) / (l_dTotaldays * l_dSpotSell * l_Denomination)), 4);
                            l_strBuy = l_dBuyPer.ToString("0.0000");
                            l_dSellPer = System.Math.Round(((l_dASK * 365.00 * 100) / (l_dTotaldays * l_dSpotBuy * l_Denomination)), 4);
                            l_strSell = l_dSellPer.ToString("0.0000");
                            // Grid row 2's old texts are captured before its cells are
                            // overwritten, for the colour comparisons below.
                            l_strPreviousBuy = System.Convert.ToString(m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NBID_RATE].Value);
                            l_strPreviousSell = System.Convert.ToString(m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NASK_RATE].Value);
                            l_strPreviousMid = System.Convert.ToString(m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_MID].Value);
                            l_strPreviousBuyPer = System.Convert.ToString(m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_BID_PERCENT].Value);
                            l_strPreviousSellPer = System.Convert.ToString(m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_ASK_PERCENT].Value);
                            l_strForwardBuyRate = System.Convert.ToString(m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_FORWARD_BID].Value);
                            l_strForwardSellRate = System.Convert.ToString(m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value);

                            // The display branches match row 1: values are divided by
                            // m_nDefaultFormatConverter in "True Decimal" mode and shown raw
                            // otherwise, always with four decimals.
                            if (m_TPComboBoxFormat.Text == "True Decimal")
                            {
                                m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NBID_RATE].Value = System.Convert.ToDouble(l_dBID / m_nDefaultFormatConverter).ToString("0.0000");
                                m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NASK_RATE].Value = System.Convert.ToDouble(l_dASK / m_nDefaultFormatConverter).ToString("0.0000");
                                m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_MID].Value = System.Convert.ToDouble((l_dBID / m_nDefaultFormatConverter + l_dASK / m_nDefaultFormatConverter) / 2).ToString("0.0000");
                                m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NOPEN].Value = System.Convert.ToDouble(l_dOpenrate / m_nDefaultFormatConverter).ToString("0.0000");
                                m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = System.Convert.ToDouble(l_dHighrate / m_nDefaultFormatConverter).ToString("0.0000");
                                m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = System.Convert.ToDouble(l_dLowrate / m_nDefaultFormatConverter).ToString("0.0000");
                                m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = System.Convert.ToDouble(l_dClosingrate / m_nDefaultFormatConverter).ToString("0.0000");
                            }
                            else
                            {
                                m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NBID_RATE].Value = l_dBID.ToString("0.0000");
                                m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NASK_RATE].Value = l_dASK.ToString("0.0000");
                                m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_MID].Value = System.Convert.ToDouble((l_dBID + l_dASK) / 2).ToString("0.0000"); 
                                m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NOPEN].Value = l_dOpenrate.ToString("0.0000");
                                m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = l_dHighrate.ToString("0.0000");
                                m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = l_dLowrate.ToString("0.0000");
                                m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = l_dClosingrate.ToString("0.0000");
                            }

                            m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_BID_PERCENT].Value = l_dBuyPer.ToString("0.0000");
                            m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_ASK_PERCENT].Value = l_dSellPer.ToString("0.0000");
                            m_dgvGridView.Rows[2].Cells["Source"].Value = f_strSource;
                            m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_TIMESTAMP].Value = f_strTime;

                            // Grid row 2's forward value uses only its own quote. For example, ASK
                            // 4 gives 0.04, and spot buy 83 then gives 82.9600.
                            l_dBuyRate = l_dASK / l_Denomination;
                            l_dSellRate = l_dBID / l_Denomination;
                            l_dForwardBuyRateFrac = l_dSpotBuy - l_dBuyRate;
                            l_dForwardSellRateFrac = l_dSpotSell - l_dSellRate;
                            m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = l_dForwardBuyRateFrac.ToString("0.0000");
                            m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = l_dForwardSellRateFrac.ToString("0.0000");
                            
                            // Because grid row 1's forward value includes row 2's quote, it is
                            // recomputed here from row 1's displayed bid and ask plus row 2's new
                            // rates. Row 1's forward cells are rewritten, but their colours are
                            // not changed by this path.
                            l_strBuy = ""; l_strSell = "";
                            if (m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() != "" &&
                                m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() != "")
                            {
                                l_strBuy = m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString();
                                l_strSell = m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString();

                                l_dForwardBuyRate = 0.0;
                                l_dForwardSellRate = 0.0;
                                // Row 1's displayed texts are converted in the same way as row 2's
                                // are in case 1. They are taken as shown in "True Decimal" mode
                                // and divided by 100 otherwise, with the ask feeding buy and the
                                // bid feeding sell.
                                if (m_TPComboBoxFormat.Text == "True Decimal")
                                {
                                    l_dForwardBuyRate = System.Convert.ToDouble(l_strSell);
                                    l_dForwardSellRate = System.Convert.ToDouble(l_strBuy);
                                }
                                else
                                {
                                    l_dForwardBuyRate = (System.Convert.ToDouble(l_strSell)) / (l_Denomination * 1.0);
                                    l_dForwardSellRate = (System.Convert.ToDouble(l_strBuy)) / (l_Denomination * 1.0);
                                }
                                // Row 2's buy and sell rates from above are added, so row 1's
                                // forward value equals spot minus the sum of both rows, matching
                                // what case 1 writes.
                                l_dForwardBuyRate = l_dForwardBuyRate + l_dBuyRate;
                                l_dForwardSellRate = l_dForwardSellRate + l_dSellRate;
                                m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = (l_dSpotBuy - l_dForwardBuyRate).ToString("0.0000");
                                m_dgvGridView.Rows[1].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = (l_dSpotSell - l_dForwardSellRate).ToString("0.0000");
                            }

                            // Grid row 2's cells are coloured against the texts captured before
                            // the overwrite, using the same up, down and equal rules as row 1.
                            if (l_strPreviousBuy != "")
                            {
                                l_dBuyMidB = System.Math.Round(System.Convert.ToDouble(l_strPreviousBuy) * l_dFormatScale, 4);
                                if (l_dBID > l_dBuyMidB)
                                {
                                    m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_UpTickColor;
                                }
                                else if (l_dBID < l_dBuyMidB)
                                {
                                    m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DownTickColor;
                                }
                                else if (l_dBID == l_dBuyMidB)
                                {
                                    m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DefaultColor;
                                }
                            }

                            if (l_strPreviousSell != "")
                            {
                                l_dSellMidA = System.Math.Round(System.Convert.ToDouble(l_strPreviousSell) * l_dFormatScale, 4);
                                if (l_dASK > l_dSellMidA)
                                {
                                    m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_UpTickColor;
                                }
                                else if (l_dASK < l_dSellMidA)
                                {
                                    m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DownTickColor;
                                }
                                else if (l_dASK == l_dSellMidA)
                                {
                                    m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DefaultColor;
                                }
                            }

                            // Unlike case 1, the mid here is coloured whenever a previous mid text
                            // exists, without requiring the previous bid and ask texts.
                            if (l_strPreviousMid != "")
                            {
                                l_dSTFrac = System.Math.Round(System.Convert.ToDouble(l_strPreviousMid) * l_dFormatScale, 4);
                                l_dMID = System.Math.Round(System.Convert.ToDouble(m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_MID].Value) * l_dFormatScale, 4);
                                if (l_dMID > l_dSTFrac)
                                {
                                    m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_UpTickColor;
                                }
                                else if (l_dMID < l_dSTFrac)
                                {
                                    m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_DownTickColor;
                                }
                                else if (l_dMID == l_dSTFrac)
                                {
                                    m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_MID].Style.ForeColor = m_DefaultColor;
                                }
                            }

                            // The percentage cells are compared unscaled, as in case 1.
                            if (l_strPreviousBuyPer != "")
                            {
                                l_dBuyMidB = System.Convert.ToDouble(l_strPreviousBuyPer);
                                if (l_dBuyPer > l_dBuyMidB)
                                {
                                    m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = m_UpTickColor;
                                }
                                else if (l_dBuyPer < l_dBuyMidB)
                                {
                                    m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = m_DownTickColor;
                                }
                                else if (l_dBuyPer == l_dBuyMidB)
                                {
                                    m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_BID_PERCENT].Style.ForeColor = m_DefaultColor;
                                }
                            }

                            if (l_strPreviousSellPer != "")
                            {
                                l_dSellMidA = System.Convert.ToDouble(l_strPreviousSellPer);
                                if (l_dSellPer > l_dSellMidA)
                                {
                                    m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = m_UpTickColor;
                                }
                                else if (l_dSellPer < l_dSellMidA)
                                {
                                    m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = m_DownTickColor;
                                }
                                else if (l_dSellPer == l_dSellMidA)
                                {
                                    m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_ASK_PERCENT].Style.ForeColor = m_DefaultColor;
                                }
                            }

                            // The forward cells of grid row 2 are compared with their previous
                            // texts. Grid row 1's forward cells, rewritten above, are not
                            // recoloured.
                            if (l_strForwardBuyRate != "")
                            {
                                l_dForwardBuyRate = System.Convert.ToDouble(l_strForwardBuyRate);
                                if (l_dForwardBuyRateFrac > l_dForwardBuyRate)
                                {
                                    m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_UpTickColor;
                                }
                                else if (l_dForwardBuyRateFrac < l_dForwardBuyRate)
                                {
                                    m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_DownTickColor;
                                }
                                else if (l_dForwardBuyRateFrac == l_dForwardBuyRate)
                                {
                                    m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_FORWARD_BID].Style.ForeColor = m_DefaultColor;
                                }
                            }

                            if (l_strForwardSellRate != "")
                            {
                                l_dForwardSellRate = System.Convert.ToDouble(l_strForwardSellRate);
                                if (l_dForwardSellRateFrac > l_dForwardSellRate)
                                {
                                    m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_UpTickColor;
                                }
                                else if (l_dForwardSellRateFrac < l_dForwardSellRate)
                                {
                                    m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_DownTickColor;
                                }
                                else if (l_dForwardSellRateFrac == l_dForwardSellRate)
                                {
                                    m_dgvGridView.Rows[2].Cells[TERMINAL_COLUMN_FORWARD_ASK].Style.ForeColor = m_DefaultColor;
                                }
                            }
                            // Index 2 tells both LiveUpdate methods that the raw quote belongs to
                            // grid row 2.
                            LiveUpdateDateSelectGridForIntlForex(l_strTempCompositeSymbol, l_dBID, l_dASK, 2);
                            LiveUpdateForwardGridForIntlForex(l_strTempCompositeSymbol, l_dBID, l_dASK, 2);
                        }
                        break;
                    // Data row 4's date is taken as the tenor. Grid rows 3 to 6 are candidates,
                    // and each is recalculated only when its last-forward-date falls in the same
                    // month. These first calls pass m_dtCalculateSpotdate as the start date.
                    case 4:
                        l_strForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                        l_strForwardTenorDate = System.Convert.ToDateTime(l_strForwardTenor);
                        l_strOrignalForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow-1][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                        l_strOrignalForwardTenorDate = System.Convert.ToDateTime(l_strOrignalForwardTenor);
                        // The string variable is reused here to hold grid row 3's
                        // last-forward-date text. Text that Convert.ToDateTime cannot parse
                        // throws, which ends this case in the catch and skips every later grid
                        // row.
                        l_strForwardBuyRate = m_dgvGridView.Rows[3].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                        l_strForwardMid = System.Convert.ToDateTime(l_strForwardBuyRate);
                        // Only the Month properties are compared; the years are not. For example,
                        // a tenor in month 3 matches any grid row dated in month 3.
                        if (l_strForwardTenorDate.Month == l_strForwardMid.Month )
                        {
                            // The arguments are the symbol, the data row being recalculated, the
                            // grid row to write, the tenor date, the start date and the grid row's
                            // own date.
                            CalculationInMainGridUSDINRMonthWiseSystem(l_strTempCompositeSymbol, l_nRow, 3, l_strForwardTenorDate, m_dtCalculateSpotdate, l_strForwardMid);
                        }
                        // Grid rows 4, 5 and 6 go through the same month test against data row 4's
                        // date, each with its own grid date.
                        l_strForwardBuyRate = m_dgvGridView.Rows[4].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                        l_strForwardMid = System.Convert.ToDateTime(l_strForwardBuyRate);
                        if (l_strForwardTenorDate.Month == l_strForwardMid.Month )
                        {
                            CalculationInMainGridUSDINRMonthWiseSystem(l_strTempCompositeSymbol, l_nRow, 4, l_strForwardTenorDate, m_dtCalculateSpotdate, l_strForwardMid);
                        }
                        l_strForwardBuyRate = m_dgvGridView.Rows[5].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                        l_strForwardMid = System.Convert.ToDateTime(l_strForwardBuyRate);
                        if (l_strForwardTenorDate.Month == l_strForwardMid.Month )
                        {
                            CalculationInMainGridUSDINRMonthWiseSystem(l_strTempCompositeSymbol, l_nRow, 5, l_strForwardTenorDate, m_dtCalculateSpotdate, l_strForwardMid);
                        }
                        l_strForwardBuyRate = m_dgvGridView.Rows[6].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                        l_strForwardMid = System.Convert.ToDateTime(l_strForwardBuyRate);
                        if (l_strForwardTenorDate.Month == l_strForwardMid.Month)
                        {
                            CalculationInMainGridUSDINRMonthWiseSystem(l_strTempCompositeSymbol, l_nRow, 6, l_strForwardTenorDate, m_dtCalculateSpotdate, l_strForwardMid);
                        }
                       
                        // Data row 5 is recalculated next only when both its bid and ask are
                        // non-empty. Convert.ToString gives an empty string for DBNull, so a
                        // missing quote skips this block instead of throwing.
                        if (System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow + 1][TERMINAL_COLUMN_NBID_RATE]) != "" &&
                            System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow + 1][TERMINAL_COLUMN_NASK_RATE]) != "")
                        {
                                l_strForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow + 1][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                                l_strForwardTenorDate = System.Convert.ToDateTime(l_strForwardTenor);

                                // Data row 4's date becomes the start date for data row 5, so
                                // every call in this block measures from row 4's date to row 5's.
                                l_strOrignalForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                                l_strOrignalForwardTenorDate = System.Convert.ToDateTime(l_strOrignalForwardTenor);

                                l_strForwardBuyRate = m_dgvGridView.Rows[3].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                l_strForwardMid = System.Convert.ToDateTime(l_strForwardBuyRate);
                                if (l_strForwardTenorDate.Month == l_strForwardMid.Month)
                                {
                                    // From here the data row argument is l_nRow + 1, so these grid
                                    // rows are computed from data row 5's quote.
                                    CalculationInMainGridUSDINRMonthWiseSystem(l_strTempCompositeSymbol, l_nRow + 1, 3, l_strForwardTenorDate, l_strOrignalForwardTenorDate, l_strForwardMid);
                                }

                                l_strForwardBuyRate = m_dgvGridView.Rows[4].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                l_strForwardMid = System.Convert.ToDateTime(l_strForwardBuyRate);
                                if (l_strForwardTenorDate.Month == l_strForwardMid.Month)
                                {
                                    CalculationInMainGridUSDINRMonthWiseSystem(l_strTempCompositeSymbol, l_nRow + 1, 4, l_strForwardTenorDate, l_strOrignalForwardTenorDate, l_strForwardMid);
                                }

                                l_strForwardBuyRate = m_dgvGridView.Rows[5].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                l_strForwardMid = System.Convert.ToDateTime(l_strForwardBuyRate);
                                if (l_strForwardTenorDate.Month == l_strForwardMid.Month)
                                {
                                    CalculationInMainGridUSDINRMonthWiseSystem(l_strTempCompositeSymbol, l_nRow + 1, 5, l_strForwardTenorDate, l_strOrignalForwardTenorDate, l_strForwardMid);
                                }

                                l_strForwardBuyRate = m_dgvGridView.Rows[6].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                l_strForwardMid = System.Convert.ToDateTime(l_strForwardBuyRate);
                                if (l_strForwardTenorDate.Month == l_strForwardMid.Month)
                                {
                                    CalculationInMainGridUSDINRMonthWiseSystem(l_strTempCompositeSymbol, l_nRow + 1, 6, l_strForwardTenorDate, l_strOrignalForwardTenorDate, l_strForwardMid);
                                }

                                // Grid row 7 is recalculated for data row 5 without a month test.
                                l_strForwardBuyRate = m_dgvGridView.Rows[7].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                                l_strForwardMid = System.Convert.ToDateTime(l_strForwardBuyRate);
                                CalculationInMainGridUSDINRMonthWiseSystem(l_strTempCompositeSymbol, l_nRow + 1, 7, l_strForwardTenorDate, l_strOrignalForwardTenorDate, l_strForwardMid);
                        }
                        break;
                    // Data row 5 is recalculated only when data row 4 has a quote, using data row
                    // 4's date as the start date. Afterwards data row 6 is recalculated into grid
                    // row 8 when it has a quote.
                    case 5:
                        if (System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow - 1][TERMINAL_COLUMN_NBID_RATE]) != "" &&
                            System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow - 1][TERMINAL_COLUMN_NASK_RATE]) != "")
                        {
                            // Data row 5's date is the tenor, and data row 4's date is the start
                            // date for every call in this block.
                            l_strForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                            l_strForwardTenorDate = System.Convert.ToDateTime(l_strForwardTenor);

                            l_strOrignalForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow - 1][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                            l_strOrignalForwardTenorDate = System.Convert.ToDateTime(l_strOrignalForwardTenor);

                            l_strForwardBuyRate = m_dgvGridView.Rows[3].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                            l_strForwardMid = System.Convert.ToDateTime(l_strForwardBuyRate);
                            // Grid rows 3 to 6 are recalculated for data row 5 only when their
                            // month matches data row 5's date. Grid row 7 follows without a check.
                            if (l_strForwardTenorDate.Month == l_strForwardMid.Month)
                            {
                                CalculationInMainGridUSDINRMonthWiseSystem(l_strTempCompositeSymbol, l_nRow, 3, l_strForwardTenorDate, l_strOrignalForwardTenorDate, l_strForwardMid);
                            }

                            l_strForwardBuyRate = m_dgvGridView.Rows[4].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                            l_strForwardMid = System.Convert.ToDateTime(l_strForwardBuyRate);
                            if (l_strForwardTenorDate.Month == l_strForwardMid.Month)
                            {
                                CalculationInMainGridUSDINRMonthWiseSystem(l_strTempCompositeSymbol, l_nRow, 4, l_strForwardTenorDate, l_strOrignalForwardTenorDate, l_strForwardMid);
                            }
                            l_strForwardBuyRate = m_dgvGridView.Rows[5].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                            l_strForwardMid = System.Convert.ToDateTime(l_strForwardBuyRate);
                            if (l_strForwardTenorDate.Month == l_strForwardMid.Month)
                            {
                                CalculationInMainGridUSDINRMonthWiseSystem(l_strTempCompositeSymbol, l_nRow, 5, l_strForwardTenorDate, l_strOrignalForwardTenorDate, l_strForwardMid);
                            }

                            l_strForwardBuyRate = m_dgvGridView.Rows[6].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                            l_strForwardMid = System.Convert.ToDateTime(l_strForwardBuyRate);
                            if (l_strForwardTenorDate.Month == l_strForwardMid.Month )
                            {
                                CalculationInMainGridUSDINRMonthWiseSystem(l_strTempCompositeSymbol, l_nRow, 6, l_strForwardTenorDate, l_strOrignalForwardTenorDate, l_strForwardMid);
                            }

                            // Grid row 7 again receives data row 5 unconditionally, the same as in
                            // case 4's second block.
                            l_strForwardBuyRate = m_dgvGridView.Rows[7].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                            l_strForwardMid = System.Convert.ToDateTime(l_strForwardBuyRate);
                            CalculationInMainGridUSDINRMonthWiseSystem(l_strTempCompositeSymbol, l_nRow, 7, l_strForwardTenorDate, l_strOrignalForwardTenorDate, l_strForwardMid);
                        }

                        // Data row 6 depends on data row 5's date as its start, so it is refreshed
                        // here too, provided its own quote is present.
                        if (System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow + 1][TERMINAL_COLUMN_NBID_RATE]) != "" &&
                            System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow + 1][TERMINAL_COLUMN_NASK_RATE]) != "")
                        {
                            l_strForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow + 1][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                            l_strForwardTenorDate = System.Convert.ToDateTime(l_strForwardTenor);

                            l_strOrignalForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                            l_strOrignalForwardTenorDate = System.Convert.ToDateTime(l_strOrignalForwardTenor);

                            // Grid row 8 is written for data row 6 with no month test.
                            l_strForwardBuyRate = m_dgvGridView.Rows[8].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                            l_strForwardMid = System.Convert.ToDateTime(l_strForwardBuyRate);
                            CalculationInMainGridUSDINRMonthWiseSystem(l_strTempCompositeSymbol, l_nRow + 1, 8, l_strForwardTenorDate, l_strOrignalForwardTenorDate, l_strForwardMid);
                        }
                        break;
                    // Cases 6 to 13 share one pattern. Data row n goes into grid row n + 2 when
                    // data row n - 1 has a quote, then data row n + 1 goes into grid row n + 3
                    // when it has a quote. Here data row 6 goes into grid row 8 and data row 7
                    // into grid row 9.
                    case 6:
                        l_strForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                        l_strForwardTenorDate = System.Convert.ToDateTime(l_strForwardTenor);
                        l_strOrignalForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow - 1][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                        l_strOrignalForwardTenorDate = System.Convert.ToDateTime(l_strOrignalForwardTenor);
                        // The grid date is parsed before the quote check, so an unparseable date
                        // throws even when the guarded call would not have run.
                        l_strForwardBuyRate = m_dgvGridView.Rows[8].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                        l_strForwardMid = System.Convert.ToDateTime(l_strForwardBuyRate);
                        // The recalculation needs a quote in the previous data row, whose date is
                        // the start date. With an empty bid or ask there, grid row 8 is not
                        // recalculated.
                        if (System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow - 1][TERMINAL_COLUMN_NBID_RATE]) != "" &&
                            System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow - 1][TERMINAL_COLUMN_NASK_RATE]) != "")
                        {
                            CalculationInMainGridUSDINRMonthWiseSystem(l_strTempCompositeSymbol, l_nRow, 8, l_strForwardTenorDate, l_strOrignalForwardTenorDate, l_strForwardMid);
                        }

                        // This is the same next-row step as in earlier cases. Data row 7 is
                        // recalculated from data row 6's date when data row 7's bid and ask are
                        // both non-empty.
                        if (System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow + 1][TERMINAL_COLUMN_NBID_RATE]) != "" &&
                            System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow + 1][TERMINAL_COLUMN_NASK_RATE]) != "")
                        {
                            l_strForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow + 1][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                            l_strForwardTenorDate = System.Convert.ToDateTime(l_strForwardTenor);

                            l_strOrignalForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                            l_strOrignalForwardTenorDate = System.Convert.ToDateTime(l_strOrignalForwardTenor);

                            l_strForwardBuyRate = m_dgvGridView.Rows[9].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                            l_strForwardMid = System.Convert.ToDateTime(l_strForwardBuyRate);
                            CalculationInMainGridUSDINRMonthWiseSystem(l_strTempCompositeSymbol, l_nRow + 1, 9, l_strForwardTenorDate, l_strOrignalForwardTenorDate, l_strForwardMid);
                        }
                        break;
                    // Data row 7 goes into grid row 9, and then data row 8 goes into grid row 10.
                    case 7:
                        l_strForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                        l_strForwardTenorDate = System.Convert.ToDateTime(l_strForwardTenor);
                        l_strOrignalForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow - 1][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                        l_strOrignalForwardTenorDate = System.Convert.ToDateTime(l_strOrignalForwardTenor);

                        l_strForwardBuyRate = m_dgvGridView.Rows[9].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                        l_strForwardMid = System.Convert.ToDateTime(l_strForwardBuyRate);
                        if (System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow - 1][TERMINAL_COLUMN_NBID_RATE]) != "" &&
                            System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow - 1][TERMINAL_COLUMN_NASK_RATE]) != "")
                        {
                            CalculationInMainGridUSDINRMonthWiseSystem(l_strTempCompositeSymbol, l_nRow, 9, l_strForwardTenorDate, l_strOrignalForwardTenorDate, l_strForwardMid);
                        }

                        if (System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow + 1][TERMINAL_COLUMN_NBID_RATE]) != "" &&
                            System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow + 1][TERMINAL_COLUMN_NASK_RATE]) != "")
                        {
                            l_strForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow + 1][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                            l_strForwardTenorDate = System.Convert.ToDateTime(l_strForwardTenor);

                            l_strOrignalForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                            l_strOrignalForwardTenorDate = System.Convert.ToDateTime(l_strOrignalForwardTenor);

                            l_strForwardBuyRate = m_dgvGridView.Rows[10].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                            l_strForwardMid = System.Convert.ToDateTime(l_strForwardBuyRate);
                            CalculationInMainGridUSDINRMonthWiseSystem(l_strTempCompositeSymbol, l_nRow + 1, 10, l_strForwardTenorDate, l_strOrignalForwardTenorDate, l_strForwardMid);
                        }
                        break;
                    // Data row 8 goes into grid row 10, and then data row 9 goes into grid row 11.
                    case 8:
                        l_strForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                        l_strForwardTenorDate = System.Convert.ToDateTime(l_strForwardTenor);
                        l_strOrignalForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow - 1][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                        l_strOrignalForwardTenorDate = System.Convert.ToDateTime(l_strOrignalForwardTenor);

                        l_strForwardBuyRate = m_dgvGridView.Rows[10].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                        l_strForwardMid = System.Convert.ToDateTime(l_strForwardBuyRate);
                        if (System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow - 1][TERMINAL_COLUMN_NBID_RATE]) != "" &&
                            System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow - 1][TERMINAL_COLUMN_NASK_RATE]) != "")
                        {
                            CalculationInMainGridUSDINRMonthWiseSystem(l_strTempCompositeSymbol, l_nRow, 10, l_strForwardTenorDate, l_strOrignalForwardTenorDate, l_strForwardMid);
                        }

                        if (System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow + 1][TERMINAL_COLUMN_NBID_RATE]) != "" &&
                    System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow + 1][TERMINAL_COLUMN_NASK_RATE]) != "")
                        {
                            l_strForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow + 1][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                            l_strForwardTenorDate = System.Convert.ToDateTime(l_strForwardTenor);

                            l_strOrignalForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                            l_strOrignalForwardTenorDate = System.Convert.ToDateTime(l_strOrignalForwardTenor);

                            l_strForwardBuyRate = m_dgvGridView.Rows[11].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                            l_strForwardMid = System.Convert.ToDateTime(l_strForwardBuyRate);
                            CalculationInMainGridUSDINRMonthWiseSystem(l_strTempCompositeSymbol, l_nRow + 1, 11, l_strForwardTenorDate, l_strOrignalForwardTenorDate, l_strForwardMid);
                        }
                        break;
                    // Data row 9 goes into grid row 11, and then data row 10 goes into grid row
                    // 12.
                    case 9:
                        l_strForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                        l_strForwardTenorDate = System.Convert.ToDateTime(l_strForwardTenor);
                        l_strOrignalForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow - 1][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                        l_strOrignalForwardTenorDate = System.Convert.ToDateTime(l_strOrignalForwardTenor);

                        l_strForwardBuyRate = m_dgvGridView.Rows[11].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                        l_strForwardMid = System.Convert.ToDateTime(l_strForwardBuyRate);
                        if (System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow - 1][TERMINAL_COLUMN_NBID_RATE]) != "" &&
                            System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow - 1][TERMINAL_COLUMN_NASK_RATE]) != "")
                        {
                            CalculationInMainGridUSDINRMonthWiseSystem(l_strTempCompositeSymbol, l_nRow, 11, l_strForwardTenorDate, l_strOrignalForwardTenorDate, l_strForwardMid);
                        }

                        if (System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow + 1][TERMINAL_COLUMN_NBID_RATE]) != "" &&
                    System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow + 1][TERMINAL_COLUMN_NASK_RATE]) != "")
                        {
                            l_strForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow + 1][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                            l_strForwardTenorDate = System.Convert.ToDateTime(l_strForwardTenor);

                            l_strOrignalForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                            l_strOrignalForwardTenorDate = System.Convert.ToDateTime(l_strOrignalForwardTenor);

                            l_strForwardBuyRate = m_dgvGridView.Rows[12].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                            l_strForwardMid = System.Convert.ToDateTime(l_strForwardBuyRate);
                            CalculationInMainGridUSDINRMonthWiseSystem(l_strTempCompositeSymbol, l_nRow + 1, 12, l_strForwardTenorDate, l_strOrignalForwardTenorDate, l_strForwardMid);
                        }
                        break;
                    // Data row 10 goes into grid row 12, and then data row 11 goes into grid row
                    // 13.
                    case 10:
                        l_strForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                        l_strForwardTenorDate = System.Convert.ToDateTime(l_strForwardTenor);
                        l_strOrignalForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow - 1][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                        l_strOrignalForwardTenorDate = System.Convert.ToDateTime(l_strOrignalForwardTenor);

                        l_strForwardBuyRate = m_dgvGridView.Rows[12].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                        l_strForwardMid = System.Convert.ToDateTime(l_strForwardBuyRate);
                        if (System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow - 1][TERMINAL_COLUMN_NBID_RATE]) != "" &&
                            System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow - 1][TERMINAL_COLUMN_NASK_RATE]) != "")
                        {
                            CalculationInMainGridUSDINRMonthWiseSystem(l_strTempCompositeSymbol, l_nRow, 12, l_strForwardTenorDate, l_strOrignalForwardTenorDate, l_strForwardMid);
                        }
                        if (System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow + 1][TERMINAL_COLUMN_NBID_RATE]) != "" &&
                    System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow + 1][TERMINAL_COLUMN_NASK_RATE]) != "")
                        {
                            l_strForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow + 1][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                            l_strForwardTenorDate = System.Convert.ToDateTime(l_strForwardTenor);

                            l_strOrignalForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                            l_strOrignalForwardTenorDate = System.Convert.ToDateTime(l_strOrignalForwardTenor);

                            l_strForwardBuyRate = m_dgvGridView.Rows[13].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                            l_strForwardMid = System.Convert.ToDateTime(l_strForwardBuyRate);
                            CalculationInMainGridUSDINRMonthWiseSystem(l_strTempCompositeSymbol, l_nRow + 1, 13, l_strForwardTenorDate, l_strOrignalForwardTenorDate, l_strForwardMid);
                        }
                        break;
                    // Data row 11 goes into grid row 13, and then data row 12 goes into grid row
                    // 14.
                    case 11:
                        l_strForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                        l_strForwardTenorDate = System.Convert.ToDateTime(l_strForwardTenor);
                        l_strOrignalForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow - 1][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                        l_strOrignalForwardTenorDate = System.Convert.ToDateTime(l_strOrignalForwardTenor);

                        l_strForwardBuyRate = m_dgvGridView.Rows[13].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                        l_strForwardMid = System.Convert.ToDateTime(l_strForwardBuyRate);
                        if (System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow - 1][TERMINAL_COLUMN_NBID_RATE]) != "" &&
                            System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow - 1][TERMINAL_COLUMN_NASK_RATE]) != "")
                        {
                            CalculationInMainGridUSDINRMonthWiseSystem(l_strTempCompositeSymbol, l_nRow, 13, l_strForwardTenorDate, l_strOrignalForwardTenorDate, l_strForwardMid);
                        }
                        if (System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow + 1][TERMINAL_COLUMN_NBID_RATE]) != "" &&
                    System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow + 1][TERMINAL_COLUMN_NASK_RATE]) != "")
                        {
                            l_strForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow + 1][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                            l_strForwardTenorDate = System.Convert.ToDateTime(l_strForwardTenor);

                            l_strOrignalForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                            l_strOrignalForwardTenorDate = System.Convert.ToDateTime(l_strOrignalForwardTenor);

                            l_strForwardBuyRate = m_dgvGridView.Rows[14].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                            l_strForwardMid = System.Convert.ToDateTime(l_strForwardBuyRate);
                            CalculationInMainGridUSDINRMonthWiseSystem(l_strTempCompositeSymbol, l_nRow + 1, 14, l_strForwardTenorDate, l_strOrignalForwardTenorDate, l_strForwardMid);
                        }
                        break;
                    // Data row 12 goes into grid row 14, and then data row 13 goes into grid row
                    // 15.
                    case 12:
                        l_strForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                        l_strForwardTenorDate = System.Convert.ToDateTime(l_strForwardTenor);
                        l_strOrignalForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow - 1][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                        l_strOrignalForwardTenorDate = System.Convert.ToDateTime(l_strOrignalForwardTenor);

                        l_strForwardBuyRate = m_dgvGridView.Rows[14].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                        l_strForwardMid = System.Convert.ToDateTime(l_strForwardBuyRate);
                        if (System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow - 1][TERMINAL_COLUMN_NBID_RATE]) != "" &&
                            System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow - 1][TERMINAL_COLUMN_NASK_RATE]) != "")
                        {
                            CalculationInMainGridUSDINRMonthWiseSystem(l_strTempCompositeSymbol, l_nRow, 14, l_strForwardTenorDate, l_strOrignalForwardTenorDate, l_strForwardMid);
                        }

                        if (System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow + 1][TERMINAL_COLUMN_NBID_RATE]) != "" &&
                    System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow + 1][TERMINAL_COLUMN_NASK_RATE]) != "")
                        {
                            l_strForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow + 1][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                            l_strForwardTenorDate = System.Convert.ToDateTime(l_strForwardTenor);

                            l_strOrignalForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                            l_strOrignalForwardTenorDate = System.Convert.ToDateTime(l_strOrignalForwardTenor);

                            l_strForwardBuyRate = m_dgvGridView.Rows[15].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                            l_strForwardMid = System.Convert.ToDateTime(l_strForwardBuyRate);
                            CalculationInMainGridUSDINRMonthWiseSystem(l_strTempCompositeSymbol, l_nRow + 1, 15, l_strForwardTenorDate, l_strOrignalForwardTenorDate, l_strForwardMid);
                        }
                        break;
                    // Data row 13 goes into grid row 15, and then data row 14 goes into grid row
                    // 16.
                    case 13:
                        l_strForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                        l_strForwardTenorDate = System.Convert.ToDateTime(l_strForwardTenor);
                        l_strOrignalForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow - 1][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                        l_strOrignalForwardTenorDate = System.Convert.ToDateTime(l_strOrignalForwardTenor);

                        l_strForwardBuyRate = m_dgvGridView.Rows[15].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                        l_strForwardMid = System.Convert.ToDateTime(l_strForwardBuyRate);
                        if (System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow - 1][TERMINAL_COLUMN_NBID_RATE]) != "" &&
                            System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow - 1][TERMINAL_COLUMN_NASK_RATE]) != "")
                        {
                            CalculationInMainGridUSDINRMonthWiseSystem(l_strTempCompositeSymbol, l_nRow, 15, l_strForwardTenorDate, l_strOrignalForwardTenorDate, l_strForwardMid);
                        }

                        if (System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow + 1][TERMINAL_COLUMN_NBID_RATE]) != "" &&
                    System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow + 1][TERMINAL_COLUMN_NASK_RATE]) != "")
                        {
                            l_strForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow + 1][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                            l_strForwardTenorDate = System.Convert.ToDateTime(l_strForwardTenor);

                            l_strOrignalForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                            l_strOrignalForwardTenorDate = System.Convert.ToDateTime(l_strOrignalForwardTenor);

                            l_strForwardBuyRate = m_dgvGridView.Rows[16].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                            l_strForwardMid = System.Convert.ToDateTime(l_strForwardBuyRate);
                            CalculationInMainGridUSDINRMonthWiseSystem(l_strTempCompositeSymbol, l_nRow + 1, 16, l_strForwardTenorDate, l_strOrignalForwardTenorDate, l_strForwardMid);
                        }
                        break;
                    // Data row 14 goes into grid row 16. The next-row step then writes data row 15
                    // into both grid rows 17 and 18, because data row 15 feeds two grid rows.
                    case 14:
                        l_strForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                        l_strForwardTenorDate = System.Convert.ToDateTime(l_strForwardTenor);
                        l_strOrignalForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow - 1][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                        l_strOrignalForwardTenorDate = System.Convert.ToDateTime(l_strOrignalForwardTenor);

                        l_strForwardBuyRate = m_dgvGridView.Rows[16].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                        l_strForwardMid = System.Convert.ToDateTime(l_strForwardBuyRate);
                        if (System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow - 1][TERMINAL_COLUMN_NBID_RATE]) != "" &&
                            System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow - 1][TERMINAL_COLUMN_NASK_RATE]) != "")
                        {
                            CalculationInMainGridUSDINRMonthWiseSystem(l_strTempCompositeSymbol, l_nRow, 16, l_strForwardTenorDate, l_strOrignalForwardTenorDate, l_strForwardMid);
                        }

                        if (System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow + 1][TERMINAL_COLUMN_NBID_RATE]) != "" &&
                    System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow + 1][TERMINAL_COLUMN_NASK_RATE]) != "")
                        {
                            l_strForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow + 1][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                            l_strForwardTenorDate = System.Convert.ToDateTime(l_strForwardTenor);

                            l_strOrignalForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                            l_strOrignalForwardTenorDate = System.Convert.ToDateTime(l_strOrignalForwardTenor);

                            l_strForwardBuyRate = m_dgvGridView.Rows[17].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                            l_strForwardMid = System.Convert.ToDateTime(l_strForwardBuyRate);
                            // Grid row 17 is recalculated from data row 15, with data row 14's
                            // date as the start date.
                            CalculationInMainGridUSDINRMonthWiseSystem(l_strTempCompositeSymbol, l_nRow + 1, 17, l_strForwardTenorDate, l_strOrignalForwardTenorDate, l_strForwardMid);

                            // Grid row 18 is also recalculated from data row 15. It is parsed from
                            // its own date cell, and no month test applies.
                            l_strForwardBuyRate = m_dgvGridView.Rows[18].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                            l_strForwardMid = System.Convert.ToDateTime(l_strForwardBuyRate);
                            CalculationInMainGridUSDINRMonthWiseSystem(l_strTempCompositeSymbol, l_nRow + 1, 18, l_strForwardTenorDate, l_strOrignalForwardTenorDate, l_strForwardMid);
                        }
                        break;
                    // Data row 15 fills grid rows 17 and 18 when data row 14 has a quote. There is
                    // no next-row step, so data row 15 is the last data row this method reads.
                    case 15:
                        l_strForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                        l_strForwardTenorDate = System.Convert.ToDateTime(l_strForwardTenor);
                        l_strOrignalForwardTenor = m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow - 1][TERMINAL_COLUMN_SLAST_FORWARD_DATE].ToString();
                        l_strOrignalForwardTenorDate = System.Convert.ToDateTime(l_strOrignalForwardTenor);

                        l_strForwardBuyRate = m_dgvGridView.Rows[17].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                        l_strForwardMid = System.Convert.ToDateTime(l_strForwardBuyRate);
                        if (System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow - 1][TERMINAL_COLUMN_NBID_RATE]) != "" &&
                            System.Convert.ToString(m_dtUSDINRCOMPmonthEndDataTable.Rows[l_nRow - 1][TERMINAL_COLUMN_NASK_RATE]) != "")
                        {
                            // Both grid rows use data row 15's date as the tenor and data row 14's
                            // date as the start date. They differ only in the grid date passed as
                            // the last argument.
                            CalculationInMainGridUSDINRMonthWiseSystem(l_strTempCompositeSymbol, l_nRow, 17, l_strForwardTenorDate, l_strOrignalForwardTenorDate, l_strForwardMid);

                            l_strForwardBuyRate = m_dgvGridView.Rows[18].Cells[TERMINAL_COLUMN_SLAST_FORWARD_DATE].Value.ToString();
                            l_strForwardMid = System.Convert.ToDateTime(l_strForwardBuyRate);
                            CalculationInMainGridUSDINRMonthWiseSystem(l_strTempCompositeSymbol, l_nRow, 18, l_strForwardTenorDate, l_strOrignalForwardTenorDate, l_strForwardMid);
                        }
                        break;
                } 
            }
            catch (Exception l_exceptionErr)
            {
                // Only the exception message is logged, with the method name and level 3, to the
                // calculator's log file. The exception is not rethrown, so the caller cannot tell
                // that an update stopped partway.
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "FillMainGridForUSDINRMonthWiseSystem()", l_exceptionErr.Message, 3);
            }
        }
    }
}
