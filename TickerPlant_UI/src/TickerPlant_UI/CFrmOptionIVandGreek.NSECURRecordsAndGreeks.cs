/*
 * Feeds NSE currency option touchline messages into the call and put grids of the option chain
 * window, and derives implied volatility and the Greeks for each strike.
 * UpdateRecordsInGridViewForNSECUR reads one touchline and stores its traded quantity and previous
 * open interest in dictionaries shared with the rest of the form. It then works out years to
 * expiry from the header timestamp and the chosen settlement date, calls the pricing helpers and
 * writes formatted results into the row that m_objStrikepriceKeyValue gives for the strike.
 * CalculateTheoreticalPrice, CalculateDelta, CalculateVega, CalculateTheta, CalculateGamma and
 * CalculateRho take spot, strike, yield, years, rate and volatility as decimal fractions. Each of
 * them returns 0 when the spot is 0 or when an exception is caught and logged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

using TickerPlant_Common;
using FennoRel;

// BSE Start
using TickerPlant_BSE;
// BSE End

// NSE Start
using TickerPlant_NSE;
// NSE End

// MCX_SX Start
using TickerPlant_MCX_SE;
// MCX_SX End

// NCX Start
using TickerPlant_NCX;
// NCX End

// GEF Start
using TickerPlant_GeneralFeed;
// GEF End

// MCX Start
using TickerPlant_MCX;
// MCX End

// NCDEX Start
using TickerPlant_NCDEX;
// NCDEX End

// CCIL Start
using TickerPlant_CCIL;
// CCIL End

// ICE Start
using TickerPlant_ICE;
// ICE End

// ACE Start
using TickerPlant_ACE;
// ACE End

// ICEX Start
using TickerPlant_ICEX;
// ICEX End

// SMX Start
using TickerPlant_SMX;
// SMX End

// DGCX Start
using TickerPlant_DGCX;
// DGCX End

// GBOT Start
using TickerPlant_GBOT;
// GBOT End

// BFX Start
using TickerPlant_BFX;
// BFX End

// USE Start
using TickerPlant_USE;
// USE End

// BSEINX Start
using TickerPlant_BSEINX;
// BSEINX End

// COMEX Start
using TickerPlant_COMEX;
// COMEX End

// NYMEX Start
using TickerPlant_NYMEX;
// NYMEX End

// CSE Start
using TickerPlant_CSE;
// CSE End

// NSEL Start
using TickerPlant_NSEL;
// NSEL End

// PRECIOUS_METAL Start
using TickerPlant_PRECIOUSMETAL;
// PRECIOUS_METAL End

// INTL_FOREX Start
using TickerPlant_INTL_FOREX;
// INTL_FOREX End

// MONEYMARKET Start
using TickerPlant_MoneyMarket;
// MONEYMARKET End

// Tullett Start
using TickerPlant_Tullett;
// Tullett End

// FIMMDA Start
using TickerPlant_FIMMDA;
// FIMMDA End

// FBIL Start
using TickerPlant_FBIL;
// FBIL End

// GLOBALINDICES Start
using TickerPlant_GlobalIndices;
// GLOBALINDICES End

// SGX Start
using TickerPlant_SGX;
// SGX End

//NMCE Start
using TickerPlant_NMCE;
//NMCE End

// CBOT Start
using TickerPlant_CBOT;
// CBOT End

// CME Start
using TickerPlant_CME;
// CME End

// BURSAMALAYSIA Start
using TickerPlant_BURSAMALAYSIA;
// BURSAMALAYSIA End

// LIFFE Start
using TickerPlant_LIFFE;
// LIFFE End

// INSURANCE Start
using TickerPlant_Insurance;
// INSURANCE End

// MUTUALFUND Start
using TickerPlant_MutualFund;
// MUTUALFUND End

// ECOIND Start
using TickerPlant_ECOIND;
// ECOIND End

// DCE Start
using TickerPlant_DCE;
// DCE End

// DOWJONESNEWS Start
using TickerPlant_DowJonesNews;
// DOWJONESNEWS End

// Spread Start
using Tickerplant_SpreadSymbol;
// Spread End

// Tickerplant_NorviNor Start
using TickerPlant_NorviNor;
// Tickerplant_NorviNor End

// TickerPlant_TPContentsNews Start
using TickerPlant_TPContentsNews;
// TickerPlant_TPContentsNews End

// TickerPlant_CMOTSNews Start
using TickerPlant_CMOTSNews;
using ZALVORIX;
// TickerPlant_CMOTSNews End

namespace TickerPlant_UI
{
    /// <summary>
    /// This class is for Creating a OptionsGreeks UI Window
    /// </summary>
    public partial class CFrmOptionIVandGreek : frmUIBaseAsync, IGeneralUIWindow
    {
        #region NSE CUR

        /// <summary>
        /// To Update the Grid for NSECUR and NSEFUT
        /// </summary>
        /// <param name="f_objGeneralMessage">It has all the message Datas</param>
        /// <param name="f_nOnlineFlag">True - real time dataFalse - Archived data</param>
        /// <param name="f_strKeyInfo">Holds the KeyInfo</param>
        /// <param name="f_nSpotPrice">Spot Price</param>
        private void UpdateRecordsInGridViewForNSECUR(CGeneralMessage f_objGeneralMessage, short f_nOnlineFlag, string f_strKeyInfo, double f_nSpotPrice)
        {
            try
            {
                // Work goes ahead only when m_bApplyButton is true and
                // m_bUnderLyingPriceTextBoxValue is false. In every other state the message is
                // dropped without touching the dictionaries or the grids.
                if ((!(m_bUnderLyingPriceTextBoxValue)) && (m_bApplyButton))
                {
                    // Every per-message value starts at zero, so a branch that skips a calculation
                    // leaves a zero. The display code later turns that zero into an empty cell.
                    int nRowIndex = 0;
                    // Holds the option type text with trailing null characters removed. "CE"
                    // selects the call side and any other value selects the put side.
                    string optionType = "";
                    double nTradeTickerPlantROUND = 0d;
                    double nStrikePrice = 0d;
                    double nPreVolume = 0d;
                    double nPreOI = 0d;
                    double nBestBuyOrderQty = 0d;
                    double nBestSellOrderQty = 0d;
                    double nBestBuyOrderPrice = 0d;
                    double nBestSellOrderPrice = 0d;

                    // The closing price from the OHLC block is copied here and into
                    // nTradeTickerPlantROUND. This copy is the market price that the implied
                    // volatility solver must match.
                    double nClosePriceROUND = 0d;
                    double nTotalTradedQty = 0d;
                    double nDelta = 0d;
                    double nGamma = 0d;
                    double nRho = 0d;
                    double nTheta = 0d;
                    double nVega = 0d;
                    double nFRho = 0d;

                    // A local despite its f_ prefix. It stays 0 unless the dividend yield text box
                    // holds a positive number.
                    double f_nDividendYield = 0d;
                    double nTimeToExper = 0d;

                    // All three times are seconds counted from 1 January 1980, the epoch built as
                    // date1 below. lastTradeTime is never assigned in this method, so it stays 0
                    // and the broadcast time is what decides expiry and the reference instant.
                    double intermediateTime = 0d;
                    double broadCastTime = 0d;
                    double lastTradeTime = 0d;


                    // Comes either from the calendar date the user chose or from the contract
                    // expiry, and is always assigned before use on the pricing path.
                    DateTime settelmentDate;
                    bool expireFlag = false;
                    // Fixed to INFOFEED_CALCULATION_METHOD_GERMAN_KOHLHAGEN and passed only to
                    // CalculateImpliedVolatility. The Greek helpers below take no method argument.
                    string optionPricingFactor = INFOFEED_CALCULATION_METHOD_GERMAN_KOHLHAGEN;

                    double nStrikePriceRound = 0d;
                    double ninterestRatePercent = 0d;
                    double nImpliedVolatilityPercent = 0d;
                    // Despite its name, nPrice holds the volatility used for every Greek, not a
                    // price. It starts at 0 so that the solved implied volatility is copied into
                    // it.
                    double nPrice = 0d;
                    // Stays empty unless pricing runs, so the date-time cell is cleared for
                    // messages that are not priced.
                    string operationTime = "";


                    #region FAOOHLC
                    // The message is cast to the NCX FAO touchline type. A message of any other
                    // type throws InvalidCastException, the outer catch logs it, and nothing is
                    // updated.
                    CTickerPlantNCXFAOTouchline objouchline = (CTickerPlantNCXFAOTouchline)f_objGeneralMessage;
                    // Holds the raw integer strike for now. It is rescaled by 0.0001 before
                    // pricing, while key keeps the unscaled text.
                    nStrikePrice = Convert.ToDouble(objouchline.m_nStrikePrice);

                    nStrikePriceRound = Convert.ToDouble(objouchline.m_nStrikePrice);
                    nPreOI = Convert.ToDouble(objouchline.m_nPreviousOI);
                    // Only the first depth level of best buy and best sell is read. An empty depth
                    // collection throws here and ends the update through the catch.
                    nBestBuyOrderQty = Convert.ToDouble(objouchline.m_objTickerPlantNCXFAOBestBuy[0].m_nBestBuyOrderQty);
                    nBestSellOrderQty = Convert.ToDouble(objouchline.m_objTickerPlantNCXFAOBestSell[0].m_nBestSellOrderQty);
                    // Feed prices are integers in ten-thousandths, so a raw 823450 becomes 82.345
                    // after the division.
                    nBestBuyOrderPrice = Convert.ToDouble(objouchline.m_objTickerPlantNCXFAOBestBuy[0].m_nBestBuyOrderPrice) / 10000.00;
                    nBestSellOrderPrice = Convert.ToDouble(objouchline.m_objTickerPlantNCXFAOBestSell[0].m_nBestSellOrderPrice) / 10000.00;
                    // The closing price also serves as the traded price. It is shown in the nLTP
                    // column, and a zero value skips all pricing further down.
                    nTradeTickerPlantROUND = Convert.ToDouble(objouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice) / 10000.00;
                    nClosePriceROUND = Convert.ToDouble(objouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice) / 10000.00;
                    nTotalTradedQty = Convert.ToDouble(objouchline.m_nTotalTradedQty);

                    // The spot used for this message is stored in the form field before any
                    // lookup, so the field changes even when the strike has no row in the grid.
                    m_nSpotPriceNCX = f_nSpotPrice;
                    // key is the raw strike as text, for example "8234500". It indexes both the
                    // previous open interest dictionaries and m_objStrikepriceKeyValue, so all of
                    // them must use this same unscaled form.
                    string key = objouchline.m_nStrikePrice.ToString();
                    optionType = CCommonFunctions.RemoveTrailingNullChar(objouchline.m_btOptionType);

                    #region CREATE TRADED DICTIONARY
                    // Traded quantity is stored only for keys already in m_dicOptionList, and an
                    // unknown key is not added. The loop finds the same entry that ContainsKey
                    // found and breaks right after the write, so the enumeration never advances
                    // over a dictionary it has just changed.
                    if (m_dicOptionList.ContainsKey(f_strKeyInfo))
                    {
                        foreach (var lstItem in m_dicOptionList)
                        {
                            if (f_strKeyInfo == lstItem.Key)
                            {
                                m_dicOptionList[f_strKeyInfo] = nTotalTradedQty;
                                break;
                            }
                        }
                    }
                    #endregion

                    // Previous open interest is recorded only for contracts whose expiry equals
                    // the selected m_nExpDate. The key is strike, underscore and expiry, and an
                    // existing entry is overwritten so that repeated messages keep the latest
                    // value.
                    if (optionType == "CE")
                    {
                        if (m_nExpDate == objouchline.m_nExpiryDate)
                        {
                            if (m_objCallPreOIKeyValue.ContainsKey(key + "_" + m_nExpDate.ToString()))
                            {
                                m_objCallPreOIKeyValue[key + "_" + m_nExpDate.ToString()] = nPreOI;
                            }
                            else
                            {
                                m_objCallPreOIKeyValue.Add(key + "_" + m_nExpDate.ToString(), nPreOI);
                            }
                        }
                    }
                    else
                    {
                        // Every option type other than "CE" lands here, so the put dictionary also
                        // takes any unexpected type text.
                        if (m_nExpDate == objouchline.m_nExpiryDate)
                        {
                            if (m_objPUTPreOIKeyValue.ContainsKey(key + "_" + m_nExpDate.ToString()))
                            {
                                m_objPUTPreOIKeyValue[key + "_" + m_nExpDate.ToString()] = nPreOI;
                            }
                            else
                            {
                                m_objPUTPreOIKeyValue.Add(key + "_" + m_nExpDate.ToString(), nPreOI);
                            }
                        }
                    }
                    #endregion

                    #region FAOEQD
                    {
                        {
                            {
                                {
                                    {
                                        {
                                            {
                                                {
                                                    {
                                                        {
                                                            // Greeks are computed only when the strike has a row
                                                            // in m_objStrikepriceKeyValue and the full key info
                                                            // is present in m_objHashTableEqFAOBroadCastKey.
                                                            // Otherwise the message ends after the dictionary
                                                            // updates above.
                                                            if (m_objStrikepriceKeyValue.Contains(key) && m_objHashTableEqFAOBroadCastKey.Contains(f_strKeyInfo))
                                                            {
                                                                // The stored value becomes the row index in
                                                                // whichever grid matches the option type. The call
                                                                // and put grids are indexed with the same number for
                                                                // a given strike.
                                                                nRowIndex = Convert.ToInt32(m_objStrikepriceKeyValue[key]);
                                                                // Previous volume is read here but does not feed any
                                                                // calculation or cell in this method.
                                                                nPreVolume = Convert.ToDouble(objouchline.m_nPrevVolume);
                                                                double nPrevClosingPriceValue = 0d;
                                                                string nPrevClosingPriceString = "";
                                                                f_nDividendYield = 0d;
                                                                // Reads the option type again from the same field,
                                                                // so it yields the same text as before.
                                                                optionType = CCommonFunctions.RemoveTrailingNullChar(objouchline.m_btOptionType);

                                                                // Scales the strike to price units, matching the
                                                                // /10000 scaling of prices: a raw 8234500 becomes
                                                                // 823.45.
                                                                nStrikePrice = objouchline.m_nStrikePrice * 0.0001;

                                                                // Epoch for every second count in this method. The
                                                                // header timestamp is seconds from this date, as the
                                                                // AddSeconds call that builds operationTime below
                                                                // shows.
                                                                DateTime date1 = new DateTime(1980, 1, 01);
                                                                string dateTimeStamp = ConvertToDate(objouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp);

                                                                // An empty string from ConvertToDate gives a
                                                                // broadcast time of 0. With lastTradeTime also 0,
                                                                // the reference instant then becomes the epoch
                                                                // itself.
                                                                if (dateTimeStamp == "")
                                                                {
                                                                    broadCastTime = 0;
                                                                }
                                                                else
                                                                {
                                                                    // Convert.ToDateTime parses with the current
                                                                    // culture, so the text from ConvertToDate must be in
                                                                    // a form that culture accepts. A parse failure
                                                                    // throws and skips the whole update.
                                                                    var date2 = Convert.ToDateTime(dateTimeStamp);
                                                                    var timeSpan = date2 - date1;
                                                                    broadCastTime = timeSpan.TotalSeconds;
                                                                }

                                                                // A settlement date held in m_strCalenderDate
                                                                // overrides the contract expiry. When it is empty,
                                                                // the expiry field is converted through the same
                                                                // ConvertToDate path as the timestamp.
                                                                if (m_strCalenderDate != "")
                                                                {
                                                                    settelmentDate = Convert.ToDateTime(m_strCalenderDate);
                                                                }
                                                                else
                                                                {
                                                                    settelmentDate = Convert.ToDateTime(ConvertToDate(objouchline.m_nExpiryDate));
                                                                }

                                                                intermediateTime = objouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;

                                                                // Settlement is turned into seconds from 1980 so it
                                                                // can be compared with the broadcast time; a
                                                                // settlement of 2 January 1980 would give 86400.
                                                                var timeSpan1 = settelmentDate - date1;
                                                                var settelmentTime = timeSpan1.TotalSeconds;


                                                                // The difference is the settlement time less the later
                                                                // of the last trade time and the broadcast time, and
                                                                // expireFlag is set once settlement has passed.
                                                                var diff = settelmentTime - Math.Max(lastTradeTime, broadCastTime);
                                                                // A negative difference marks the contract as
                                                                // expired. That skips the implied volatility solve,
                                                                // so nPrice stays 0 and the Greeks are computed with
                                                                // a volatility of 0.
                                                                if (diff < 0)
                                                                {
                                                                    expireFlag = true;
                                                                }
                                                                else
                                                                {
                                                                    expireFlag = false;
                                                                }

                                                                // The reference instant is the later of the last
                                                                // trade time and the broadcast time. Ties go to the
                                                                // broadcast time.
                                                                if (lastTradeTime > broadCastTime)
                                                                {
                                                                    intermediateTime = lastTradeTime;
                                                                }
                                                                else
                                                                {
                                                                    intermediateTime = broadCastTime;
                                                                }

                                                                // Turns the chosen second count back into a DateTime
                                                                // so the span to settlement can be measured in days.
                                                                var dateTime = date1.AddSeconds(intermediateTime);

                                                                dateTime.ToString(INFOFEED_TRADE_DATE_FORMAT).ToUpper();
                                                                // Gives fractional days from the reference instant
                                                                // to settlement. For example, 10:00 on one day to
                                                                // midnight three days later gives 2.58333. The value
                                                                // is negative once settlement has passed.
                                                                nTimeToExper = GetDaysUntilExpiration(dateTime, settelmentDate);
                                                                // The label shows the day count to four decimals,
                                                                // before the count is converted to years.
                                                                lblDaysToExpiry.Text = "Days to Expiry : " + Convert.ToString(Convert.ToDouble(System.Math.Round(nTimeToExper, 4)).ToString("0.0000"));
                                                                Math.Round(nTimeToExper, 4);
                                                                // Converted to years on a 365-day basis and rounded
                                                                // to 8 places, so 2.58333 days becomes 0.00707763
                                                                // years.
                                                                nTimeToExper = nTimeToExper / 365;
                                                                nTimeToExper = Math.Round(nTimeToExper, 8);

                                                                if (m_TxtBoxInterestRatePercent.Text != "" && Convert.ToDouble(m_TxtBoxInterestRatePercent.Text) > 0)
                                                                {
                                                                    ninterestRatePercent = Math.Round(Convert.ToDouble(m_TxtBoxInterestRatePercent.Text) / 100, 5);
                                                                }
                                                                // Uses the same conversion for the dividend yield
                                                                // box, so 2 becomes 0.02. This value is passed to
                                                                // every helper as the yield argument.
                                                                if (m_TxtboxDividendYieldPercentA.Text != "" && Convert.ToDouble(m_TxtboxDividendYieldPercentA.Text) > 0)
                                                                {
                                                                    f_nDividendYield = Math.Round(Convert.ToDouble(m_TxtboxDividendYieldPercentA.Text) / 100, 5);
                                                                }
                                                                // Pricing runs only with a non-zero spot and a
                                                                // non-zero traded price. Otherwise every Greek and
                                                                // the volatility are reset to 0, and the cells show
                                                                // blank.
                                                                if (f_nSpotPrice != 0 && nTradeTickerPlantROUND != 0)
                                                                {
                                                                    // The date-time column shows the header seconds
                                                                    // added to 1 January 1980, formatted with the
                                                                    // terminal event tracker column format.
                                                                    operationTime = date1.AddSeconds(objouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp).ToString(TERMINAL_EVENT_TRACKER_DATE_TIME_COL_FORMAT);

                                                                    // Implied volatility is solved only before
                                                                    // settlement, using the closing price as the market
                                                                    // price to match.
                                                                    if (expireFlag == false)
                                                                    {
                                                                        nImpliedVolatilityPercent = CalculateImpliedVolatility(f_nSpotPrice, nStrikePrice, f_nDividendYield, nTimeToExper, ninterestRatePercent, nClosePriceROUND, optionType, optionPricingFactor);
                                                                        nImpliedVolatilityPercent = Math.Round(nImpliedVolatilityPercent, 8);

                                                                        // nPrice is still 0 on this path, so the solved
                                                                        // volatility becomes the volatility input for every
                                                                        // Greek below.
                                                                        if (nPrice == 0)
                                                                        {
                                                                            nPrice = nImpliedVolatilityPercent;
                                                                        }
                                                                    }

                                                                    // All Greeks take the same inputs: spot, scaled
                                                                    // strike, yield, years to expiry, rate and
                                                                    // volatility as decimal fractions. Each result is
                                                                    // rounded to 8 places before it is formatted for the
                                                                    // grid.
                                                                    nDelta = CalculateDelta(f_nSpotPrice, nStrikePrice, f_nDividendYield, nTimeToExper, ninterestRatePercent, nPrice, optionType);
                                                                    nDelta = Math.Round(nDelta, 8);

                                                                    nGamma = CalculateGamma(f_nSpotPrice, nStrikePrice, f_nDividendYield, nTimeToExper, ninterestRatePercent, nPrice, optionType);
                                                                    nGamma = Math.Round(nGamma, 8);

                                                                    nTheta = CalculateTheta(f_nSpotPrice, nStrikePrice, f_nDividendYield, nTimeToExper, ninterestRatePercent, nPrice, optionType);
                                                                    nTheta = Math.Round(nTheta, 8);

                                                                    nVega = CalculateVega(f_nSpotPrice, nStrikePrice, f_nDividendYield, nTimeToExper, ninterestRatePercent, nPrice, optionType);
                                                                    nVega = Math.Round(nVega, 8);

                                                                    nRho = CalculateRho(f_nSpotPrice, nStrikePrice, f_nDividendYield, nTimeToExper, ninterestRatePercent, nPrice, optionType);
                                                                    nRho = Math.Round(nRho, 8);

                                                                    // CalculateFRho takes the same arguments as
                                                                    // CalculateRho, and its result fills the NFRHO
                                                                    // column.
                                                                    nFRho = CalculateFRho(f_nSpotPrice, nStrikePrice, f_nDividendYield, nTimeToExper, ninterestRatePercent, nPrice, optionType);
                                                                    nFRho = Math.Round(nFRho, 8);


                                                                    // The volatility is rounded here only after all
                                                                    // Greeks have used the value from the solver.
                                                                    nPrice = Math.Round(nPrice, 8);
                                                                }
                                                                else
                                                                {
                                                                    // Zeros here make every display check below blank
                                                                    // its cell, so the row shows no stale Greeks from an
                                                                    // earlier message.
                                                                    nDelta = 0;
                                                                    nGamma = 0;
                                                                    nTheta = 0;
                                                                    nPrice = 0;
                                                                    nRho = 0;
                                                                    nVega = 0;
                                                                    nFRho = 0;


                                                                }

                                                                // Results go to the call grid for "CE" and to the
                                                                // put grid otherwise. The write is skipped when that
                                                                // grid has no rows.
                                                                if (optionType == "CE")
                                                                {
                                                                    if (m_dgvGridView_Call.Rows.Count > 0)
                                                                    {
                                                                        // operationTime is empty when pricing was skipped,
                                                                        // which clears the date-time cell.
                                                                        m_dgvGridView_Call.Rows[nRowIndex].Cells[TERMINAL_COLUMN_DATE_TIME].Value = operationTime;
                                                                        // Zero, NaN and infinite values are shown as empty
                                                                        // cells, and other values are shown to four
                                                                        // decimals. The same rule repeats for each Greek
                                                                        // below.
                                                                        if (nDelta == 0 || Double.IsNaN(nDelta) || Double.IsInfinity(nDelta))
                                                                        {
                                                                            m_dgvGridView_Call.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = "";
                                                                        }
                                                                        else
                                                                        {
                                                                            m_dgvGridView_Call.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = nDelta.ToString("0.0000");
                                                                        }
                                                                        // A delta whose text converts to exactly 1, such as
                                                                        // "1.0000", is replaced by the number 1 so the cell
                                                                        // shows 1.
                                                                        if ((m_dgvGridView_Call.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value != "") && (Convert.ToDouble(m_dgvGridView_Call.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value) == 1))
                                                                        {
                                                                            m_dgvGridView_Call.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = 1;
                                                                        }

                                                                        if (nGamma == 0 || Double.IsNaN(nGamma) || Double.IsInfinity(nGamma))
                                                                        {
                                                                            m_dgvGridView_Call.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NGAMMA].Value = "";
                                                                        }
                                                                        else
                                                                        {
                                                                            // Gamma alone is formatted to six decimals, so
                                                                            // 0.0001234 shows as 0.000123.
                                                                            m_dgvGridView_Call.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NGAMMA].Value = nGamma.ToString("0.000000");
                                                                        }
                                                                        if (nTheta == 0 || Double.IsNaN(nTheta) || Double.IsInfinity(nTheta))
                                                                        {
                                                                            m_dgvGridView_Call.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NTHETA].Value = "";
                                                                        }
                                                                        else
                                                                        {
                                                                            m_dgvGridView_Call.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NTHETA].Value = nTheta.ToString("0.0000");
                                                                        }
                                                                        if (nVega == 0 || Double.IsNaN(nVega) || Double.IsInfinity(nVega))
                                                                        {
                                                                            m_dgvGridView_Call.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NVEGA].Value = "";
                                                                        }
                                                                        else
                                                                        {
                                                                            m_dgvGridView_Call.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NVEGA].Value = nVega.ToString("0.0000");
                                                                        }
                                                                        if (nRho == 0 || Double.IsNaN(nRho) || Double.IsInfinity(nRho))
                                                                        {
                                                                            m_dgvGridView_Call.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NRHO].Value = "";
                                                                        }
                                                                        else
                                                                        {
                                                                            m_dgvGridView_Call.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NRHO].Value = nRho.ToString("0.0000");
                                                                        }
                                                                        if (nFRho == 0 || Double.IsNaN(nFRho) || Double.IsInfinity(nFRho))
                                                                        {
                                                                            m_dgvGridView_Call.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NFRHO].Value = "";
                                                                        }
                                                                        else
                                                                        {
                                                                            m_dgvGridView_Call.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NFRHO].Value = nFRho.ToString("0.0000");
                                                                        }
                                                                        if (nPrice == 0 || Double.IsNaN(nPrice) || Double.IsInfinity(nPrice))
                                                                        {
                                                                            m_dgvGridView_Call.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = "";
                                                                        }
                                                                        else
                                                                        {
                                                                            // Volatility is a fraction shown as a percentage to
                                                                            // two decimals, so 0.1234 shows as 12.34.
                                                                            m_dgvGridView_Call.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = (nPrice * 100).ToString("0.00");
                                                                        }
                                                                        // A volatility whose percentage rounds to "0.00",
                                                                        // for example 0.00004, is blanked as well.
                                                                        if ((m_dgvGridView_Call.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value != "") && (Convert.ToDouble(m_dgvGridView_Call.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value) == 0))
                                                                        {
                                                                            m_dgvGridView_Call.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = "";
                                                                        }

                                                                        // A zero traded price clears nLTP. Otherwise the new
                                                                        // price is compared with what the cell already
                                                                        // shows: red on a fall, green on a rise or no
                                                                        // change.
                                                                        if (nTradeTickerPlantROUND == 0)
                                                                        {
                                                                            m_dgvGridView_Call.Rows[nRowIndex].Cells["nLTP"].Value = "";
                                                                        }
                                                                        else if (m_dgvGridView_Call.Rows[nRowIndex].Cells["nLTP"].Value != null)
                                                                        {
                                                                            // The old cell text serves as the previous price. An
                                                                            // empty string counts as 0, so the first positive
                                                                            // price after a blank always shows green.
                                                                            nPrevClosingPriceString = m_dgvGridView_Call.Rows[nRowIndex].Cells["nLTP"].Value.ToString();
                                                                            if (nPrevClosingPriceString != "")
                                                                            {
                                                                                nPrevClosingPriceValue = Convert.ToDouble(m_dgvGridView_Call.Rows[nRowIndex].Cells["nLTP"].Value.ToString());
                                                                            }
                                                                            else
                                                                            {
                                                                                nPrevClosingPriceValue = 0;
                                                                            }
                                                                            if (nTradeTickerPlantROUND < nPrevClosingPriceValue)
                                                                            {
                                                                                m_dgvGridView_Call.Rows[nRowIndex].Cells["nLTP"].Style.ForeColor = Color.Red;
                                                                            }
                                                                            else
                                                                            {
                                                                                m_dgvGridView_Call.Rows[nRowIndex].Cells["nLTP"].Style.ForeColor = Color.Green;
                                                                            }
                                                                            // The new value is written only after the
                                                                            // comparison, because the comparison needs the old
                                                                            // text still in the cell.
                                                                            m_dgvGridView_Call.Rows[nRowIndex].Cells["nLTP"].Value = nTradeTickerPlantROUND.ToString("0.0000");
                                                                        }
                                                                        else
                                                                        {
                                                                            // A null cell has no previous price, so the value is
                                                                            // written without setting a colour.
                                                                            m_dgvGridView_Call.Rows[nRowIndex].Cells["nLTP"].Value = nTradeTickerPlantROUND.ToString("0.0000");
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // Follows the call branch, applying the same
                                                                    // blanking, formatting and colouring rules to the
                                                                    // put grid at the same row index.
                                                                    if (m_dgvGridView_Put.Rows.Count > 0)
                                                                    {
                                                                        // As on the call side, an empty operationTime clears
                                                                        // this cell when pricing was skipped.
                                                                        m_dgvGridView_Put.Rows[nRowIndex].Cells[TERMINAL_COLUMN_DATE_TIME].Value = operationTime;
                                                                        if (nDelta == 0 || Double.IsNaN(nDelta) || Double.IsInfinity(nDelta))
                                                                        {
                                                                            m_dgvGridView_Put.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = "";
                                                                        }
                                                                        else
                                                                        {
                                                                            m_dgvGridView_Put.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = nDelta.ToString("0.0000");
                                                                        }
                                                                        // A put delta that reads exactly 1 is stored as the
                                                                        // number 1, the same as on the call side.
                                                                        if ((m_dgvGridView_Put.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value != "") && (Convert.ToDouble(m_dgvGridView_Put.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value) == 1))
                                                                        {
                                                                            m_dgvGridView_Put.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = 1;
                                                                        }

                                                                        if (nGamma == 0 || Double.IsNaN(nGamma) || Double.IsInfinity(nGamma))
                                                                        {
                                                                            m_dgvGridView_Put.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NGAMMA].Value = "";
                                                                        }
                                                                        else
                                                                        {
                                                                            m_dgvGridView_Put.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NGAMMA].Value = nGamma.ToString("0.000000");
                                                                        }
                                                                        if (nTheta == 0 || Double.IsNaN(nTheta) || Double.IsInfinity(nTheta))
                                                                        {
                                                                            m_dgvGridView_Put.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NTHETA].Value = "";
                                                                        }
                                                                        else
                                                                        {
                                                                            m_dgvGridView_Put.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NTHETA].Value = nTheta.ToString("0.0000");
                                                                        }
                                                                        if (nVega == 0 || Double.IsNaN(nVega) || Double.IsInfinity(nVega))
                                                                        {
                                                                            m_dgvGridView_Put.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NVEGA].Value = "";
                                                                        }
                                                                        else
                                                                        {
                                                                            m_dgvGridView_Put.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NVEGA].Value = nVega.ToString("0.0000");
                                                                        }
                                                                        if (nRho == 0 || Double.IsNaN(nRho) || Double.IsInfinity(nRho))
                                                                        {
                                                                            m_dgvGridView_Put.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NRHO].Value = "";
                                                                        }
                                                                        else
                                                                        {
                                                                            m_dgvGridView_Put.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NRHO].Value = nRho.ToString("0.0000");
                                                                        }
                                                                        if ((nFRho == 0 || Double.IsNaN(nFRho) || Double.IsInfinity(nRho)))
                                                                        {
                                                                            m_dgvGridView_Put.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NFRHO].Value = "";
                                                                        }
                                                                        else
                                                                        {
                                                                            m_dgvGridView_Put.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NFRHO].Value = nFRho.ToString("0.0000");
                                                                        }
                                                                        if (nPrice == 0 || Double.IsNaN(nPrice) || Double.IsInfinity(nPrice))
                                                                        {
                                                                            m_dgvGridView_Put.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = "";
                                                                        }
                                                                        else
                                                                        {
                                                                            // The put volatility cell is also shown as a
                                                                            // percentage to two decimals.
                                                                            m_dgvGridView_Put.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = (nPrice * 100).ToString("0.00");
                                                                        }
                                                                        if ((m_dgvGridView_Put.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value != "") && (Convert.ToDouble(m_dgvGridView_Put.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value) == 0))
                                                                        {
                                                                            m_dgvGridView_Put.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = "";
                                                                        }

                                                                        // The put nLTP cell follows the same red and green
                                                                        // rule as the call cell.
                                                                        if (nTradeTickerPlantROUND == 0)
                                                                        {
                                                                            m_dgvGridView_Put.Rows[nRowIndex].Cells["nLTP"].Value = "";
                                                                        }
                                                                        else if (m_dgvGridView_Put.Rows[nRowIndex].Cells["nLTP"].Value != null)
                                                                        {
                                                                            nPrevClosingPriceString = m_dgvGridView_Put.Rows[nRowIndex].Cells["nLTP"].Value.ToString();
                                                                            if (nPrevClosingPriceString != "")
                                                                            {
                                                                                nPrevClosingPriceValue = Convert.ToDouble(m_dgvGridView_Put.Rows[nRowIndex].Cells["nLTP"].Value.ToString());
                                                                            }
                                                                            else
                                                                            {
                                                                                nPrevClosingPriceValue = 0;
                                                                            }
                                                                            if (nTradeTickerPlantROUND < nPrevClosingPriceValue)
                                                                            {
                                                                                m_dgvGridView_Put.Rows[nRowIndex].Cells["nLTP"].Style.ForeColor = Color.Red;
                                                                            }
                                                                            else
                                                                            {
                                                                                m_dgvGridView_Put.Rows[nRowIndex].Cells["nLTP"].Style.ForeColor = Color.Green;
                                                                            }
                                                                            m_dgvGridView_Put.Rows[nRowIndex].Cells["nLTP"].Value = nTradeTickerPlantROUND.ToString("0.0000");
                                                                        }
                                                                        else
                                                                        {
                                                                            m_dgvGridView_Put.Rows[nRowIndex].Cells["nLTP"].Value = nTradeTickerPlantROUND.ToString("0.0000");
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                        #endregion
                }
            }
            catch (Exception ex)
            {
                // Any exception in the update is logged under this method name at level 3, and the
                // rest of the message is dropped. This covers a bad cast, a parse failure or an
                // out-of-range row. Dictionary and cell writes made earlier in the call remain.
                CErrorLog.WriteLog("CFrmOptionIVandGreek", "UpdateRecordsInGridViewForNSECUR()", ex.Message, 3);
            }
        }

        /// <summary>
        /// To get the days
        /// </summary>
        /// <param name="f_objTradeDateTimeStamp">Trade Date and Time stamp</param>
        /// <param name="f_objSettlementDate">Settlement Date</param>
        /// <returns></returns>
        private double GetDaysUntilExpiration(DateTime f_objTradeDateTimeStamp, DateTime f_objSettlementDate)
        {
            double nDays = 0;
            try
            {
                // Settlement minus trade time gives fractional days, so a 60-hour gap gives 2.5. A
                // settlement earlier than the trade gives a negative count.
                TimeSpan t3 = f_objSettlementDate - f_objTradeDateTimeStamp;
                nDays = t3.TotalDays;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmOptionIVandGreek", "GetDaysUntilExpiration()", ex.Message, 3);
            }
            // Returns 0 only if the subtraction threw and was logged.
            return nDays;
        }

        /// <summary>
        /// To Calculate the Theoritical Price
        /// </summary>
        /// <param name="f_nSpotPrice">Spot Price</param>
        /// <param name="f_nStrikePrice">Strike Price</param>
        /// <param name="f_nDividendYield">Dividend Yeild</param>
        /// <param name="f_nExpirationTime">Expiration Time</param>
        /// <param name="f_nInterestRate">Interest Rate</param>
        /// <param name="f_nVolatility">Volatility</param>
        /// <param name="f_strOptionType">Option Type</param>
        /// <returns></returns>
        private double CalculateTheoreticalPrice(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, double f_nExpirationTime, double f_nInterestRate, double f_nVolatility, string f_strOptionType)
        {
            double TheoreticalPrice = 0;
            try
            {
                // A zero spot returns 0 without calling any helper.
                if (f_nSpotPrice != 0)
                {
                    double d1 = CalculateDerivativeOne(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, f_nVolatility);
                    // d2 is d1 minus volatility times the square root of years. With a volatility
                    // of 0.2 over 0.25 years, d2 is d1 minus 0.1.
                    double d2 = d1 - (f_nVolatility * Math.Sqrt(f_nExpirationTime));
                    // Any type starting with "C", such as "CE", is priced as a call, and anything
                    // else as a put.
                    if (f_strOptionType.StartsWith("C"))
                    {
                        double p1 = NormsDIST(d1);
                        double p2 = NormsDIST(d2);
                        // Call value is the spot discounted by the yield times NormsDIST(d1),
                        // minus the strike discounted by the rate times NormsDIST(d2).
                        TheoreticalPrice = ((f_nSpotPrice * p1 * Math.Exp(-1 * f_nDividendYield * f_nExpirationTime)) - (f_nStrikePrice * p2 * Math.Exp(-1 * f_nInterestRate * f_nExpirationTime)));
                    }
                    else
                    {
                        // The put uses the negated d1 and d2 with the two terms swapped.
                        double p1 = NormsDIST(-1 * d1);
                        double p2 = NormsDIST(-1 * d2);
                        TheoreticalPrice = ((f_nStrikePrice * p2 * Math.Exp(-1 * f_nInterestRate * f_nExpirationTime)) - (f_nSpotPrice * p1 * Math.Exp(-1 * f_nDividendYield * f_nExpirationTime)));
                    }
                }
                return (TheoreticalPrice);
            }
            catch (Exception ex)
            {
                // A caught exception is logged and turned into a price of 0.
                CErrorLog.WriteLog("CFrmOptionIVandGreek", "CalculateTheoreticalPrice()", ex.Message, 3);
                return (0);
            }
        }

        /// <summary>
        /// To Calculate Theoritical Price for Binomial
        /// </summary>
        /// <param name="f_nSpotPrice">Spot Price</param>
        /// <param name="f_nStrikePrice">Strike Price</param>
        /// <param name="f_nDividendYield">Dividend Yeild</param>
        /// <param name="f_nExpirationTime">Expiration Time</param>
        /// <param name="f_nInterestRate">Interest Rate</param>
        /// <param name="f_nVolatility">Volatility</param>
        /// <param name="f_strOptionType">Option Type</param>
        /// <returns></returns>
        private double CalculateTheoreticalPriceForCRR(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, double f_nExpirationTime, double f_nInterestRate, double f_nVolatility, string f_strOptionType)
        {
            try
            {
                // The tree has a fixed 10 steps, so the node arrays hold 11 entries.
                int n = 10;
                int j = 0;
                double dt = 0;
                double u = 0;
                double d = 0;
                double p = 0;
                double q = 0;
                double expRT = 0;
                double invExpRT = 0;

                //the variables are declared as an array
                double[] STOCK = new double[n + 1];
                double[] OPTION = new double[n + 1];
                double[] FinalOption = new double[n + 1];

                //calculate time element of expiration date
                dt = f_nExpirationTime / n;
                // The up factor is e^(σ√dt) and the down factor is its inverse. With σ = 0.2 and
                // dt = 0.01, u ≈ 1.0202 and d ≈ 0.9802.
                u = Math.Exp(f_nVolatility * Math.Sqrt(dt));
                d = 1 / u;
                // Risk-neutral up probability from the rate minus yield drift. It lies between 0
                // and 1 only when e^((r−q)dt) falls between d and u. A volatility or time of 0
                // makes u equal d, so p becomes NaN and the returned value is NaN.
                p = (Math.Exp((f_nInterestRate - f_nDividendYield) * dt) - d) / (u - d);
                q = 1 - p;
                // Stock prices step back by e^((r−q)dt); option values are discounted at the
                // risk-free rate.
                expRT = Math.Exp((f_nInterestRate - f_nDividendYield) * dt);
                invExpRT = 1 / expRT;

                if (f_strOptionType.StartsWith("C"))
                {
                    for (j = 0; j <= n; j++)
                    {
                        // Terminal node j has j down moves and n−j up moves, so node 0 is the
                        // highest price and node 10 the lowest.
                        STOCK[j] = f_nSpotPrice * Math.Pow(u, n - j) * Math.Pow(d, j);
                        // The call payoff at expiry is the amount the node price exceeds the
                        // strike, floored at 0.
                        OPTION[j] = Math.Max(0, STOCK[j] - f_nStrikePrice);
                    }
                    // Backward induction shortens the live nodes by one on each pass until only
                    // node 0, the present value, remains. Node j combines itself with weight p and
                    // node j+1 with weight q.
                    for (int i = n; i > 0; i--)
                    {
                        for (j = 0; j < i; j++)
                        {
                            STOCK[j] = (p * STOCK[j] + q * STOCK[j + 1]) * invExpRT;
                            // The expected value is discounted one step at the risk-free rate.
                            OPTION[j] = (p * OPTION[j] + q * OPTION[j + 1]) * Math.Exp(-1 * f_nInterestRate * dt);

                            // Taking the larger of the continuation value and immediate exercise
                            // allows early exercise at every node.
                            OPTION[j] = Math.Max(OPTION[j], (STOCK[j] - f_nStrikePrice));
                        }
                    }
                    // Node 0 after the last pass is the option value at the spot, floored at 0.
                    return (Math.Max(OPTION[0], 0));
                }
                else
                {
                    // calculate P(0,0) for put option
                    for (j = 0; j <= n; j++)
                    {
                        STOCK[j] = f_nSpotPrice * Math.Pow(u, n - j) * Math.Pow(d, j);
                        // The put payoff at expiry is the amount the strike exceeds the node
                        // price, floored at 0.
                        FinalOption[j] = Math.Max(0, f_nStrikePrice - STOCK[j]);
                    }
                    for (int i = n; i > 0; i--)
                    {
                        for (j = 0; j < i; j++)
                        {
                            STOCK[j] = (p * STOCK[j] + q * STOCK[j + 1]) * invExpRT;
                            // Put values are rolled back with the same weights and the same
                            // discount as the call.
                            FinalOption[j] = (p * FinalOption[j] + q * FinalOption[j + 1]) * Math.Exp(-1 * f_nInterestRate * dt);

                            // Early exercise for the put compares the continuation value with the
                            // strike minus the node price.
                            FinalOption[j] = Math.Max(FinalOption[j], (f_nStrikePrice - STOCK[j]));
                        }
                    }
                    return (Math.Max(FinalOption[0], 0));
                }
            }
            catch (Exception ex)
            {
                // A caught exception is logged and the value becomes 0.
                CErrorLog.WriteLog("CFrmOptionIVandGreek", "CalculateTheoreticalPriceForCRR()", ex.Message, 3);
                return (0);
            }
        }

        /// <summary>
        /// To Calculate the Delta value
        /// </summary>
        /// <param name="f_nSpotPrice">Spot Price</param>
        /// <param name="f_nStrikePrice">Strike Price</param>
        /// <param name="f_nDividendYield">Dividend Yeild</param>
        /// <param name="f_nExpirationTime">Expiration Time</param>
        /// <param name="f_nInterestRate">Interest Rate</param>
        /// <param name="f_nVolatility">Volatility</param>
        /// <param name="f_strOptionType">Option Type</param>
        /// <returns></returns>
        private double CalculateDelta(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, double f_nExpirationTime, double f_nInterestRate, double f_nVolatility, string f_strOptionType)
        {
            double delta;
            try
            {
                // A zero spot returns 0 for either option type.
                if (f_nSpotPrice != 0)
                {
                    double d1 = CalculateDerivativeOne(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, f_nVolatility);
                    // c1 is e^(−qT)·NormsDIST(d1), the call delta. With a yield of 0 it equals
                    // NormsDIST(d1) itself.
                    double c1 = Math.Exp(-1 * f_nDividendYield * f_nExpirationTime) * NormsDIST(d1);

                    // As in the other helpers, only the first letter "C" selects the call formula.
                    if (f_strOptionType.StartsWith("C"))
                    {
                        delta = c1;
                    }
                    else
                    {
                        // The put delta is the call value minus e^(−qT).
                        delta = c1 - Math.Exp(-1 * f_nDividendYield * f_nExpirationTime);
                    }
                    // A call delta here lies between 0 and e^(−qT), and a put delta lies between
                    // −e^(−qT) and 0.
                    return (delta);
                }
                else
                {
                    return (0);
                }
            }
            catch (Exception ex)
            {
                // A caught exception is logged and turned into a delta of 0, which the grid shows
                // as blank.
                CErrorLog.WriteLog("CFrmOptionIVandGreek", "CalculateDelta()", ex.Message, 3);
                return (0);
            }
        }

        /// <summary>
        ///  To Calculate the Vega value
        /// </summary>
        /// <param name="f_nSpotPrice">Spot Price</param>
        /// <param name="f_nStrikePrice">Strike Price</param>
        /// <param name="f_nDividendYield">Dividend Yeild</param>
        /// <param name="f_nExpirationTime">Expiration Time</param>
        /// <param name="f_nInterestRate">Interest Rate</param>
        /// <param name="f_nVolatility">Volatility</param>
        /// <param name="f_strOptionType">Option Type</param>
        /// <returns></returns>
        private double CalculateVega(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, double f_nExpirationTime, double f_nInterestRate, double f_nVolatility, string f_strOptionType)
        {
            double vega;
            try
            {
                // A zero spot returns 0, and the option type is never read because vega is the
                // same for calls and puts.
                if (f_nSpotPrice != 0)
                {
                    double d1 = CalculateDerivativeOne(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, f_nVolatility);
                    // Scaled by 0.01 to give the change for one percentage point of volatility, so
                    // a raw 25 becomes 0.25. The CalculateExponent(d1) factor is the same one used
                    // by theta and gamma.
                    vega = 0.01 * ((f_nSpotPrice * Math.Exp(-1 * f_nDividendYield * f_nExpirationTime)) * CalculateExponent(d1) * Math.Sqrt(f_nExpirationTime));
                    return (vega);
                }
                else
                {
                    return (0);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmOptionIVandGreek", "CalculateVega()", ex.Message, 3);
                return (0);
            }
        }

        /// <summary>
        /// To Calculate Theta value
        /// </summary>
        /// <param name="f_nSpotPrice">Spot Price</param>
        /// <param name="f_nStrikePrice">Strike Price</param>
        /// <param name="f_nDividendYield">Dividend Yeild</param>
        /// <param name="f_nExpirationTime">Expiration Time</param>
        /// <param name="f_nInterestRate">Interest Rate</param>
        /// <param name="f_nVolatility">Volatility</param>
        /// <param name="f_strOptionType">Option Type</param>
        /// <returns></returns>
        private double CalculateTheta(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, double f_nExpirationTime, double f_nInterestRate, double f_nVolatility, string f_strOptionType)
        {
            double theta = 0;

            try
            {
                // A zero spot leaves theta at its initial 0.
                if (f_nSpotPrice != 0)
                {
                    double d1 = CalculateDerivativeOne(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, f_nVolatility);
                    double d2 = CalculateDerivativeTwo(d1, f_nExpirationTime, f_nVolatility);
                    // c1 is the term shared by call and put:
                    // e^(−qT)·S·CalculateExponent(d1)·σ/(2√T). A time of 0 divides by zero, the
                    // result is not finite, and the grid then shows a blank cell.
                    double c1 = Math.Exp(-1 * f_nDividendYield * f_nExpirationTime) * f_nSpotPrice * CalculateExponent(d1) * f_nVolatility / (2 * Math.Sqrt(f_nExpirationTime));

                    if (f_strOptionType.StartsWith("C"))
                    {
                        // c2 is the rate term: rate times strike times NormsDIST(d2), discounted
                        // at the rate.
                        double c2 = f_nInterestRate * f_nStrikePrice * NormsDIST(d2) * Math.Exp(-1 * f_nInterestRate * f_nExpirationTime);
                        // c3 is the yield term: yield times spot discounted at the yield, times
                        // NormsDIST(d1).
                        double c3 = f_nDividendYield * f_nSpotPrice * Math.Exp(-1 * f_nDividendYield * f_nExpirationTime) * NormsDIST(d1);

                        // Divided by 365 to give the change per calendar day, so −36.5 a year
                        // becomes −0.1 a day.
                        theta = ((-1 * c1) - c2 + c3) / 365;
                    }
                    else
                    {
                        // The put rate and yield terms use the negated d2 and d1.
                        double c2 = f_nInterestRate * f_nStrikePrice * NormsDIST(-1 * d2) * Math.Exp(-1 * f_nInterestRate * f_nExpirationTime);
                        double c3 = f_nDividendYield * f_nSpotPrice * Math.Exp(-1 * f_nDividendYield * f_nExpirationTime) * NormsDIST(-1 * d1);

                        // For the put the rate term is added and the yield term subtracted, the
                        // reverse of the call.
                        theta = ((-1 * c1) + c2 - c3) / 365;
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception theta is logged and left at 0, since the assignment is the last
                // step of each branch.
                CErrorLog.WriteLog("CFrmOptionIVandGreek", "CalculateTheta()", ex.Message, 3);
            }
            return (theta);
        }

        /// <summary>
        /// To Calculate the Gamma value
        /// </summary>
        /// <param name="f_nSpotPrice">Spot Price</param>
        /// <param name="f_nStrikePrice">Strike Price</param>
        /// <param name="f_nDividendYield">Dividend Yeild</param>
        /// <param name="f_nExpirationTime">Expiration Time</param>
        /// <param name="f_nInterestRate">Interest Rate</param>
        /// <param name="f_nVolatility">Volatility</param>
        /// <param name="f_strOptionType">Option Type</param>
        /// <returns></returns>
        private double CalculateGamma(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, double f_nExpirationTime, double f_nInterestRate, double f_nVolatility, string f_strOptionType)
        {
            double Gamma = 0;
            try
            {
                // A zero spot leaves gamma at 0.
                if (f_nSpotPrice != 0)
                {
                    double d1 = CalculateDerivativeOne(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, f_nVolatility);
                    // Gamma is the same for calls and puts, so the option type is not read. A
                    // volatility or time of 0 divides by zero, and the grid then shows a blank
                    // cell.
                    Gamma = Math.Exp(-1 * f_nDividendYield * f_nExpirationTime) * CalculateExponent(d1) / (f_nSpotPrice * f_nVolatility * Math.Sqrt(f_nExpirationTime));
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmOptionIVandGreek", "CalculateGamma()", ex.Message, 3);
            }
            return (Gamma);
        }

        /// <summary>
        ///  To Calculate the Rho value
        /// </summary>
        /// <param name="f_nSpotPrice">Spot Price</param>
        /// <param name="f_nStrikePrice">Strike Price</param>
        /// <param name="f_nDividendYield">Dividend Yeild</param>
        /// <param name="f_nExpirationTime">Expiration Time</param>
        /// <param name="f_nInterestRate">Interest Rate</param>
        /// <param name="f_nVolatility">Volatility</param>
        /// <param name="f_strOptionType">Option Type</param>
        /// <returns></returns>
        private double CalculateRho(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, double f_nExpirationTime, double f_nInterestRate, double f_nVolatility, string f_strOptionType)
        {
            double rho = 0;
            try
            {
                // A zero spot leaves rho at 0.
                if (f_nSpotPrice != 0)
                {
                    double d1 = CalculateDerivativeOne(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, f_nVolatility);
                    double d2 = CalculateDerivativeTwo(d1, f_nExpirationTime, f_nVolatility);
                    if (f_strOptionType.StartsWith("C"))
                    {
                        // Call rho is K·T·e^(−rT)·NormsDIST(d2), scaled by 0.01 to the change for
                        // one percentage point of rate. With K = 100, T = 1, r = 0 and
                        // NormsDIST(d2) = 0.5, this gives 0.5.
                        rho = f_nStrikePrice * f_nExpirationTime * Math.Exp(-1 * f_nInterestRate * f_nExpirationTime) * NormsDIST(d2) * 0.01;
                    }
                    else
                    {
                        // Put rho uses NormsDIST(−d2) and a negative sign, so it is never positive
                        // for positive strike and time.
                        rho = (-1) * f_nStrikePrice * f_nExpirationTime * Math.Exp(-1 * f_nInterestRate * f_nExpirationTime) * NormsDIST(-1 * d2) * 0.01;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmOptionIVandGreek", "CalculateRho()", ex.Message, 3);
            }
            // Returns 0 when the spot was 0 or when an exception was caught and logged.
            return (rho);
        }

        #endregion
    }
}
