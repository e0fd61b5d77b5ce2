/*
 * Recomputes option analytics for every grid row bound to one incoming price key, reading that
 * row's inputs back out of the grid. The key's first pipe-separated field picks an instrument code
 * and a price divisor, and its second field is a marketplace code. Rows are found by scanning a
 * row-to-key table. Each row's dates are turned into seconds since 1 January 1980 to decide expiry
 * and time to expiry, and moneyness and payoff are set. Rows that have not expired get implied
 * volatility, a theoretical price, Greeks and FRho, which are passed to UpdateRecordsInGridView;
 * expired rows have their analytic cells blanked and their inputs written back.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;


using Microsoft.Win32;

using TickerPlant_GeneralFeed;
using FennoRel;

using TickerPlant_Common;


namespace TickerPlant_UI
{
    public partial class CFrmOptionCalculator : frmUIBase, IGeneralUIWindow 
    {
        /// <summary>
        /// Updates each row bound to f_strKeyInfo from one tick. f_nMarketPrice arrives scaled and
        /// is divided down according to the key. f_nTimeStamp is compared with dates expressed as
        /// seconds since 1 January 1980, so it is read on that same scale. The strike used in the
        /// models is the one stored in each row's cell.
        /// </summary>
        private void AddorUpdateFAOOrIndicseData(double f_nStrikePrice, double f_nMarketPrice, int f_nFTCode, int f_nTimeStamp, string f_strKeyInfo)
        {
            // Any exception below, whether a bad key, an unparseable date or a cell whose Value is
            // null, ends the whole call silently. Rows not yet reached in the scan keep their old
            // values.
            try
            {
                // A zero price returns before any row is touched, so a tick with no trade leaves
                // the grid unchanged.
                if (f_nMarketPrice == 0)
                  return;


                // These string holders start empty. strExpDate and strCalculationCode are not
                // reset inside the row loop, so a matching row whose cell is empty keeps the text
                // read from an earlier matching row.
                string strDescription = "";
                string strOptionType = "";
                string strAIO = "";
                string strCalculationDate="";
                string strSettlementDate = "";
                string strExpDate = "";
                string strCalculationCode = "";
                string strFormattedCalcDate = "";

                // Stays -1 until the scan below finds a row whose key equals f_strKeyInfo.
                int nCurrentRow = -1;
                // Zero means the key's first field matched none of the codes handled below. In
                // that case dblTempMarketPrice also stays zero and every instrument switch further
                // down takes its default branch.
                int iExchangeInstrumentCode = 0;

                // The key is pipe-separated, with field 0 holding the instrument code and field 1
                // the marketplace code; a key beginning "34|1|" gives instrument 34 and
                // marketplace 1.
                int iMarketplaceCode = Convert.ToInt32(f_strKeyInfo.Split('|')[1]);



                // The fraction-form inputs dblRstdV, dblRstdr and dblDvYld feed the pricing calls.
                // The Percent variables keep the numbers as entered in the grid so they can be
                // written back unchanged.
                double dblSpotPrice = 0, dblNStrikePrice = 0, dblNTheoreticalPrice = 0, dblTempMarketPrice = 0,
                    dblDelta = 0, dblGamma = 0, dblVega = 0, dblTheta = 0, dblRho = 0, dblFRho = 0, dblPayOff = 0,
                    dblSigma = 0, dblT = 0, dblDays = 0, dblLockd1 = 0, dblRstdV = 0, dblRstdr = 0, dblDvYld = 0, dblTimeToExpiry = 0,
                    dblVolatilityPercent = 0, dblRatePercent = 0, dblDividendYieldPercent = 0;

                // Set per row by comparing the tick time with the settlement instant; it picks
                // between full recalculation and the blank-out path.
                bool blIsExpired = false;
                // Epoch for every time value below; dates and tick times are handled as seconds
                // elapsed since this instant.
                DateTime dtStartTime = Convert.ToDateTime("01/01/1980");
                // dtTillDate is the settlement date, or the expiry date when no settlement date is
                // entered. dtCalculationDate is the optional locked calculation date.
                DateTime dtTillDate, dtCalculationDate;

                // The divisor and instrument code are only set for a non-empty key; any other key
                // keeps the zero defaults.
                if (f_strKeyInfo != "" && f_strKeyInfo!=null)
                {
                    string[] strLTPInfo = f_strKeyInfo.Split('|');

                    // Code 4 prices are scaled by 100, so a raw 12345 becomes 123.45.
                    if (4 == Convert.ToInt32(strLTPInfo[0].ToString()))
                    {
                        dblTempMarketPrice = f_nMarketPrice / 100.0;
                        iExchangeInstrumentCode = 4;
                    }
                    else if (35 == Convert.ToInt32(strLTPInfo[0].ToString()) || 17 == Convert.ToInt32(strLTPInfo[0].ToString()))
                    {
                        // Codes 35 and 17 are both scaled by 10000 and both recorded as 35, so 17
                        // follows every rule written for 35 below; a raw 745000 becomes 74.5.
                        dblTempMarketPrice = f_nMarketPrice  / 10000.0;
                        iExchangeInstrumentCode = 35;
                    }
                    else if (34 == Convert.ToInt32(strLTPInfo[0].ToString()))
                    {
                        // For code 34 the scaling depends on the marketplace. Marketplace 1
                        // divides by 10000 and any other divides by 100, so a raw 7450 gives 74.5
                        // elsewhere but 0.745 on marketplace 1.
                        if (iMarketplaceCode != 1)
                        {
                            dblTempMarketPrice = f_nMarketPrice / 100.0;
                        }
                        else
                        {
                            dblTempMarketPrice = f_nMarketPrice / 10000.0;
                        }
                        iExchangeInstrumentCode = 34;
                    }
                    else if (2 == Convert.ToInt32(strLTPInfo[0].ToString()))
                    {
                        // Codes 2 and 9 are scaled by 100, the same as code 4.
                        dblTempMarketPrice = f_nMarketPrice / 100.0;
                        iExchangeInstrumentCode = 2;
                    }
                    else if (9 == Convert.ToInt32(strLTPInfo[0].ToString()))
                    {
                        dblTempMarketPrice = f_nMarketPrice / 100.0;
                        iExchangeInstrumentCode = 9;
                    }

                }

                // The key must appear as a key in the broadcast-key table and as a value in the
                // row table; otherwise no row is updated.
                if (m_objHashTableEqFAOBroadCastKey.Count > 0 && m_objHashTableEqFAOBroadCastKey.ContainsKey(f_strKeyInfo) && m_objHashTableRowIDFAOKey.ContainsValue(f_strKeyInfo))
                {
                    // The row table maps a row index to its key. The whole table is scanned rather
                    // than stopping at the first hit, so every row sharing this key is
                    // recalculated, in the table's enumeration order.
                    IDictionaryEnumerator objEnum = m_objHashTableRowIDFAOKey.GetEnumerator();
                    while (objEnum.MoveNext())
                    {
                        if (f_strKeyInfo == (string)objEnum.Value)
                        {
                            nCurrentRow = (int)objEnum.Key;
                            // The rate, volatility, dividend yield, spot, strike, calculation
                            // date, option type, payoff and moneyness values are reset for
                            // each matching row, so values read from one row never carry over to
                            // the next.
                            dblRstdr = 0;
                            dblRatePercent = 0;
                            dblRstdV = 0;
                            dblVolatilityPercent=0;
                            dblDvYld = 0;
                            dblDividendYieldPercent = 0;
                            dblSpotPrice = 0;
                            dblNStrikePrice = 0;
                            strCalculationDate = "";
                            strOptionType = "";
                            dblPayOff = 0;
                            strAIO = "";

                            // A stored row index at or beyond the grid's current row count is
                            // skipped without any update.
                            if (((DataGridView)m_dgvGridView).RowCount > nCurrentRow)
                            {
                                // Each input is parsed from the cell's text. An empty cell leaves
                                // the reset value of zero, and a non-numeric cell throws and ends
                                // the call.
                                if (((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value.ToString() != "")
                                {
                                    dblSpotPrice = Convert.ToDouble(((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value.ToString());
                                }
                                if (((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NSTRIKE_PRICE].Value.ToString() != "")
                                {
                                    dblNStrikePrice = Convert.ToDouble(((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NSTRIKE_PRICE].Value.ToString());
                                }
                                if (((DataGridView)m_dgvGridView).Rows.Count > 0 && ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NVOLATILITY_PERCENT].Value.ToString() != "")
                                {
                                    // Volatility is held in the grid as a percentage: 20 becomes
                                    // 0.2 for the models, while 20 is kept for display.
                                    dblRstdV = Convert.ToDouble(((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NVOLATILITY_PERCENT].Value.ToString()) / 100;
                                    dblVolatilityPercent = Convert.ToDouble(((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NVOLATILITY_PERCENT].Value.ToString());
                                }
                                if (((DataGridView)m_dgvGridView).Rows.Count > 0 && ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NRATE_PERCENT].Value.ToString() != "")
                                {
                                    // The rate is converted the same way, so 6.5 in the cell
                                    // becomes 0.065 for the pricing calls.
                                    dblRstdr = Convert.ToDouble(((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NRATE_PERCENT].Value.ToString()) / 100;
                                    dblRatePercent = Convert.ToDouble(((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NRATE_PERCENT].Value.ToString());

                                }
                                if (((DataGridView)m_dgvGridView).Rows.Count > 0 && ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NDIVIDEND_YIELD_PERCENT].Value.ToString() != "")
                                {
                                    // The dividend yield is converted the same way, so 1.5 in the
                                    // cell becomes 0.015.
                                    dblDvYld = Convert.ToDouble(((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NDIVIDEND_YIELD_PERCENT].Value.ToString()) / 100;
                                    dblDividendYieldPercent = Convert.ToDouble(((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NDIVIDEND_YIELD_PERCENT].Value.ToString());
                                }

                                if (((DataGridView)m_dgvGridView).Rows.Count > 0 && ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_SCALCULATIONDATE].Value.ToString() != "")
                                {
                                    // The calculation date is optional. When it is empty,
                                    // valuation follows the tick time alone.
                                    strCalculationDate = ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_SCALCULATIONDATE].Value.ToString();
                                }

                                if (((DataGridView)m_dgvGridView).Rows.Count > 0 && ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_SEXPDATE].Value.ToString() != "")
                                {
                                    // The expiry date is written back unchanged and is the
                                    // fallback when no settlement date is entered.
                                    strExpDate = ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_SEXPDATE].Value.ToString();
                                }
                                if (((DataGridView)m_dgvGridView).Rows.Count > 0 && ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells["sOptionType"].Value.ToString() != "")
                                {
                                    // Only the first letter is used below, C for call and P for
                                    // put; any other value gets no moneyness and no payoff.
                                    strOptionType = ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells["sOptionType"].Value.ToString();
                                }
                                if (((DataGridView)m_dgvGridView).Rows.Count > 0 && ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NDAYS].Value.ToString() != "")
                                {
                                    // The days value read here is replaced by the computed time to
                                    // expiry before anything uses it.
                                    dblDays = Convert.ToDouble(((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NDAYS].Value.ToString());
                                }
                                // This cell is tested for both null and empty text, so either
                                // case falls back to the expiry date.
                                if (((DataGridView)m_dgvGridView).Rows.Count > 0 && ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_SSETTLEMENT_DATE].Value !=null && ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_SSETTLEMENT_DATE].Value.ToString() != "")
                                {
                                    strSettlementDate = ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_SSETTLEMENT_DATE].Value.ToString();
                                }
                                else
                                {
                                    // With no settlement date, expiry and time to expiry are
                                    // measured to the expiry date instead.
                                    strSettlementDate = strExpDate;
                                }

                                if (((DataGridView)m_dgvGridView).Rows.Count > 0 && ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_DISPLAY_NAME_OPTION_CALC_METHOD_NAME].Value.ToString() != "")
                                {
                                    // The method name chosen here selects the theoretical-price
                                    // model and whether FRho is computed for some instruments.
                                    strCalculationCode = ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_DISPLAY_NAME_OPTION_CALC_METHOD_NAME].Value.ToString();
                                }

                                dtStartTime = new DateTime(1980, 1, 1);
                                // The text is parsed with Convert.ToDateTime under the current
                                // culture settings; empty or unparseable text throws and ends the
                                // call.
                                dtTillDate = Convert.ToDateTime(strSettlementDate);
                                if (strCalculationDate == "")
                                {
                                    // With no calculation date the lock is 0, so the tick time
                                    // always wins the comparison below.
                                    dblLockd1 = 0;
                                }
                                else
                                {
                                    dtCalculationDate = Convert.ToDateTime(strCalculationDate);
                                    TimeSpan objTs = dtCalculationDate - dtStartTime;
                                    // The lock is the calculation date in seconds since the epoch;
                                    // 2 January 1980 would give 86400.
                                    dblLockd1 = objTs.TotalSeconds;

                                }

                                TimeSpan objTS = dtTillDate - dtStartTime;
                                double dblLockd2 = objTS.TotalSeconds;
                                // This is the number of seconds from the tick to the settlement
                                // instant. With settlement at 1,000,000 and a tick at 1,000,100
                                // the result is -100 and the row is expired; a tick exactly at
                                // settlement gives 0 and is not expired.
                                double dblTillTime = dblLockd2 - f_nTimeStamp;

                                if (dblTillTime < 0)
                                {
                                    blIsExpired = true;
                                }
                                else
                                {
                                    blIsExpired = false;
                                }

                                double dblTime;
                                // The valuation time is the later of the tick time and the locked
                                // calculation date, so a calculation date set after the tick pins
                                // valuation to that date.
                                if (f_nTimeStamp > dblLockd1)
                                {
                                    dblTime = f_nTimeStamp;
                                }
                                else
                                {
                                    dblTime = dblLockd1;

                                }


                                // Converts the chosen seconds back to a date, which is both the
                                // valuation date and the value shown in the calculation-date cell.
                                DateTime dtynow = dtStartTime.AddSeconds(dblTime);

                                // The upper-cased text in the feed's trade-date format becomes the
                                // calculation date written back to the row.
                                strFormattedCalcDate = dtynow.ToString(INFOFEED_TRADE_DATE_FORMAT).ToUpper();


                                // Days from the valuation date to settlement. The displayed days
                                // are rounded to 4 places, while T is taken from the unrounded
                                // value.
                                dblTimeToExpiry = GetDaysUntilExpiration(dtynow, dtTillDate);

                                dblDays = System.Math.Round(dblTimeToExpiry, 4);

                                // Time to expiry in years on a 365-day basis; 73 days gives 0.2,
                                // then rounded to 8 places.
                                dblT = dblTimeToExpiry / 365;

                                dblT = System.Math.Round(dblT, 8);

                                // For a call, a strike below spot is in the money. With spot 105
                                // and strike 100 the row is in the money and the payoff is 5; with
                                // strike 110 it is out of the money and the payoff is 0.
                                if (strOptionType.StartsWith("C"))
                                {
                                    if (dblNStrikePrice < dblSpotPrice)
                                    {
                                        strAIO = INFOFEED_IN_THE_MONEY;
                                    }
                                    else if (dblNStrikePrice > dblSpotPrice)
                                    {
                                        strAIO = INFOFEED_OUT_THE_MONEY;

                                    }
                                    else
                                    {
                                        strAIO = INFOFEED_AT_THE_MONEY;
                                    }

                                    dblPayOff = System.Math.Max(dblSpotPrice - dblNStrikePrice, 0);
                                    dblPayOff = System.Math.Round(dblPayOff, 8);

                                }
                                else if (strOptionType.StartsWith("P"))
                                {
                                    // For a put the comparison is reversed. With spot 105 and
                                    // strike 110 the row is in the money and the payoff is 5; with
                                    // strike 100 it is out of the money and the payoff is 0.
                                    if (dblNStrikePrice < dblSpotPrice)
                                    {
                                        strAIO = INFOFEED_OUT_THE_MONEY;
                                    }
                                    else if (dblNStrikePrice > dblSpotPrice)
                                    {
                                        strAIO = INFOFEED_IN_THE_MONEY;
                                    }
                                    else
                                    {
                                        strAIO = INFOFEED_AT_THE_MONEY;
                                    }                                    
                                    dblPayOff = System.Math.Max(dblNStrikePrice - dblSpotPrice, 0);
                                    dblPayOff = System.Math.Round(dblPayOff, 8);

                                }

                                // The description joins the form-level Description,
                                // m_strExpiryDateForKey, this row's strike and
                                // m_strOptionTypeForKey with single spaces. Only the strike
                                // differs between matching rows.
                                strDescription = Description + " " + m_strExpiryDateForKey + " " + dblNStrikePrice.ToString() + " " + m_strOptionTypeForKey;

                                // Only rows that have not expired run the models; expired rows
                                // take the else branch, which writes inputs back and blanks the
                                // analytics.
                                if (!blIsExpired)
                                {
                                    // Implied volatility is solved from the scaled market price
                                    // using the fraction-form rate and yield and T in years, with
                                    // the method name passed through.
                                    dblSigma = CalculateImpliedVolatility(dblSpotPrice, dblNStrikePrice, dblDvYld, dblT, dblRstdr, dblTempMarketPrice, strOptionType, strCalculationCode);
                                    dblSigma = System.Math.Round(dblSigma, 8);
                                    // A row with no entered volatility uses the implied sigma as
                                    // its model volatility. The percent passed on stays 0, so the
                                    // row still records that nothing was entered.
                                    if (dblRstdV == 0)
                                    {
                                        dblRstdV = dblSigma;
                                        dblVolatilityPercent = 0;
                                    }

                                    // The Black-Scholes and German-Kohlhagen method names use
                                    // CalculateTheoreticalPrice. Any other name, including an
                                    // empty one, is priced by CalculateTheoreticalPriceForCRR.
                                    if (strCalculationCode == INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES || strCalculationCode == INFOFEED_CALCULATION_METHOD_GERMAN_KOHLHAGEN)
                                    {
                                        dblNTheoreticalPrice = CalculateTheoreticalPrice(dblSpotPrice, dblNStrikePrice, dblDvYld, dblT, dblRstdr, dblRstdV, strOptionType);
                                        dblNTheoreticalPrice = System.Math.Round(dblNTheoreticalPrice, 8);

                                    }
                                    else
                                    {
                                        dblNTheoreticalPrice = CalculateTheoreticalPriceForCRR(dblSpotPrice, dblNStrikePrice, dblDvYld, dblT, dblRstdr, dblRstdV, strOptionType);
                                        dblNTheoreticalPrice = System.Math.Round(dblNTheoreticalPrice, 8);
                                    }

                                    // FRho stays 0 unless a case below computes it. For codes 4, 2
                                    // and 9, and for 34 on marketplace 4, it is 0 under the
                                    // Black-Scholes or Cox-Ross-Rubinstein method names and
                                    // computed under any other method.
                                    switch (iExchangeInstrumentCode)
                                    {
                                        case 4:
                                            if (strCalculationCode == INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES || strCalculationCode == INFOFEED_CALCULATION_METHOD_COX_ROSS_RUBINSTEIN)
                                            {
                                                dblFRho = 0;
                                            }
                                            else
                                            {
                                                dblFRho = CalculateFRho(dblSpotPrice, dblNStrikePrice, dblDvYld, dblT, dblRstdr, dblRstdV, strOptionType);
                                                dblFRho = System.Math.Round(dblFRho, 8);
                                            }
                                            break;
                                        case 35: //USDINR
                                            // Code 35, which also covers code 17, computes FRho
                                            // whatever the method name.
                                            dblFRho = CalculateFRho(dblSpotPrice, dblNStrikePrice, dblDvYld, dblT, dblRstdr, dblRstdV, strOptionType);
                                            dblFRho = System.Math.Round(dblFRho, 8);
                                            break;
                                        case 34: //GBPINR
                                            // Code 34 computes FRho unconditionally on marketplace
                                            // 1 and leaves it at 0 on any marketplace other than 1
                                            // or 4.
                                            switch (iMarketplaceCode)
                                            {
                                                case 1:
                                                    dblFRho = CalculateFRho(dblSpotPrice, dblNStrikePrice, dblDvYld, dblT, dblRstdr, dblRstdV, strOptionType);
                                                    dblFRho = System.Math.Round(dblFRho, 8);
                                                    break;
                                                case 4:
                                                    if (strCalculationCode == INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES || strCalculationCode == INFOFEED_CALCULATION_METHOD_COX_ROSS_RUBINSTEIN)
                                                    {
                                                        dblFRho = 0;
                                                    }
                                                    else
                                                    {
                                                        dblFRho = CalculateFRho(dblSpotPrice, dblNStrikePrice, dblDvYld, dblT, dblRstdr, dblRstdV, strOptionType);
                                                        dblFRho = System.Math.Round(dblFRho, 8);
                                                    }
                                                    break;
                                            }
                                            break;
                                        case 2: //NSE S&P 500 FAO
                                            if (strCalculationCode == INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES || strCalculationCode == INFOFEED_CALCULATION_METHOD_COX_ROSS_RUBINSTEIN)
                                            {
                                                dblFRho = 0;
                                            }
                                            else
                                            {
                                                dblFRho = CalculateFRho(dblSpotPrice, dblNStrikePrice, dblDvYld, dblT, dblRstdr, dblRstdV, strOptionType);
                                                dblFRho = System.Math.Round(dblFRho, 8);
                                            }
                                            break;
                                        case 9: //SGX
                                            if (strCalculationCode == INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES || strCalculationCode == INFOFEED_CALCULATION_METHOD_COX_ROSS_RUBINSTEIN)
                                            {
                                                dblFRho = 0;

                                            }
                                            else
                                            {
                                                dblFRho = CalculateFRho(dblSpotPrice, dblNStrikePrice, dblDvYld, dblT, dblRstdr, dblRstdV, strOptionType);
                                                dblFRho = System.Math.Round(dblFRho, 8);
                                            }
                                            break;
                                        // An unknown instrument prefix leaves the code at 0 and
                                        // lands here, so FRho stays 0.
                                        default:
                                            break;
                                    }

                                    // The spot cell is rewritten in a fixed decimal format; a zero
                                    // spot is shown as an empty cell instead of 0.00.
                                    if (dblSpotPrice == 0)
                                    {
                                        ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value = "";
                                    }
                                    else
                                    {
                                        // Decimal places depend on the instrument and marketplace.
                                        // Codes 4 and 9 get two; 34 gets two unless on marketplace
                                        // 1, which gets four; 2 gets two on marketplace 1 and four
                                        // elsewhere; any other code gets four, so a spot of 74.5
                                        // under code 35 shows as 74.5000.
                                        switch (iExchangeInstrumentCode)
                                        {
                                            case 4: ///HSI futures
                                            case 9: //SGX
                                                ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value = dblSpotPrice.ToString("0.00");
                                                break;
                                            case 34:///GBP INR
                                                if (iMarketplaceCode != 1)
                                                {
                                                    ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value = dblSpotPrice.ToString("0.00");
                                                    break;
                                                }
                                                else
                                                {
                                                    ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value = dblSpotPrice.ToString("0.0000"); ;
                                                    break;
                                                }
                                            case 2: ///SNP500 FAO
                                                if (iMarketplaceCode == 1)
                                                {
                                                    ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value = dblSpotPrice.ToString("0.00");
                                                    break;
                                                }
                                                else
                                                {
                                                    ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value = dblSpotPrice.ToString("0.0000");
                                                    break;
                                                }
                                            default:
                                                ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value = dblSpotPrice.ToString("0.0000");
                                                break;
                                        }
                                    }
                                    // The market price cell follows the same decimal rules as the
                                    // spot. A zero scaled price, which happens when the instrument
                                    // code was unknown, is shown as empty.
                                    if (dblTempMarketPrice == 0)
                                    {
                                        ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NMARKET_PRICE].Value = "";
                                    }
                                    else
                                    {
                                        switch (iExchangeInstrumentCode)
                                        {
                                            case 4: //HIS future
                                            case 9: //SGX
                                                ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NMARKET_PRICE].Value = dblTempMarketPrice.ToString("0.00");
                                                break;
                                            case 34: ///GBPINR future
                                                if (iMarketplaceCode != 1)
                                                {
                                                    ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NMARKET_PRICE].Value = dblTempMarketPrice.ToString("0.00");
                                                    break;
                                                }
                                                else
                                                {
                                                    ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NMARKET_PRICE].Value = dblTempMarketPrice.ToString("0.0000"); ;
                                                    break;
                                                }
                                            case 2: ///SNP500 FAO
                                                if (iMarketplaceCode == 1)
                                                {
                                                    ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NMARKET_PRICE].Value = dblTempMarketPrice.ToString("0.00");
                                                    break;
                                                }
                                                else
                                                {
                                                    ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NMARKET_PRICE].Value = dblTempMarketPrice.ToString("0.0000");
                                                    break;
                                                }
                                            default:
                                                ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NMARKET_PRICE].Value = dblTempMarketPrice.ToString("0.0000");
                                                break;
                                        }
                                    }
                                    // Delta, gamma, vega, rho and theta all take the same inputs
                                    // with the model volatility dblRstdV. When no volatility was
                                    // entered, the implied sigma therefore drives every Greek;
                                    // each result is rounded to 8 places.
                                    dblDelta = CalculateDelta(dblSpotPrice, dblNStrikePrice, dblDvYld, dblT, dblRstdr, dblRstdV, strOptionType);
                                    dblDelta = System.Math.Round(dblDelta, 8);


                                    dblGamma = CalculateGamma(dblSpotPrice, dblNStrikePrice, dblDvYld, dblT, dblRstdr, dblRstdV, strOptionType);
                                    dblGamma = System.Math.Round(dblGamma, 8);

                                    dblVega = CalculateVega(dblSpotPrice, dblNStrikePrice, dblDvYld, dblT, dblRstdr, dblRstdV, strOptionType);
                                    dblVega = System.Math.Round(dblVega, 8);

                                    dblRho = CalculateRho(dblSpotPrice, dblNStrikePrice, dblDvYld, dblT, dblRstdr, dblRstdV, strOptionType);
                                    dblRho = System.Math.Round(dblRho, 8);

                                    dblTheta = CalculateTheta(dblSpotPrice, dblNStrikePrice, dblDvYld, dblT, dblRstdr, dblRstdV, strOptionType);
                                    dblTheta = System.Math.Round(dblTheta, 8);

                                    // All computed and entered values go to
                                    // UpdateRecordsInGridView with the row index, including the
                                    // formatted valuation date, the recomputed days and the
                                    // percent forms as entered.
                                    UpdateRecordsInGridView(nCurrentRow, strDescription, dblSpotPrice, dblNStrikePrice, strOptionType, strAIO, dblPayOff, dblNTheoreticalPrice, dblTempMarketPrice, dblSigma, dblDelta, dblGamma, dblVega, dblTheta, dblRho, dblFRho, strFormattedCalcDate, strExpDate, dblDays, dblVolatilityPercent, dblRatePercent, dblDividendYieldPercent);
                                }
                                else
                                {

                               
                                
                                    // In the expired branch no model runs. The spot is written
                                    // with two decimals whatever the instrument, and a zero spot
                                    // is shown as empty.
                                    if (dblSpotPrice == 0)
                                    {
                                        ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value = "";
                                    }
                                    else
                                    {
                                        ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value = dblSpotPrice.ToString("0.00");
                                    }
                                    // A zero strike is shown as empty; otherwise the strike is
                                    // stored as a number rather than formatted text.
                                    if (dblNStrikePrice == 0)
                                    {
                                        ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NSTRIKE_PRICE].Value = "";
                                    }
                                    else
                                    {
                                        ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NSTRIKE_PRICE].Value = dblNStrikePrice;
                                    }
                                    
                                    ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells["sOptionType"].Value = strOptionType;
                                    // Moneyness and payoff are blanked only when both the scaled
                                    // market price and the entered volatility are zero; either one
                                    // non-zero keeps them visible.
                                    if (dblTempMarketPrice == 0 && dblVolatilityPercent == 0)
                                    {
                                        ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_SAIO].Value = "";
                                    }
                                    else
                                    {
                                        ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_SAIO].Value = strAIO;
                                    }
                                    if (dblTempMarketPrice == 0 && dblVolatilityPercent == 0)
                                    {
                                        ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NPAYOFF].Value = "";
                                    }
                                    else
                                    {
                                        ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NPAYOFF].Value = dblPayOff.ToString("0.0000");
                                    }
                                    
                                    ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NTHEORETICAL_PRICE].Value = "";
                                    ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = "";
                                    ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NGAMMA].Value = "";
                                    ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NVEGA].Value = "";
                                    ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NTHETA].Value = "";
                                    ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NRHO].Value = "";
                                    // In this branch the market price is written with two decimals
                                    // for every instrument code, unlike the branch above.
                                    if (f_nMarketPrice == 0)
                                    {
                                        ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NMARKET_PRICE].Value = "";
                                    }
                                    else
                                    {
                                        ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NMARKET_PRICE].Value = dblTempMarketPrice.ToString("0.00");
                                    }                                    
                                    ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = "";
                                    ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_SCALCULATIONDATE].Value = strFormattedCalcDate;
                                    ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_SEXPDATE].Value = strExpDate;
                                    ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NDAYS].Value = dblDays;

                                    // A zero volatility percent is shown as empty, while the rate
                                    // and yield are written back as read, including 0.
                                    if (dblVolatilityPercent == 0)
                                    {
                                        ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NVOLATILITY_PERCENT].Value = "";
                                    }
                                    else
                                    {
                                        ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NVOLATILITY_PERCENT].Value = dblVolatilityPercent;
                                    }
                                    ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NRATE_PERCENT].Value = dblRatePercent;
                                    ((DataGridView)m_dgvGridView).Rows[nCurrentRow].Cells[TERMINAL_COLUMN_NAME_NDIVIDEND_YIELD_PERCENT].Value = dblDividendYieldPercent;
                                }


                            }

                        }
                    }


                }
            }
            catch (System.Exception)
            {
            }
        }
    }
}
