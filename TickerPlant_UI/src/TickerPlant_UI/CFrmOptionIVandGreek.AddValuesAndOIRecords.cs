/*
 * Turns NSE futures-and-options broadcast messages into option-chain display data for this form.
 * AddOIRecordsInGridView handles an open-interest message. It stores the figure per strike and
 * expiry, writes it into the call or put grid row mapped from the strike, and shows the change
 * against a previous open-interest figure. AddValuesInGrid handles a touchline message. It caches
 * that previous open interest, derives time to expiry and an interest rate, and computes implied
 * volatility and Greeks from either the spot price or a user-entered underlying price. It then
 * merges one formatted row into a call or put table. The net-change column fills only after
 * AddValuesInGrid has cached the previous open interest for the same strike under the form's
 * m_nExpDate.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_MutualFund;
using TickerPlant_Insurance;
using TickerPlant_ECOIND;
using TickerPlant_NSE;
namespace TickerPlant_UI
{
    public partial class CFrmOptionIVandGreek : frmUIBaseAsync, IGeneralUIWindow
    {

        /// <summary>
        /// Updates the open-interest and net-change columns for one strike from an open-interest
        /// message. It works in two independent passes. The first stores and shows the current
        /// figure. The second subtracts the previous open interest that AddValuesInGrid cached, and
        /// shows the result. Both passes write only when the strike is mapped to a grid row and
        /// f_strKeyInfo is in m_objArrayListEqFAOBroadCastKeyNSE. Any failure is logged and
        /// swallowed.
        /// </summary>
        private void AddOIRecordsInGridView(CGeneralMessage f_objGeneralMessage, short f_nOnlineFlag, string f_strKeyInfo)
        {
            try
            {
                CMarketWatchDataInfo objMWDataInfo = new CMarketWatchDataInfo();
                // The cast goes through object, so a message of any other type throws
                // InvalidCastException here and ends in the logging catch at the bottom.
                CTickerPlantNSEFAOOpenInterestInfo l_objOpenInterestInfoNSE = (CTickerPlantNSEFAOOpenInterestInfo)(object)f_objGeneralMessage;
                double l_nValueOfOI = 0;
                string l_strStrikePriceKeyToCheckOI = "";
                string l_strOptionTypeOI = "";
                l_nValueOfOI = Convert.ToDouble(l_objOpenInterestInfoNSE.m_nOpenInterest);
                Double strOIstrike = Convert.ToDouble(l_objOpenInterestInfoNSE.m_nStrikePrice);
                // The strike's integer text is the key for every lookup below.
                // m_objStrikepriceKeyValue maps it to a grid row index. With an "_" and an expiry
                // appended, it keys the snapshot and previous-open-interest dictionaries.
                l_strStrikePriceKeyToCheckOI = l_objOpenInterestInfoNSE.m_nStrikePrice.ToString();
                // Trailing null characters are stripped from the option-type bytes before the
                // compare with "CE". Any other value, including a blank one, takes the put path.
                l_strOptionTypeOI = CCommonFunctions.RemoveTrailingNullChar(l_objOpenInterestInfoNSE.m_btOptionType);

                // Both checks must pass or nothing in this first pass is stored or shown: the
                // strike must have a grid row and the instrument key must be in the broadcast
                // list.
                if (m_objStrikepriceKeyValue.Contains(l_strStrikePriceKeyToCheckOI))
                {
                        if (m_objArrayListEqFAOBroadCastKeyNSE.Contains(f_strKeyInfo))
                        {
                            // The mapped row index is used directly as a grid row. An index at or
                            // beyond RowCount makes Rows[...] throw, which is caught and logged.
                            int l_nOpenInterestCount = Convert.ToInt32(m_objStrikepriceKeyValue[l_strStrikePriceKeyToCheckOI]);
                            if (l_strOptionTypeOI == "CE")
                            {
                                // Snapshot keys use the message's own expiry. For example, strike
                                // 1850000 with expiry 1400000000 gives "1850000_1400000000". The
                                // add-or-overwrite keeps only the latest figure per key.
                                if (!(m_dicSnapShotOICE.ContainsKey(l_strStrikePriceKeyToCheckOI + "_" + l_objOpenInterestInfoNSE.m_nExpiryDate.ToString())))
                                {
                                  
                                    m_dicSnapShotOICE.Add(l_strStrikePriceKeyToCheckOI + "_" + l_objOpenInterestInfoNSE.m_nExpiryDate.ToString(), l_nValueOfOI);
                                }
                                else
                                {
                                    m_dicSnapShotOICE[l_strStrikePriceKeyToCheckOI + "_" + l_objOpenInterestInfoNSE.m_nExpiryDate.ToString()] = l_nValueOfOI;
                                }
                                // The snapshot above is updated even when the call grid is empty.
                                // Only the cell write waits for the grid to have rows.
                                if (m_dgvGridView_Call.RowCount > 0)
                                {
                                    // A zero open interest shows as a blank cell rather than "0".
                                    if (l_nValueOfOI == 0)
                                    {
                                        this.m_dgvGridView_Call.Rows[l_nOpenInterestCount].Cells["nOpenInterest"].Value = "";
                                    }
                                    else
                                    {
                                        m_dgvGridView_Call.Rows[l_nOpenInterestCount].Cells["nOpenInterest"].Value = Convert.ToString(l_nValueOfOI);
                                    }
                                    // This per-row entry keeps only the first figure seen for a
                                    // row. Later messages change the cell and the snapshot but
                                    // leave this value as it was.
                                    if (!m_objCallOIKeyValue.ContainsKey(l_nOpenInterestCount))
                                    {
                                        m_objCallOIKeyValue.Add(l_nOpenInterestCount, l_nValueOfOI);
                                    }
                                
                                }
                            }
                            else
                            {
                                // The put side mirrors the call side, using the put snapshot, the
                                // put grid and m_objPUTOIKeyValue.
                                if (!(m_dicSnapShotOIPE.ContainsKey(l_strStrikePriceKeyToCheckOI+"_"+l_objOpenInterestInfoNSE.m_nExpiryDate.ToString())))
                                {
                                    m_dicSnapShotOIPE.Add(l_strStrikePriceKeyToCheckOI + "_" + l_objOpenInterestInfoNSE.m_nExpiryDate.ToString(), l_nValueOfOI);
                                }
                                else
                                {
                                    m_dicSnapShotOIPE[l_strStrikePriceKeyToCheckOI + "_" + l_objOpenInterestInfoNSE.m_nExpiryDate.ToString()] = l_nValueOfOI;
                                }
                                if (m_dgvGridView_Put.RowCount > 0)
                                {
                                    if (l_nValueOfOI == 0)
                                    {
                                        m_dgvGridView_Put.Rows[l_nOpenInterestCount].Cells["nOpenInterest"].Value = "";
                                    }
                                    else
                                    {
                                        m_dgvGridView_Put.Rows[l_nOpenInterestCount].Cells["nOpenInterest"].Value = Convert.ToString(l_nValueOfOI);
                                    }
                                    // As on the call side, only the first open-interest value per
                                    // put row is recorded here.
                                    if (!m_objPUTOIKeyValue.ContainsKey(l_nOpenInterestCount))
                                    {
                                        m_objPUTOIKeyValue.Add(l_nOpenInterestCount, l_nValueOfOI);
                                    }
                                }
                            }
                        }
                }


                // The net-change pass is keyed with the form's m_nExpDate, not the message expiry.
                // Its entries are added by AddValuesInGrid from the touchline's previous open
                // interest. Until one exists for this strike, the column stays untouched.
                if (l_strOptionTypeOI == "CE")
                {
                    if (m_objCallPreOIKeyValue.ContainsKey(l_strStrikePriceKeyToCheckOI + "_" + m_nExpDate.ToString()))
                    {                       
                        if (m_objStrikepriceKeyValue.Contains(l_strStrikePriceKeyToCheckOI))
                        {
                                if (m_objArrayListEqFAOBroadCastKeyNSE.Contains(f_strKeyInfo))
                                {
                                    int l_nOpenInterestCount = Convert.ToInt32(m_objStrikepriceKeyValue[l_strStrikePriceKeyToCheckOI]);
                                    double l_nPrevCloseValue = Convert.ToDouble(m_objCallPreOIKeyValue[l_strStrikePriceKeyToCheckOI + "_" + m_nExpDate.ToString()]);
                                    double l_nChangeInOI = 0;
                                    // Net change is the current figure minus the cached previous
                                    // one. For example, 150000 now and 120000 before gives 30000,
                                    // which is shown as "30000".
                                    double nResultToInsertInTable = l_nValueOfOI - l_nPrevCloseValue;
                                    l_nChangeInOI = nResultToInsertInTable;
                                    string l_strStrikeValue = l_nChangeInOI.ToString();
                                    if (m_dgvGridView_Call.RowCount > 0)
                                    {
                                        // The cell is blanked when the difference prints as "0",
                                        // when the previous value is 0, or when the current value
                                        // is 0. So a strike with open interest 5000 but no cached
                                        // previous figure above zero shows blank, not 5000.
                                        if (l_strStrikeValue == "0" || l_nPrevCloseValue == 0 || l_nValueOfOI == 0)
                                        {
                                            this.m_dgvGridView_Call.Rows[l_nOpenInterestCount].Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = "";
                                        }
                                        else
                                        {
                                            m_dgvGridView_Call.Rows[l_nOpenInterestCount].Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = Convert.ToString(l_strStrikeValue);
                                        }
                                    }
                                }
                        }
                    }
                }
                else
                {
                    // The put side mirrors the call net-change pass, reading m_objPUTPreOIKeyValue
                    // and writing the put grid.
                    if (m_objPUTPreOIKeyValue.ContainsKey(l_strStrikePriceKeyToCheckOI + "_" + m_nExpDate.ToString()))
                    {
                        if (m_objStrikepriceKeyValue.Contains(l_strStrikePriceKeyToCheckOI))
                        {
                                if (m_objArrayListEqFAOBroadCastKeyNSE.Contains(f_strKeyInfo))
                                {

                                    int l_nOpenInterestCount = Convert.ToInt32(m_objStrikepriceKeyValue[l_strStrikePriceKeyToCheckOI]);
                                    double l_nPrevCloseValue = Convert.ToDouble(m_objPUTPreOIKeyValue[l_strStrikePriceKeyToCheckOI + "_" + m_nExpDate.ToString()]);
                                    double l_nChangeInOI = 0;
                                    double nResult = l_nValueOfOI - l_nPrevCloseValue;
                                    l_nChangeInOI = nResult;
                                    string l_strStrikeValue = l_nChangeInOI.ToString();
                                    if (m_dgvGridView_Put.RowCount > 0)
                                    {
                                        // The same three blanking conditions apply to the put
                                        // net-change cell.
                                        if (l_strStrikeValue == "0" || l_nPrevCloseValue == 0 || l_nValueOfOI == 0)
                                        {
                                            this.m_dgvGridView_Put.Rows[l_nOpenInterestCount].Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = "";
                                        }
                                        else
                                        {
                                            m_dgvGridView_Put.Rows[l_nOpenInterestCount].Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = Convert.ToString(l_strStrikeValue);
                                        }

                                    }
                                }
                        }
                    }
                }
                   
                    
                
            }
            catch (Exception oe)
            {
                // Errors are logged with medium severity and not rethrown. A failure partway
                // through can leave a snapshot updated while its grid cell is not.
                CErrorLog.WriteLog("CFrmOptionIVandGreek", "AddOIRecordsInGridView()", oe.Message, (short)(SeverityLevel.Medium));
            }

        }

        /// <summary>
        /// This method calculates different required value and assign it to grid view
        /// </summary>
        /// <param name="f_objGeneralMessage"></param>
        /// <param name="f_nOnlineFlag"></param>
        private short AddValuesInGrid(CGeneralMessage f_objGeneralMessage, short f_nOnlineFlag)
        {
            // Returns 0 after a row is merged and -1 if any step throws. It also returns 0 without
            // building a row when m_bApplyButton is false. The two branches differ mainly in which
            // underlying price feeds the calculations, and in which date sets the expired flag.
            try
            {

                // This branch uses m_nSpotPrice as the underlying price. It runs when no
                // underlying value was entered and Apply is set, and it always returns, so the
                // second branch is reached only when this condition is false.
                if (!m_bUnderLyingPriceTextBoxValue && m_bApplyButton)
                {
                    try
                    {
                        CMarketWatchDataInfo objMWDataInfo = new CMarketWatchDataInfo();
                        // A message that is not a touchline throws here and makes the method
                        // return -1.
                        TickerPlant_NSE.CTickerPlantNSEFAOTouchline l_objTouchlineNSE = (TickerPlant_NSE.CTickerPlantNSEFAOTouchline)(object)f_objGeneralMessage;
                        string l_option_Type = "", l_strDateTime = "";
                        double time_to_expiration = 0, S = 0, sigma = 0, nCalculatedImpliedVol = 0, l_dblInterestRate = 0,
                            tempCalculatedImpliedVolatility = 0, nQssOpenPrice = 0, nMsgTimeStamp = 0, nExpiryDateTimeStamp = 0, nDaysToExpiry = 0, nDividendYield = 0, nDelta = 0, nGamma = 0, nTheta = 0, nVega = 0, nRho = 0, nExpCalBaseForCalculation = 0, tempPreviousOI = 0;

                        bool bFlagTimeStamp = false;
                        // l_strCalenderDate holds the calculation-method constant, not a date. It
                        // is passed only as the last argument of CalculateImpliedVolatility.
                        string l_strCalenderDate = INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES;
                        // NewRow gives a detached row with the option-chain schema. It joins
                        // m_dtOptionChain only at the Rows.Add near the end.
                        DataRow objOptionChainRow = m_dtOptionChain.NewRow();
                        objOptionChainRow[TERMINAL_COLUMN_NSTRIKE_PRICE] = l_objTouchlineNSE.m_nStrikePrice.ToString();
                        l_option_Type = CCommonFunctions.RemoveTrailingNullChar(l_objTouchlineNSE.m_btOptionType);

                        
                        objOptionChainRow["sOptionType"] = CCommonFunctions.RemoveTrailingNullChar(l_objTouchlineNSE.m_btOptionType);

                        objOptionChainRow["sDescription"] = CCommonFunctions.RemoveTrailingNullChar(l_objTouchlineNSE.m_btFTDescription);

                        int l_nClosingPrice = l_objTouchlineNSE.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice;
                        // sigma holds the strike divided by 100, for example 1850000 becomes
                        // 18500. It is passed as the second argument to the implied-volatility
                        // call and to every Greek calculation.
                        sigma = (Convert.ToDouble(l_objTouchlineNSE.m_nStrikePrice) / 100);
                        string l_strStrikePriceTokenUDList = l_objTouchlineNSE.m_nStrikePrice.ToString();
                        int nStrikePriceIndexKeyCheckList = Convert.ToInt32(this.m_objStrikepriceKeyValue[l_strStrikePriceTokenUDList]);
                        // The closing price divided by 100 becomes both the value shown in the
                        // nLTP column and S, the sixth argument of CalculateImpliedVolatility.
                        nQssOpenPrice = Convert.ToDouble(l_objTouchlineNSE.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice) / 100;
                        double l_nTradedQty = Convert.ToDouble(l_objTouchlineNSE.m_nTotalTradedQty);
                        double l_nLastTradePrice = Convert.ToDouble(l_objTouchlineNSE.m_nLastTradedPrice / 100);
                        double l_nAskQty = Convert.ToDouble(l_objTouchlineNSE.m_nStrikePrice);
                        double l_nAvgTradePrice = Convert.ToDouble(l_objTouchlineNSE.m_nStrikePrice);
                        double l_nBidQty = Convert.ToDouble(l_objTouchlineNSE.m_nStrikePrice);
                        // The touchline's previous open interest is kept so it can be cached below
                        // for the net-change column.
                        tempPreviousOI = Convert.ToDouble(l_objTouchlineNSE.m_nPreviousOI);
                        nQssOpenPrice = Convert.ToDouble(l_objTouchlineNSE.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice) / 100;
                        S = Convert.ToDouble(l_objTouchlineNSE.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice) / 100;
                        l_nTradedQty = Convert.ToDouble(l_objTouchlineNSE.m_nTotalTradedQty);
                        double l_nStrikePriceValue = Convert.ToDouble(l_objTouchlineNSE.m_nStrikePrice);
                        string l_nStrikePriceUdGridPcrKeyCheck = l_objTouchlineNSE.m_nStrikePrice.ToString();
                        int nStrikePriceIndexPcrKeyCheck = Convert.ToInt32(this.m_objStrikepriceKeyValue[l_nStrikePriceUdGridPcrKeyCheck]);
                        double l_nPrevVol = Convert.ToDouble(l_objTouchlineNSE.m_nPrevVolume);

                        // The previous open interest is cached per option type under strike plus
                        // "_" plus m_nExpDate. Because the key is added only when absent, the
                        // first touchline for a strike fixes the base that AddOIRecordsInGridView
                        // subtracts from.
                        if (l_option_Type == "CE")
                        {
                            if (!m_objCallPreOIKeyValue.ContainsKey(l_strStrikePriceTokenUDList + "_" + m_nExpDate.ToString()))
                            {
                                m_objCallPreOIKeyValue.Add(l_strStrikePriceTokenUDList + "_" + m_nExpDate.ToString(), tempPreviousOI);
                            }
                        }
                        else
                        {
                            if (!m_objPUTPreOIKeyValue.ContainsKey(l_strStrikePriceTokenUDList + "_" + m_nExpDate.ToString()))
                            {
                                m_objPUTPreOIKeyValue.Add(l_strStrikePriceTokenUDList + "_" + m_nExpDate.ToString(), tempPreviousOI);

                            }

                        }

                        l_strDateTime = "";
                        // 1 January 1980 is the zero point for every seconds value here. The
                        // message time and the expiry are both measured from it, and the raw
                        // header timestamp is added to it later.
                        DateTime ODateStart = new DateTime(1980, 1, 1);
                        string l_sNsecomMsgTimeStamp = ConvertToDate(l_objTouchlineNSE.m_objTickerPlantMsgHeader.m_nMsgTimeStamp);
                        // An empty date string makes the message time 0. The time to expiry then
                        // equals the full expiry seconds, so the expired flag stays false.
                        if (l_sNsecomMsgTimeStamp == "")
                        {
                            nMsgTimeStamp = 0;
                        }
                        else
                        {
                            DateTime l_msgTimeStampDate = Convert.ToDateTime(l_sNsecomMsgTimeStamp);
                            TimeSpan nTimeDifference = (l_msgTimeStampDate - ODateStart);
                            nMsgTimeStamp = nTimeDifference.TotalSeconds;
                        }

                        String strExpiaryDate_t;
                        // When m_strCalenderDate is set, it replaces the message expiry both for
                        // the expired check and for the days-to-expiry count below.
                        if (m_strCalenderDate != "")
                        {
                            strExpiaryDate_t = m_strCalenderDate;

                        }
                        else
                        {
                            strExpiaryDate_t = ConvertToDate(l_objTouchlineNSE.m_nExpiryDate);
                        }
                        DateTime ExpiaryDateTime = Convert.ToDateTime(strExpiaryDate_t);
                        nExpCalBaseForCalculation = l_objTouchlineNSE.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
                        TimeSpan nTimeDifference1 = (ExpiaryDateTime - ODateStart);
                        Double nExpiryDateTimeStamp1 = nTimeDifference1.TotalSeconds;
                        // The expiry is measured from the message time, so this is negative once
                        // the expiry falls before the message time. A negative value sets
                        // bFlagTimeStamp, which skips the implied-volatility calculation.
                        Double nTimeToExpiration = nExpiryDateTimeStamp1 - nMsgTimeStamp;

                        if (nTimeToExpiration < 0)
                        {
                            bFlagTimeStamp = true;
                        }
                        else
                        {
                            bFlagTimeStamp = false;
                        }

                        // nExpiryDateTimeStamp still holds its initial 0. With a message time of
                        // zero or more, this falls to the else branch, so the base is the message
                        // time in seconds since 1980.
                        if (nExpiryDateTimeStamp > nMsgTimeStamp)
                        {
                            nExpCalBaseForCalculation = nExpiryDateTimeStamp;
                        }
                        else
                        {
                            nExpCalBaseForCalculation = nMsgTimeStamp;
                        }

                        // The chosen base is turned back into a DateTime, which is the start point
                        // of the days-to-expiry count.
                        DateTime outMsgTimeStamp = ODateStart.AddSeconds(nExpCalBaseForCalculation);
                        String strOMsgTimeStampNew = outMsgTimeStamp.ToString(INFOFEED_TRADE_DATE_FORMAT).ToUpper();

                        if (m_strCalenderDate != "")
                        {
                            ExpiaryDateTime = Convert.ToDateTime(m_strCalenderDate);
                        }
                        else
                        {
                            ExpiaryDateTime = Convert.ToDateTime(ConvertToDate(l_objTouchlineNSE.m_nExpiryDate));
                        }

                        // Days are counted from the message time to the expiry or calendar date by
                        // GetDaysUntilExpiration. The count feeds both the label and the year
                        // fraction.
                        nDaysToExpiry = GetDaysUntilExpiration(outMsgTimeStamp, ExpiaryDateTime);

                        // The label shows days only when the contract has traded. For example,
                        // 12.5 days shows as "Days to Expiry : 12.5000". With no traded quantity,
                        // the label keeps only its prefix.
                        if (Convert.ToDouble(l_objTouchlineNSE.m_nTotalTradedQty) != 0)
                        {
                            lblDaysToExpiry.Text = "Days to Expiry : " + Convert.ToString(Convert.ToDouble(Math.Round(nDaysToExpiry, 4)).ToString("0.0000"));
                        }
                        else
                        {
                            lblDaysToExpiry.Text = "Days to Expiry : ";
                        }

                        // Days become a year fraction on a 365-day basis, rounded to eight places.
                        // For example, 30 days gives 0.08219178.
                        time_to_expiration = nDaysToExpiry / 365.0;
                        time_to_expiration = Math.Round(time_to_expiration, 8);
                        // The rate is read as a percent and stored as a fraction rounded to four
                        // places, so "6.5" becomes 0.065. A blank or non-positive entry leaves it
                        // at 0. The empty check comes first so that an empty string is never
                        // converted. Non-numeric text throws and the method returns -1.
                        if (m_TxtBoxInterestRatePercent.Text != "" && Convert.ToDouble(m_TxtBoxInterestRatePercent.Text) > 0)
                        {
                            l_dblInterestRate = Math.Round(((Convert.ToDouble(m_TxtBoxInterestRatePercent.Text)) / 100), 4);
                        }
                        // Greeks are calculated only when the spot price, the closing price and
                        // the traded quantity are all non-zero. Otherwise every value is zeroed
                        // and the date-time cell is left empty, so the whole row shows blanks.
                        if (m_nSpotPrice != 0 && nQssOpenPrice != 0 && l_nTradedQty != 0)
                        {
                            // The raw header timestamp is treated as seconds after 1 January 1980
                            // to build the text for the date-time column.
                            l_strDateTime = (ODateStart.AddSeconds(l_objTouchlineNSE.m_objTickerPlantMsgHeader.m_nMsgTimeStamp)).ToString(TERMINAL_EVENT_TRACKER_DATE_TIME_COL_FORMAT);
                            if (!bFlagTimeStamp)
                            {


                                // Implied volatility is solved only while the expiry has not
                                // passed. tempCalculatedImpliedVolatility is still 0 at this
                                // point, so it always takes the new value. When the flag is set,
                                // it stays 0 and the Greeks below receive a volatility of 0.
                                nCalculatedImpliedVol = CalculateImpliedVolatility(m_nSpotPrice, sigma, nDividendYield, time_to_expiration, l_dblInterestRate, S, l_option_Type, l_strCalenderDate);
                                nCalculatedImpliedVol = Math.Round(nCalculatedImpliedVol, 8);
                                if (tempCalculatedImpliedVolatility == 0)
                                {
                                    tempCalculatedImpliedVolatility = nCalculatedImpliedVol;
                                }


                            }
                            // Each Greek uses tempCalculatedImpliedVolatility, which is the
                            // eight-place rounded implied volatility, together with the same
                            // strike, dividend yield, time and rate. Each result is rounded to
                            // eight places.
                            nDelta = CalculateDelta(m_nSpotPrice, sigma, nDividendYield, time_to_expiration, l_dblInterestRate, tempCalculatedImpliedVolatility, l_option_Type);
                            nDelta = Math.Round(nDelta, 8);

                            nGamma = CalculateGamma(m_nSpotPrice, sigma, nDividendYield, time_to_expiration, l_dblInterestRate, tempCalculatedImpliedVolatility, l_option_Type);
                            nGamma = Math.Round(nGamma, 8);

                            nTheta = CalculateTheta(m_nSpotPrice, sigma, nDividendYield, time_to_expiration, l_dblInterestRate, tempCalculatedImpliedVolatility, l_option_Type);
                            nTheta = Math.Round(nTheta, 8);


                            nVega = CalculateVega(m_nSpotPrice, sigma, nDividendYield, time_to_expiration, l_dblInterestRate, tempCalculatedImpliedVolatility, l_option_Type);
                            nVega = Math.Round(nVega, 8);

                            nRho = CalculateRho(m_nSpotPrice, sigma, nDividendYield, time_to_expiration, l_dblInterestRate, tempCalculatedImpliedVolatility, l_option_Type);
                            nRho = Math.Round(nRho, 8);

                            tempCalculatedImpliedVolatility = Math.Round(tempCalculatedImpliedVolatility, 8);

                        }
                        else
                        {
                            l_strDateTime = "";
                            nDelta = 0;
                            nGamma = 0;
                            nTheta = 0;
                            tempCalculatedImpliedVolatility = 0;
                            nVega = 0;
                            nRho = 0;
                        }

                        // Each output is blanked when it is zero, NaN or infinite. Implied
                        // volatility is shown as a percent with two decimals, so 0.18234 becomes
                        // "18.23".
                        if (tempCalculatedImpliedVolatility == 0 || Double.IsNaN(tempCalculatedImpliedVolatility) || Double.IsInfinity(tempCalculatedImpliedVolatility))
                        {
                            objOptionChainRow[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY] = "";

                        }
                        else
                        {
                            objOptionChainRow[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY] = Convert.ToDouble(tempCalculatedImpliedVolatility * 100).ToString("0.00");
                        }


                        // Theta, delta, rho and vega are shown with four decimals.
                        if (nTheta == 0 || Double.IsNaN(nTheta) || Double.IsInfinity(nTheta))
                        {
                            objOptionChainRow[TERMINAL_COLUMN_NAME_NTHETA] = "";

                        }
                        else
                        {
                            objOptionChainRow[TERMINAL_COLUMN_NAME_NTHETA] = nTheta.ToString("0.0000");
                        }

                        // Gamma is shown with six decimals.
                        if (nGamma == 0 || Double.IsNaN(nGamma) || Double.IsInfinity(nGamma))
                        {
                            objOptionChainRow[TERMINAL_COLUMN_NAME_NGAMMA] = "";

                        }
                        else
                        {
                            objOptionChainRow[TERMINAL_COLUMN_NAME_NGAMMA] = nGamma.ToString("0.000000");
                        }

                        if (nDelta == 0 || Double.IsNaN(nDelta) || Double.IsInfinity(nDelta))
                        {
                            objOptionChainRow[TERMINAL_COLUMN_NAME_NDELTA] = "";

                        }
                        else
                        {
                            objOptionChainRow[TERMINAL_COLUMN_NAME_NDELTA] = nDelta.ToString("0.0000");
                        }


                        if (nRho == 0 || Double.IsNaN(nRho) || Double.IsInfinity(nRho))
                        {
                            objOptionChainRow[TERMINAL_COLUMN_NAME_NRHO] = "";

                        }
                        else
                        {
                            objOptionChainRow[TERMINAL_COLUMN_NAME_NRHO] = nRho.ToString("0.0000");
                        }


                        if (nVega == 0 || Double.IsNaN(nVega) || Double.IsInfinity(nVega))
                        {
                            objOptionChainRow[TERMINAL_COLUMN_NAME_NVEGA] = "";

                        }
                        else
                        {
                            objOptionChainRow[TERMINAL_COLUMN_NAME_NVEGA] = nVega.ToString("0.0000");
                        }



                        // The nLTP column shows the closing price divided by 100, not the last
                        // traded price. It is blank when that price is zero.
                        if (nQssOpenPrice == 0)
                        {
                            objOptionChainRow["nLTP"] = "";
                        }
                        else
                        {
                            objOptionChainRow["nLTP"] = nQssOpenPrice.ToString("0.00");
                        }
                        objOptionChainRow[TERMINAL_COLUMN_DATE_TIME] = l_strDateTime;

                         // Rows whose type equals LORVADEX_OPTION_CHAIN_ORDER_BY_PUT go to the put
                         // table, and every other type goes to the call table. m_dtOptionChain
                         // serves as a one-row staging table. Merge copies the row into the
                         // target, and the Clear afterwards empties the staging table so the next
                         // merge carries only the next row. m_nGlobalCountToVerify counts merged
                         // rows across both tables.
                         if (l_option_Type == LORVADEX_OPTION_CHAIN_ORDER_BY_PUT)
                        {
                           m_dtOptionChain.Rows.Add(objOptionChainRow);
                           m_dtOptionChainmergPut.Merge(m_dtOptionChain);
                            m_nGlobalCountToVerify++;
                           m_dtOptionChain.Rows.Clear();
                        }
                        else
                        {
                            m_dtOptionChain.Rows.Add(objOptionChainRow);
                            m_dtOptionChainmergCall.Merge(m_dtOptionChain);
                           m_nGlobalCountToVerify++;
                           m_dtOptionChain.Rows.Clear();
                        }
                        return (0);

                    }

                    catch (Exception)
                    {
                        // Failures in this branch return -1 without logging, unlike
                        // AddOIRecordsInGridView.
                        return (-1);
                    }
                }
                // This branch uses the user-entered m_nUnderLyingPriceTextBoxValue as the
                // underlying price. The rest of the pipeline is the same as the first branch
                // except for the date handling and the guard noted below.
                if (m_bUnderLyingPriceTextBoxValue && m_bApplyButton)
                {
                    try
                    {
                        CMarketWatchDataInfo objMWDataInfo = new CMarketWatchDataInfo();
                        TickerPlant_NSE.CTickerPlantNSEFAOTouchline l_objTouchlineNSE = (TickerPlant_NSE.CTickerPlantNSEFAOTouchline)(object)f_objGeneralMessage;

                        String l_strOptionType = "";
                        double time_to_expiration = 0, S = 0, sigma = 0, nCalculatedImpliedVol = 0, l_dblInterestRate = 0,
                            tempCalculatedImpliedVolatility = 0, QssOpenPrice = 0, nMsgTimeStamp = 0, nExpiryDateTimeStamp = 0, nDaysToExpiry = 0, nDividendYield = 0,
                            nDelta = 0, nGamma = 0, nTheta = 0, nVega = 0, nRho = 0,
                            nExpCalBaseForCalculation = 0, tempPreviousOI = 0;

                        bool bFlagTimeStamp = false;

                        // As in the first branch, strCalenderDate carries the calculation-method
                        // constant, which is passed only to CalculateImpliedVolatility.
                        string strCalenderDate = INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES;

                        DataRow objOptionChainRow = m_dtOptionChain.NewRow();

                        objOptionChainRow[TERMINAL_COLUMN_NSTRIKE_PRICE] = l_objTouchlineNSE.m_nStrikePrice.ToString();



                        l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objTouchlineNSE.m_btOptionType);

                        objOptionChainRow["sOptionType"] = CCommonFunctions.RemoveTrailingNullChar(l_objTouchlineNSE.m_btOptionType);

                        objOptionChainRow["sDescription"] = CCommonFunctions.RemoveTrailingNullChar(l_objTouchlineNSE.m_btFTDescription);

                        int nQssClosingPrice = l_objTouchlineNSE.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice;
                        sigma = (Convert.ToDouble(l_objTouchlineNSE.m_nStrikePrice) / 100);
                        string strStrikePriceTokenUDList = l_objTouchlineNSE.m_nStrikePrice.ToString();
                        int nStrikePriceIndexKeyCheckList = Convert.ToInt32(this.m_objStrikepriceKeyValue[strStrikePriceTokenUDList]);
                        QssOpenPrice = Convert.ToDouble(l_objTouchlineNSE.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice) / 100;
                        double l_nTradedQty = Convert.ToDouble(l_objTouchlineNSE.m_nTotalTradedQty);
                        double l_nLastTradePrice = Convert.ToDouble(l_objTouchlineNSE.m_nLastTradedPrice / 100);
                        double l_nAskQty = Convert.ToDouble(l_objTouchlineNSE.m_nStrikePrice);
                        double l_nAvgTradePrice = Convert.ToDouble(l_objTouchlineNSE.m_nStrikePrice);
                        double l_nBidQty = Convert.ToDouble(l_objTouchlineNSE.m_nStrikePrice);
                        tempPreviousOI = Convert.ToDouble(l_objTouchlineNSE.m_nPreviousOI);
                        QssOpenPrice = Convert.ToDouble(l_objTouchlineNSE.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice) / 100;
                        S = Convert.ToDouble(l_objTouchlineNSE.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice) / 100;
                        l_nTradedQty = Convert.ToDouble(l_objTouchlineNSE.m_nTotalTradedQty);
                        double l_nStrikePriceValue = Convert.ToDouble(l_objTouchlineNSE.m_nStrikePrice);
                        string l_nStrikePriceUdGridPcrKeyCheck = l_objTouchlineNSE.m_nStrikePrice.ToString();
                        int nStrikePriceIndexPcrKeyCheck = Convert.ToInt32(this.m_objStrikepriceKeyValue[l_nStrikePriceUdGridPcrKeyCheck]);
                        double l_nPrevVol = Convert.ToDouble(l_objTouchlineNSE.m_nPrevVolume);
                        string l_strDateTime = "";


                        // The previous open interest is cached the same way as in the first
                        // branch, with the first touchline per strike and type winning.
                        if (l_strOptionType == "CE")
                        {
                            if (!m_objCallPreOIKeyValue.ContainsKey(strStrikePriceTokenUDList + "_" + m_nExpDate.ToString()))
                            {
                                m_objCallPreOIKeyValue.Add(strStrikePriceTokenUDList + "_" + m_nExpDate.ToString(), tempPreviousOI);
                            }
                        }
                        else
                        {
                            if (!m_objPUTPreOIKeyValue.ContainsKey(strStrikePriceTokenUDList + "_" + m_nExpDate.ToString()))
                            {
                                m_objPUTPreOIKeyValue.Add(strStrikePriceTokenUDList + "_" + m_nExpDate.ToString(), tempPreviousOI);

                            }

                        }

                        // The same 1 January 1980 base converts the message time to seconds. An
                        // empty date string again yields 0.
                        DateTime ODateStart = new DateTime(1980, 1, 1);
                        String sNsecomMsgTimeStamp = ConvertToDate(l_objTouchlineNSE.m_objTickerPlantMsgHeader.m_nMsgTimeStamp);
                        if (sNsecomMsgTimeStamp == "")
                        {
                            nMsgTimeStamp = 0;
                        }
                        else
                        {
                            DateTime msgTimeStampDate = Convert.ToDateTime(sNsecomMsgTimeStamp);
                            TimeSpan nTimeDifference = (msgTimeStampDate - ODateStart);
                            nMsgTimeStamp = nTimeDifference.TotalSeconds;
                        }

                        // Unlike the first branch, the expired check here always uses the message
                        // expiry, even when m_strCalenderDate is set. The calendar override
                        // applies only to the days count further down.
                        string strExpiaryDate = ConvertToDate(l_objTouchlineNSE.m_nExpiryDate);
                        DateTime ExpiaryDateTime = Convert.ToDateTime(strExpiaryDate);
                        nExpCalBaseForCalculation = l_objTouchlineNSE.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
                        TimeSpan nTimeDifference1 = (ExpiaryDateTime - ODateStart);
                        Double nExpiryDateTimeStamp1 = nTimeDifference1.TotalSeconds;
                        Double nTimeToExpiration = nExpiryDateTimeStamp1 - nMsgTimeStamp;

                        if (nTimeToExpiration < 0)
                        {
                            bFlagTimeStamp = true;
                        }
                        else
                        {
                            bFlagTimeStamp = false;
                        }

                        // As before, nExpiryDateTimeStamp is still 0, so for a message time of
                        // zero or more the base is the message time.
                        if (nExpiryDateTimeStamp > nMsgTimeStamp)
                        {
                            nExpCalBaseForCalculation = nExpiryDateTimeStamp;
                        }
                        else
                        {
                            nExpCalBaseForCalculation = nMsgTimeStamp;
                        }

                        DateTime outMsgTimeStamp = ODateStart.AddSeconds(nExpCalBaseForCalculation);
                        String strOMsgTimeStampNew = outMsgTimeStamp.ToString(INFOFEED_TRADE_DATE_FORMAT).ToUpper();

                        string strCalculationDate;
                        if (m_strCalenderDate != "")
                        {
                            strCalculationDate = m_strCalenderDate;
                        }
                        else
                        {
                            strCalculationDate = ConvertToDate(l_objTouchlineNSE.m_nExpiryDate);
                        }

                        // When it is set, m_strCalenderDate replaces the message expiry as the end
                        // point of the days count.
                        DateTime calulationDateTime = Convert.ToDateTime(strCalculationDate);
                        nDaysToExpiry = GetDaysUntilExpiration(outMsgTimeStamp, calulationDateTime);

                        Math.Round(nDaysToExpiry, 4);

                        // The days are converted to a year fraction on a 365-day basis, for
                        // example 30 days gives 0.08219178.
                        time_to_expiration = nDaysToExpiry / 365.0;
                        time_to_expiration = Math.Round(time_to_expiration, 8);
                        // The same percent-to-fraction rule applies to the interest rate, for
                        // example "6.5" gives 0.065, and non-numeric text leads to -1.
                        if (m_TxtBoxInterestRatePercent.Text != "" && Convert.ToDouble(m_TxtBoxInterestRatePercent.Text) > 0)
                        {
                            l_dblInterestRate = Math.Round(((Convert.ToDouble(m_TxtBoxInterestRatePercent.Text)) / 100), 4);
                        }
                        if (Convert.ToDouble(l_objTouchlineNSE.m_nTotalTradedQty) != 0)
                        {
                            lblDaysToExpiry.Text = "Days to Expiry : " + Convert.ToString(Convert.ToDouble(Math.Round(nDaysToExpiry, 4)).ToString("0.0000"));
                        }
                        else
                        {
                            lblDaysToExpiry.Text = "Days to Expiry : ";
                        }
                      
                        
                        // The only guard here is a non-zero entered price. The closing price and
                        // the traded quantity are not checked, so a zero closing price still
                        // reaches the implied-volatility call as S.
                        if (m_nUnderLyingPriceTextBoxValue != 0)
                        {
                            l_strDateTime = (ODateStart.AddSeconds(l_objTouchlineNSE.m_objTickerPlantMsgHeader.m_nMsgTimeStamp)).ToString(TERMINAL_EVENT_TRACKER_DATE_TIME_COL_FORMAT);

                            

                            if (bFlagTimeStamp == false)
                            {
                                // Implied volatility is solved from the entered underlying price,
                                // but only while the message expiry has not passed.
                                nCalculatedImpliedVol = CalculateImpliedVolatility(this.m_nUnderLyingPriceTextBoxValue, sigma, nDividendYield, time_to_expiration, l_dblInterestRate, S, l_strOptionType, strCalenderDate);
                                nCalculatedImpliedVol = Math.Round(nCalculatedImpliedVol, 8);
                                if (tempCalculatedImpliedVolatility == 0)
                                {
                                    tempCalculatedImpliedVolatility = nCalculatedImpliedVol;
                                }
                            }

                            // The Greeks use the entered underlying price and
                            // tempCalculatedImpliedVolatility, which stays 0 when the expiry check
                            // skipped the solve.
                            nDelta = CalculateDelta(this.m_nUnderLyingPriceTextBoxValue, sigma, nDividendYield, time_to_expiration, l_dblInterestRate, tempCalculatedImpliedVolatility, l_strOptionType);
                            nDelta = Math.Round(nDelta, 8);

                            nGamma = CalculateGamma(this.m_nUnderLyingPriceTextBoxValue, sigma, nDividendYield, time_to_expiration, l_dblInterestRate, tempCalculatedImpliedVolatility, l_strOptionType);
                            nGamma = Math.Round(nGamma, 8);


                            nTheta = CalculateTheta(this.m_nUnderLyingPriceTextBoxValue, sigma, nDividendYield, time_to_expiration, l_dblInterestRate, tempCalculatedImpliedVolatility, l_strOptionType);
                            nTheta = Math.Round(nTheta, 8);

                
                            nVega = CalculateVega(this.m_nUnderLyingPriceTextBoxValue, sigma, nDividendYield, time_to_expiration, l_dblInterestRate, tempCalculatedImpliedVolatility, l_strOptionType);
                            nVega = Math.Round(nVega, 8);

                            nRho = CalculateRho(this.m_nUnderLyingPriceTextBoxValue, sigma, nDividendYield, time_to_expiration, l_dblInterestRate, tempCalculatedImpliedVolatility, l_strOptionType);
                            nRho = Math.Round(nRho, 8);

                            tempCalculatedImpliedVolatility = Math.Round(tempCalculatedImpliedVolatility, 8);

                        }
                        else
                        {
                            l_strDateTime = "";
                            nDelta = 0;
                            nGamma = 0;
                            nTheta = 0;
                            tempCalculatedImpliedVolatility = 0;
                            nVega = 0;
                            nRho = 0;
                        }
                        // The same blanking and formatting rules as the first branch apply: zero,
                        // NaN or infinity gives a blank, and implied volatility is shown as a
                        // two-decimal percent.
                        if (tempCalculatedImpliedVolatility == 0 || Double.IsNaN(tempCalculatedImpliedVolatility) || Double.IsInfinity(tempCalculatedImpliedVolatility))
                        {
                            objOptionChainRow[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY] = "";

                        }
                        else
                        {
                            objOptionChainRow[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY] = Convert.ToDouble(tempCalculatedImpliedVolatility * 100).ToString("0.00");
                        }


                        if (nTheta == 0 || Double.IsNaN(nTheta) || Double.IsInfinity(nTheta))
                        {
                            objOptionChainRow[TERMINAL_COLUMN_NAME_NTHETA] = "";

                        }
                        else
                        {
                            objOptionChainRow[TERMINAL_COLUMN_NAME_NTHETA] = nTheta.ToString("0.0000");
                        }

                        if (nGamma == 0 || Double.IsNaN(nGamma) || Double.IsInfinity(nGamma))
                        {
                            objOptionChainRow[TERMINAL_COLUMN_NAME_NGAMMA] = "";
                        }
                        else
                        {
                            objOptionChainRow[TERMINAL_COLUMN_NAME_NGAMMA] = nGamma.ToString("0.000000");
                        }

                        if (nDelta == 0 || Double.IsNaN(nDelta) || Double.IsInfinity(nDelta))
                        {
                            objOptionChainRow[TERMINAL_COLUMN_NAME_NDELTA] = "";
                        }
                        else
                        {
                            objOptionChainRow[TERMINAL_COLUMN_NAME_NDELTA] = nDelta.ToString("0.0000");
                        }


                        if (nRho == 0 || Double.IsNaN(nRho) || Double.IsInfinity(nRho))
                        {
                            objOptionChainRow[TERMINAL_COLUMN_NAME_NRHO] = "";

                        }
                        else
                        {
                            objOptionChainRow[TERMINAL_COLUMN_NAME_NRHO] = nRho.ToString("0.0000");
                        }


                        if (nVega == 0 || Double.IsNaN(nVega) || Double.IsInfinity(nVega))
                        {
                            objOptionChainRow[TERMINAL_COLUMN_NAME_NVEGA] = "";

                        }
                        else
                        {
                            objOptionChainRow[TERMINAL_COLUMN_NAME_NVEGA] = nVega.ToString("0.0000");
                        }

                        // As in the first branch, the nLTP column shows the closing price divided
                        // by 100, and is blank when that is zero.
                        if (QssOpenPrice == 0)
                        {
                            objOptionChainRow["nLTP"] = "";
                        }
                        else
                        {
                            objOptionChainRow["nLTP"] = QssOpenPrice.ToString("0.00");
                        }
                        objOptionChainRow[TERMINAL_COLUMN_DATE_TIME] = l_strDateTime;

                            // Routing and staging follow the first branch: Add, then Merge into
                            // the put or call table, then count, then Clear.
                            if (l_strOptionType == LORVADEX_OPTION_CHAIN_ORDER_BY_PUT)
                        {

                            m_dtOptionChain.Rows.Add(objOptionChainRow);
                            m_dtOptionChainmergPut.Merge(m_dtOptionChain);
                            m_nGlobalCountToVerify++;
                            m_dtOptionChain.Rows.Clear();
                        }
                        else
                        {
                            m_dtOptionChain.Rows.Add(objOptionChainRow);
                            m_dtOptionChainmergCall.Merge(m_dtOptionChain);
                            m_nGlobalCountToVerify++;
                            m_dtOptionChain.Rows.Clear();
                        }
                        return (0);

                    }

                    catch (Exception)
                    {
                        // Failures in this branch also return -1 without logging.
                        return (-1);
                    }
                }

            }
            catch (Exception)
            {
                // This catch covers only the branch conditions themselves, because each branch has
                // its own catch.
                return (-1);
            }
            // This line is reached only when m_bApplyButton is false. It returns 0 even though no
            // row was built or merged.
            return (0);
        }
    }
}
