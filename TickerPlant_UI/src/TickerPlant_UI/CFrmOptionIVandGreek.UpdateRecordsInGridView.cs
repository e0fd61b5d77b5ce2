/*
 * Handles one NSE F&O touchline message for the option-chain window. It first stores the message's
 * traded quantity and previous open interest in form-level maps. Then, if the strike has a row in
 * the chain and the message key is a subscribed broadcast key, it works out time to expiry,
 * implied volatility and Greeks and writes them, with the closing price, into the call or put
 * grid. Two near-identical branches differ only in the underlying price used: m_nSpotPrice, or the
 * typed m_nUnderLyingPriceTextBoxValue. Both need m_bApplyButton set, and any exception ends the
 * update and is logged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Excel = Microsoft.Office.Interop.Excel;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmOptionIVandGreek : frmUIBaseAsync, IGeneralUIWindow
    {

        #region  Event Handler..
        // Especially created for NID Equity F&O as NSE using this - as only here we get InfoFeed i.e. Total Traded Qty.
        private void UpdateRecordsInGridView(CGeneralMessage f_objGeneralMessage, short f_nOnlineFlag, string f_strKeyInfo)
        {
            // Every step below runs inside this try, including parsing of text boxes, dates and
            // grid cells. A failure part-way leaves the cells already written for this message as
            // they are, leaves the remaining cells unchanged, and goes to the log.
            try
            {
                // Nothing happens unless Apply has been pressed: with m_bApplyButton false, the
                // message is dropped without touching the maps, grids or label. This branch prices
                // against the live m_nSpotPrice, because the typed underlying price is not in use.
                if (m_bUnderLyingPriceTextBoxValue == false && m_bApplyButton == true)
                {
                    // Row index starts at 0 and is replaced by the strike's row from
                    // m_objStrikepriceKeyValue before any grid cell is written.
                    int l_nRowIndex = 0;
                    String l_strOptionType = "";
                    double l_nLastTradePrice = 0, l_nStrikePrice = 0, l_nOptionPrice = 0, l_dClsPriceAllData = 0, l_nStockClosePrice = 0, l_nUnderlyingPrice = 0;
                    double l_nDelta = 0, l_nGamma = 0, l_nVega = 0, l_nTheta = 0, l_nRho = 0, l_dCalcIV = 0, l_dIntrestRate = 0, l_dDaysToExpiry = 0, l_dYearstoExpiry = 0, l_dLastTradePreFixed = 0;
                    double l_ndaystoexpHeader = 0;
                    // l_dPrice is never assigned after this, so 0 is passed as the third argument
                    // to the implied-volatility call and to each Greek call.
                    double l_ndays = 0, l_dLastTradelTime = 0, l_nImpliedVolatility = 0, l_dPrice = 0;
                    bool l_bOptionExpire = false;
                    Double l_dClsPriceAllProduct = 0;
                    double l_dClsPrice = 0;
                    CMarketWatchDataInfo l_objMarketWatchDataInfo = new CMarketWatchDataInfo();

                    // Black-Scholes is the only method passed, and only the implied-volatility
                    // call takes a method argument; the Greek calls take seven arguments with no
                    // method.
                    String l_dCalculationMethod = INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES;

                    // The cast expects every message routed here to be a
                    // CTickerPlantNSEFAOTouchline. Any other message type throws
                    // InvalidCastException, which the catch logs, and nothing else is updated.
                    TickerPlant_NSE.CTickerPlantNSEFAOTouchline l_objNSEFAOTouchline = (TickerPlant_NSE.CTickerPlantNSEFAOTouchline)f_objGeneralMessage;
                    l_nStrikePrice = Convert.ToDouble(l_objNSEFAOTouchline.m_nStrikePrice);
                    // Previous open interest is read here. It is stored later per strike and
                    // expiry in the call or put map, but only for the form's selected expiry.
                    l_dLastTradePreFixed = Convert.ToDouble(l_objNSEFAOTouchline.m_nPreviousOI);
                    // The closing price is scaled down by 100, so a raw 12550 becomes 125.50. The
                    // same value is kept twice: once for the nLTP column and once as the price
                    // passed to CalculateImpliedVolatility.
                    l_dClsPrice = Convert.ToDouble(l_objNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice) / 100;
                    l_nStockClosePrice = Convert.ToDouble(l_objNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice) / 100;
                    // Despite the variable name, this holds the total traded quantity from the
                    // message, and that quantity is what goes into m_dicOptionList below.
                    l_dClsPriceAllProduct = Convert.ToDouble(l_objNSEFAOTouchline.m_nTotalTradedQty);
                    // The raw strike as text is both the lookup key into the row map and the first
                    // half of the open-interest map keys.
                    string l_sStrikePrice = l_objNSEFAOTouchline.m_nStrikePrice.ToString();
                    // Trailing null characters are stripped from the option-type field so that the
                    // equality test with "CE" can match.
                    l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objNSEFAOTouchline.m_btOptionType);

                    // update volume in dictionary only for the current option key 

                    if (m_dicOptionList.ContainsKey(f_strKeyInfo) == true)
                    {
                        // ContainsKey has already guaranteed a match, so the loop writes once. The
                        // break ends enumeration right after the write, because advancing an
                        // enumerator over a dictionary that has just been changed can throw
                        // InvalidOperationException.
                        foreach (KeyValuePair<string, double> item in m_dicOptionList)
                        {
                            if (f_strKeyInfo == item.Key)
                            {
                                // The value is replaced, not added to, so the map always holds the
                                // latest quantity received for that key.
                                m_dicOptionList[f_strKeyInfo] = l_dClsPriceAllProduct;
                                break;
                            }
                        }
                    }

                    // Only "CE" counts as a call. Any other option type, including an empty one,
                    // takes the put path here and in the grid choice further down.
                    if (l_strOptionType == "CE")
                    {
                        // Open interest is recorded only for messages whose expiry equals
                        // m_nExpDate. Messages for other expiries leave both maps untouched.
                        if (m_nExpDate == l_objNSEFAOTouchline.m_nExpiryDate)
                        {
                            // The key is the strike and the selected expiry joined by an
                            // underscore; strike 1850000 and expiry 1234, for example, give
                            // "1850000_1234". An existing entry is overwritten, so repeated
                            // messages never create duplicate keys.
                            if (m_objCallPreOIKeyValue.ContainsKey(l_sStrikePrice + "_" + m_nExpDate.ToString()))
                            {
                                m_objCallPreOIKeyValue[l_sStrikePrice + "_" + m_nExpDate.ToString()] = l_dLastTradePreFixed;
                            }
                            else
                            {
                                m_objCallPreOIKeyValue.Add(l_sStrikePrice + "_" + m_nExpDate.ToString(), l_dLastTradePreFixed);
                            }
                        }
                    }
                    else if (m_nExpDate == l_objNSEFAOTouchline.m_nExpiryDate)
                    {
                        // The put map is keyed and updated exactly like the call map, so a strike
                        // can have an entry in both maps.
                        if (m_objPUTPreOIKeyValue.ContainsKey(l_sStrikePrice + "_" + m_nExpDate.ToString()))
                        {
                            m_objPUTPreOIKeyValue[l_sStrikePrice + "_" + m_nExpDate.ToString()] = l_dLastTradePreFixed;
                        }
                        else
                        {
                            m_objPUTPreOIKeyValue.Add(l_sStrikePrice + "_" + m_nExpDate.ToString(), l_dLastTradePreFixed);
                        }
                    }

                    // Grid work happens only when the strike has a row in the displayed chain and
                    // the message key is in the NSE broadcast-key list. Otherwise only the maps
                    // above change.
                    if (m_objStrikepriceKeyValue.Contains(l_sStrikePrice) && m_objArrayListEqFAOBroadCastKeyNSE.Contains(f_strKeyInfo))
                    {
                        // The same row index is used for both the call grid and the put grid, so a
                        // strike must sit at the same row position in both.
                        l_nRowIndex = Convert.ToInt32(m_objStrikepriceKeyValue[l_sStrikePrice]);

                        // Not in use as of now.
                        double l_dAvgPrice = Convert.ToDouble(l_objNSEFAOTouchline.m_nPrevVolume);

                        Double lastTradePrice = 0;
                        String l_strDate = "";
                        l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objNSEFAOTouchline.m_btOptionType);
                        // The strike is scaled down by 100, so 1850000 becomes 18500. That value
                        // is the second argument to every pricing call.
                        l_nOptionPrice = Convert.ToDouble(l_objNSEFAOTouchline.m_nStrikePrice) / 100;

                        // All time arithmetic from here on counts seconds from midnight on 1
                        // January 1980.
                        DateTime dEpoch = new DateTime(1980, 1, 1);
                        // ConvertToDate turns the header timestamp into date text. If it returns
                        // an empty string, the message time becomes 0, which puts the valuation
                        // moment at the 1980 epoch itself and so never flags the option as
                        // expired.
                        String l_dTradeTime = ConvertToDate(l_objNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp);
                        if (l_dTradeTime == "")
                        {
                            l_ndaystoexpHeader = 0;
                        }
                        else
                        {
                            // Convert.ToDateTime parses with the current culture. Text it cannot
                            // read throws FormatException, and the catch logs it.
                            DateTime l_tradeTime = Convert.ToDateTime(l_dTradeTime);
                            TimeSpan l_tradeSec = l_tradeTime - dEpoch;
                            l_ndaystoexpHeader = l_tradeSec.TotalSeconds;
                        }

                        DateTime expCalendarDate;
                        // A non-empty m_strCalenderDate overrides the expiry date carried in the
                        // message; otherwise the message's own expiry is converted the same way as
                        // the timestamp.
                        if (m_strCalenderDate != "")
                        {
                            expCalendarDate = Convert.ToDateTime(m_strCalenderDate);
                        }
                        else
                        {
                            expCalendarDate = Convert.ToDateTime(ConvertToDate(l_objNSEFAOTouchline.m_nExpiryDate));
                        }

                        double l_dNDaystoExpiry = 0, l_dNDaysCalendarDate = 0, l_dResult = 0;
                        // This raw header value is replaced a few lines below before it is ever
                        // used.
                        l_dLastTradelTime = l_objNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
                        TimeSpan tradeSecCalendar = expCalendarDate - dEpoch;
                        l_dNDaysCalendarDate = tradeSecCalendar.TotalSeconds;
                        // l_ndays holds the message time in seconds since 1980, so the result is
                        // negative once the expiry falls before the message time.
                        l_ndays = l_ndaystoexpHeader;
                        // Worked case: expiry at 1,000,000 s and a message at 1,000,500 s give
                        // -500, so the option is flagged expired and no volatility is solved for
                        // it.
                        l_dResult = l_dNDaysCalendarDate - l_ndays;
                        if (l_dResult < 0)
                        {
                            l_bOptionExpire = true;
                        }
                        else
                        {
                            l_bOptionExpire = false;
                        }
                        // The later of the two times becomes the valuation moment. With l_ndays
                        // set to the header time, this is the header time.
                        if (l_ndays > l_ndaystoexpHeader)
                        {
                            l_dLastTradelTime = l_ndays;
                        }
                        else
                        {
                            l_dLastTradelTime = l_ndaystoexpHeader;
                        }
                        // The chosen moment is turned back into a DateTime so that
                        // GetDaysUntilExpiration can compare it with the expiry date.
                        DateTime judgementDay = dEpoch.AddSeconds(l_dLastTradelTime);
                        String l_strTradeDate = judgementDay.ToString(INFOFEED_TRADE_DATE_FORMAT).ToUpper();


                        l_dDaysToExpiry = GetDaysUntilExpiration(judgementDay, expCalendarDate);
                        // The label shows the day count to four decimals; 7.123456 shows as "Days
                        // to Expiry : 7.1235". Each qualifying message rewrites the label,
                        // whichever strike it belongs to.
                        lblDaysToExpiry.Text = "Days to Expiry : " + Convert.ToString(Convert.ToDouble(Math.Round(l_dDaysToExpiry, 4)).ToString("0.0000"));
                        Math.Round(l_dDaysToExpiry, 4);
                        // A 365-day year is used: 7.5 days gives 0.0205479452..., which is then
                        // rounded to 0.02054795.
                        l_dYearstoExpiry = l_dDaysToExpiry / 365.0;
                        l_dYearstoExpiry = Math.Round(l_dYearstoExpiry, 8);

                        // The box holds a percentage, so 6.5 becomes 0.065. An empty box, zero or
                        // a negative value leaves the rate at 0. Non-numeric text throws
                        // FormatException, which ends the update through the catch.
                        if (m_TxtBoxInterestRatePercent.Text != "" && Convert.ToDouble(m_TxtBoxInterestRatePercent.Text) > 0)
                        {
                            l_dIntrestRate = Math.Round((Convert.ToDouble(m_TxtBoxInterestRatePercent.Text) / 100), 4);
                        }

                        // Greeks are computed only when both a live spot price and a non-zero
                        // closing price are present. Otherwise every Greek is zeroed and the date
                        // cell is blanked.
                        if (m_nSpotPrice != 0 && l_nStockClosePrice != 0)
                        {
                            // The grid time adds the raw header timestamp to the 1980 epoch as
                            // seconds and formats it for the date-time column. The valuation time
                            // above goes through ConvertToDate instead.
                            l_strDate = dEpoch.AddSeconds(l_objNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp).ToString(TERMINAL_EVENT_TRACKER_DATE_TIME_COL_FORMAT);
                            // An expired option skips the volatility solve. Implied volatility
                            // then stays 0, and the Greeks below are still computed, with zero
                            // volatility.
                            if (l_bOptionExpire == false)
                            {
                                // Arguments in order: underlying price, strike, the zero l_dPrice,
                                // years to expiry, rate, closing price, option type and
                                // calculation method.
                                l_dCalcIV = CalculateImpliedVolatility(m_nSpotPrice,
                                l_nOptionPrice,
                                l_dPrice,
                                l_dYearstoExpiry,
                                l_dIntrestRate,
                                l_nStockClosePrice,
                                l_strOptionType,
                                l_dCalculationMethod);
                                l_dCalcIV = Math.Round(l_dCalcIV, 8);
                                // l_nImpliedVolatility is still 0 at this point, so the solved
                                // value is always the one taken.
                                if (l_nImpliedVolatility == 0)
                                {
                                    l_nImpliedVolatility = l_dCalcIV;
                                }
                            }

                            // Each Greek takes the same inputs plus the volatility settled above,
                            // and is rounded to eight decimals before display formatting.
                            l_nDelta = CalculateDelta(m_nSpotPrice, l_nOptionPrice, l_dPrice, l_dYearstoExpiry,
                                l_dIntrestRate, l_nImpliedVolatility, l_strOptionType);
                            l_nDelta = Math.Round(l_nDelta, 8);
                            l_nGamma = CalculateGamma(m_nSpotPrice, l_nOptionPrice, l_dPrice, l_dYearstoExpiry,
                                l_dIntrestRate, l_nImpliedVolatility, l_strOptionType);
                            l_nGamma = Math.Round(l_nGamma, 8);
                            l_nTheta = CalculateTheta(m_nSpotPrice, l_nOptionPrice, l_dPrice, l_dYearstoExpiry,
                                l_dIntrestRate, l_nImpliedVolatility, l_strOptionType);
                            l_nTheta = Math.Round(l_nTheta, 8);
                            l_nVega = CalculateVega(m_nSpotPrice, l_nOptionPrice, l_dPrice, l_dYearstoExpiry,
                                l_dIntrestRate, l_nImpliedVolatility, l_strOptionType);
                            l_nVega = Math.Round(l_nVega, 8);
                            l_nRho = CalculateRho(m_nSpotPrice, l_nOptionPrice, l_dPrice, l_dYearstoExpiry,
                                l_dIntrestRate, l_nImpliedVolatility, l_strOptionType);
                            l_nRho = Math.Round(l_nRho, 8);
                            l_nImpliedVolatility = Math.Round(l_nImpliedVolatility, 8);
                        }
                        else
                        {
                            // With no spot price or no closing price, every value is zeroed, so
                            // the grid code below blanks each Greek cell, the volatility cell and
                            // the date cell.
                            l_strDate = "";
                            l_nDelta = 0;
                            l_nGamma = 0;
                            l_nTheta = 0;
                            l_nImpliedVolatility = 0;
                            l_nVega = 0;
                            l_nRho = 0;
                        }

                        // Calls go to the call grid and every other type to the put grid.
                        // Rows.Count > 0 only guards against an empty grid; a row index past the
                        // last row throws ArgumentOutOfRangeException, which the catch logs.
                        if (l_strOptionType == "CE")
                        {
                            if (m_dgvGridView_Call.Rows.Count > 0)
                            {
                                // The date cell is written first, so it is set even if a later
                                // cell write throws.
                                m_dgvGridView_Call.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_DATE_TIME].Value = l_strDate;
                                // Zero, NaN and infinity all show as an empty cell, so a
                                // degenerate result is never displayed as a number.
                                if (l_nDelta == 0 || Double.IsNaN(l_nDelta) || Double.IsInfinity(l_nDelta))
                                {
                                    m_dgvGridView_Call.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = "";
                                }
                                else
                                {
                                    m_dgvGridView_Call.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = l_nDelta.ToString("0.0000");
                                }
                                // A delta formatted as "1.0000" is replaced by the integer 1, so a
                                // delta of exactly one after rounding shows as "1". A blank cell
                                // skips the parse.
                                if (m_dgvGridView_Call.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value != "" && Convert.ToDouble(m_dgvGridView_Call.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value) == 1)
                                {
                                    m_dgvGridView_Call.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = 1;
                                }


                                if (l_nGamma == 0 || Double.IsNaN(l_nGamma) || Double.IsInfinity(l_nGamma))
                                {
                                    m_dgvGridView_Call.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NGAMMA].Value = "";
                                }
                                else
                                {
                                    // Gamma is shown with six decimals, while delta, theta, vega
                                    // and rho use four.
                                    m_dgvGridView_Call.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NGAMMA].Value = l_nGamma.ToString("0.000000");
                                }

                                if (l_nTheta == 0 || Double.IsNaN(l_nTheta) || Double.IsInfinity(l_nTheta))
                                {
                                    m_dgvGridView_Call.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NTHETA].Value = "";
                                }
                                else
                                {
                                    m_dgvGridView_Call.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NTHETA].Value = l_nTheta.ToString("0.0000");
                                }

                                if (l_nVega == 0 || Double.IsNaN(l_nVega) || Double.IsInfinity(l_nVega))
                                {
                                    m_dgvGridView_Call.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NVEGA].Value = "";
                                }
                                else
                                {
                                    m_dgvGridView_Call.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NVEGA].Value = l_nVega.ToString("0.0000");
                                }

                                if (l_nRho == 0 || Double.IsNaN(l_nRho) || Double.IsInfinity(l_nRho))
                                {
                                    m_dgvGridView_Call.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NRHO].Value = "";
                                }
                                else
                                {
                                    m_dgvGridView_Call.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NRHO].Value = l_nRho.ToString("0.0000");
                                }

                                if (l_nImpliedVolatility == 0 || Double.IsNaN(l_nImpliedVolatility) || Double.IsInfinity(l_nImpliedVolatility))
                                {
                                    m_dgvGridView_Call.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = "";
                                }
                                else
                                {
                                    // Volatility is held as a fraction and shown as a percentage,
                                    // so 0.18234567 becomes "18.23".
                                    m_dgvGridView_Call.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = (l_nImpliedVolatility * 100).ToString("0.00");
                                }
                                // A volatility that rounds to "0.00", for example 0.00004, which
                                // gives 0.004 percent, is blanked just like a zero value.
                                if (m_dgvGridView_Call.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value != "" && Convert.ToDouble(m_dgvGridView_Call.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value) == 0)
                                {
                                    m_dgvGridView_Call.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = "";
                                }

                                // A zero closing price clears the price cell and leaves its colour
                                // as it was.
                                if (l_dClsPrice == 0)
                                {
                                    m_dgvGridView_Call.Rows[l_nRowIndex].Cells["nLTP"].Value = "";
                                }
                                else if (m_dgvGridView_Call.Rows[l_nRowIndex].Cells["nLTP"].Value != null)
                                {
                                    // The price already shown is read back from the cell. An empty
                                    // cell counts as 0, so any positive new price then turns
                                    // green.
                                    String lastTradePrice1 = m_dgvGridView_Call.Rows[l_nRowIndex].Cells["nLTP"].Value.ToString();
                                    if (lastTradePrice1 != "")
                                    {
                                        lastTradePrice = Convert.ToDouble(m_dgvGridView_Call.Rows[l_nRowIndex].Cells["nLTP"].Value.ToString());
                                    }
                                    else
                                    {
                                        lastTradePrice = 0;
                                    }
                                    // Red marks a fall from the price already shown, and a rise or
                                    // no change is green. For example, a shown 120.50 followed by
                                    // a new 118.25 gives red.
                                    if (l_dClsPrice < lastTradePrice)
                                    {
                                        m_dgvGridView_Call.Rows[l_nRowIndex].Cells["nLTP"].Style.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        m_dgvGridView_Call.Rows[l_nRowIndex].Cells["nLTP"].Style.ForeColor = Color.Green;
                                    }
                                    m_dgvGridView_Call.Rows[l_nRowIndex].Cells["nLTP"].Value = l_dClsPrice.ToString("0.00");
                                }
                                else
                                {
                                    // The first price written into a null cell sets no colour;
                                    // colouring starts from the second message for that row.
                                    m_dgvGridView_Call.Rows[l_nRowIndex].Cells["nLTP"].Value = l_dClsPrice.ToString("0.00");
                                }
                            }
                        }
                        else
                        {
                            // The put grid gets the same blanking, formatting and colour rules as
                            // the call grid, at the same row index.
                            if (m_dgvGridView_Put.Rows.Count > 0)
                            {
                                m_dgvGridView_Put.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_DATE_TIME].Value = l_strDate;
                                if (l_nDelta == 0 || Double.IsNaN(l_nDelta) || Double.IsInfinity(l_nDelta))
                                {
                                    m_dgvGridView_Put.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = "";
                                }
                                else
                                {
                                    m_dgvGridView_Put.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = l_nDelta.ToString("0.0000");
                                }
                                // Same rule as for calls: a delta that formats as exactly "1.0000"
                                // is shown as the integer 1.
                                if (m_dgvGridView_Put.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value != "" && Convert.ToDouble(m_dgvGridView_Put.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value) == 1)
                                {
                                    m_dgvGridView_Put.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = 1;
                                }

                                if (l_nGamma == 0 || Double.IsNaN(l_nGamma) || Double.IsInfinity(l_nGamma))
                                {
                                    m_dgvGridView_Put.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NGAMMA].Value = "";
                                }
                                else
                                {
                                    m_dgvGridView_Put.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NGAMMA].Value = l_nGamma.ToString("0.000000");
                                }

                                if (l_nTheta == 0 || Double.IsNaN(l_nTheta) || Double.IsInfinity(l_nTheta))
                                {
                                    m_dgvGridView_Put.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NTHETA].Value = "";
                                }
                                else
                                {
                                    m_dgvGridView_Put.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NTHETA].Value = l_nTheta.ToString("0.0000");
                                }

                                if (l_nVega == 0 || Double.IsNaN(l_nVega) || Double.IsInfinity(l_nVega))
                                {
                                    m_dgvGridView_Put.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NVEGA].Value = "";
                                }
                                else
                                {
                                    m_dgvGridView_Put.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NVEGA].Value = l_nVega.ToString("0.0000");
                                }

                                if (l_nRho == 0 || Double.IsNaN(l_nRho) || Double.IsInfinity(l_nRho))
                                {
                                    m_dgvGridView_Put.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NRHO].Value = "";
                                }
                                else
                                {
                                    m_dgvGridView_Put.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NRHO].Value = l_nRho.ToString("0.0000");
                                }

                                if (l_nImpliedVolatility == 0 || Double.IsNaN(l_nImpliedVolatility) || Double.IsInfinity(l_nImpliedVolatility))
                                {
                                    m_dgvGridView_Put.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = "";
                                }
                                else
                                {
                                    // Put volatility is shown as a percentage to two decimals,
                                    // just like calls.
                                    m_dgvGridView_Put.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = (l_nImpliedVolatility * 100).ToString("0.00");
                                }
                                if (m_dgvGridView_Put.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value != "" && Convert.ToDouble(m_dgvGridView_Put.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value) == 0)
                                {
                                    m_dgvGridView_Put.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = "";
                                }

                                if (l_dClsPrice == 0)
                                {
                                    m_dgvGridView_Put.Rows[l_nRowIndex].Cells["nLTP"].Value = "";
                                }
                                else if (m_dgvGridView_Put.Rows[l_nRowIndex].Cells["nLTP"].Value != null)
                                {
                                    String lastTradePrice1 = m_dgvGridView_Put.Rows[l_nRowIndex].Cells["nLTP"].Value.ToString();
                                    if (lastTradePrice1 != "")
                                    {
                                        lastTradePrice = Convert.ToDouble(m_dgvGridView_Put.Rows[l_nRowIndex].Cells["nLTP"].Value.ToString());
                                    }
                                    else
                                    {
                                        lastTradePrice = 0;
                                    }
                                    // Colour compares the new closing price with the value
                                    // currently shown in the put row's price cell.
                                    if (l_dClsPrice < lastTradePrice)
                                    {
                                        m_dgvGridView_Put.Rows[l_nRowIndex].Cells["nLTP"].Style.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        m_dgvGridView_Put.Rows[l_nRowIndex].Cells["nLTP"].Style.ForeColor = Color.Green;
                                    }
                                    m_dgvGridView_Put.Rows[l_nRowIndex].Cells["nLTP"].Value = l_dClsPrice.ToString("0.00");
                                }
                                else
                                {
                                    m_dgvGridView_Put.Rows[l_nRowIndex].Cells["nLTP"].Value = l_dClsPrice.ToString("0.00");
                                }
                            }
                        }
                    }
                }
                else if (m_bUnderLyingPriceTextBoxValue == true && m_bApplyButton == true)
                {
                    // This branch runs when the typed underlying price is in use. It repeats the
                    // live-spot branch step for step, except that m_nUnderLyingPriceTextBoxValue
                    // replaces m_nSpotPrice in the guard and in every pricing call.
                    int l_nRowIndex = 0;
                    String l_strOptionType = "";
                    double l_nLastTradePrice = 0, l_nStrikePrice = 0, l_nOptionPrice = 0, l_dClsPriceAllData = 0, l_nStockClosePrice = 0, l_nUnderlyingPrice = 0;
                    double l_nDelta = 0, l_nGamma = 0, l_nVega = 0, l_nTheta = 0, l_nRho = 0, l_dCalcIV = 0, l_dIntrestRate = 0, l_dDaysToExpiry = 0, l_dYearstoExpiry = 0, l_dLastTradePreFixed = 0;
                    double l_ndaystoexpHeader = 0;
                    double l_ndays = 0, l_dLastTradelTime = 0, l_nImpliedVolatility = 0, l_dPrice = 0;
                    // l_strDate starts empty here, and the else branch below does not reset it, so
                    // the date cell is blanked whenever the Greeks are not computed.
                    String l_strDate = "";
                    bool l_bOptionExpire = false;
                    Double l_dClsPriceAllProduct = 0;
                    double l_dClsPrice = 0;
                    CMarketWatchDataInfo l_objMarketWatchDataInfo = new CMarketWatchDataInfo();

                    String l_dCalculationMethod = INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES;

                    // As in the other branch, the message must be an NSE F&O touchline; the fields
                    // read next are the same ones, with the same scaling by 100.
                    TickerPlant_NSE.CTickerPlantNSEFAOTouchline l_objNSEFAOTouchline = (TickerPlant_NSE.CTickerPlantNSEFAOTouchline)f_objGeneralMessage;
                    l_nStrikePrice = Convert.ToDouble(l_objNSEFAOTouchline.m_nStrikePrice);
                    l_dLastTradePreFixed = Convert.ToDouble(l_objNSEFAOTouchline.m_nPreviousOI);
                    l_dClsPrice = Convert.ToDouble(l_objNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice) / 100;
                    l_nStockClosePrice = Convert.ToDouble(l_objNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice) / 100;
                    l_dClsPriceAllProduct = Convert.ToDouble(l_objNSEFAOTouchline.m_nTotalTradedQty);
                    string l_sStrikePrice = l_objNSEFAOTouchline.m_nStrikePrice.ToString();
                    l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objNSEFAOTouchline.m_btOptionType);

                    // update volume in dictionary only for the current option key 

                    if (m_dicOptionList.ContainsKey(f_strKeyInfo) == true)
                    {
                        // The traded quantity for this key is overwritten in the same way as in
                        // the live-spot branch, and the break again ends enumeration right after
                        // the write.
                        foreach (KeyValuePair<string, double> item in m_dicOptionList)
                        {
                            if (f_strKeyInfo == item.Key)
                            {
                                m_dicOptionList[f_strKeyInfo] = l_dClsPriceAllProduct;
                                break;
                            }
                        }
                    }

                    // Open interest goes into the same call and put maps under the same
                    // "strike_expiry" keys, so both branches feed one shared set of values.
                    if (l_strOptionType == "CE")
                    {
                        if (m_nExpDate == l_objNSEFAOTouchline.m_nExpiryDate)
                        {
                            if (m_objCallPreOIKeyValue.ContainsKey(l_sStrikePrice + "_" + m_nExpDate.ToString()))
                            {
                                m_objCallPreOIKeyValue[l_sStrikePrice + "_" + m_nExpDate.ToString()] = l_dLastTradePreFixed;
                            }
                            else
                            {
                                m_objCallPreOIKeyValue.Add(l_sStrikePrice + "_" + m_nExpDate.ToString(), l_dLastTradePreFixed);
                            }
                        }
                    }
                    else if (m_nExpDate == l_objNSEFAOTouchline.m_nExpiryDate)
                    {
                        if (m_objPUTPreOIKeyValue.ContainsKey(l_sStrikePrice + "_" + m_nExpDate.ToString()))
                        {
                            m_objPUTPreOIKeyValue[l_sStrikePrice + "_" + m_nExpDate.ToString()] = l_dLastTradePreFixed;
                        }
                        else
                        {
                            m_objPUTPreOIKeyValue.Add(l_sStrikePrice + "_" + m_nExpDate.ToString(), l_dLastTradePreFixed);
                        }
                    }

                    // The same row-map and broadcast-key checks gate the grid update; messages
                    // that fail them have still updated the maps above.
                    if (m_objStrikepriceKeyValue.Contains(l_sStrikePrice) && m_objArrayListEqFAOBroadCastKeyNSE.Contains(f_strKeyInfo))
                    {
                        l_nRowIndex = Convert.ToInt32(m_objStrikepriceKeyValue[l_sStrikePrice]);


                        // Not in use as of now.
                        double l_dAvgPrice = Convert.ToDouble(l_objNSEFAOTouchline.m_nPrevVolume);

                        Double lastTradePrice = 0;
                        l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objNSEFAOTouchline.m_btOptionType);
                        // The strike scaled down by 100 is again the strike input to each pricing
                        // call.
                        l_nOptionPrice = Convert.ToDouble(l_objNSEFAOTouchline.m_nStrikePrice) / 100;

                        DateTime dEpoch = new DateTime(1980, 1, 1);
                        String l_dTradeTime = ConvertToDate(l_objNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp);
                        // An empty timestamp text again puts the valuation moment at the 1980
                        // epoch, so the option is treated as unexpired.
                        if (l_dTradeTime == "")
                        {
                            l_ndaystoexpHeader = 0;
                        }
                        else
                        {
                            DateTime l_tradeTime = Convert.ToDateTime(l_dTradeTime);
                            TimeSpan l_tradeSec = l_tradeTime - dEpoch;
                            l_ndaystoexpHeader = l_tradeSec.TotalSeconds;
                        }

                        DateTime expCalendarDate;
                        // A non-empty m_strCalenderDate again takes priority over the message's
                        // expiry.
                        if (m_strCalenderDate != "")
                        {
                            expCalendarDate = Convert.ToDateTime(m_strCalenderDate);
                        }
                        else
                        {
                            expCalendarDate = Convert.ToDateTime(ConvertToDate(l_objNSEFAOTouchline.m_nExpiryDate));
                        }


                        double l_dNDaystoExpiry = 0, l_dNDaysCalendarDate = 0, l_dResult = 0;
                        l_dLastTradelTime = l_objNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
                        TimeSpan tradeSecCalendar = expCalendarDate - dEpoch;
                        l_dNDaysCalendarDate = tradeSecCalendar.TotalSeconds;
                        // l_ndays holds the message time here as well, so the expired flag is set
                        // once the expiry falls before the message time.
                        l_ndays = l_ndaystoexpHeader;
                        // Same expiry test as before: a negative gap between the expiry and the
                        // message time marks the option expired.
                        l_dResult = l_dNDaysCalendarDate - l_ndays;
                        if (l_dResult < 0)
                        {
                            l_bOptionExpire = true;
                        }
                        else
                        {
                            l_bOptionExpire = false;
                        }
                        // l_ndays equals the header seconds here too, so the else path always runs
                        // and the header time becomes the valuation moment.
                        if (l_ndays > l_ndaystoexpHeader)
                        {
                            l_dLastTradelTime = l_ndays;
                        }
                        else
                        {
                            l_dLastTradelTime = l_ndaystoexpHeader;
                        }
                        DateTime judgementDay = dEpoch.AddSeconds(l_dLastTradelTime);
                        String l_strTradeDate = judgementDay.ToString(INFOFEED_TRADE_DATE_FORMAT).ToUpper();

                        l_dDaysToExpiry = GetDaysUntilExpiration(judgementDay, expCalendarDate);

                        // This label is shared with the live-spot branch, so it shows the days
                        // computed by whichever branch ran last.
                        lblDaysToExpiry.Text = "Days to Expiry : " + Convert.ToString(Convert.ToDouble(Math.Round(l_dDaysToExpiry, 4)).ToString("0.0000"));
                        Math.Round(l_dDaysToExpiry, 4);
                        // Again a 365-day year: 30 days gives 0.0821917808..., which is rounded to
                        // 0.08219178.
                        l_dYearstoExpiry = l_dDaysToExpiry / 365.0;
                        l_dYearstoExpiry = Math.Round(l_dYearstoExpiry, 8);

                        // The rate box is read again on every message, so an edit to it takes
                        // effect from the next update. An empty, zero or negative entry leaves the
                        // rate at 0.
                        if (m_TxtBoxInterestRatePercent.Text != "" && Convert.ToDouble(m_TxtBoxInterestRatePercent.Text) > 0)
                        {
                            l_dIntrestRate = Math.Round((Convert.ToDouble(m_TxtBoxInterestRatePercent.Text) / 100), 4);
                        }

                        // Both the typed price and the closing price are checked here. As in the
                        // live-spot branch, a closing price of zero stops the calculation.
                        if (m_nUnderLyingPriceTextBoxValue != 0 && l_nStockClosePrice != 0)
                        {
                            // The date cell shows the message time in the terminal's date-time
                            // column format.
                            l_strDate = dEpoch.AddSeconds(l_objNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp).ToString(TERMINAL_EVENT_TRACKER_DATE_TIME_COL_FORMAT);
                            // Expired options again skip the solve and keep a volatility of 0.
                            if (l_bOptionExpire == false)
                            {
                                // The typed price takes the spot price's place as the first
                                // argument; all other arguments match the live-spot branch.
                                l_dCalcIV = CalculateImpliedVolatility(m_nUnderLyingPriceTextBoxValue,
                                l_nOptionPrice,
                                l_dPrice,
                                l_dYearstoExpiry,
                                l_dIntrestRate,
                                l_nStockClosePrice,
                                l_strOptionType,
                                l_dCalculationMethod);
                                l_dCalcIV = Math.Round(l_dCalcIV, 8);
                                // Still 0 here, so the solved volatility is always the one taken.
                                if (l_nImpliedVolatility == 0)
                                {
                                    l_nImpliedVolatility = l_dCalcIV;
                                }
                            }

                            // Each Greek is computed against the typed underlying price and
                            // rounded to eight decimals.
                            l_nDelta = CalculateDelta(m_nUnderLyingPriceTextBoxValue, l_nOptionPrice, l_dPrice, l_dYearstoExpiry,
                                l_dIntrestRate, l_nImpliedVolatility, l_strOptionType);
                            l_nDelta = Math.Round(l_nDelta, 8);
                            l_nGamma = CalculateGamma(m_nUnderLyingPriceTextBoxValue, l_nOptionPrice, l_dPrice, l_dYearstoExpiry,
                                l_dIntrestRate, l_nImpliedVolatility, l_strOptionType);
                            l_nGamma = Math.Round(l_nGamma, 8);
                            l_nTheta = CalculateTheta(m_nUnderLyingPriceTextBoxValue, l_nOptionPrice, l_dPrice, l_dYearstoExpiry,
                                l_dIntrestRate, l_nImpliedVolatility, l_strOptionType);
                            l_nTheta = Math.Round(l_nTheta, 8);
                            l_nVega = CalculateVega(m_nUnderLyingPriceTextBoxValue, l_nOptionPrice, l_dPrice, l_dYearstoExpiry,
                                l_dIntrestRate, l_nImpliedVolatility, l_strOptionType);
                            l_nVega = Math.Round(l_nVega, 8);
                            l_nRho = CalculateRho(m_nUnderLyingPriceTextBoxValue, l_nOptionPrice, l_dPrice, l_dYearstoExpiry,
                                l_dIntrestRate, l_nImpliedVolatility, l_strOptionType);
                            l_nRho = Math.Round(l_nRho, 8);
                            l_nImpliedVolatility = Math.Round(l_nImpliedVolatility, 8);
                        }
                        else
                        {
                            // Only the numbers are zeroed here. The date cell still receives the
                            // empty initial l_strDate.
                            l_nDelta = 0;
                            l_nGamma = 0;
                            l_nTheta = 0;
                            l_nImpliedVolatility = 0;
                            l_nVega = 0;
                            l_nRho = 0;
                        }

                        if (l_strOptionType == "CE")
                        {
                            // An empty call grid is skipped; otherwise the row index must fall
                            // within the grid or the write throws and the catch logs it.
                            if (m_dgvGridView_Call.Rows.Count > 0)
                            {
                                m_dgvGridView_Call.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_DATE_TIME].Value = l_strDate;
                                // Zero, NaN and infinity show as an empty cell in this branch as
                                // well.
                                if (l_nDelta == 0 || Double.IsNaN(l_nDelta) || Double.IsInfinity(l_nDelta))
                                {
                                    m_dgvGridView_Call.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = "";
                                }
                                else
                                {
                                    m_dgvGridView_Call.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = l_nDelta.ToString("0.0000");
                                }
                                // A delta that formats as "1.0000" is shown as the integer 1.
                                if (m_dgvGridView_Call.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value != "" && Convert.ToDouble(m_dgvGridView_Call.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value) == 1)
                                {
                                    m_dgvGridView_Call.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = 1;
                                }


                                if (l_nGamma == 0 || Double.IsNaN(l_nGamma) || Double.IsInfinity(l_nGamma))
                                {
                                    m_dgvGridView_Call.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NGAMMA].Value = "";
                                }
                                else
                                {
                                    // Gamma keeps six decimals here too.
                                    m_dgvGridView_Call.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NGAMMA].Value = l_nGamma.ToString("0.000000");
                                }

                                if (l_nTheta == 0 || Double.IsNaN(l_nTheta) || Double.IsInfinity(l_nTheta))
                                {
                                    m_dgvGridView_Call.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NTHETA].Value = "";
                                }
                                else
                                {
                                    m_dgvGridView_Call.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NTHETA].Value = l_nTheta.ToString("0.0000");
                                }

                                if (l_nVega == 0 || Double.IsNaN(l_nVega) || Double.IsInfinity(l_nVega))
                                {
                                    m_dgvGridView_Call.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NVEGA].Value = "";
                                }
                                else
                                {
                                    m_dgvGridView_Call.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NVEGA].Value = l_nVega.ToString("0.0000");
                                }

                                if (l_nRho == 0 || Double.IsNaN(l_nRho) || Double.IsInfinity(l_nRho))
                                {
                                    m_dgvGridView_Call.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NRHO].Value = "";
                                }
                                else
                                {
                                    m_dgvGridView_Call.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NRHO].Value = l_nRho.ToString("0.0000");
                                }

                                if (l_nImpliedVolatility == 0 || Double.IsNaN(l_nImpliedVolatility) || Double.IsInfinity(l_nImpliedVolatility))
                                {
                                    m_dgvGridView_Call.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = "";
                                }
                                else
                                {
                                    // Fractional volatility is shown as a percentage to two
                                    // decimals.
                                    m_dgvGridView_Call.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = (l_nImpliedVolatility * 100).ToString("0.00");
                                }
                                // Any volatility that rounds to "0.00" is blanked.
                                if (m_dgvGridView_Call.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value != "" && Convert.ToDouble(m_dgvGridView_Call.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value) == 0)
                                {
                                    m_dgvGridView_Call.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = "";
                                }

                                // A zero closing price clears the price cell without changing its
                                // colour.
                                if (l_dClsPrice == 0)
                                {
                                    m_dgvGridView_Call.Rows[l_nRowIndex].Cells["nLTP"].Value = "";
                                }
                                else if (m_dgvGridView_Call.Rows[l_nRowIndex].Cells["nLTP"].Value != null)
                                {
                                    // The shown price is read back, and an empty cell counts as 0.
                                    String lastTradePrice1 = m_dgvGridView_Call.Rows[l_nRowIndex].Cells["nLTP"].Value.ToString();
                                    if (lastTradePrice1 != "")
                                    {
                                        lastTradePrice = Convert.ToDouble(m_dgvGridView_Call.Rows[l_nRowIndex].Cells["nLTP"].Value.ToString());
                                    }
                                    else
                                    {
                                        lastTradePrice = 0;
                                    }
                                    // Red marks a fall from the shown price; a rise or no change
                                    // is green.
                                    if (l_dClsPrice < lastTradePrice)
                                    {
                                        m_dgvGridView_Call.Rows[l_nRowIndex].Cells["nLTP"].Style.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        m_dgvGridView_Call.Rows[l_nRowIndex].Cells["nLTP"].Style.ForeColor = Color.Green;
                                    }
                                    m_dgvGridView_Call.Rows[l_nRowIndex].Cells["nLTP"].Value = l_dClsPrice.ToString("0.00");
                                }
                                else
                                {
                                    m_dgvGridView_Call.Rows[l_nRowIndex].Cells["nLTP"].Value = l_dClsPrice.ToString("0.00");
                                }
                            }
                        }
                        else if (m_dgvGridView_Put.Rows.Count > 0)
                        {
                            // The put grid is updated only when it has rows, with the same date,
                            // Greek, volatility and price rules as the call grid.
                            m_dgvGridView_Put.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_DATE_TIME].Value = l_strDate;
                            if (l_nDelta == 0 || Double.IsNaN(l_nDelta) || Double.IsInfinity(l_nDelta))
                            {
                                m_dgvGridView_Put.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = "";
                            }
                            else
                            {
                                m_dgvGridView_Put.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = l_nDelta.ToString("0.0000");
                            }
                            // Put delta also shows "1" when it formats as exactly "1.0000".
                            if (m_dgvGridView_Put.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value != "" && Convert.ToDouble(m_dgvGridView_Put.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value) == 1)
                            {
                                m_dgvGridView_Put.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = 1;
                            }

                            if (l_nGamma == 0 || Double.IsNaN(l_nGamma) || Double.IsInfinity(l_nGamma))
                            {
                                m_dgvGridView_Put.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NGAMMA].Value = "";
                            }
                            else
                            {
                                m_dgvGridView_Put.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NGAMMA].Value = l_nGamma.ToString("0.000000");
                            }

                            if (l_nTheta == 0 || Double.IsNaN(l_nTheta) || Double.IsInfinity(l_nTheta))
                            {
                                m_dgvGridView_Put.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NTHETA].Value = "";
                            }
                            else
                            {
                                m_dgvGridView_Put.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NTHETA].Value = l_nTheta.ToString("0.0000");
                            }

                            if (l_nVega == 0 || Double.IsNaN(l_nVega) || Double.IsInfinity(l_nVega))
                            {
                                m_dgvGridView_Put.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NVEGA].Value = "";
                            }
                            else
                            {
                                m_dgvGridView_Put.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NVEGA].Value = l_nVega.ToString("0.0000");
                            }

                            if (l_nRho == 0 || Double.IsNaN(l_nRho) || Double.IsInfinity(l_nRho))
                            {
                                m_dgvGridView_Put.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NRHO].Value = "";
                            }
                            else
                            {
                                m_dgvGridView_Put.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NRHO].Value = l_nRho.ToString("0.0000");
                            }

                            if (l_nImpliedVolatility == 0 || Double.IsNaN(l_nImpliedVolatility) || Double.IsInfinity(l_nImpliedVolatility))
                            {
                                m_dgvGridView_Put.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = "";
                            }
                            else
                            {
                                // Put volatility is shown as a percentage to two decimals.
                                m_dgvGridView_Put.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = (l_nImpliedVolatility * 100).ToString("0.00");
                            }
                            if (m_dgvGridView_Put.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value != "" && Convert.ToDouble(m_dgvGridView_Put.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value) == 0)
                            {
                                m_dgvGridView_Put.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = "";
                            }

                            // A zero closing price blanks the put price cell.
                            if (l_dClsPrice == 0)
                            {
                                m_dgvGridView_Put.Rows[l_nRowIndex].Cells["nLTP"].Value = "";
                            }
                            else if (m_dgvGridView_Put.Rows[l_nRowIndex].Cells["nLTP"].Value != null)
                            {
                                String lastTradePrice1 = m_dgvGridView_Put.Rows[l_nRowIndex].Cells["nLTP"].Value.ToString();
                                if (lastTradePrice1 != "")
                                {
                                    lastTradePrice = Convert.ToDouble(m_dgvGridView_Put.Rows[l_nRowIndex].Cells["nLTP"].Value.ToString());
                                }
                                else
                                {
                                    lastTradePrice = 0;
                                }
                                // Colour compares the new closing price with the put row's
                                // currently shown price.
                                if (l_dClsPrice < lastTradePrice)
                                {
                                    m_dgvGridView_Put.Rows[l_nRowIndex].Cells["nLTP"].Style.ForeColor = Color.Red;
                                }
                                else
                                {
                                    m_dgvGridView_Put.Rows[l_nRowIndex].Cells["nLTP"].Style.ForeColor = Color.Green;
                                }
                                m_dgvGridView_Put.Rows[l_nRowIndex].Cells["nLTP"].Value = l_dClsPrice.ToString("0.00");
                            }
                            else
                            {
                                // A null put price cell gets its first value with no colour
                                // change.
                                m_dgvGridView_Put.Rows[l_nRowIndex].Cells["nLTP"].Value = l_dClsPrice.ToString("0.00");
                            }
                        }
                    }
                }
            }
            catch (Exception l_excep)
            {
                // Only the class name, method name and exception message are logged. The stack
                // trace is not kept, and the exception does not reach the caller.
                CErrorLog.WriteLog("CFrmOptionIVandGreek", "UpdateRecordsInGridView()", l_excep.Message, 3);
            }
        }
        #endregion
    }
}
