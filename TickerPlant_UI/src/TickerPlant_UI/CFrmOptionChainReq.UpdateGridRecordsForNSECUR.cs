/*
 * Applies one touchline message to the matching strike row of the call grid or the put grid. The
 * message is cast to CTickerPlantNCXFAOTouchline, and its prices are scaled down by 10000. The
 * first previous open interest seen for each strike is kept in the call or put dictionary. Only
 * strikes that are in m_objStrikepriceKeyValue, with a key that is in
 * m_objHashTableEqFAOBroadCastKey, reach the grid, where expiry timing, implied volatility and
 * greeks are computed and the cells are written and coloured by direction of change. Both branches
 * need m_bApplyButton: one prices against the feed spot, the other against the underlying price
 * the user entered.
 */
#region Using directives
using System;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;
using Tickerplant_SpreadSymbol;
using TickerPlant_Global;
using TickerPlant_NCX;

#endregion Using directives

namespace TickerPlant_UI
{
    public partial class CFrmOptionChainReq : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// f_objGeneralMessage must be a CTickerPlantNCXFAOTouchline, because the cast below throws
        /// for any other type and the catch then only logs it. f_strKeyInfo must be a registered
        /// broadcast key before any cell changes. f_nSpotPrice drives the greeks only in the first
        /// branch; the second branch uses the entered underlying price instead.
        /// </summary>
        private void UpdateRecordsInGridViewForNSECUR(CGeneralMessage f_objGeneralMessage, Int16 f_nOnlineFlag, string f_strKeyInfo, double f_nSpotPrice)
        {
            // Every step of the update runs inside this try, so an exception stops the update part
            // way through. Cells written before the failure keep their new values, and the
            // remaining cells of that row keep their old ones.
            try
            {
                // This is the live-spot branch: no entered underlying price is in force and Apply
                // has been pressed. When m_bApplyButton is false, neither branch runs and the
                // message is dropped without a trace.
                if (!m_bUnderLyingPriceTextBoxValue && m_bApplyButton)
                {
                    int l_nRowIndex = 0;
                    string l_strOptionType = "";
                    // Prices are read from the feed as integers scaled by 10000, and quantities
                    // are used as they stand. Each field starts at 0, and a 0 later means a blank
                    // cell.
                    double l_nBuyQty = 0, l_nSellQty = 0, l_nBidPrice = 0, l_nAskPrice = 0, l_nLtp = 0, l_nStkPrc = 0, l_nMarketPrice = 0;
                    double l_nImpliedVolatility = 0, l_nDelta = 0, l_nGamma = 0, l_nTheta = 0, l_nPreviousOI = 0, l_nVolume = 0;
                    double l_nMsgTimeSeconds = 0, l_nLastTradeSeconds = 0, l_nTradeSeconds = 0, l_nDaysToExpiry = 0, l_nTimeToExpiry = 0;
                    double l_nInterestRate = 0, l_nPrevVolume = 0, l_nVolatility = 0, l_nDividendYield = 0, l_nChgVolume = 0;
                    bool l_bExpired = false;
                    // The method constant is passed only to CalculateImpliedVolatility. Delta,
                    // gamma and theta take no method argument.
                    string l_strCalculationMethod = INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES;
                    CMarketWatchDataInfo l_objMarketWatchDataInfo = new CMarketWatchDataInfo();
                    // The cast throws InvalidCastException for any other message type. That
                    // exception is caught at the end of the method and logged, so nothing reaches
                    // the grid.
                    CTickerPlantNCXFAOTouchline l_objTouchline = (CTickerPlantNCXFAOTouchline)f_objGeneralMessage;

                    l_nPreviousOI = Convert.ToDouble(l_objTouchline.m_nPreviousOI);
                    // Only the first level of the best-buy and best-sell arrays is read. An empty
                    // array makes index 0 throw, and that throw is also caught and logged.
                    l_nBuyQty = Convert.ToDouble(l_objTouchline.m_objTickerPlantNCXFAOBestBuy[0].m_nBestBuyOrderQty);
                    l_nSellQty = Convert.ToDouble(l_objTouchline.m_objTickerPlantNCXFAOBestSell[0].m_nBestSellOrderQty);
                    // The feed sends prices times 10000. For example, a raw best-buy price of
                    // 825000 becomes 825000 / 10000 = 82.5, which is then shown as "82.5000".
                    l_nBidPrice = Convert.ToDouble(l_objTouchline.m_objTickerPlantNCXFAOBestBuy[0].m_nBestBuyOrderPrice) / 10000d;
                    l_nAskPrice = Convert.ToDouble(l_objTouchline.m_objTickerPlantNCXFAOBestSell[0].m_nBestSellOrderPrice) / 10000d;
                    l_nLtp = Convert.ToDouble(l_objTouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice) / 10000d;
                    // The closing price serves both as the LTP shown in the grid and as the market
                    // price that the implied-volatility solver fits against.
                    l_nMarketPrice = Convert.ToDouble(l_objTouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice) / 10000d;
                    l_nVolume = Convert.ToDouble(l_objTouchline.m_nTotalTradedQty);
                    // The strike key is the raw, unscaled strike integer as text. The same text
                    // keys the two previous-OI dictionaries and the strike-to-row map, so all
                    // three must use the same raw form.
                    string l_strStrikeKey = l_objTouchline.m_nStrikePrice.ToString();
                    // Trailing null characters are stripped from the fixed-width option-type bytes
                    // so that the exact comparison with "CE" can succeed. Any other value,
                    // including an empty one, is handled as a put everywhere below.
                    l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objTouchline.m_btOptionType);
                    // The spot is stored before the strike and broadcast-key filter, so even
                    // messages for strikes that are not shown update m_nSpotPriceNCX.
                    m_nSpotPriceNCX = f_nSpotPrice;

                    // Only the first previous OI seen for each strike is recorded, and later
                    // messages never overwrite it. For example, if 1000 arrives first and 1200
                    // arrives later for the same call strike, the dictionary keeps 1000. The
                    // ContainsKey guard also keeps Add from throwing on a duplicate key.
                    if (l_strOptionType == "CE")
                    {
                        if (!m_objCallPreOIKeyValue.ContainsKey(l_strStrikeKey))
                        {
                            m_objCallPreOIKeyValue.Add(l_strStrikeKey, l_nPreviousOI);
                        }
                    }
                    else if (!m_objPUTPreOIKeyValue.ContainsKey(l_strStrikeKey))
                    {
                        m_objPUTPreOIKeyValue.Add(l_strStrikeKey, l_nPreviousOI);
                    }

                    // Both tests must pass before anything is computed or written: the strike must
                    // have a grid row, and this message's key must be a registered broadcast key.
                    // A message that fails either test still leaves its previous OI recorded and
                    // the spot stored.
                    if (m_objStrikepriceKeyValue.Contains(l_strStrikeKey) && m_objHashTableEqFAOBroadCastKey.Contains(f_strKeyInfo))
                    {
                        // The stored row index is used for whichever grid the option type selects,
                        // so the call and put grids must list strikes in the same row order.
                        l_nRowIndex = Convert.ToInt32(m_objStrikepriceKeyValue[l_strStrikeKey]);
                        l_nPrevVolume = Convert.ToDouble(l_objTouchline.m_nPrevVolume);
                        // This is the same 10000 scale as the prices. A raw strike of 825000
                        // becomes 82.5 for the pricing formulas.
                        l_nStkPrc = l_objTouchline.m_nStrikePrice * 0.0001;

                        // Times are measured in seconds from this fixed base so that the message
                        // time and the expiry cutoff can be compared as plain numbers.
                        DateTime l_dtBaseDate = new DateTime(1980, 1, 1);
                        // ConvertToDate returns text, and that text is parsed with
                        // Convert.ToDateTime under the current culture. A string that is not empty
                        // but does not parse throws, and the throw is caught and logged.
                        string l_strMsgTime = ConvertToDate(l_objTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp);
                        // An empty converted timestamp counts as the current local time.
                        if (l_strMsgTime == "")
                        {
                            l_nMsgTimeSeconds = (DateTime.Now - l_dtBaseDate).TotalSeconds;
                        }
                        else
                        {
                            l_nMsgTimeSeconds = (Convert.ToDateTime(l_strMsgTime) - l_dtBaseDate).TotalSeconds;
                        }
                        // The expiry date is parsed the same way. Only its date part is used,
                        // because the cutoff below is set at 17:00 of that day.
                        DateTime l_dtExpiryDate = Convert.ToDateTime(ConvertToDate(l_objTouchline.m_nExpiryDate));
                        // l_nLastTradeSeconds is never assigned and stays 0, so the expired test
                        // compares the 17:00 expiry against the later of it and the message time.
                        double l_nSecondsToExpiry = (l_dtExpiryDate.Date.AddHours(17) - l_dtBaseDate).TotalSeconds - Math.Max(l_nLastTradeSeconds, l_nMsgTimeSeconds);
                        // For example, a message stamped 16:00 on the expiry day leaves 3600
                        // seconds, so the contract is live. A message stamped 17:30 that day gives
                        // −1800 seconds, so it counts as expired.
                        l_bExpired = l_nSecondsToExpiry < 0;
                        // The pricing clock is the later of the two times, which is the message
                        // time while the last-trade seconds stay 0.
                        l_nTradeSeconds = l_nLastTradeSeconds > l_nMsgTimeSeconds ? l_nLastTradeSeconds : l_nMsgTimeSeconds;
                        DateTime l_dtTradeTime = l_dtBaseDate.AddSeconds(l_nTradeSeconds);
                        // The expiry is rebuilt as text: its default string form is split at the
                        // first space, and " 17:00" is appended to the date part. This relies on
                        // the current culture printing the date before a space.
                        string[] l_strExpiryParts = l_dtExpiryDate.ToString().Split(new char[] { ' ' });
                        l_dtExpiryDate = Convert.ToDateTime(l_strExpiryParts[0] + " 17:00");
                        // The day count runs from the message time to 17:00 on the expiry day.
                        // GetDaysUntilExpiration supplies the count, which may include a fraction
                        // of a day.
                        l_nDaysToExpiry = GetDaysUntilExpiration(l_dtTradeTime, l_dtExpiryDate);
                        // Days are turned into years on a 365-day basis. For example, 73 days
                        // gives 73 / 365 = 0.2, rounded to 8 places.
                        l_nTimeToExpiry = Math.Round(l_nDaysToExpiry / 365d, 8);
                        // The form fields hold percentages. For example, an interest rate of 6.5
                        // becomes 0.065, and a dividend yield of 2 becomes 0.02.
                        l_nInterestRate = m_TxtBoxInterestRatePercent / 100d;
                        l_nDividendYield = m_TxtboxDividendYieldPercent / 100d;

                        // Implied volatility is solved only for contracts that are still live.
                        // Expired contracts keep 0, which later blanks the volatility column.
                        if (!l_bExpired)
                        {
                            l_nImpliedVolatility = Math.Round(CalculateImpliedVolatility(f_nSpotPrice, l_nStkPrc, l_nDividendYield, l_nTimeToExpiry, l_nInterestRate, l_nMarketPrice, l_strOptionType, l_strCalculationMethod), 8);
                            // l_nVolatility is a local that starts at 0, so this test always
                            // passes and the volatility used for the greeks is always the implied
                            // one.
                            if (l_nVolatility == 0)
                            {
                                l_nVolatility = l_nImpliedVolatility;
                            }
                        }
                        // With no spot, or for an expired contract, every greek and the volatility
                        // column are forced to 0, which shows as blank below.
                        if (f_nSpotPrice != 0 && !l_bExpired)
                        {
                            // Delta, gamma and theta all take the just-solved implied volatility
                            // and the same spot, strike, rate, yield and time, so they stay
                            // consistent with one another. Each is rounded to 8 places before
                            // display.
                            l_nDelta = Math.Round(CalculateDelta(f_nSpotPrice, l_nStkPrc, l_nDividendYield, l_nTimeToExpiry, l_nInterestRate, l_nVolatility, l_strOptionType), 8);
                            l_nGamma = Math.Round(CalculateGamma(f_nSpotPrice, l_nStkPrc, l_nDividendYield, l_nTimeToExpiry, l_nInterestRate, l_nVolatility, l_strOptionType), 8);
                            l_nTheta = Math.Round(CalculateTheta(f_nSpotPrice, l_nStkPrc, l_nDividendYield, l_nTimeToExpiry, l_nInterestRate, l_nVolatility, l_strOptionType), 8);
                            l_nVolatility = Math.Round(l_nVolatility, 8);
                        }
                        else
                        {
                            l_nDelta = 0;
                            l_nGamma = 0;
                            l_nTheta = 0;
                            l_nVolatility = 0;
                        }

                        // "CE" writes to the call grid. Every other type goes to the put grid at
                        // the same row index.
                        if (l_strOptionType == "CE")
                        {
                            // An index past the end of the grid's rows throws. The exception is
                            // caught and logged, and no cell changes.
                            DataGridViewRow l_objRow = m_dgvGridView_Call.Rows[l_nRowIndex];

                            // A zero delta shows as blank. Other values are shown with four
                            // decimals, so a delta of 0.5231478 becomes "0.5231".
                            l_objRow.Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = l_nDelta == 0 ? "" : l_nDelta.ToString("0.0000");
                            // Blank cells hold the empty string literal, and string literals are
                            // interned in .NET, so this reference comparison matches the blank
                            // assigned just above. Only non-blank text is parsed back.
                            if (l_objRow.Cells[TERMINAL_COLUMN_NAME_NDELTA].Value != (object)"" && Convert.ToDouble(l_objRow.Cells[TERMINAL_COLUMN_NAME_NDELTA].Value) == 1)
                            {
                                // A delta that rounds to "1.0000" is replaced by the integer 1.
                                // For example, 0.99997 formats as "1.0000", parses back to 1, and
                                // the cell then shows 1.
                                l_objRow.Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = 1;
                            }
                            l_objRow.Cells[TERMINAL_COLUMN_NAME_NGAMMA].Value = l_nGamma == 0 ? "" : l_nGamma.ToString("0.0000");
                            l_objRow.Cells[TERMINAL_COLUMN_NAME_NTHETA].Value = l_nTheta == 0 ? "" : l_nTheta.ToString("0.0000");
                            // A nonzero volatility below 0.00005 formats as "0.0000". The next
                            // check parses that text back to 0 and blanks the cell, so a tiny
                            // volatility never shows as zeros.
                            l_objRow.Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = l_nVolatility == 0 ? "" : l_nVolatility.ToString("0.0000");
                            if (l_objRow.Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value != (object)"" && Convert.ToDouble(l_objRow.Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value) == 0)
                            {
                                l_objRow.Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = "";
                            }

                            // A zero best-buy quantity blanks the cell. On the call grid the
                            // cell's previous fore colour is left unchanged.
                            if (l_nBuyQty == 0)
                            {
                                l_objRow.Cells["nBestBuyQty"].Value = "";
                            }
                            else
                            {
                                // The colour compares the new value with the text already in the
                                // cell. A blank cell counts as 0, so the first nonzero value is
                                // green. The new value is red only when it is lower, so an equal
                                // value also shows green. A null cell skips colouring and only
                                // gets its value.
                                if (l_objRow.Cells["nBestBuyQty"].Value != null)
                                {
                                    string l_strOldBuyQty = l_objRow.Cells["nBestBuyQty"].Value.ToString();
                                    double l_nOldBuyQty = l_strOldBuyQty != "" ? Convert.ToDouble(l_strOldBuyQty) : 0;
                                    l_objRow.Cells["nBestBuyQty"].Style.ForeColor = l_nBuyQty < l_nOldBuyQty ? Color.Red : Color.Green;
                                }
                                // Quantities are written with the default ToString, with no fixed
                                // decimals, unlike prices.
                                l_objRow.Cells["nBestBuyQty"].Value = l_nBuyQty.ToString();
                            }

                            if (l_nSellQty == 0)
                            {
                                l_objRow.Cells["nBestSellQty"].Value = "";
                            }
                            else
                            {
                                if (l_objRow.Cells["nBestSellQty"].Value != null)
                                {
                                    string l_strOldSellQty = l_objRow.Cells["nBestSellQty"].Value.ToString();
                                    double l_nOldSellQty = l_strOldSellQty != "" ? Convert.ToDouble(l_strOldSellQty) : 0;
                                    l_objRow.Cells["nBestSellQty"].Style.ForeColor = l_nSellQty < l_nOldSellQty ? Color.Red : Color.Green;
                                }
                                l_objRow.Cells["nBestSellQty"].Value = l_nSellQty.ToString();
                            }

                            // Bid follows the same blank-on-zero and red-or-green rule as the
                            // quantities, but is written with four decimals, so 82.5 shows as
                            // "82.5000".
                            if (l_nBidPrice == 0)
                            {
                                l_objRow.Cells["Bid"].Value = "";
                            }
                            else
                            {
                                if (l_objRow.Cells["Bid"].Value != null)
                                {
                                    string l_strOldBid = l_objRow.Cells["Bid"].Value.ToString();
                                    double l_nOldBid = l_strOldBid != "" ? Convert.ToDouble(l_strOldBid) : 0;
                                    l_objRow.Cells["Bid"].Style.ForeColor = l_nBidPrice < l_nOldBid ? Color.Red : Color.Green;
                                }
                                l_objRow.Cells["Bid"].Value = l_nBidPrice.ToString("0.0000");
                            }

                            // A zero traded volume blanks only the Volume cell. The
                            // change-in-volume cell keeps whatever it showed before.
                            if (l_nVolume == 0)
                            {
                                l_objRow.Cells["Volume"].Value = "";
                            }
                            else
                            {
                                l_objRow.Cells["Volume"].Value = l_nVolume.ToString();
                                // The ratio is computed before the zero test. With a zero previous
                                // volume the result is infinite or NaN, but the branch below
                                // blanks the cell without using it.
                                l_nChgVolume = (l_nVolume - l_nPrevVolume) / l_nPrevVolume;
                                if (l_nPrevVolume == 0)
                                {
                                    l_objRow.Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = "";
                                }
                                else
                                {
                                    // The ratio is turned into a percentage rounded to 2 places.
                                    // For example, a volume of 1500 against a previous volume of
                                    // 1200 gives 300 / 1200 = 0.25, so the cell shows 25.
                                    l_nChgVolume = Math.Round(l_nChgVolume * 100d, 2);
                                    if (l_nChgVolume == 0)
                                    {
                                        l_objRow.Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = "";
                                        // When the change rounds to 0, the cell is blanked and its
                                        // back colour is set to match the alternating row shading:
                                        // black on even rows, CUIFunctions.OddRowVS on odd rows.
                                        l_objRow.Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Style.BackColor = l_nRowIndex % 2 == 0 ? Color.Black : CUIFunctions.OddRowVS;
                                    }
                                    else
                                    {
                                        l_objRow.Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = l_nChgVolume.ToString();
                                    }
                                }
                            }

                            // Ask follows the same zero and colour rules as Bid, with four
                            // decimals.
                            if (l_nAskPrice == 0)
                            {
                                l_objRow.Cells["Ask"].Value = "";
                            }
                            else
                            {
                                if (l_objRow.Cells["Ask"].Value != null)
                                {
                                    string l_strOldAsk = l_objRow.Cells["Ask"].Value.ToString();
                                    double l_nOldAsk = l_strOldAsk != "" ? Convert.ToDouble(l_strOldAsk) : 0;
                                    l_objRow.Cells["Ask"].Style.ForeColor = l_nAskPrice < l_nOldAsk ? Color.Red : Color.Green;
                                }
                                l_objRow.Cells["Ask"].Value = l_nAskPrice.ToString("0.0000");
                            }

                            // A zero previous OI blanks the current open-interest cell itself.
                            // Otherwise this method only reads that cell's value and never writes
                            // it. A null value there makes ToString throw, which is caught and
                            // logged.
                            if (l_nPreviousOI == 0)
                            {
                                l_objRow.Cells["nOpenInterest"].Value = "";
                            }
                            else if (l_objRow.Cells["nOpenInterest"].Value.ToString() != "")
                            {
                                // Net change is the value now in the row minus the previous OI
                                // from this message. For example, 1200 − 1000 = 200 shows as
                                // "200", and no change formats as "0", which is blanked.
                                double l_nNetChgOI = Convert.ToDouble(l_objRow.Cells["nOpenInterest"].Value) - l_nPreviousOI;
                                string l_strNetChgOI = l_nNetChgOI.ToString();
                                l_objRow.Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = l_strNetChgOI == "0" ? "" : l_strNetChgOI;
                            }

                            // When the previous OI is 0, the open-interest cell was just blanked
                            // above, so this percentage is blanked as well.
                            if (l_nPreviousOI == 0)
                            {
                                l_objRow.Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = "";
                            }
                            else if (l_objRow.Cells["nOpenInterest"].Value != DBNull.Value)
                            {
                                double l_nPercentChgOI = 0;
                                if (l_objRow.Cells["nOpenInterest"].Value.ToString() != "")
                                {
                                    double l_nOIChange = Convert.ToDouble(l_objRow.Cells["nOpenInterest"].Value) - l_nPreviousOI;
                                    double l_nScaledChange = l_nOIChange / 100d;
                                    double l_nScaledPreviousOI = Math.Abs(l_nPreviousOI) / 100d;
                                    // The two divisions by 100 cancel out, so the result is
                                    // (current − previous) / |previous| × 100. For example, 1200
                                    // against 1000 gives 2 / 10 × 100 = 20.
                                    l_nPercentChgOI = Math.Round(l_nScaledChange / l_nScaledPreviousOI * 100d, 2);
                                }
                                // If the open-interest text was blank, the percentage stays 0,
                                // formats as "0" and is shown as blank.
                                string l_strPercentChgOI = l_nPercentChgOI.ToString();
                                l_objRow.Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = l_strPercentChgOI == "0" ? "" : l_strPercentChgOI;
                            }

                            // The LTP is the scaled closing price and follows the same
                            // blank-on-zero, red-or-green and four-decimal rules as Bid and Ask.
                            if (l_nLtp == 0)
                            {
                                l_objRow.Cells["nLTP"].Value = "";
                            }
                            else
                            {
                                if (l_objRow.Cells["nLTP"].Value != null)
                                {
                                    string l_strOldLtp = l_objRow.Cells["nLTP"].Value.ToString();
                                    double l_nOldLtp = l_strOldLtp != "" ? Convert.ToDouble(l_strOldLtp) : 0;
                                    l_objRow.Cells["nLTP"].Style.ForeColor = l_nLtp < l_nOldLtp ? Color.Red : Color.Green;
                                }
                                l_objRow.Cells["nLTP"].Value = l_nLtp.ToString("0.0000");
                            }
                        }
                        else
                        {
                            // The put row uses the same index, which was looked up by strike in
                            // the shared map.
                            DataGridViewRow l_objRow = m_dgvGridView_Put.Rows[l_nRowIndex];

                            l_objRow.Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = l_nDelta == 0 ? "" : l_nDelta.ToString("0.0000");
                            if (l_objRow.Cells[TERMINAL_COLUMN_NAME_NDELTA].Value != (object)"" && Convert.ToDouble(l_objRow.Cells[TERMINAL_COLUMN_NAME_NDELTA].Value) == 1)
                            {
                                l_objRow.Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = 1;
                            }
                            l_objRow.Cells[TERMINAL_COLUMN_NAME_NGAMMA].Value = l_nGamma == 0 ? "" : l_nGamma.ToString("0.0000");
                            l_objRow.Cells[TERMINAL_COLUMN_NAME_NTHETA].Value = l_nTheta == 0 ? "" : l_nTheta.ToString("0.0000");
                            l_objRow.Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = l_nVolatility == 0 ? "" : l_nVolatility.ToString("0.0000");
                            if (l_objRow.Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value != (object)"" && Convert.ToDouble(l_objRow.Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value) == 0)
                            {
                                l_objRow.Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = "";
                            }

                            if (l_nBuyQty == 0)
                            {
                                l_objRow.Cells["nBestBuyQty"].Value = "";
                                // On the put grid, a zero quantity also resets the fore colour to
                                // WhiteSmoke, so no red or green from an earlier update stays on
                                // the blank cell.
                                l_objRow.Cells["nBestBuyQty"].Style.ForeColor = Color.WhiteSmoke;
                            }
                            else
                            {
                                if (l_objRow.Cells["nBestBuyQty"].Value != null)
                                {
                                    string l_strOldBuyQty = l_objRow.Cells["nBestBuyQty"].Value.ToString();
                                    double l_nOldBuyQty = l_strOldBuyQty != "" ? Convert.ToDouble(l_strOldBuyQty) : 0;
                                    l_objRow.Cells["nBestBuyQty"].Style.ForeColor = l_nBuyQty < l_nOldBuyQty ? Color.Red : Color.Green;
                                }
                                l_objRow.Cells["nBestBuyQty"].Value = l_nBuyQty.ToString();
                            }

                            if (l_nSellQty == 0)
                            {
                                l_objRow.Cells["nBestSellQty"].Value = "";
                                // The best-sell cell on the put side gets the same WhiteSmoke
                                // reset when its quantity is zero.
                                l_objRow.Cells["nBestSellQty"].Style.ForeColor = Color.WhiteSmoke;
                            }
                            else
                            {
                                if (l_objRow.Cells["nBestSellQty"].Value != null)
                                {
                                    string l_strOldSellQty = l_objRow.Cells["nBestSellQty"].Value.ToString();
                                    double l_nOldSellQty = l_strOldSellQty != "" ? Convert.ToDouble(l_strOldSellQty) : 0;
                                    l_objRow.Cells["nBestSellQty"].Style.ForeColor = l_nSellQty < l_nOldSellQty ? Color.Red : Color.Green;
                                }
                                l_objRow.Cells["nBestSellQty"].Value = l_nSellQty.ToString();
                            }

                            if (l_nBidPrice == 0)
                            {
                                l_objRow.Cells["Bid"].Value = "";
                            }
                            else
                            {
                                if (l_objRow.Cells["Bid"].Value != null)
                                {
                                    string l_strOldBid = l_objRow.Cells["Bid"].Value.ToString();
                                    double l_nOldBid = l_strOldBid != "" ? Convert.ToDouble(l_strOldBid) : 0;
                                    l_objRow.Cells["Bid"].Style.ForeColor = l_nBidPrice < l_nOldBid ? Color.Red : Color.Green;
                                }
                                l_objRow.Cells["Bid"].Value = l_nBidPrice.ToString("0.0000");
                            }

                            if (l_nVolume == 0)
                            {
                                l_objRow.Cells["Volume"].Value = "";
                            }
                            else
                            {
                                l_objRow.Cells["Volume"].Value = l_nVolume.ToString();
                                l_nChgVolume = (l_nVolume - l_nPrevVolume) / l_nPrevVolume;
                                if (l_nPrevVolume == 0)
                                {
                                    // On the put grid, a zero previous volume also sets the
                                    // change-in-volume fore colour to white before the cell is
                                    // blanked.
                                    l_objRow.Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Style.ForeColor = Color.White;
                                    l_objRow.Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = "";
                                }
                                else
                                {
                                    l_nChgVolume = Math.Round(l_nChgVolume * 100d, 2);
                                    if (l_nChgVolume == 0)
                                    {
                                        l_objRow.Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = "";
                                        l_objRow.Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Style.BackColor = l_nRowIndex % 2 == 0 ? Color.Black : CUIFunctions.OddRowVS;
                                    }
                                    else
                                    {
                                        l_objRow.Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = l_nChgVolume.ToString();
                                    }
                                }
                            }

                            if (l_nAskPrice == 0)
                            {
                                l_objRow.Cells["Ask"].Value = "";
                            }
                            else
                            {
                                if (l_objRow.Cells["Ask"].Value != null)
                                {
                                    string l_strOldAsk = l_objRow.Cells["Ask"].Value.ToString();
                                    double l_nOldAsk = l_strOldAsk != "" ? Convert.ToDouble(l_strOldAsk) : 0;
                                    l_objRow.Cells["Ask"].Style.ForeColor = l_nAskPrice < l_nOldAsk ? Color.Red : Color.Green;
                                }
                                l_objRow.Cells["Ask"].Value = l_nAskPrice.ToString("0.0000");
                            }

                            // The put side handles open interest in the same way: a zero previous
                            // OI blanks the cell, and otherwise the net change is taken from the
                            // value already in the row.
                            if (l_nPreviousOI == 0)
                            {
                                l_objRow.Cells["nOpenInterest"].Value = "";
                            }
                            else if (l_objRow.Cells["nOpenInterest"].Value.ToString() != "")
                            {
                                double l_nNetChgOI = Convert.ToDouble(l_objRow.Cells["nOpenInterest"].Value) - l_nPreviousOI;
                                string l_strNetChgOI = l_nNetChgOI.ToString();
                                l_objRow.Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = l_strNetChgOI == "0" ? "" : l_strNetChgOI;
                            }

                            if (l_nPreviousOI == 0)
                            {
                                l_objRow.Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = "";
                            }
                            else if (l_objRow.Cells["nOpenInterest"].Value != DBNull.Value)
                            {
                                // Here the percentage cell is written only when the open-interest
                                // text is not blank. Blank text leaves the percentage cell as it
                                // was.
                                if (l_objRow.Cells["nOpenInterest"].Value.ToString() != "")
                                {
                                    double l_nOIChange = Convert.ToDouble(l_objRow.Cells["nOpenInterest"].Value) - l_nPreviousOI;
                                    double l_nScaledChange = l_nOIChange / 100d;
                                    double l_nScaledPreviousOI = Math.Abs(l_nPreviousOI) / 100d;
                                    double l_nPercentChgOI = Math.Round(l_nScaledChange / l_nScaledPreviousOI * 100d, 2);
                                    string l_strPercentChgOI = l_nPercentChgOI.ToString();
                                    l_objRow.Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = l_strPercentChgOI == "0" ? "" : l_strPercentChgOI;
                                }
                            }
                            else
                            {
                                l_objRow.Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = "";
                            }

                            if (l_nLtp == 0)
                            {
                                l_objRow.Cells["nLTP"].Value = "";
                            }
                            else
                            {
                                if (l_objRow.Cells["nLTP"].Value != null)
                                {
                                    string l_strOldLtp = l_objRow.Cells["nLTP"].Value.ToString();
                                    double l_nOldLtp = l_strOldLtp != "" ? Convert.ToDouble(l_strOldLtp) : 0;
                                    l_objRow.Cells["nLTP"].Style.ForeColor = l_nLtp < l_nOldLtp ? Color.Red : Color.Green;
                                }
                                l_objRow.Cells["nLTP"].Value = l_nLtp.ToString("0.0000");
                            }
                        }
                    }
                }
                else if (m_bUnderLyingPriceTextBoxValue && m_bApplyButton)
                {
                    int l_nRowIndex = 0;
                    string l_strOptionType = "";
                    double l_nBuyQty = 0, l_nSellQty = 0, l_nBidPrice = 0, l_nAskPrice = 0, l_nLtp = 0, l_nStkPrc = 0, l_nMarketPrice = 0;
                    double l_nImpliedVolatility = 0, l_nDelta = 0, l_nGamma = 0, l_nTheta = 0, l_nPreviousOI = 0, l_nVolume = 0;
                    double l_nMsgTimeSeconds = 0, l_nLastTradeSeconds = 0, l_nTradeSeconds = 0, l_nDaysToExpiry = 0, l_nTimeToExpiry = 0;
                    double l_nInterestRate = 0, l_nPrevVolume = 0, l_nVolatility = 0, l_nDividendYield = 0, l_nChgVolume = 0;
                    bool l_bExpired = false;
                    string l_strCalculationMethod = INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES;
                    CMarketWatchDataInfo l_objMarketWatchDataInfo = new CMarketWatchDataInfo();
                    // The message is cast the same way, so a message of another type is caught and
                    // logged here as well.
                    CTickerPlantNCXFAOTouchline l_objTouchline = (CTickerPlantNCXFAOTouchline)f_objGeneralMessage;

                    l_nPreviousOI = Convert.ToDouble(l_objTouchline.m_nPreviousOI);
                    l_nBuyQty = Convert.ToDouble(l_objTouchline.m_objTickerPlantNCXFAOBestBuy[0].m_nBestBuyOrderQty);
                    l_nSellQty = Convert.ToDouble(l_objTouchline.m_objTickerPlantNCXFAOBestSell[0].m_nBestSellOrderQty);
                    l_nBidPrice = Convert.ToDouble(l_objTouchline.m_objTickerPlantNCXFAOBestBuy[0].m_nBestBuyOrderPrice) / 10000d;
                    l_nAskPrice = Convert.ToDouble(l_objTouchline.m_objTickerPlantNCXFAOBestSell[0].m_nBestSellOrderPrice) / 10000d;
                    l_nLtp = Convert.ToDouble(l_objTouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice) / 10000d;
                    l_nMarketPrice = Convert.ToDouble(l_objTouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice) / 10000d;
                    l_nVolume = Convert.ToDouble(l_objTouchline.m_nTotalTradedQty);
                    string l_strStrikeKey = l_objTouchline.m_nStrikePrice.ToString();
                    l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objTouchline.m_btOptionType);

                    // Previous OI is recorded first-value-wins per strike, just as in the live
                    // branch. Both branches share these dictionaries, so whichever branch sees a
                    // strike first fixes its value.
                    if (l_strOptionType == "CE")
                    {
                        if (!m_objCallPreOIKeyValue.ContainsKey(l_strStrikeKey))
                        {
                            m_objCallPreOIKeyValue.Add(l_strStrikeKey, l_nPreviousOI);
                        }
                    }
                    else if (!m_objPUTPreOIKeyValue.ContainsKey(l_strStrikeKey))
                    {
                        m_objPUTPreOIKeyValue.Add(l_strStrikeKey, l_nPreviousOI);
                    }

                    // The same strike-row and broadcast-key test applies, so an entered price only
                    // re-prices rows that are shown and subscribed.
                    if (m_objStrikepriceKeyValue.Contains(l_strStrikeKey) && m_objHashTableEqFAOBroadCastKey.Contains(f_strKeyInfo))
                    {
                        l_nRowIndex = Convert.ToInt32(m_objStrikepriceKeyValue[l_strStrikeKey]);
                        l_nPrevVolume = Convert.ToDouble(l_objTouchline.m_nPrevVolume);
                        l_nStkPrc = l_objTouchline.m_nStrikePrice * 0.0001;

                        // The expiry timing is the same: seconds from the fixed base, a 17:00
                        // cutoff on the expiry day, and a 365-day year for the time to expiry.
                        DateTime l_dtBaseDate = new DateTime(1980, 1, 1);
                        string l_strMsgTime = ConvertToDate(l_objTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp);
                        if (l_strMsgTime == "")
                        {
                            l_nMsgTimeSeconds = (DateTime.Now - l_dtBaseDate).TotalSeconds;
                        }
                        else
                        {
                            l_nMsgTimeSeconds = (Convert.ToDateTime(l_strMsgTime) - l_dtBaseDate).TotalSeconds;
                        }
                        DateTime l_dtExpiryDate = Convert.ToDateTime(ConvertToDate(l_objTouchline.m_nExpiryDate));
                        double l_nSecondsToExpiry = (l_dtExpiryDate.Date.AddHours(17) - l_dtBaseDate).TotalSeconds - Math.Max(l_nLastTradeSeconds, l_nMsgTimeSeconds);
                        l_bExpired = l_nSecondsToExpiry < 0;
                        l_nTradeSeconds = l_nLastTradeSeconds > l_nMsgTimeSeconds ? l_nLastTradeSeconds : l_nMsgTimeSeconds;
                        DateTime l_dtTradeTime = l_dtBaseDate.AddSeconds(l_nTradeSeconds);
                        string[] l_strExpiryParts = l_dtExpiryDate.ToString().Split(new char[] { ' ' });
                        l_dtExpiryDate = Convert.ToDateTime(l_strExpiryParts[0] + " 17:00");
                        l_nDaysToExpiry = GetDaysUntilExpiration(l_dtTradeTime, l_dtExpiryDate);
                        l_nTimeToExpiry = Math.Round(l_nDaysToExpiry / 365d, 8);
                        l_nInterestRate = m_TxtBoxInterestRatePercent / 100d;
                        l_nDividendYield = m_TxtboxDividendYieldPercent / 100d;

                        if (!l_bExpired)
                        {
                            // Implied volatility is solved against the entered underlying price
                            // rather than f_nSpotPrice, with the same strike, rates, time and
                            // closing price.
                            l_nImpliedVolatility = Math.Round(CalculateImpliedVolatility(m_nUnderLyingPriceTextBoxValue, l_nStkPrc, l_nDividendYield, l_nTimeToExpiry, l_nInterestRate, l_nMarketPrice, l_strOptionType, l_strCalculationMethod), 8);
                            if (l_nVolatility == 0)
                            {
                                l_nVolatility = l_nImpliedVolatility;
                            }
                        }
                        // An entered price of 0, or an expired contract, blanks all greeks, just as
                        // a zero live spot does.
                        if (m_nUnderLyingPriceTextBoxValue != 0 && !l_bExpired)
                        {
                            // The greeks take the entered price and the implied volatility solved
                            // against it, so changing the entered value re-prices every row that
                            // receives a message.
                            l_nDelta = Math.Round(CalculateDelta(m_nUnderLyingPriceTextBoxValue, l_nStkPrc, l_nDividendYield, l_nTimeToExpiry, l_nInterestRate, l_nVolatility, l_strOptionType), 8);
                            l_nGamma = Math.Round(CalculateGamma(m_nUnderLyingPriceTextBoxValue, l_nStkPrc, l_nDividendYield, l_nTimeToExpiry, l_nInterestRate, l_nVolatility, l_strOptionType), 8);
                            l_nTheta = Math.Round(CalculateTheta(m_nUnderLyingPriceTextBoxValue, l_nStkPrc, l_nDividendYield, l_nTimeToExpiry, l_nInterestRate, l_nVolatility, l_strOptionType), 8);
                            l_nVolatility = Math.Round(l_nVolatility, 8);
                        }
                        else
                        {
                            l_nDelta = 0;
                            l_nGamma = 0;
                            l_nTheta = 0;
                            l_nVolatility = 0;
                        }

                        // The cell writes that follow match the live branch column for column. The
                        // only addition is the spot-price column at the end of each row.
                        if (l_strOptionType == "CE")
                        {
                            DataGridViewRow l_objRow = m_dgvGridView_Call.Rows[l_nRowIndex];

                            // Delta display follows the same rules as before: blank for 0, four
                            // decimals otherwise, and the integer 1 when the value rounds to
                            // "1.0000".
                            l_objRow.Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = l_nDelta == 0 ? "" : l_nDelta.ToString("0.0000");
                            if (l_objRow.Cells[TERMINAL_COLUMN_NAME_NDELTA].Value != (object)"" && Convert.ToDouble(l_objRow.Cells[TERMINAL_COLUMN_NAME_NDELTA].Value) == 1)
                            {
                                l_objRow.Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = 1;
                            }
                            l_objRow.Cells[TERMINAL_COLUMN_NAME_NGAMMA].Value = l_nGamma == 0 ? "" : l_nGamma.ToString("0.0000");
                            l_objRow.Cells[TERMINAL_COLUMN_NAME_NTHETA].Value = l_nTheta == 0 ? "" : l_nTheta.ToString("0.0000");
                            // Volatility that formats as "0.0000" is blanked here too, by parsing
                            // the written text back.
                            l_objRow.Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = l_nVolatility == 0 ? "" : l_nVolatility.ToString("0.0000");
                            if (l_objRow.Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value != (object)"" && Convert.ToDouble(l_objRow.Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value) == 0)
                            {
                                l_objRow.Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = "";
                            }

                            if (l_nBuyQty == 0)
                            {
                                l_objRow.Cells["nBestBuyQty"].Value = "";
                            }
                            else
                            {
                                if (l_objRow.Cells["nBestBuyQty"].Value != null)
                                {
                                    string l_strOldBuyQty = l_objRow.Cells["nBestBuyQty"].Value.ToString();
                                    double l_nOldBuyQty = l_strOldBuyQty != "" ? Convert.ToDouble(l_strOldBuyQty) : 0;
                                    l_objRow.Cells["nBestBuyQty"].Style.ForeColor = l_nBuyQty < l_nOldBuyQty ? Color.Red : Color.Green;
                                }
                                l_objRow.Cells["nBestBuyQty"].Value = l_nBuyQty.ToString();
                            }

                            if (l_nSellQty == 0)
                            {
                                l_objRow.Cells["nBestSellQty"].Value = "";
                            }
                            else
                            {
                                if (l_objRow.Cells["nBestSellQty"].Value != null)
                                {
                                    string l_strOldSellQty = l_objRow.Cells["nBestSellQty"].Value.ToString();
                                    double l_nOldSellQty = l_strOldSellQty != "" ? Convert.ToDouble(l_strOldSellQty) : 0;
                                    l_objRow.Cells["nBestSellQty"].Style.ForeColor = l_nSellQty < l_nOldSellQty ? Color.Red : Color.Green;
                                }
                                l_objRow.Cells["nBestSellQty"].Value = l_nSellQty.ToString();
                            }

                            if (l_nBidPrice == 0)
                            {
                                l_objRow.Cells["Bid"].Value = "";
                            }
                            else
                            {
                                if (l_objRow.Cells["Bid"].Value != null)
                                {
                                    string l_strOldBid = l_objRow.Cells["Bid"].Value.ToString();
                                    double l_nOldBid = l_strOldBid != "" ? Convert.ToDouble(l_strOldBid) : 0;
                                    l_objRow.Cells["Bid"].Style.ForeColor = l_nBidPrice < l_nOldBid ? Color.Red : Color.Green;
                                }
                                l_objRow.Cells["Bid"].Value = l_nBidPrice.ToString("0.0000");
                            }

                            if (l_nVolume == 0)
                            {
                                l_objRow.Cells["Volume"].Value = "";
                            }
                            else
                            {
                                l_objRow.Cells["Volume"].Value = l_nVolume.ToString();
                                // As in the live branch, a zero previous volume makes this ratio
                                // infinite or NaN, and the branch below blanks the cell without
                                // using it.
                                l_nChgVolume = (l_nVolume - l_nPrevVolume) / l_nPrevVolume;
                                if (l_nPrevVolume == 0)
                                {
                                    l_objRow.Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = "";
                                }
                                else
                                {
                                    l_nChgVolume = Math.Round(l_nChgVolume * 100d, 2);
                                    if (l_nChgVolume == 0)
                                    {
                                        l_objRow.Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = "";
                                        l_objRow.Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Style.BackColor = l_nRowIndex % 2 == 0 ? Color.Black : CUIFunctions.OddRowVS;
                                    }
                                    else
                                    {
                                        l_objRow.Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = l_nChgVolume.ToString();
                                    }
                                }
                            }

                            if (l_nAskPrice == 0)
                            {
                                l_objRow.Cells["Ask"].Value = "";
                            }
                            else
                            {
                                if (l_objRow.Cells["Ask"].Value != null)
                                {
                                    string l_strOldAsk = l_objRow.Cells["Ask"].Value.ToString();
                                    double l_nOldAsk = l_strOldAsk != "" ? Convert.ToDouble(l_strOldAsk) : 0;
                                    l_objRow.Cells["Ask"].Style.ForeColor = l_nAskPrice < l_nOldAsk ? Color.Red : Color.Green;
                                }
                                l_objRow.Cells["Ask"].Value = l_nAskPrice.ToString("0.0000");
                            }

                            // Net and percent OI changes are worked out from the open-interest
                            // value already in the row, against this message's previous OI.
                            if (l_nPreviousOI == 0)
                            {
                                l_objRow.Cells["nOpenInterest"].Value = "";
                            }
                            else if (l_objRow.Cells["nOpenInterest"].Value.ToString() != "")
                            {
                                double l_nNetChgOI = Convert.ToDouble(l_objRow.Cells["nOpenInterest"].Value) - l_nPreviousOI;
                                string l_strNetChgOI = l_nNetChgOI.ToString();
                                l_objRow.Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = l_strNetChgOI == "0" ? "" : l_strNetChgOI;
                            }

                            if (l_nPreviousOI == 0)
                            {
                                l_objRow.Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = "";
                            }
                            else if (l_objRow.Cells["nOpenInterest"].Value != DBNull.Value)
                            {
                                double l_nPercentChgOI = 0;
                                if (l_objRow.Cells["nOpenInterest"].Value.ToString() != "")
                                {
                                    double l_nOIChange = Convert.ToDouble(l_objRow.Cells["nOpenInterest"].Value) - l_nPreviousOI;
                                    double l_nScaledChange = l_nOIChange / 100d;
                                    double l_nScaledPreviousOI = Math.Abs(l_nPreviousOI) / 100d;
                                    // For example, an open interest of 800 against a previous OI
                                    // of 1000 gives −2 / 10 × 100 = −20, so the cell shows -20.
                                    l_nPercentChgOI = Math.Round(l_nScaledChange / l_nScaledPreviousOI * 100d, 2);
                                }
                                string l_strPercentChgOI = l_nPercentChgOI.ToString();
                                l_objRow.Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = l_strPercentChgOI == "0" ? "" : l_strPercentChgOI;
                            }

                            if (l_nLtp == 0)
                            {
                                l_objRow.Cells["nLTP"].Value = "";
                            }
                            else
                            {
                                if (l_objRow.Cells["nLTP"].Value != null)
                                {
                                    string l_strOldLtp = l_objRow.Cells["nLTP"].Value.ToString();
                                    double l_nOldLtp = l_strOldLtp != "" ? Convert.ToDouble(l_strOldLtp) : 0;
                                    l_objRow.Cells["nLTP"].Style.ForeColor = l_nLtp < l_nOldLtp ? Color.Red : Color.Green;
                                }
                                l_objRow.Cells["nLTP"].Value = l_nLtp.ToString("0.0000");
                            }

                            // The entered price is written into the row's spot-price column, blank
                            // when it is 0. The live branch does not write this column.
                            l_objRow.Cells[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value = m_nUnderLyingPriceTextBoxValue == 0 ? "" : m_nUnderLyingPriceTextBoxValue.ToString();
                        }
                        else
                        {
                            // The put row gets the same entered-price values, with the put grid's
                            // extra colour resets.
                            DataGridViewRow l_objRow = m_dgvGridView_Put.Rows[l_nRowIndex];

                            l_objRow.Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = l_nDelta == 0 ? "" : l_nDelta.ToString("0.0000");
                            if (l_objRow.Cells[TERMINAL_COLUMN_NAME_NDELTA].Value != (object)"" && Convert.ToDouble(l_objRow.Cells[TERMINAL_COLUMN_NAME_NDELTA].Value) == 1)
                            {
                                l_objRow.Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = 1;
                            }
                            l_objRow.Cells[TERMINAL_COLUMN_NAME_NGAMMA].Value = l_nGamma == 0 ? "" : l_nGamma.ToString("0.0000");
                            l_objRow.Cells[TERMINAL_COLUMN_NAME_NTHETA].Value = l_nTheta == 0 ? "" : l_nTheta.ToString("0.0000");
                            l_objRow.Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = l_nVolatility == 0 ? "" : l_nVolatility.ToString("0.0000");
                            if (l_objRow.Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value != (object)"" && Convert.ToDouble(l_objRow.Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value) == 0)
                            {
                                l_objRow.Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = "";
                            }

                            if (l_nBuyQty == 0)
                            {
                                l_objRow.Cells["nBestBuyQty"].Value = "";
                                // As in the live put branch, a zero quantity resets the fore
                                // colour to WhiteSmoke.
                                l_objRow.Cells["nBestBuyQty"].Style.ForeColor = Color.WhiteSmoke;
                            }
                            else
                            {
                                if (l_objRow.Cells["nBestBuyQty"].Value != null)
                                {
                                    string l_strOldBuyQty = l_objRow.Cells["nBestBuyQty"].Value.ToString();
                                    double l_nOldBuyQty = l_strOldBuyQty != "" ? Convert.ToDouble(l_strOldBuyQty) : 0;
                                    l_objRow.Cells["nBestBuyQty"].Style.ForeColor = l_nBuyQty < l_nOldBuyQty ? Color.Red : Color.Green;
                                }
                                l_objRow.Cells["nBestBuyQty"].Value = l_nBuyQty.ToString();
                            }

                            if (l_nSellQty == 0)
                            {
                                l_objRow.Cells["nBestSellQty"].Value = "";
                                l_objRow.Cells["nBestSellQty"].Style.ForeColor = Color.WhiteSmoke;
                            }
                            else
                            {
                                if (l_objRow.Cells["nBestSellQty"].Value != null)
                                {
                                    string l_strOldSellQty = l_objRow.Cells["nBestSellQty"].Value.ToString();
                                    double l_nOldSellQty = l_strOldSellQty != "" ? Convert.ToDouble(l_strOldSellQty) : 0;
                                    l_objRow.Cells["nBestSellQty"].Style.ForeColor = l_nSellQty < l_nOldSellQty ? Color.Red : Color.Green;
                                }
                                l_objRow.Cells["nBestSellQty"].Value = l_nSellQty.ToString();
                            }

                            if (l_nBidPrice == 0)
                            {
                                l_objRow.Cells["Bid"].Value = "";
                            }
                            else
                            {
                                if (l_objRow.Cells["Bid"].Value != null)
                                {
                                    string l_strOldBid = l_objRow.Cells["Bid"].Value.ToString();
                                    double l_nOldBid = l_strOldBid != "" ? Convert.ToDouble(l_strOldBid) : 0;
                                    l_objRow.Cells["Bid"].Style.ForeColor = l_nBidPrice < l_nOldBid ? Color.Red : Color.Green;
                                }
                                l_objRow.Cells["Bid"].Value = l_nBidPrice.ToString("0.0000");
                            }

                            if (l_nVolume == 0)
                            {
                                l_objRow.Cells["Volume"].Value = "";
                            }
                            else
                            {
                                l_objRow.Cells["Volume"].Value = l_nVolume.ToString();
                                l_nChgVolume = (l_nVolume - l_nPrevVolume) / l_nPrevVolume;
                                if (l_nPrevVolume == 0)
                                {
                                    // A zero previous volume sets the change-in-volume text colour
                                    // to white, as in the live put branch.
                                    l_objRow.Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Style.ForeColor = Color.White;
                                    l_objRow.Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = "";
                                }
                                else
                                {
                                    l_nChgVolume = Math.Round(l_nChgVolume * 100d, 2);
                                    if (l_nChgVolume == 0)
                                    {
                                        l_objRow.Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = "";
                                        l_objRow.Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Style.BackColor = l_nRowIndex % 2 == 0 ? Color.Black : CUIFunctions.OddRowVS;
                                    }
                                    else
                                    {
                                        l_objRow.Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = l_nChgVolume.ToString();
                                    }
                                }
                            }

                            if (l_nAskPrice == 0)
                            {
                                l_objRow.Cells["Ask"].Value = "";
                            }
                            else
                            {
                                if (l_objRow.Cells["Ask"].Value != null)
                                {
                                    string l_strOldAsk = l_objRow.Cells["Ask"].Value.ToString();
                                    double l_nOldAsk = l_strOldAsk != "" ? Convert.ToDouble(l_strOldAsk) : 0;
                                    l_objRow.Cells["Ask"].Style.ForeColor = l_nAskPrice < l_nOldAsk ? Color.Red : Color.Green;
                                }
                                l_objRow.Cells["Ask"].Value = l_nAskPrice.ToString("0.0000");
                            }

                            if (l_nPreviousOI == 0)
                            {
                                l_objRow.Cells["nOpenInterest"].Value = "";
                            }
                            else if (l_objRow.Cells["nOpenInterest"].Value.ToString() != "")
                            {
                                double l_nNetChgOI = Convert.ToDouble(l_objRow.Cells["nOpenInterest"].Value) - l_nPreviousOI;
                                string l_strNetChgOI = l_nNetChgOI.ToString();
                                l_objRow.Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = l_strNetChgOI == "0" ? "" : l_strNetChgOI;
                            }

                            if (l_nPreviousOI == 0)
                            {
                                l_objRow.Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = "";
                            }
                            else if (l_objRow.Cells["nOpenInterest"].Value != DBNull.Value)
                            {
                                // Blank open-interest text leaves the percentage cell unchanged on
                                // this path.
                                if (l_objRow.Cells["nOpenInterest"].Value.ToString() != "")
                                {
                                    double l_nOIChange = Convert.ToDouble(l_objRow.Cells["nOpenInterest"].Value) - l_nPreviousOI;
                                    double l_nScaledChange = l_nOIChange / 100d;
                                    double l_nScaledPreviousOI = Math.Abs(l_nPreviousOI) / 100d;
                                    double l_nPercentChgOI = Math.Round(l_nScaledChange / l_nScaledPreviousOI * 100d, 2);
                                    string l_strPercentChgOI = l_nPercentChgOI.ToString();
                                    l_objRow.Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = l_strPercentChgOI == "0" ? "" : l_strPercentChgOI;
                                }
                            }
                            else
                            {
                                l_objRow.Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = "";
                            }

                            if (l_nLtp == 0)
                            {
                                l_objRow.Cells["nLTP"].Value = "";
                            }
                            else
                            {
                                if (l_objRow.Cells["nLTP"].Value != null)
                                {
                                    string l_strOldLtp = l_objRow.Cells["nLTP"].Value.ToString();
                                    double l_nOldLtp = l_strOldLtp != "" ? Convert.ToDouble(l_strOldLtp) : 0;
                                    l_objRow.Cells["nLTP"].Style.ForeColor = l_nLtp < l_nOldLtp ? Color.Red : Color.Green;
                                }
                                l_objRow.Cells["nLTP"].Value = l_nLtp.ToString("0.0000");
                            }

                            // The put row also shows the entered underlying price, blank when it
                            // is 0.
                            l_objRow.Cells[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value = m_nUnderLyingPriceTextBoxValue == 0 ? "" : m_nUnderLyingPriceTextBoxValue.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the cast, parsing, indexing or the calculators ends up here.
                // It is logged under this form and method name with level 3, and the method
                // returns normally, so the caller never sees the failure.
                CErrorLog.WriteLog("CFrmOptionChainReq", "UpdateRecordsInGridViewForNSECUR()", ex.Message, 3);
            }
        }
    }
}
