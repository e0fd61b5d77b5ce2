/*
 * Takes one CTickerPlantNSEFAOTouchline message and writes its quote fields and computed option
 * greeks into the row for its strike price, in either the call grid or the put grid. Nothing
 * happens unless m_bApplyButton is set. The first arm prices against the live m_nSpotPrice. The
 * second arm runs when m_bUnderLyingPriceTextBoxValue is set; it prices against the user-entered
 * m_nUnderLyingPriceTextBoxValue and also writes that price into each row it updates. Both arms
 * record the first previous open interest for each strike in a dictionary for its side, find the
 * grid row through m_objStrikepriceKeyValue, and update cells only for message keys listed in
 * m_objArrayListEqFAOBroadCastKeyNSE. The red and green colouring compares each new value with the
 * text already in the cell, so the grid itself carries the state from one message to the next.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Security.Permissions;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_NSE;
namespace TickerPlant_UI
{
    public partial class CFrmOptionChainReq : frmUIBaseAsync, IGeneralUIWindow
    {
      
    
      #region NSEFAO: OptionChain
        /// <summary>
        /// The message must be a CTickerPlantNSEFAOTouchline, because both arms cast it without a
        /// type test. f_strKeyInfo decides whether any cell changes: it must appear in
        /// m_objArrayListEqFAOBroadCastKeyNSE. The previous-OI dictionaries are filled before that
        /// test, so even a message for a key this form does not show still records its previous
        /// open interest.
        /// </summary>
        private void UpdateRecordsInGridView(CGeneralMessage f_objGeneralMessage, Int16 f_nOnlineFlag, String f_strKeyInfo)
        {
            // A failure anywhere in either arm ends in the catch at the bottom. Examples are a bad
            // cast, a row index outside the grid, or a date string that will not parse. Cells
            // written before the failure keep their new values, so a row can be left partly
            // updated.
            try
            {
                // The live-spot arm. Together with the else-if below, it means the method does
                // nothing at all when m_bApplyButton is false: no dictionary entries are added and
                // no cells change.
                if (m_bUnderLyingPriceTextBoxValue == false && m_bApplyButton == true)
                {
                    // This becomes the row index in both grids once the strike lookup below
                    // succeeds. It is not read before that point.
                    Int32 strikePriceKey = 0;
                    String m_strOptionMkt = "";
                    double m_dBestBuyPrice = 0;
                    double m_dBestBuyQty = 0;
                    double m_dBestSellPrice = 0;
                    double m_dBestSellQty = 0;
                    double m_dLastTradePrice = 0;
                    double m_dTotalTradeQuantity = 0;
                    double m_dStrikePrice = 0;
                    double m_dPreviousOI = 0;
                    double m_dimpliedVol = 0;
                    double m_dYearToExpiry = 0;
                    double m_dClosingPrice = 0;
                    // This arm starts the coupon passed to every pricing call at
                    // FIXED_EXPIRY_VALUE_ZERO, and nothing in the method changes it.
                    double m_dCoupon = FIXED_EXPIRY_VALUE_ZERO;
                    double m_dCreatedOn = 0;
                    double m_dExpireDateInDouble = 0;
                    double m_dTimeStamp = 0;
                    double m_dDaysToExp = 0;
                    double m_dPreviousTotalTradedQty = 0;
                    double m_dPercentageChgVol = 0;
                    // Holds the number parsed from whichever cell is being compared, and is
                    // reloaded for each column before that column's comparison. An empty cell text
                    // counts as 0, so the first non-zero value written into a blank cell always
                    // compares as higher.
                    double oldValueCE = 0;

                    Boolean m_bExpiryPassed = false;
                    // The method selector passed to CalculateImpliedVolatility is always the
                    // INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES constant in this arm.
                    String m_methodToCalculateImpVol = INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES;
                    CMarketWatchDataInfo objMarketWatch = new CMarketWatchDataInfo();

                    // A message of any other type throws InvalidCastException here. The catch logs
                    // it and nothing in the grid or dictionaries changes for that message.
                    CTickerPlantNSEFAOTouchline objTickerPlantNSEFAOTouchline = (CTickerPlantNSEFAOTouchline)(f_objGeneralMessage);

                    // This is the raw, unscaled strike. Once the row is found, it is replaced by
                    // the value divided by 100 for pricing.
                    m_dStrikePrice = (System.Convert.ToDouble(objTickerPlantNSEFAOTouchline.m_nStrikePrice));

                    m_dPreviousOI = System.Convert.ToDouble(objTickerPlantNSEFAOTouchline.m_nPreviousOI);

                    // Order quantities are used as they come, with no scaling, unlike the prices
                    // below.
                    m_dBestBuyQty = (System.Convert.ToDouble(objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderQty));

                    m_dBestSellQty = (System.Convert.ToDouble(objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderQty));

                    // The feed carries prices as integers in hundredths, so dividing by 100 gives
                    // the displayed price. For example, a raw best buy price of 12345 becomes
                    // 123.45, and the Bid cell later shows it as "123.45".
                    m_dBestBuyPrice = (System.Convert.ToDouble(objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderPrice) / 100);

                    m_dBestSellPrice = (System.Convert.ToDouble(objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderPrice) / 100);

                    // The last trade price and the closing price both come from the OHLC closing
                    // field. So the nLTP column and the option price used to solve implied
                    // volatility are the same number.
                    m_dLastTradePrice = (System.Convert.ToDouble(objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice) / 100);
                    m_dClosingPrice = (System.Convert.ToDouble(objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice) / 100);

                    // The total traded quantity drives the Volume column and is the numerator side
                    // of the percent change in volume.
                    m_dTotalTradeQuantity = System.Convert.ToDouble(objTickerPlantNSEFAOTouchline.m_nTotalTradedQty);

                    // The unscaled strike as text is the key for every dictionary lookup in the
                    // method. A raw strike of 1750000 is looked up as "1750000", not as the scaled
                    // 17500.
                    String nStrikePrice = objTickerPlantNSEFAOTouchline.m_nStrikePrice.ToString();
                    // Trailing null bytes are removed from the option-type bytes before comparing.
                    // Any value other than "CE" is handled as a put in both the dictionary step
                    // and the grid step.
                    m_strOptionMkt = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objTickerPlantNSEFAOTouchline.m_btOptionType);

                    // The previous OI is stored once per strike and side. Once a strike has an
                    // entry, the ContainsKey test skips every later message for it, so the first
                    // value seen is the one that stays.
                    if (m_strOptionMkt == "CE")
                    {
                       if (!m_objCallPreOIKeyValue.ContainsKey(nStrikePrice))
                           m_objCallPreOIKeyValue.Add(nStrikePrice, m_dPreviousOI);
                    }
                    else
                    {
                       // The put side keeps its own dictionary with the same first-value-wins
                       // rule. The same strike can therefore hold different previous OI figures
                       // for calls and puts.
                       if (!m_objPUTPreOIKeyValue.ContainsKey(nStrikePrice))
                           m_objPUTPreOIKeyValue.Add(nStrikePrice, m_dPreviousOI);
                    }


                    // Both tests must pass: the strike needs a grid row in
                    // m_objStrikepriceKeyValue, and the message key must be one this form listens
                    // to. A message that fails either test only leaves its previous OI recorded
                    // above.
                    if (m_objStrikepriceKeyValue.Contains(nStrikePrice) && m_objArrayListEqFAOBroadCastKeyNSE.Contains(f_strKeyInfo))
                    {
                        // The stored value is converted to Int32 and used directly as an index
                        // into Rows of whichever grid matches the option type. A value outside
                        // that grid's row count throws, and the catch logs it.
                        strikePriceKey = System.Convert.ToInt32(m_objStrikepriceKeyValue[nStrikePrice]);
                        
                        // The previous traded volume is the base for the percent change in volume.
                        // A zero here later blanks that column instead of dividing by it.
                        m_dPreviousTotalTradedQty = System.Convert.ToDouble(objTickerPlantNSEFAOTouchline.m_nPrevVolume);

                        // The rate stays at this starting value for every pricing call in the
                        // method. The greek holders start at the same value, so any calculation
                        // that is skipped leaves them at zero, which the grid shows as blank.
                        Double dRate = FIXED_EXPIRY_VALUE_ZERO;
                        Double dImpliedVolatility = FIXED_EXPIRY_VALUE_ZERO;
                        Double dDelta = FIXED_EXPIRY_VALUE_ZERO;
                        Double dGamma = FIXED_EXPIRY_VALUE_ZERO;
                        Double dTheta = FIXED_EXPIRY_VALUE_ZERO;
                        // The strike is now scaled by 100 to match the scaled prices passed to the
                        // pricing calls. For example, a raw 1750000 becomes 17500.
                        m_strOptionMkt = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objTickerPlantNSEFAOTouchline.m_btOptionType);
                        m_dStrikePrice = System.Convert.ToDouble(objTickerPlantNSEFAOTouchline.m_nStrikePrice) / 100;
                        // The reference date for every second count below. Creation time, expiry
                        // and the pricing timestamp are all measured as seconds elapsed from this
                        // date, and it starts at midnight.
                        DateTime             dtStartDate = new DateTime(DATE_VALUENINETEENEIGHTY, DATE_VALUE_ONE, DATE_VALUE_ONE);

                        // An empty converted timestamp makes the creation time fall back to the
                        // current local time.
                        String strMsgTimeStamp = ConvertToDate(objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp);
                        if (strMsgTimeStamp == "")
                        {
                            // Uses the local clock, so in this case the expiry test and the days
                            // to expiry depend on the machine's time rather than the feed's time.
                            m_dCreatedOn = (DateTime.Now - dtStartDate).TotalSeconds;
                        }
                        else
                        {
                            // Convert.ToDateTime parses with the current culture, so the text from
                            // ConvertToDate must be in a form that culture reads. A
                            // FormatException goes to the catch and the row is not updated.
                            DateTime dtCreatedOn = System.Convert.ToDateTime(strMsgTimeStamp);
                            TimeSpan oCreatedOnTimeSpan = dtCreatedOn - dtStartDate;
                            m_dCreatedOn = oCreatedOnTimeSpan.TotalSeconds;
                        }

                        // The expiry field goes through the same ConvertToDate and parse, but
                        // there is no empty-string fallback here. An empty or unreadable expiry
                        // throws, and the update for this message is logged and skipped.
                        DateTime nExpiryDateTime = System.Convert.ToDateTime(ConvertToDate(objTickerPlantNSEFAOTouchline.m_nExpiryDate));
                        m_dTimeStamp = objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;

                        TimeSpan oExpirdateTimeSpan = nExpiryDateTime - dtStartDate;
                        // Expiry as seconds from the reference date. It is only used by the
                        // passed-expiry test below.
                        Double dExpireDate = oExpirdateTimeSpan.TotalSeconds;

                        // A negative difference marks the expiry as passed. The message time is
                        // taken back to the start of its day, so a contract stays live through its
                        // expiry day. When it is passed, implied volatility stays zero, and so do
                        // the greeks derived from it.
                        Double dExpirDateDiff = dExpireDate - (m_dCreatedOn - m_dCreatedOn % 86400);

                        // Worked case: an m_dCreatedOn of 100000 seconds leaves 13600 after 100000
                        // % 86400, so its day starts at 86400. An expiry at 86400 gives a
                        // difference of 0, which is not negative, so the contract still counts as
                        // live.
                        if (dExpirDateDiff < 0)
                        {
                            m_bExpiryPassed = true;
                        }
                        else
                        {
                            m_bExpiryPassed = false;
                        }

                        // The larger of m_dExpireDateInDouble and m_dCreatedOn becomes the pricing
                        // timestamp. The local is still at its starting value of 0 here, so any
                        // message time after the reference date is chosen.
                        if (m_dExpireDateInDouble > m_dCreatedOn)
                        {
                            m_dTimeStamp = m_dExpireDateInDouble;
                        }
                        else
                        {
                            m_dTimeStamp = m_dCreatedOn;
                        }

                        // Turns the chosen second count back into a DateTime. This is the start
                        // point for the days-to-expiry count.
                        DateTime dtTimeOfServerTime = dtStartDate.AddSeconds(m_dTimeStamp);

                        // The expiry's default string form depends on the current culture. It is
                        // split on spaces and the first piece is kept as the date.
                        String sExpiryDate = nExpiryDateTime.ToString();

                        String[] arrDateSplit = sExpiryDate.Split(' ');

                        // Appending 16:30 and reparsing moves the expiry to that time of day. So a
                        // message at 10:00 on expiry day still has part of a day left, rather than
                        // zero or a negative count.
                        String sNewDate = arrDateSplit[0].ToString() + " 16:30";
                        nExpiryDateTime = System.Convert.ToDateTime(sNewDate);

                        // GetDaysUntilExpiration counts the days from the pricing timestamp to the
                        // 16:30 expiry. The result feeds the year fraction used by every pricing
                        // call.
                        m_dDaysToExp = GetDaysUntilExpiration(dtTimeOfServerTime, nExpiryDateTime);

                        // Worked case: 30 days divided by a divisor of 365 gives 0.0821917808...,
                        // which the next step rounds to 0.08219178.
                        m_dYearToExpiry = m_dDaysToExp / NUM_VALUE_365; //day to year conversaion

                        m_dYearToExpiry = Math.Round(m_dYearToExpiry, 8);

                        // Volatility is solved only while the contract is live. The solver uses
                        // m_dClosingPrice as the option price against the live m_nSpotPrice, the
                        // scaled strike, the year fraction and the zero rate.
                        if (m_bExpiryPassed == false)
                        {
                            m_dimpliedVol = CalculateImpliedVolatility(m_nSpotPrice, m_dStrikePrice, m_dCoupon, m_dYearToExpiry, dRate, m_dClosingPrice, m_strOptionMkt, m_methodToCalculateImpVol);

                            m_dimpliedVol = Math.Round(m_dimpliedVol, 8);
                            
                            // dImpliedVolatility was set to its starting value a few lines above
                            // and nothing changes it before this test. In practice the rounded
                            // solver result is taken here.
                            if (dImpliedVolatility == 0)
                            {
                                dImpliedVolatility = m_dimpliedVol;
                            }
                        }

                        // Delta, gamma and theta are computed only against a non-zero live spot.
                        // Each uses the same spot, strike, coupon, year fraction, rate and the
                        // volatility found above, and each is rounded to 8 places.
                        if (m_nSpotPrice != DECCIML_VALUE_ZERO)
                        {
                            dDelta = CalculateDelta(m_nSpotPrice, m_dStrikePrice, m_dCoupon, m_dYearToExpiry, dRate, dImpliedVolatility, m_strOptionMkt);
                            dDelta = Math.Round(dDelta, 8);

                            dGamma = CalculateGamma(m_nSpotPrice, m_dStrikePrice, m_dCoupon, m_dYearToExpiry, dRate, dImpliedVolatility, m_strOptionMkt);
                            dGamma = Math.Round(dGamma, 8);

                            dTheta = CalculateTheta(m_nSpotPrice, m_dStrikePrice, m_dCoupon, m_dYearToExpiry, dRate, dImpliedVolatility, m_strOptionMkt);
                            dTheta = Math.Round(dTheta, 8);

                            dImpliedVolatility = Math.Round(dImpliedVolatility, 8);
                        }
                        else
                        {
                            // With no live spot, all four outputs are forced back to their
                            // starting value. This includes a volatility that was just solved, so
                            // every greek column and the volatility column end up blank for this
                            // update.
                            dDelta = FIXED_EXPIRY_VALUE_ZERO;
                            dGamma = FIXED_EXPIRY_VALUE_ZERO;
                            dTheta = FIXED_EXPIRY_VALUE_ZERO;
                            dImpliedVolatility = FIXED_EXPIRY_VALUE_ZERO;
                        }

                        // "CE" rows go to the call grid. Every other option type writes the same
                        // set of columns into the put grid at the same row index.
                        if (m_strOptionMkt == "CE")
                        {
                            // Each greek column shows an empty string for an exact zero and
                            // otherwise four decimals. For example, 0.53218765 appears as
                            // "0.5322".
                            if (dDelta == 0)
                            {
                                m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = "";
                            }
                            else
                            {
                                m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = dDelta.ToString("0.0000");
                            }
                            // After formatting, a delta whose text parses back as
                            // FIXED_EXPIRY_VALUE_ONE is replaced by that constant itself. From
                            // then on the cell holds a number rather than the four-decimal string.
                            if (m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value != "" && Convert.ToDouble(m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value) == FIXED_EXPIRY_VALUE_ONE)
                            {
                                m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = FIXED_EXPIRY_VALUE_ONE;
                            }

                            // Gamma is blanked only when it is exactly zero. A value such as
                            // 0.00001 still shows as "0.0000", because only the exact value is
                            // tested.
                            if (dGamma == 0)
                            {
                                m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NGAMMA].Value = "";
                            }
                            else
                            {
                                m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NGAMMA].Value = dGamma.ToString("0.0000");
                            }

                            // Theta follows the same rule and keeps its sign. A theta of -1.23456
                            // shows as "-1.2346".
                            if (dTheta == 0)
                            {
                                m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NTHETA].Value = "";
                            }
                            else
                            {
                                m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NTHETA].Value = dTheta.ToString("0.0000");
                            }

                            // The volatility cell is blank when the value is zero. That covers an
                            // expired contract, whose volatility was never solved, and a zero live
                            // spot, which forced it to zero.
                            if (dImpliedVolatility == 0)
                            {
                                m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = "";
                            }
                            else
                            {
                                m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = dImpliedVolatility.ToString("0.0000");
                            }
                            // A volatility whose four-decimal text parses back as
                            // FIXED_EXPIRY_VALUE_ZERO is also cleared. An exact zero was already
                            // blanked above, so only a tiny positive result that formatted as
                            // "0.0000" reaches this path.
                            if (m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value != "" && Convert.ToDouble(m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value) == FIXED_EXPIRY_VALUE_ZERO)
                            {
                                m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = "";
                            }

                            // A zero best buy quantity blanks the cell but leaves its text colour
                            // as it was. A non-zero quantity is compared with the number already
                            // in the cell: lower turns red, equal or higher turns green. With a
                            // cell showing 500, a new 450 is red and a new 500 is green.
                            if (m_dBestBuyQty == 0)
                            {
                                m_dgvGridView_Call.Rows[strikePriceKey].Cells["nBestBuyQty"].Value = "";
                            }
                            else
                            {
                                // A cell that has never held a value is null. It is written
                                // directly and keeps its current colour, because the comparison
                                // only runs once the cell has some earlier value.
                                if (m_dgvGridView_Call.Rows[strikePriceKey].Cells["nBestBuyQty"].Value != null) 
                                {
                                    String sData = m_dgvGridView_Call.Rows[strikePriceKey].Cells["nBestBuyQty"].Value.ToString();
                                    if (sData != "")
                                        oldValueCE = System.Convert.ToDouble(m_dgvGridView_Call.Rows[strikePriceKey].Cells["nBestBuyQty"].Value.ToString()); 
                                    else
                                        oldValueCE = 0;
                                    if (m_dBestBuyQty < oldValueCE)
                                    {
                                        m_dgvGridView_Call.Rows[strikePriceKey].Cells["nBestBuyQty"].Style.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        m_dgvGridView_Call.Rows[strikePriceKey].Cells["nBestBuyQty"].Style.ForeColor = Color.Green;
                                    }
                                    m_dgvGridView_Call.Rows[strikePriceKey].Cells["nBestBuyQty"].Value = m_dBestBuyQty.ToString();
                                }
                                else
                                {
                                    m_dgvGridView_Call.Rows[strikePriceKey].Cells["nBestBuyQty"].Value = m_dBestBuyQty.ToString();
                                }
                            }

                            // The best sell quantity uses the same colour rule. oldValueCE is
                            // reparsed from this column before the test, so the buy column's old
                            // value plays no part. A blank cell counts as 0, so any positive new
                            // quantity turns green.
                            if (m_dBestSellQty == 0)
                            {
                                m_dgvGridView_Call.Rows[strikePriceKey].Cells["nBestSellQty"].Value = "";
                            }
                            else
                            {
                                if (m_dgvGridView_Call.Rows[strikePriceKey].Cells["nBestSellQty"].Value != null) 
                                {
                                    String sData = m_dgvGridView_Call.Rows[strikePriceKey].Cells["nBestSellQty"].Value.ToString();
                                    if (sData != "")
                                        oldValueCE = System.Convert.ToDouble(m_dgvGridView_Call.Rows[strikePriceKey].Cells["nBestSellQty"].Value.ToString()); 
                                    else
                                        oldValueCE = 0;
                                    if (m_dBestSellQty < oldValueCE)
                                    {
                                        m_dgvGridView_Call.Rows[strikePriceKey].Cells["nBestSellQty"].Style.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        m_dgvGridView_Call.Rows[strikePriceKey].Cells["nBestSellQty"].Style.ForeColor = Color.Green;
                                    }
                                    m_dgvGridView_Call.Rows[strikePriceKey].Cells["nBestSellQty"].Value = m_dBestSellQty.ToString();
                                }
                                else
                                {
                                    m_dgvGridView_Call.Rows[strikePriceKey].Cells["nBestSellQty"].Value = m_dBestSellQty.ToString();
                                }
                            }

                            // Bid shows the scaled best buy price with two decimals and is
                            // coloured by the same lower-is-red test. The old value is parsed back
                            // from the two-decimal text last written.
                            if (m_dBestBuyPrice == 0)
                            {
                                m_dgvGridView_Call.Rows[strikePriceKey].Cells["Bid"].Value = "";
                            }
                            else
                            {
                                if (m_dgvGridView_Call.Rows[strikePriceKey].Cells["Bid"].Value != null)
                                {
                                    String sData = m_dgvGridView_Call.Rows[strikePriceKey].Cells["Bid"].Value.ToString();
                                    if (sData != "")
                                        oldValueCE = System.Convert.ToDouble(m_dgvGridView_Call.Rows[strikePriceKey].Cells["Bid"].Value.ToString()); 
                                    else
                                        oldValueCE = 0;
                                    if (m_dBestBuyPrice < oldValueCE)
                                    {
                                        m_dgvGridView_Call.Rows[strikePriceKey].Cells["Bid"].Style.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        m_dgvGridView_Call.Rows[strikePriceKey].Cells["Bid"].Style.ForeColor = Color.Green;
                                    }

                                    m_dgvGridView_Call.Rows[strikePriceKey].Cells["Bid"].Value = m_dBestBuyPrice.ToString("0.00");
                                }
                                else
                                {
                                    m_dgvGridView_Call.Rows[strikePriceKey].Cells["Bid"].Value = m_dBestBuyPrice.ToString("0.00");
                                }
                            }

                            // Volume is rewritten with the plain double text of the total traded
                            // quantity, such as "1500". Its colour is never changed in this
                            // method.
                            if (m_dTotalTradeQuantity == 0)
                            {
                                m_dgvGridView_Call.Rows[strikePriceKey].Cells["Volume"].Value = "";
                            }
                            else
                            {
                                if (m_dgvGridView_Call.Rows[strikePriceKey].Cells["Volume"].Value != null)
                                {
                                    String sData = m_dgvGridView_Call.Rows[strikePriceKey].Cells["Volume"].Value.ToString();
                                    if (sData != "")
                                        oldValueCE = System.Convert.ToDouble(m_dgvGridView_Call.Rows[strikePriceKey].Cells["Volume"].Value.ToString()); 
                                    else
                                        oldValueCE = 0;
                                    m_dgvGridView_Call.Rows[strikePriceKey].Cells["Volume"].Value = m_dTotalTradeQuantity.ToString();
                                } 
                                else
                                {
                                    m_dgvGridView_Call.Rows[strikePriceKey].Cells["Volume"].Value = m_dTotalTradeQuantity.ToString(); 
                                    
                                }
                                // The ratio is computed before the zero test on the previous
                                // volume. Double division by zero does not throw but gives
                                // infinity or NaN, and the branch that follows blanks the column
                                // in that case instead of showing the ratio.
                                if( m_dTotalTradeQuantity != 0)
                                {
                                    m_dPercentageChgVol = (m_dTotalTradeQuantity - m_dPreviousTotalTradedQty) / m_dPreviousTotalTradedQty;
                                    
                                    if (m_dPreviousTotalTradedQty == 0)
                                    {
                                        m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = "";
                                    }
                                    else
                                    {
                                        // Worked case: a total of 1500 against a previous 1200
                                        // gives (1500 - 1200) / 1200 = 0.25, which becomes 25
                                        // after scaling by 100 and rounding to 2 places. A fall to
                                        // 900 gives -25.
                                        m_dPercentageChgVol = m_dPercentageChgVol * 100;
                                        m_dPercentageChgVol = Math.Round(m_dPercentageChgVol, 2);
                                        // A change that rounds to exactly 0 blanks the cell and
                                        // repaints its background to match the row banding. Even
                                        // rows get black and odd rows get CUIFunctions.OddRowVS,
                                        // so row 4 turns black and row 5 gets the odd-row colour.
                                        if (m_dPercentageChgVol == 0)
                                        {
                                            m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = "";
                                            if (strikePriceKey % 2 == 0)
                                            {
                                                m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Style.BackColor = System.Drawing.Color.Black;
                                            }
                                            else
                                            {
                                                m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Style.BackColor = CUIFunctions.OddRowVS;
                                            }
                                        }
                                        else
                                        {
                                            // A non-zero change is written with default double
                                            // formatting, not a fixed pattern. So 25 shows as "25"
                                            // and 12.5 as "12.5", with no padding to two decimals.
                                            // The background is not changed on this path.
                                            if (m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value != null)
                                            {
                                                String sData = m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value.ToString();
                                                if (sData != "")
                                                    oldValueCE = System.Convert.ToDouble(m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value.ToString()); 
                                                else
                                                    oldValueCE = 0;
                                                m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = m_dPercentageChgVol.ToString();
                                            }
                                            else
                                            {
                                                m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = m_dPercentageChgVol.ToString();
                                            }
                                        }                    
                                    }
                                }
                            }

                            // Ask shows the scaled best sell price with two decimals. Zero blanks
                            // it, and otherwise a fall against the previous text turns red while
                            // anything else turns green.
                            if (m_dBestSellPrice == 0)
                            {
                                m_dgvGridView_Call.Rows[strikePriceKey].Cells["Ask"].Value = "";
                            }
                            else
                            {
                                if (m_dgvGridView_Call.Rows[strikePriceKey].Cells["Ask"].Value != null)
                                {
                                    String sData = m_dgvGridView_Call.Rows[strikePriceKey].Cells["Ask"].Value.ToString();
                                    if (sData != "")
                                        oldValueCE = System.Convert.ToDouble(m_dgvGridView_Call.Rows[strikePriceKey].Cells["Ask"].Value.ToString());
                                    else
                                        oldValueCE = 0;
                                    if (m_dBestSellPrice < oldValueCE)
                                    {
                                        m_dgvGridView_Call.Rows[strikePriceKey].Cells["Ask"].Style.ForeColor = Color.Red;
                                    }
                                    else 
                                    {
                                        m_dgvGridView_Call.Rows[strikePriceKey].Cells["Ask"].Style.ForeColor = Color.Green;
                                    }
                                    m_dgvGridView_Call.Rows[strikePriceKey].Cells["Ask"].Value = m_dBestSellPrice.ToString("0.00");
                                }
                                else
                                {
                                    m_dgvGridView_Call.Rows[strikePriceKey].Cells["Ask"].Value = m_dBestSellPrice.ToString("0.00");
                                }
                            }


                            // A zero previous OI blanks nOpenInterest itself. This is the only
                            // write this method makes to that column: every other path here reads
                            // the figure already in the cell.
                            if (m_dPreviousOI == 0)
                            {
                                m_dgvGridView_Call.Rows[strikePriceKey].Cells["nOpenInterest"].Value = "";
                            }
                            else
                            {
                                // The net change in OI is the number already shown in
                                // nOpenInterest minus the previous OI from this message. Worked
                                // case: a cell showing 12000 with a previous OI of 10000 gives
                                // 2000. A difference of 0 formats as "0" and leaves the net-change
                                // cell blank.
                                if ( m_dgvGridView_Call.Rows[strikePriceKey].Cells["nOpenInterest"].Value.ToString()!="") 
                                {
                                    Double numberData =  System.Convert.ToDouble(m_dgvGridView_Call.Rows[strikePriceKey].Cells["nOpenInterest"].Value);
                                    Double  numberData1 = numberData - m_dPreviousOI;
                                    Double numberData2 = 0;
                                    if(m_dgvGridView_Call.Rows[strikePriceKey].Cells["nOpenInterest"].Value != "") 
                                    {
                                        numberData2 = numberData1;
                                    }

                                    String numberData3 = numberData2.ToString();
                                    if (numberData3 == "0")
                                    {
                                        m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = "";
                                    }
                                    else
                                    {
                                        m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = numberData3.ToString();
                                    }
                                }
                                else 
                                {
                                     // When the OI cell text is empty, the net-change column keeps
                                     // whatever it showed. The figure stored for the strike in
                                     // m_objCallOIKeyValue is read into oldValueCE instead.
                                     oldValueCE = System.Convert.ToDouble(m_objCallOIKeyValue[nStrikePrice]);
                                }
                            }
                            
                            // The percent change in OI blanks its column whenever the message
                            // carries no previous OI, matching the net-change rule above.
                            if (m_dPreviousOI == 0)
                            {
                                m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = "";
                            }
                            else
                            {
                                Double numberData = 0;
                                Double numberData2 = 0;

                                // On the call side a DBNull cell skips the whole calculation and
                                // leaves the percent column as it was. An empty-string cell takes
                                // the inner else branch instead.
                                if (m_dgvGridView_Call.Rows[strikePriceKey].Cells["nOpenInterest"].Value != System.DBNull.Value)
                                {
                                    if (m_dgvGridView_Call.Rows[strikePriceKey].Cells["nOpenInterest"].Value.ToString()!="") 
                                    {
                                        Double number =  System.Convert.ToDouble(m_dgvGridView_Call.Rows[strikePriceKey].Cells["nOpenInterest"].Value);
                                        Double number1 = number - m_dPreviousOI;
                                        
                                        if (m_dPreviousOI != 0)
                                        {
                                            numberData2 = number1 / 100;
                                        }
                                        // Both the difference and the absolute previous OI are
                                        // divided by 100 before the division, so the factors
                                        // cancel. The result is (cell OI - previous OI) /
                                        // |previous OI| * 100, rounded to 2 places. Worked case:
                                        // cell 11000 and previous 10000 give 10 / 100 * 100 = 10.
                                        Double number2 = Math.Abs(m_dPreviousOI)/100;
                                        numberData = numberData2 / number2 * 100;
                                        numberData = Math.Round(numberData, 2);
                                        
                                        String sData = numberData.ToString();
                                        // The rounded value is tested as text. A double 0 formats
                                        // as "0", so an unchanged OI blanks the column instead of
                                        // showing "0".
                                        if (sData == "0")
                                        {
                                            m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = "";
                                        }
                                        else
                                        {
                                            m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = sData;
                                        } 
                                        
                                    }
                                    else
                                    {
                                        // An empty OI cell leaves numberData at 0, which formats
                                        // as "0". So this path always writes an empty string into
                                        // the percent column.
                                        String sData = numberData.ToString();
                                        if (sData == "0")
                                        {
                                            m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = "";
                                        }
                                        else
                                        {
                                            m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = sData;
                                        } 
                                    }
                                }
                            }

                            // LTP shows the closing-price field with two decimals and uses the
                            // lower-is-red, otherwise-green colouring. A zero price blanks the
                            // cell without changing its colour.
                            if (m_dClosingPrice == 0)
                            {
                                m_dgvGridView_Call.Rows[strikePriceKey].Cells["nLTP"].Value = "";
                            }
                            else
                            {
                                if (m_dgvGridView_Call.Rows[strikePriceKey].Cells["nLTP"].Value != null)
                                {
                                    String sData = m_dgvGridView_Call.Rows[strikePriceKey].Cells["nLTP"].Value.ToString();
                                    if (sData != "")
                                        oldValueCE = System.Convert.ToDouble(m_dgvGridView_Call.Rows[strikePriceKey].Cells["nLTP"].Value.ToString());
                                    else
                                        oldValueCE = 0;
                                    if (m_dClosingPrice < oldValueCE)
                                    {
                                        m_dgvGridView_Call.Rows[strikePriceKey].Cells["nLTP"].Style.ForeColor = Color.Red;
                                    }
                                    else                        
                                    {
                                        m_dgvGridView_Call.Rows[strikePriceKey].Cells["nLTP"].Style.ForeColor = Color.Green;
                                    }

                                    m_dgvGridView_Call.Rows[strikePriceKey].Cells["nLTP"].Value = m_dClosingPrice.ToString("0.00");
                                }
                                else
                                {
                                    m_dgvGridView_Call.Rows[strikePriceKey].Cells["nLTP"].Value = m_dClosingPrice.ToString("0.00");
                                }
                            }
                        }
                        else
                        {
                            // Put rows repeat the call-row rules column by column. The differences
                            // are in the zero-quantity colour, the zero-previous-volume colour,
                            // and how an empty or DBNull OI cell is treated.
                            if (dDelta == 0)
                            {
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = "";
                            }
                            else
                            {
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = dDelta.ToString("0.0000");
                            }
                            // As on the call side, a delta whose four-decimal text reads back as
                            // FIXED_EXPIRY_VALUE_ONE is stored as that constant rather than as
                            // text.
                            if (m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value != "" && Convert.ToDouble(m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value) == FIXED_EXPIRY_VALUE_ONE)
                            {
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = FIXED_EXPIRY_VALUE_ONE;
                            }
                            // Put gamma and theta follow the same exact-zero-is-blank rule and are
                            // written with four decimals.
                            if (dGamma == 0)
                            {
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NGAMMA].Value = "";
                            }
                            else
                            {
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NGAMMA].Value = dGamma.ToString("0.0000");
                            }

                            if (dTheta == 0)
                            {
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NTHETA].Value = "";
                            }
                            else
                            {
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NTHETA].Value = dTheta.ToString("0.0000");
                            }

                            // Put volatility is blank for zero. The following read-back test
                            // clears a value that only formatted as zeros.
                            if (dImpliedVolatility == 0)
                            {
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = "";
                            }
                            else
                            {
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = dImpliedVolatility.ToString("0.0000");
                            }
                            if (m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value != "" && Convert.ToDouble(m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value) == FIXED_EXPIRY_VALUE_ZERO)
                            {
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = "";
                            }

                            // Unlike the call side, a zero put quantity also sets the text colour
                            // to WhiteSmoke. The cell is then an empty string, not null, so the
                            // next non-zero quantity compares against 0 and turns green.
                            if (m_dBestBuyQty == 0)
                            {
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells["nBestBuyQty"].Value = "";
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells["nBestBuyQty"].Style.ForeColor = Color.WhiteSmoke;
                            }
                            else
                            {
                                if (m_dgvGridView_Put.Rows[strikePriceKey].Cells["nBestBuyQty"].Value != null)
                                {
                                    String sData = m_dgvGridView_Put.Rows[strikePriceKey].Cells["nBestBuyQty"].Value.ToString();
                                    if (sData != "")
                                        oldValueCE = System.Convert.ToDouble(m_dgvGridView_Put.Rows[strikePriceKey].Cells["nBestBuyQty"].Value.ToString());
                                    else
                                        oldValueCE = 0;
                                    if (m_dBestBuyQty < oldValueCE)
                                    {
                                        m_dgvGridView_Put.Rows[strikePriceKey].Cells["nBestBuyQty"].Style.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        m_dgvGridView_Put.Rows[strikePriceKey].Cells["nBestBuyQty"].Style.ForeColor = Color.Green;
                                    }
                                    
                                    m_dgvGridView_Put.Rows[strikePriceKey].Cells["nBestBuyQty"].Value = m_dBestBuyQty.ToString();
                                }
                                else
                                {
                                    m_dgvGridView_Put.Rows[strikePriceKey].Cells["nBestBuyQty"].Value = m_dBestBuyQty.ToString();
                                }
                            }
                            // The best sell quantity on the put side gets the same WhiteSmoke
                            // reset on zero. It then follows the lower-is-red rule against its own
                            // column's old text.
                            if (m_dBestSellQty == 0)
                            {
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells["nBestSellQty"].Value = "";
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells["nBestSellQty"].Style.ForeColor = Color.WhiteSmoke;

                            }
                            else
                            {
                                if (m_dgvGridView_Put.Rows[strikePriceKey].Cells["nBestSellQty"].Value != null)
                                {
                                    String sData = m_dgvGridView_Put.Rows[strikePriceKey].Cells["nBestSellQty"].Value.ToString();
                                    if (sData != "")
                                        oldValueCE = System.Convert.ToDouble(m_dgvGridView_Put.Rows[strikePriceKey].Cells["nBestSellQty"].Value.ToString()); 
                                    else
                                        oldValueCE = 0;
                                    if (m_dBestSellQty < oldValueCE)
                                    {
                                        m_dgvGridView_Put.Rows[strikePriceKey].Cells["nBestSellQty"].Style.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        m_dgvGridView_Put.Rows[strikePriceKey].Cells["nBestSellQty"].Style.ForeColor = Color.Green;
                                    }

                                    m_dgvGridView_Put.Rows[strikePriceKey].Cells["nBestSellQty"].Value = m_dBestSellQty.ToString();
                                }
                                else
                                {
                                    m_dgvGridView_Put.Rows[strikePriceKey].Cells["nBestSellQty"].Value = m_dBestSellQty.ToString();
                                }
                            }

                            // Put Bid uses the scaled best buy price with two decimals. On zero it
                            // is only blanked, with no colour reset, unlike the quantity columns
                            // just above.
                            if (m_dBestBuyPrice == 0)
                            {
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells["Bid"].Value = "";
                            }
                            else
                            {
                                if (m_dgvGridView_Put.Rows[strikePriceKey].Cells["Bid"].Value != null)
                                {
                                    String sData = m_dgvGridView_Put.Rows[strikePriceKey].Cells["Bid"].Value.ToString();
                                    if (sData != "")
                                        oldValueCE = System.Convert.ToDouble(m_dgvGridView_Put.Rows[strikePriceKey].Cells["Bid"].Value.ToString());
                                    else
                                        oldValueCE = 0;
                                    if (m_dBestBuyPrice < oldValueCE)
                                    {
                                        m_dgvGridView_Put.Rows[strikePriceKey].Cells["Bid"].Style.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        m_dgvGridView_Put.Rows[strikePriceKey].Cells["Bid"].Style.ForeColor = Color.Green;
                                    }
                                    
                                    m_dgvGridView_Put.Rows[strikePriceKey].Cells["Bid"].Value = m_dBestBuyPrice.ToString("0.00");
                                }
                                else
                                {
                                    m_dgvGridView_Put.Rows[strikePriceKey].Cells["Bid"].Value = m_dBestBuyPrice.ToString("0.00");
                                }                              
                            }

                            // Put Volume writes the plain total quantity and never changes colour,
                            // the same as the call side.
                            if (m_dTotalTradeQuantity == 0)
                            {
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells["Volume"].Value = "";
                            }
                            else
                            {
                                if (m_dgvGridView_Put.Rows[strikePriceKey].Cells["Volume"].Value != null)
                                {
                                    String sData = m_dgvGridView_Put.Rows[strikePriceKey].Cells["Volume"].Value.ToString();
                                    if (sData != "")
                                        oldValueCE = System.Convert.ToDouble(m_dgvGridView_Put.Rows[strikePriceKey].Cells["Volume"].Value.ToString());
                                    else
                                        oldValueCE = 0;
                                    
                                    m_dgvGridView_Put.Rows[strikePriceKey].Cells["Volume"].Value = m_dTotalTradeQuantity.ToString();
                                }
                                else
                                {
                                    m_dgvGridView_Put.Rows[strikePriceKey].Cells["Volume"].Value = m_dTotalTradeQuantity.ToString();
                                }
                                if( m_dTotalTradeQuantity != 0)
                                {
                                    // As on the call side, the ratio is formed before the zero
                                    // test, so a zero previous volume produces infinity or NaN
                                    // that is never displayed.
                                    m_dPercentageChgVol = (m_dTotalTradeQuantity - m_dPreviousTotalTradedQty) / m_dPreviousTotalTradedQty;
                                    // When the previous volume is zero, the put side also sets the
                                    // change column's text colour to White before blanking it. The
                                    // call side only blanks it.
                                    if ( m_dPreviousTotalTradedQty == 0)
                                    {
                                        m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Style.ForeColor = Color.White;
                                        m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = "";
                                    }
                                    else
                                    {
                                        // Worked case: a total of 2400 against 2000 gives 0.2,
                                        // which becomes 20 after scaling and rounding. The text
                                        // written is "20".
                                        m_dPercentageChgVol = m_dPercentageChgVol * 100;
                                        m_dPercentageChgVol = Math.Round(m_dPercentageChgVol, 2);
                                        // A zero change uses the same even-black, odd-OddRowVS
                                        // background banding as the call grid, keyed on the same
                                        // row index.
                                        if (m_dPercentageChgVol == 0)
                                        {
                                            m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = "";
                                            if (strikePriceKey % 2 == 0)
                                            {
                                                m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Style.BackColor = System.Drawing.Color.Black;
                                            }
                                            else
                                            {
                                                m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Style.BackColor = CUIFunctions.OddRowVS;
                                            }
                                        }
                                        else
                                        {
                                            if (m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value != null)
                                            {
                                                String sData = m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value.ToString();
                                                if (sData != "")
                                                    oldValueCE = System.Convert.ToDouble(m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value.ToString());
                                                else
                                                    oldValueCE = 0;
                                                m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = m_dPercentageChgVol.ToString();
                                            }
                                            else
                                            {
                                                m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = m_dPercentageChgVol.ToString();
                                            }
                                        }                   
                                    }
                                }
                            }
                            // Put Ask uses the scaled best sell price with two decimals and the
                            // usual red-on-fall colouring.
                            if (m_dBestSellPrice == 0)
                            {
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells["Ask"].Value = "";
                            }
                            else 
                            {
                                if (m_dgvGridView_Put.Rows[strikePriceKey].Cells["Ask"].Value != null)
                                {
                                    String sData = m_dgvGridView_Put.Rows[strikePriceKey].Cells["Ask"].Value.ToString();
                                    if (sData != "")
                                        oldValueCE = System.Convert.ToDouble(m_dgvGridView_Put.Rows[strikePriceKey].Cells["Ask"].Value.ToString());
                                    else
                                        oldValueCE = 0;
                                    if (m_dBestSellPrice < oldValueCE)
                                    {
                                        m_dgvGridView_Put.Rows[strikePriceKey].Cells["Ask"].Style.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        m_dgvGridView_Put.Rows[strikePriceKey].Cells["Ask"].Style.ForeColor = Color.Green;
                                    }
                                    m_dgvGridView_Put.Rows[strikePriceKey].Cells["Ask"].Value = m_dBestSellPrice.ToString("0.00");
                                }
                                else
                                {
                                    m_dgvGridView_Put.Rows[strikePriceKey].Cells["Ask"].Value = m_dBestSellPrice.ToString("0.00");
                                }
                            }           
                            // A zero previous OI blanks the put nOpenInterest cell. This is the
                            // only write to that column on the put side.
                            if (m_dPreviousOI == 0)
                            {
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells["nOpenInterest"].Value = "";
                            }
                            else
                            {
                                // Put net change in OI is the cell figure minus the previous OI.
                                // Unlike the call side, there is no else here: an empty OI cell
                                // reads nothing and the net-change column keeps its old text.
                                if (m_dgvGridView_Put.Rows[strikePriceKey].Cells["nOpenInterest"].Value.ToString()!="") 
                                {
                                    Double numberData =  System.Convert.ToDouble(m_dgvGridView_Put.Rows[strikePriceKey].Cells["nOpenInterest"].Value);
                                    Double m_dNetChgOI =  numberData  - m_dPreviousOI;
                                    Double numberData2 = 0;
                                    if (m_dgvGridView_Put.Rows[strikePriceKey].Cells["nOpenInterest"].Value != "")
                                    {
                                        numberData2 = m_dNetChgOI;
                                    }

                                    String numberData3 = numberData2.ToString();
                                    if (numberData3 == "0")
                                    {
                                        m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = "";
                                    }
                                    else
                                    {
                                        m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = numberData3.ToString();
                                    }
                                }
                            }
                            if (m_dPreviousOI == 0)
                            {
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = "";
                            }
                            else
                            {
                                Double numberData =0;
                                Double numberData2=0;
                                
                                // The put side tests DBNull first. A DBNull cell takes the outer
                                // else below and blanks the percent column. An empty-string cell
                                // matches neither inner path and leaves the column unchanged, the
                                // reverse of the call side.
                                if (m_dgvGridView_Put.Rows[strikePriceKey].Cells["nOpenInterest"].Value != System.DBNull.Value)
                                {
                                    if (m_dgvGridView_Put.Rows[strikePriceKey].Cells["nOpenInterest"].Value.ToString()!="") 
                                    {
                                        Double number =  System.Convert.ToDouble(m_dgvGridView_Put.Rows[strikePriceKey].Cells["nOpenInterest"].Value);
                                        Double number1 = number - m_dPreviousOI;
                                        
                                        if (m_dPreviousOI != 0)
                                        {
                                            numberData2 = number1 / 100;
                                        }
                                        // Worked case: a cell of 9000 against a previous 10000
                                        // gives -1000 / 100 = -10. Dividing by 10000 / 100 = 100
                                        // and scaling by 100 gives -10, shown as "-10".
                                        Double number2 = Math.Abs(m_dPreviousOI) / 100;
                                        numberData = numberData2/ number2 *100;
                                        numberData = Math.Round(numberData, 2);
                                        String sData = numberData.ToString();
                                        if (sData == "0")
                                        {
                                            m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = "";
                                        }
                                        else
                                        {
                                            m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = sData;
                                        }
                                        
                                    }
                                }
                                else
                                {
                                    // numberData is still 0 on this path, so its text is "0" and
                                    // the percent column is always blanked.
                                    String sData = numberData.ToString();
                                    if (sData == "0")
                                    {
                                        m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = "";
                                    }
                                    else
                                    {
                                        m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = sData;
                                    }
                                }
                            }

                            // Put LTP follows the call rule: two decimals, red when lower than the
                            // previous text, otherwise green, and blank on zero.
                            if (m_dClosingPrice == 0)
                            {
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells["nLTP"].Value = "";
                            }
                            else
                            {
                                if (m_dgvGridView_Put.Rows[strikePriceKey].Cells["nLTP"].Value != null)
                                {
                                    String sData = m_dgvGridView_Put.Rows[strikePriceKey].Cells["nLTP"].Value.ToString();
                                    if (sData != "")
                                        oldValueCE = System.Convert.ToDouble(m_dgvGridView_Put.Rows[strikePriceKey].Cells["nLTP"].Value.ToString()); 
                                    else
                                        oldValueCE = 0;
                                    if (m_dClosingPrice < oldValueCE)
                                    {
                                        m_dgvGridView_Put.Rows[strikePriceKey].Cells["nLTP"].Style.ForeColor = Color.Red;
                                    }
                                    else 
                                    {
                                        m_dgvGridView_Put.Rows[strikePriceKey].Cells["nLTP"].Style.ForeColor = Color.Green;
                                    }
                                    m_dgvGridView_Put.Rows[strikePriceKey].Cells["nLTP"].Value = m_dClosingPrice.ToString("0.00");
                                }
                                else
                                {
                                    m_dgvGridView_Put.Rows[strikePriceKey].Cells["nLTP"].Value = m_dClosingPrice.ToString("0.00");
                                }
                            }
                        }
                    }
                /*NSE OPTION DATA UPDATE END*/
                }

                /*UnderlyingPriceTextBoxValue Recalclulation START*/
                else if (m_bUnderLyingPriceTextBoxValue == true && m_bApplyButton == true)
                {
                    // The typed-in-price arm. It reads the same message fields and fills the same
                    // previous-OI dictionaries. The differences are that pricing uses
                    // m_nUnderLyingPriceTextBoxValue instead of the live spot, and each updated
                    // row also shows that price in the spot price column.
                    Int32 strikePriceKey = 0;
                    String m_strOptionMkt = "";
                    Double m_dBestBuyPrice = 0;
                    Double m_dBestBuyQty = 0;
                    Double m_dBestSellPrice = 0;
                    Double m_dBestSellQty = 0;
                    Double m_dLastTradePrice = 0;
                    Double m_dTotalTradeQuantity = 0;
                    Double m_dStrikePrice = 0;
                    Double m_dPreviousOI = 0;
                    Double m_dimpliedVol = 0;
                    Double m_dYearToExpiry = 0;
                    Double m_dClosingPrice = 0;
                    // In this arm the coupon starts at a literal 0 rather than the constant used
                    // in the live arm. Nothing changes it before the pricing calls.
                    Double m_dCoupon = 0;
                    Double m_dCreatedOn = 0;
                    Double m_dExpireDateInDouble = 0;
                    Double m_dTimeStamp = 0;
                    Double m_dDaysToExp = 0;
                    Double m_dPreviousTotalTradedQty = 0;
                    Double m_dPercentageChgVol = 0;
                    Double oldValueCE = 0;

                    Boolean m_bExpiryPassed = false;
                    // This arm also always passes the INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES
                    // selector to the volatility solver.
                    String m_methodToCalculateImpVol = INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES;
                    CMarketWatchDataInfo objMarketWatch = new CMarketWatchDataInfo();

                    // Same cast as the live arm. A message of another type ends in the catch, with
                    // nothing recorded.
                    CTickerPlantNSEFAOTouchline objTickerPlantNSEFAOTouchline = (CTickerPlantNSEFAOTouchline)(f_objGeneralMessage);

                    m_dStrikePrice = (System.Convert.ToDouble(objTickerPlantNSEFAOTouchline.m_nStrikePrice));

                    m_dPreviousOI = Convert.ToDouble(objTickerPlantNSEFAOTouchline.m_nPreviousOI);

                    m_dBestBuyQty = (System.Convert.ToDouble(objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderQty));

                    m_dBestSellQty = (System.Convert.ToDouble(objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderQty));

                    // Prices are scaled from hundredths as in the live arm. For example, a raw 505
                    // becomes 5.05.
                    m_dBestBuyPrice = (System.Convert.ToDouble(objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderPrice) / 100);

                    m_dBestSellPrice = (System.Convert.ToDouble(objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderPrice) / 100);

                    // The last trade price and the closing price again both come from the OHLC
                    // closing field.
                    m_dLastTradePrice = (System.Convert.ToDouble(objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice) / 100);
                    m_dClosingPrice = (System.Convert.ToDouble(objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice) / 100);

                    m_dTotalTradeQuantity = System.Convert.ToDouble(objTickerPlantNSEFAOTouchline.m_nTotalTradedQty);


                    // The unscaled strike text is the dictionary key here too, so both arms share
                    // the same keys and rows.
                    String nStrikePrice = objTickerPlantNSEFAOTouchline.m_nStrikePrice.ToString();
                    m_strOptionMkt = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objTickerPlantNSEFAOTouchline.m_btOptionType);

                    // The first-value-wins previous-OI recording is the same as in the live arm.
                    // Either arm can create a strike's entry, and neither overwrites one the other
                    // created.
                    if (m_strOptionMkt == "CE")
                    {
                        if (!m_objCallPreOIKeyValue.ContainsKey(nStrikePrice))
                            m_objCallPreOIKeyValue.Add(nStrikePrice, m_dPreviousOI);
                    }
                    else
                    {
                        if (!m_objPUTPreOIKeyValue.ContainsKey(nStrikePrice))
                            m_objPUTPreOIKeyValue.Add(nStrikePrice, m_dPreviousOI);
                    }

                    // The same two-part gate as the live arm: the strike needs a row and the
                    // message key must be subscribed. Failing messages only leave their previous
                    // OI behind.
                    if (m_objStrikepriceKeyValue.Contains(nStrikePrice) && m_objArrayListEqFAOBroadCastKeyNSE.Contains(f_strKeyInfo))
                    {
                        // The row index is shared with the live arm. Both arms write into the same
                        // rows of the same two grids.
                        strikePriceKey = System.Convert.ToInt32(m_objStrikepriceKeyValue[nStrikePrice]);

                        m_dPreviousTotalTradedQty = Convert.ToDouble(objTickerPlantNSEFAOTouchline.m_nPrevVolume);

                        // The rate and the greek holders start at the same value as in the live
                        // arm. A skipped calculation leaves blank cells.
                        Double dRate = FIXED_EXPIRY_VALUE_ZERO;
                        Double dImpliedVolatility = FIXED_EXPIRY_VALUE_ZERO;
                        Double dDelta = FIXED_EXPIRY_VALUE_ZERO;
                        Double dGamma = FIXED_EXPIRY_VALUE_ZERO;
                        Double dTheta = FIXED_EXPIRY_VALUE_ZERO;

                        m_strOptionMkt = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objTickerPlantNSEFAOTouchline.m_btOptionType);
                        // The strike is scaled by 100 for pricing. For example, a raw 2250000
                        // becomes 22500.
                        m_dStrikePrice = System.Convert.ToDouble(objTickerPlantNSEFAOTouchline.m_nStrikePrice) / 100;
                        // Same reference date as the live arm. All second counts below are
                        // measured from it.
                        DateTime dtStartDate = new DateTime(DATE_VALUENINETEENEIGHTY, DATE_VALUE_ONE, DATE_VALUE_ONE);
                        // An empty timestamp string gives a creation time of the current local time.
                        String strMsgTimeStamp = ConvertToDate(objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp);
                        if (strMsgTimeStamp == "")
                        {
                            m_dCreatedOn = (DateTime.Now - dtStartDate).TotalSeconds;
                        }
                        else
                        {
                            // Parsing uses the current culture. Unreadable text throws and the
                            // catch logs it.
                            DateTime dtCreatedOn = System.Convert.ToDateTime(strMsgTimeStamp);
                            TimeSpan oCreatedOnTimeSpan = dtCreatedOn - dtStartDate;
                            m_dCreatedOn = oCreatedOnTimeSpan.TotalSeconds;
                        }
                        // With no fallback for an empty expiry string, an unreadable expiry ends
                        // the update for this message.
                        DateTime nExpiryDateTime = System.Convert.ToDateTime(ConvertToDate(objTickerPlantNSEFAOTouchline.m_nExpiryDate));
                        m_dTimeStamp = objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;

                        TimeSpan oExpirdateTimeSpan = nExpiryDateTime - dtStartDate;
                        Double dExpireDate = oExpirdateTimeSpan.TotalSeconds;

                        // A negative difference marks the expiry as passed, from the day after
                        // expiry on. That leaves implied volatility at zero for this update.
                        Double dExpirDateDiff = dExpireDate - (m_dCreatedOn - m_dCreatedOn % 86400);

                        // Worked case: an m_dCreatedOn of 200000 starts its day at 172800, because
                        // 200000 % 86400 is 27200. An expiry at 86400 then gives -86400, so the
                        // contract counts as passed.
                        if (dExpirDateDiff < 0)
                        {
                            m_bExpiryPassed = true;
                        }
                        else
                        {
                            m_bExpiryPassed = false;
                        }

                        // Picks the larger of the local m_dExpireDateInDouble and the message
                        // time. With the local at its starting 0, any message time after the
                        // reference date is used.
                        if (m_dExpireDateInDouble > m_dCreatedOn)
                        {
                            m_dTimeStamp = m_dExpireDateInDouble;
                        }
                        else
                        {
                            m_dTimeStamp = m_dCreatedOn;
                        }

                        DateTime dtTimeOfServerTime = dtStartDate.AddSeconds(m_dTimeStamp);

                        // The default string form of the expiry is split on spaces and the first
                        // piece is kept as the date. The time is then set to 16:30 before
                        // reparsing, as in the live arm.
                        String sExpiryDate = nExpiryDateTime.ToString();

                        String[] arrDateSplit = sExpiryDate.Split(' ');

                        String sNewDate = arrDateSplit[0].ToString() + " 16:30";
                        nExpiryDateTime = System.Convert.ToDateTime(sNewDate);

                        // Days from the pricing timestamp to the 16:30 expiry, as computed by
                        // GetDaysUntilExpiration.
                        m_dDaysToExp = GetDaysUntilExpiration(dtTimeOfServerTime, nExpiryDateTime);

                        // Worked case: 7 days over a divisor of 365 gives 0.0191780821..., which
                        // rounds to 0.01917808.
                        m_dYearToExpiry = m_dDaysToExp / NUM_VALUE_365; //day to year conversaion
                        m_dYearToExpiry = Math.Round(m_dYearToExpiry, 8);

                        // Volatility is solved against the typed-in underlying price. Changing
                        // that value changes each row's volatility and greeks when that row's next
                        // message arrives.
                        if (m_bExpiryPassed == false)
                        {
                            m_dimpliedVol = CalculateImpliedVolatility(m_nUnderLyingPriceTextBoxValue, m_dStrikePrice, m_dCoupon, m_dYearToExpiry, dRate, m_dClosingPrice, m_strOptionMkt, m_methodToCalculateImpVol);

                            m_dimpliedVol = Math.Round(m_dimpliedVol, 8);

                            // dImpliedVolatility still holds its starting value here, so the
                            // rounded solver result is taken.
                            if (dImpliedVolatility == FIXED_EXPIRY_VALUE_ZERO)
                            {
                                dImpliedVolatility = m_dimpliedVol;
                            }
                        }

                        // A typed-in price equal to FIXED_EXPIRY_VALUE_ZERO skips delta, gamma and
                        // theta and forces all four outputs back to that value, including a
                        // volatility just solved.
                        if (m_nUnderLyingPriceTextBoxValue != FIXED_EXPIRY_VALUE_ZERO)
                        {
                            dDelta = CalculateDelta(m_nUnderLyingPriceTextBoxValue, m_dStrikePrice, m_dCoupon, m_dYearToExpiry, dRate, dImpliedVolatility, m_strOptionMkt);
                            dDelta = Math.Round(dDelta, 8);

                            dGamma = CalculateGamma(m_nUnderLyingPriceTextBoxValue, m_dStrikePrice, m_dCoupon, m_dYearToExpiry, dRate, dImpliedVolatility, m_strOptionMkt);
                            dGamma = Math.Round(dGamma, 8);

                            dTheta = CalculateTheta(m_nUnderLyingPriceTextBoxValue, m_dStrikePrice, m_dCoupon, m_dYearToExpiry, dRate, dImpliedVolatility, m_strOptionMkt);
                            dTheta = Math.Round(dTheta, 8);

                            dImpliedVolatility = Math.Round(dImpliedVolatility, 8);
                        }
                        else
                        {
                            dDelta = FIXED_EXPIRY_VALUE_ZERO;
                            dGamma = FIXED_EXPIRY_VALUE_ZERO;
                            dTheta = FIXED_EXPIRY_VALUE_ZERO;
                            dImpliedVolatility = FIXED_EXPIRY_VALUE_ZERO;
                        }

                        // "CE" rows go to the call grid and everything else to the put grid, at
                        // the same row index as in the live arm.
                        if (m_strOptionMkt == "CE")
                        {
                            // Delta is blank on an exact zero and otherwise shown with four
                            // decimals. For example, 0.98761234 shows as "0.9876".
                            if (dDelta == 0)
                            {
                                m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = "";
                            }
                            else
                            {
                                m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = dDelta.ToString("0.0000");
                            }
                            // A delta reading back as FIXED_EXPIRY_VALUE_ONE is stored as the
                            // constant rather than as its four-decimal text.
                            if (m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value != "" && Convert.ToDouble(m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value) == FIXED_EXPIRY_VALUE_ONE)
                            {
                                m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = FIXED_EXPIRY_VALUE_ONE;
                            }

                            // Gamma and theta below use the same exact-zero-is-blank rule. A small
                            // non-zero value still shows as "0.0000".
                            if (dGamma == 0)
                            {
                                m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NGAMMA].Value = "";
                            }
                            else
                            {
                                m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NGAMMA].Value = dGamma.ToString("0.0000");
                            }

                            if (dTheta == 0)
                            {
                                m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NTHETA].Value = "";
                            }
                            else
                            {
                                m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NTHETA].Value = dTheta.ToString("0.0000");
                            }

                            // Volatility is blank for zero, which covers an expired contract and a
                            // zero typed-in price.
                            if (dImpliedVolatility == 0)
                            {
                                m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = "";
                            }
                            else
                            {
                                m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = dImpliedVolatility.ToString("0.0000");
                            }
                            // A volatility that only formatted as zeros is cleared by reading the
                            // cell text back.
                            if (m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value != "" && Convert.ToDouble(m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value) == FIXED_EXPIRY_VALUE_ZERO)
                            {
                                m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = "";
                            }

                            // The best buy quantity colour follows the lower-is-red rule against
                            // the cell's old text. A zero quantity blanks the cell and keeps its
                            // current colour.
                            if (m_dBestBuyQty == 0)
                            {
                                m_dgvGridView_Call.Rows[strikePriceKey].Cells["nBestBuyQty"].Value = "";
                            }
                            else
                            {
                                // A null cell is written without any colour change. Only a cell
                                // that already holds a value is compared.
                                if (m_dgvGridView_Call.Rows[strikePriceKey].Cells["nBestBuyQty"].Value != null)
                                {
                                    String sData = m_dgvGridView_Call.Rows[strikePriceKey].Cells["nBestBuyQty"].Value.ToString();
                                    if (sData != "")
                                        oldValueCE = System.Convert.ToDouble(m_dgvGridView_Call.Rows[strikePriceKey].Cells["nBestBuyQty"].Value.ToString());
                                    else
                                        oldValueCE = 0;
                                    if (m_dBestBuyQty < oldValueCE)
                                    {
                                        m_dgvGridView_Call.Rows[strikePriceKey].Cells["nBestBuyQty"].Style.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        m_dgvGridView_Call.Rows[strikePriceKey].Cells["nBestBuyQty"].Style.ForeColor = Color.Green;
                                    }
                                    m_dgvGridView_Call.Rows[strikePriceKey].Cells["nBestBuyQty"].Value = m_dBestBuyQty.ToString();
                                }
                                else
                                {
                                    m_dgvGridView_Call.Rows[strikePriceKey].Cells["nBestBuyQty"].Value = m_dBestBuyQty.ToString();
                                }
                            }

                            // The sell quantity is compared with its own column's old text,
                            // reparsed into oldValueCE just before the test.
                            if (m_dBestSellQty == 0)
                            {
                                m_dgvGridView_Call.Rows[strikePriceKey].Cells["nBestSellQty"].Value = "";
                            }
                            else
                            {
                                if (m_dgvGridView_Call.Rows[strikePriceKey].Cells["nBestSellQty"].Value != null)
                                {
                                    String sData = m_dgvGridView_Call.Rows[strikePriceKey].Cells["nBestSellQty"].Value.ToString();
                                    if (sData != "")
                                        oldValueCE = System.Convert.ToDouble(m_dgvGridView_Call.Rows[strikePriceKey].Cells["nBestSellQty"].Value.ToString());
                                    else
                                        oldValueCE = 0;
                                    if (m_dBestSellQty < oldValueCE)
                                    {
                                        m_dgvGridView_Call.Rows[strikePriceKey].Cells["nBestSellQty"].Style.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        m_dgvGridView_Call.Rows[strikePriceKey].Cells["nBestSellQty"].Style.ForeColor = Color.Green;
                                    }
                                    m_dgvGridView_Call.Rows[strikePriceKey].Cells["nBestSellQty"].Value = m_dBestSellQty.ToString();
                                }
                                else
                                {
                                    m_dgvGridView_Call.Rows[strikePriceKey].Cells["nBestSellQty"].Value = m_dBestSellQty.ToString();
                                }
                            }

                            // Bid uses the scaled best buy price with two decimals. A bid of 98.5
                            // after scaling shows as "98.50".
                            if (m_dBestBuyPrice == 0)
                            {
                                m_dgvGridView_Call.Rows[strikePriceKey].Cells["Bid"].Value = "";
                            }
                            else
                            {
                                if (m_dgvGridView_Call.Rows[strikePriceKey].Cells["Bid"].Value != null)
                                {
                                    String sData = m_dgvGridView_Call.Rows[strikePriceKey].Cells["Bid"].Value.ToString();
                                    if (sData != "")
                                        oldValueCE = System.Convert.ToDouble(m_dgvGridView_Call.Rows[strikePriceKey].Cells["Bid"].Value.ToString());
                                    else
                                        oldValueCE = 0;
                                    if (m_dBestBuyPrice < oldValueCE)
                                    {
                                        m_dgvGridView_Call.Rows[strikePriceKey].Cells["Bid"].Style.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        m_dgvGridView_Call.Rows[strikePriceKey].Cells["Bid"].Style.ForeColor = Color.Green;
                                    }
                                    m_dgvGridView_Call.Rows[strikePriceKey].Cells["Bid"].Value = m_dBestBuyPrice.ToString("0.00");
                                }
                                else
                                {
                                    m_dgvGridView_Call.Rows[strikePriceKey].Cells["Bid"].Value = m_dBestBuyPrice.ToString("0.00");
                                }
                            }

                            // Volume is written as plain text of the total quantity with no colour
                            // change.
                            if (m_dTotalTradeQuantity == 0)
                            {
                                m_dgvGridView_Call.Rows[strikePriceKey].Cells["Volume"].Value = "";
                            }
                            else
                            {
                                if (m_dgvGridView_Call.Rows[strikePriceKey].Cells["Volume"].Value != null)
                                {
                                    String sData = m_dgvGridView_Call.Rows[strikePriceKey].Cells["Volume"].Value.ToString();
                                    if (sData != "")
                                        oldValueCE = System.Convert.ToDouble(m_dgvGridView_Call.Rows[strikePriceKey].Cells["Volume"].Value.ToString());
                                    else
                                        oldValueCE = 0;
                                    m_dgvGridView_Call.Rows[strikePriceKey].Cells["Volume"].Value = m_dTotalTradeQuantity.ToString();
                                }
                                else
                                {
                                    m_dgvGridView_Call.Rows[strikePriceKey].Cells["Volume"].Value = m_dTotalTradeQuantity.ToString();
                                }
                                if (m_dTotalTradeQuantity != 0)
                                {
                                    // The ratio is formed before the zero check. A zero previous
                                    // volume yields infinity or NaN, and the branch below blanks
                                    // the cell instead of showing it.
                                    m_dPercentageChgVol = (m_dTotalTradeQuantity - m_dPreviousTotalTradedQty) / m_dPreviousTotalTradedQty;
                                    if (m_dPreviousTotalTradedQty == 0)
                                    {
                                        m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = "";
                                    }
                                    else
                                    {
                                        // Worked case: a total of 800 against a previous 1000
                                        // gives -0.2, which becomes -20 after scaling and
                                        // rounding. The text written is "-20".
                                        m_dPercentageChgVol = m_dPercentageChgVol * 100;
                                        m_dPercentageChgVol = Math.Round(m_dPercentageChgVol, 2);
                                        // A change that rounds to exactly 0 blanks the cell and
                                        // restores the banded background: black for even row
                                        // indexes and CUIFunctions.OddRowVS for odd ones.
                                        if (m_dPercentageChgVol == 0)
                                        {
                                            m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = "";
                                            if (strikePriceKey % 2 == 0)
                                            {
                                                m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Style.BackColor = System.Drawing.Color.Black;
                                            }
                                            else
                                            {
                                                m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Style.BackColor = CUIFunctions.OddRowVS;
                                            }
                                        }
                                        else
                                        {
                                            // The non-zero change text uses default double
                                            // formatting, so a value of 33.33 shows as "33.33" and
                                            // 40 as "40".
                                            if (m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value != null)
                                            {
                                                String sData = m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value.ToString();
                                                if (sData != "")
                                                    oldValueCE = System.Convert.ToDouble(m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value.ToString());
                                                else
                                                    oldValueCE = 0;
                                                m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = m_dPercentageChgVol.ToString();
                                            }
                                            else
                                            {
                                                m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = m_dPercentageChgVol.ToString();
                                            }
                                        }
                                    }
                                }
                            }

                            // Ask shows the scaled best sell price with two decimals and the
                            // red-on-fall colouring. Zero blanks it.
                            if (m_dBestSellPrice == 0)
                            {
                                m_dgvGridView_Call.Rows[strikePriceKey].Cells["Ask"].Value = "";
                            }
                            else
                            {
                                if (m_dgvGridView_Call.Rows[strikePriceKey].Cells["Ask"].Value != null)
                                {
                                    String sData = m_dgvGridView_Call.Rows[strikePriceKey].Cells["Ask"].Value.ToString();
                                    if (sData != "")
                                        oldValueCE = System.Convert.ToDouble(m_dgvGridView_Call.Rows[strikePriceKey].Cells["Ask"].Value.ToString());
                                    else
                                        oldValueCE = 0;
                                    if (m_dBestSellPrice < oldValueCE)
                                    {
                                        m_dgvGridView_Call.Rows[strikePriceKey].Cells["Ask"].Style.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        m_dgvGridView_Call.Rows[strikePriceKey].Cells["Ask"].Style.ForeColor = Color.Green;
                                    }

                                    m_dgvGridView_Call.Rows[strikePriceKey].Cells["Ask"].Value = m_dBestSellPrice.ToString("0.00");
                                }
                                else
                                {
                                    m_dgvGridView_Call.Rows[strikePriceKey].Cells["Ask"].Value = m_dBestSellPrice.ToString("0.00");
                                }
                            }

                            // A zero previous OI blanks the call nOpenInterest cell. Otherwise the
                            // net change uses the figure already in that cell.
                            if (m_dPreviousOI == 0)
                            {
                                m_dgvGridView_Call.Rows[strikePriceKey].Cells["nOpenInterest"].Value = "";
                            }
                            else
                            {
                                // Worked case: a cell showing 5000 with a previous OI of 5000
                                // gives 0. That formats as "0", so the net-change cell is blanked.
                                if (m_dgvGridView_Call.Rows[strikePriceKey].Cells["nOpenInterest"].Value.ToString()!="") 
                                {
                                    Double numberData =  System.Convert.ToDouble(m_dgvGridView_Call.Rows[strikePriceKey].Cells["nOpenInterest"].Value);
                                    Double numberData1 = numberData - m_dPreviousOI;
                                    Double numberData2 = 0;
                                    if (m_dgvGridView_Call.Rows[strikePriceKey].Cells["nOpenInterest"].Value != "") 
                                    {
                                        numberData2 = numberData1;
                                    }

                                    String numberData3 = numberData2.ToString();
                                    if (numberData3 == "0")
                                    {
                                        m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = "";
                                    }
                                    else
                                    {
                                        m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = numberData3.ToString();
                                    }
                                }
                                else 
                                {
                                     // An empty OI cell leaves the net-change column as it was.
                                     // The stored call OI for the strike is read from
                                     // m_objCallOIKeyValue into oldValueCE.
                                     oldValueCE =  System.Convert.ToDouble(m_objCallOIKeyValue[nStrikePrice]);
                                }
                            }
                            
                            // The percent OI change blanks its column when there is no previous
                            // OI.
                            if (m_dPreviousOI == 0)
                            {
                                m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = "";
                            }
                            else
                            {
                                Double numberData = 0;
                                Double numberData2 = 0;
                                // A DBNull cell skips the call-side calculation entirely. An
                                // empty-string cell reaches the inner else and blanks the column.
                                if (m_dgvGridView_Call.Rows[strikePriceKey].Cells["nOpenInterest"].Value != System.DBNull.Value)
                                {
                                    if (m_dgvGridView_Call.Rows[strikePriceKey].Cells["nOpenInterest"].Value.ToString() != "")
                                    {
                                        Double number =  System.Convert.ToDouble(m_dgvGridView_Call.Rows[strikePriceKey].Cells["nOpenInterest"].Value);
                                        Double number1 = number - m_dPreviousOI;
                                        if (m_dPreviousOI != 0)
                                        { 
                                            numberData2 = number1 / 100;
                                        }
                                        // The two divisions by 100 cancel, so the result is (cell
                                        // OI - previous OI) / |previous OI| * 100. Worked case:
                                        // 9500 against 10000 gives -5 / 100 * 100 = -5, shown as
                                        // "-5".
                                        Double number2 = Math.Abs(m_dPreviousOI) / 100;
                                        numberData = numberData2 / number2 * 100;
                                        numberData = Math.Round(numberData, 2);

                                        String sData = numberData.ToString();
                                        if (sData == "0")
                                        {
                                            m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = "";
                                        }
                                        else
                                        {
                                            m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = sData;
                                        }
                                    }
                                    else
                                    {
                                        // numberData is 0 on this path, so the text is "0" and the
                                        // percent column is always blanked.
                                        String sData = numberData.ToString();
                                        if (sData == "0")
                                        {
                                            m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = "";
                                        }
                                        else
                                        {
                                            m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = sData;
                                        }
                                    }
                                }
                            }

                            // LTP uses two decimals and the red-on-fall colouring. A zero closing
                            // price blanks the cell without changing its colour.
                            if (m_dClosingPrice == 0)
                            {
                                m_dgvGridView_Call.Rows[strikePriceKey].Cells["nLTP"].Value = "";
                            }
                            else
                            {
                                if (m_dgvGridView_Call.Rows[strikePriceKey].Cells["nLTP"].Value != null)
                                {
                                    String sData = m_dgvGridView_Call.Rows[strikePriceKey].Cells["nLTP"].Value.ToString();
                                    if (sData != "")
                                        oldValueCE = System.Convert.ToDouble(m_dgvGridView_Call.Rows[strikePriceKey].Cells["nLTP"].Value.ToString());
                                    else
                                        oldValueCE = 0;
                                    if (m_dClosingPrice < oldValueCE)
                                    {
                                        m_dgvGridView_Call.Rows[strikePriceKey].Cells["nLTP"].Style.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        m_dgvGridView_Call.Rows[strikePriceKey].Cells["nLTP"].Style.ForeColor = Color.Green;
                                    }

                                    m_dgvGridView_Call.Rows[strikePriceKey].Cells["nLTP"].Value = m_dClosingPrice.ToString("0.00");
                                }
                                else
                                {
                                    m_dgvGridView_Call.Rows[strikePriceKey].Cells["nLTP"].Value = m_dClosingPrice.ToString("0.00");
                                }
                            }
                            // Only this arm writes the spot price column; the live arm never
                            // touches it. The column gets the typed-in price as default double
                            // text, or is blank when that price is zero.
                            if (m_nUnderLyingPriceTextBoxValue == 0)
                            {
                                m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value = "";
                            }
                            else
                            {
                                m_dgvGridView_Call.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value = m_nUnderLyingPriceTextBoxValue.ToString();
                            }
                        }
                        else
                        {
                            // Put rows in this arm follow the same column rules as the put rows of
                            // the live arm, including the WhiteSmoke and White colour resets.
                            if (dDelta == 0)
                            {
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = "";
                            }
                            else
                            {
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = dDelta.ToString("0.0000");
                            }

                            // A put delta that reads back as FIXED_EXPIRY_VALUE_ONE is stored as
                            // the constant rather than as text.
                            if (m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value != "" && Convert.ToDouble(m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value) == FIXED_EXPIRY_VALUE_ONE)
                            {
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = FIXED_EXPIRY_VALUE_ONE;
                            }
                            // Put gamma and theta are blank on exact zero and otherwise shown with
                            // four decimals, sign kept.
                            if (dGamma == 0)
                            {
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NGAMMA].Value = "";
                            }
                            else
                            {
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NGAMMA].Value = dGamma.ToString("0.0000");
                            }

                            if (dTheta == 0)
                            {
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NTHETA].Value = "";
                            }
                            else
                            {
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NTHETA].Value = dTheta.ToString("0.0000");
                            }

                            // Put volatility is blanked for zero and cleared again if its
                            // four-decimal text reads back as FIXED_EXPIRY_VALUE_ZERO.
                            if (dImpliedVolatility == 0)
                            {
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = "";
                            }
                            else
                            {
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = dImpliedVolatility.ToString("0.0000");
                            }
                            if (m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value != "" && Convert.ToDouble(m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value) == FIXED_EXPIRY_VALUE_ZERO)
                            {
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = "";
                            }

                            // A zero put buy quantity blanks the cell and sets its text to
                            // WhiteSmoke. A non-zero quantity then compares against the empty text
                            // as 0 and turns green.
                            if (m_dBestBuyQty == 0)
                            {
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells["nBestBuyQty"].Value = "";
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells["nBestBuyQty"].Style.ForeColor = Color.WhiteSmoke;
                            }
                            else
                            {
                                if (m_dgvGridView_Put.Rows[strikePriceKey].Cells["nBestBuyQty"].Value != null)
                                {
                                    String sData = m_dgvGridView_Put.Rows[strikePriceKey].Cells["nBestBuyQty"].Value.ToString();
                                    if (sData != "")
                                        oldValueCE = System.Convert.ToDouble(m_dgvGridView_Put.Rows[strikePriceKey].Cells["nBestBuyQty"].Value.ToString());
                                    else
                                        oldValueCE = 0;
                                    if (m_dBestBuyQty < oldValueCE)
                                    {
                                        m_dgvGridView_Put.Rows[strikePriceKey].Cells["nBestBuyQty"].Style.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        m_dgvGridView_Put.Rows[strikePriceKey].Cells["nBestBuyQty"].Style.ForeColor = Color.Green;
                                    }

                                    m_dgvGridView_Put.Rows[strikePriceKey].Cells["nBestBuyQty"].Value = m_dBestBuyQty.ToString();
                                }
                                else
                                {
                                    m_dgvGridView_Put.Rows[strikePriceKey].Cells["nBestBuyQty"].Value = m_dBestBuyQty.ToString();
                                }
                            }
                            // The put sell quantity gets the same WhiteSmoke reset on zero and the
                            // lower-is-red rule otherwise.
                            if (m_dBestSellQty == 0)
                            {
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells["nBestSellQty"].Value = "";
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells["nBestSellQty"].Style.ForeColor = Color.WhiteSmoke;

                            }
                            else
                            {
                                if (m_dgvGridView_Put.Rows[strikePriceKey].Cells["nBestSellQty"].Value != null)
                                {
                                    String sData = m_dgvGridView_Put.Rows[strikePriceKey].Cells["nBestSellQty"].Value.ToString();
                                    if (sData != "")
                                        oldValueCE = System.Convert.ToDouble(m_dgvGridView_Put.Rows[strikePriceKey].Cells["nBestSellQty"].Value.ToString());
                                    else
                                        oldValueCE = 0;
                                    if (m_dBestSellQty < oldValueCE)
                                    {
                                        m_dgvGridView_Put.Rows[strikePriceKey].Cells["nBestSellQty"].Style.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        m_dgvGridView_Put.Rows[strikePriceKey].Cells["nBestSellQty"].Style.ForeColor = Color.Green;
                                    }
                                    m_dgvGridView_Put.Rows[strikePriceKey].Cells["nBestSellQty"].Value = m_dBestSellQty.ToString();
                                }
                                else
                                {
                                    m_dgvGridView_Put.Rows[strikePriceKey].Cells["nBestSellQty"].Value = m_dBestSellQty.ToString();
                                }
                            }

                            // Put Bid uses two decimals and the red-on-fall colouring, with no
                            // colour reset when it is zero.
                            if (m_dBestBuyPrice == 0)
                            {
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells["Bid"].Value = "";
                            }
                            else
                            {
                                if (m_dgvGridView_Put.Rows[strikePriceKey].Cells["Bid"].Value != null)
                                {
                                    String sData = m_dgvGridView_Put.Rows[strikePriceKey].Cells["Bid"].Value.ToString();
                                    if (sData != "")
                                        oldValueCE = System.Convert.ToDouble(m_dgvGridView_Put.Rows[strikePriceKey].Cells["Bid"].Value.ToString());
                                    else
                                        oldValueCE = 0;
                                    if (m_dBestBuyPrice < oldValueCE)
                                    {
                                        m_dgvGridView_Put.Rows[strikePriceKey].Cells["Bid"].Style.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        m_dgvGridView_Put.Rows[strikePriceKey].Cells["Bid"].Style.ForeColor = Color.Green;
                                    }
                                    m_dgvGridView_Put.Rows[strikePriceKey].Cells["Bid"].Value = m_dBestBuyPrice.ToString("0.00");
                                }
                                else
                                {
                                    m_dgvGridView_Put.Rows[strikePriceKey].Cells["Bid"].Value = m_dBestBuyPrice.ToString("0.00");
                                }
                            }

                            // Put Volume is written as plain text with no colour change.
                            if (m_dTotalTradeQuantity == 0)
                            {
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells["Volume"].Value = "";
                            }
                            else
                            {
                                if (m_dgvGridView_Put.Rows[strikePriceKey].Cells["Volume"].Value != null)
                                {
                                    String sData = m_dgvGridView_Put.Rows[strikePriceKey].Cells["Volume"].Value.ToString();
                                    if (sData != "")
                                        oldValueCE = System.Convert.ToDouble(m_dgvGridView_Put.Rows[strikePriceKey].Cells["Volume"].Value.ToString());
                                    else
                                        oldValueCE = 0;
                                    m_dgvGridView_Put.Rows[strikePriceKey].Cells["Volume"].Value = m_dTotalTradeQuantity.ToString();
                                }
                                else
                                {
                                    m_dgvGridView_Put.Rows[strikePriceKey].Cells["Volume"].Value = m_dTotalTradeQuantity.ToString();
                                }
                                if (m_dTotalTradeQuantity != 0)
                                {
                                    // As elsewhere, the ratio is computed first. A zero previous
                                    // volume makes it non-finite, and the next branch blanks the
                                    // cell instead.
                                    m_dPercentageChgVol = (m_dTotalTradeQuantity - m_dPreviousTotalTradedQty) / m_dPreviousTotalTradedQty;
                                    // A zero previous volume also sets the put change column's
                                    // text to White before blanking it.
                                    if (m_dPreviousTotalTradedQty == 0)
                                    {
                                        m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Style.ForeColor = Color.White;
                                        m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = "";
                                    }
                                    else
                                    {
                                        // Worked case: a total of 600 against 400 gives 0.5, which
                                        // becomes 50 after scaling and rounding, written as "50".
                                        m_dPercentageChgVol = m_dPercentageChgVol * 100;
                                        m_dPercentageChgVol = Math.Round(m_dPercentageChgVol, 2);
                                        // A zero change blanks the cell and repaints its
                                        // background by row parity, as in the other grids.
                                        if (m_dPercentageChgVol == 0)
                                        {
                                            m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = "";
                                            if (strikePriceKey % 2 == 0)
                                            {
                                                m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Style.BackColor = System.Drawing.Color.Black;
                                            }
                                            else
                                            {
                                                m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Style.BackColor = CUIFunctions.OddRowVS;
                                            }
                                        }
                                        else
                                        {
                                            if (m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value != null)
                                            {
                                                String sData = m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value.ToString();
                                                if (sData != "")
                                                    oldValueCE = System.Convert.ToDouble(m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value.ToString());
                                                else
                                                    oldValueCE = 0;
                                                m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = m_dPercentageChgVol.ToString();
                                            }
                                            else
                                            {
                                                m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NCHGVOL].Value = m_dPercentageChgVol.ToString();
                                            }
                                        }
                                    }
                                }
                            }
                            // Put Ask uses the scaled best sell price with two decimals and
                            // red-on-fall colouring.
                            if (m_dBestSellPrice == 0)
                            {
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells["Ask"].Value = "";
                            }
                            else
                            {
                                if (m_dgvGridView_Put.Rows[strikePriceKey].Cells["Ask"].Value != null)
                                {
                                    String sData = m_dgvGridView_Put.Rows[strikePriceKey].Cells["Ask"].Value.ToString();
                                    if (sData != "")
                                        oldValueCE = System.Convert.ToDouble(m_dgvGridView_Put.Rows[strikePriceKey].Cells["Ask"].Value.ToString());
                                    else
                                        oldValueCE = 0;

                                    if (m_dBestSellPrice < oldValueCE)
                                    {
                                        m_dgvGridView_Put.Rows[strikePriceKey].Cells["Ask"].Style.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        m_dgvGridView_Put.Rows[strikePriceKey].Cells["Ask"].Style.ForeColor = Color.Green;
                                    }
                                    m_dgvGridView_Put.Rows[strikePriceKey].Cells["Ask"].Value = m_dBestSellPrice.ToString("0.00");
                                }
                                else
                                {
                                    m_dgvGridView_Put.Rows[strikePriceKey].Cells["Ask"].Value = m_dBestSellPrice.ToString("0.00");
                                }
                            }
                            // A zero previous OI blanks the put nOpenInterest cell. This is the
                            // only write to it in this arm.
                            if (m_dPreviousOI == 0)
                            {
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells["nOpenInterest"].Value = "";
                            }
                            else
                            {
                                // Net change is the figure in the cell minus the previous OI. An
                                // empty cell has no else branch, so the net-change column keeps
                                // its old text.
                                if (m_dgvGridView_Put.Rows[strikePriceKey].Cells["nOpenInterest"].Value.ToString()!="") 
                                {
                                    Double numberData =  System.Convert.ToDouble(m_dgvGridView_Put.Rows[strikePriceKey].Cells["nOpenInterest"].Value);
                                    Double m_dNetChgOI =  numberData  - m_dPreviousOI;
                                    Double numberData2 = 0;
                                    if (m_dgvGridView_Put.Rows[strikePriceKey].Cells["nOpenInterest"].Value != "")
                                    {
                                        numberData2 = m_dNetChgOI;
                                    }

                                    String numberData3 = numberData2.ToString();
                                    if (numberData3 == "0")
                                    {
                                        m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = "";
                                    }
                                    else
                                    {
                                        m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = numberData3.ToString();
                                    }
                                }
                            }

                            // The percent OI change on the put side blanks when there is no
                            // previous OI.
                            if (m_dPreviousOI == 0)
                            {
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = "";
                            }
                            else
                            {
                                Double numberData = 0;
                                Double numberData2 = 0;
                                // DBNull takes the outer else and blanks the column. An
                                // empty-string cell changes nothing, the reverse of the call side.
                                if (m_dgvGridView_Put.Rows[strikePriceKey].Cells["nOpenInterest"].Value != System.DBNull.Value)
                                {
                                    if (m_dgvGridView_Put.Rows[strikePriceKey].Cells["nOpenInterest"].Value.ToString()!="") 
                                    {
                                        Double number =  System.Convert.ToDouble(m_dgvGridView_Put.Rows[strikePriceKey].Cells["nOpenInterest"].Value);
                                        Double number1 = number - m_dPreviousOI;
                                        
                                        if (m_dPreviousOI != 0)
                                        {
                                            numberData2 = number1 / 100;
                                        }
                                        // Worked case: 12500 against 10000 gives 2500 / 100 = 25
                                        // over 100, times 100 = 25, shown as "25".
                                        Double number2 = Math.Abs(m_dPreviousOI) / 100;
                                        numberData = numberData2 / number2 * 100;
                                        numberData = Math.Round(numberData, 2);
                                        String sData = numberData.ToString();
                                        if (sData == "0")
                                        {
                                            m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = "";
                                        }
                                        else
                                        {
                                            m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = sData;
                                        }
                                        
                                    }
                                }
                                else
                                {
                                    // numberData is still 0 here, so the text is "0" and the
                                    // column is blanked.
                                    String sData = numberData.ToString();
                                    if (sData == "0")
                                    {
                                        m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = "";
                                    }
                                    else
                                    {
                                        m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = sData;
                                    }
                                }
                            }
                            // Put LTP uses two decimals and the red-on-fall colouring, and is
                            // blank on zero.
                            if (m_dClosingPrice == 0)
                            {
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells["nLTP"].Value = "";
                            }
                            else
                            {
                                if (m_dgvGridView_Put.Rows[strikePriceKey].Cells["nLTP"].Value != null)
                                {
                                    String sData = m_dgvGridView_Put.Rows[strikePriceKey].Cells["nLTP"].Value.ToString();
                                    if (sData != "")
                                        oldValueCE = System.Convert.ToDouble(m_dgvGridView_Put.Rows[strikePriceKey].Cells["nLTP"].Value.ToString());
                                    else
                                        oldValueCE = 0;
                                    if (m_dClosingPrice < oldValueCE)
                                    {
                                        m_dgvGridView_Put.Rows[strikePriceKey].Cells["nLTP"].Style.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        m_dgvGridView_Put.Rows[strikePriceKey].Cells["nLTP"].Style.ForeColor = Color.Green;
                                    }
                                    m_dgvGridView_Put.Rows[strikePriceKey].Cells["nLTP"].Value = m_dClosingPrice.ToString("0.00");
                                }
                                else
                                {
                                    m_dgvGridView_Put.Rows[strikePriceKey].Cells["nLTP"].Value = m_dClosingPrice.ToString("0.00");
                                }
                            }
                            // The put row also shows the typed-in underlying price, or a blank
                            // when it is zero.
                            if (m_nUnderLyingPriceTextBoxValue == 0)
                            {
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value = "";
                            }
                            else
                            {
                                m_dgvGridView_Put.Rows[strikePriceKey].Cells[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value = m_nUnderLyingPriceTextBoxValue.ToString();
                            }
                        }
                    }
                }
                /*UnderlyingPriceTextBoxValue Recalclulation END*/
            }
            catch (Exception e)
            {
                // Only the exception message is logged, under the form and method names with major
                // severity. The exception is not rethrown, so the caller continues without knowing
                // this message's update stopped part way.
                CErrorLog.WriteLog("CFrmOptionChainReq", "UpdateRecordsInGridView()", e.Message, (Int16)ENUM_LOG_SEVERITY.LOG_SEVERITY_MAJOR);
            }
        }
      #endregion
    }
}
