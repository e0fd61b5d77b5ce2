/*
 * Recomputes option-chain analytics for Excel option-chain rows whenever a touchline tick arrives,
 * and pushes each updated row to the Excel handles subscribed to it. The one method splits the
 * pipe-delimited key, reads the segment code from its first token, and handles codes 4 and 35 in
 * two parallel branches; any other code does nothing. Each branch records previous open interest
 * per strike and returns early on a zero close rate. It then builds a profile key and, for every
 * row registered under the key, reads the user inputs from the row, computes moneyness, payoff,
 * implied volatility, theoretical price and Greeks, writes them back and sends the row. The form's
 * hash tables are the shared state linking ticks, rows and Excel requests.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;


namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {

        #region UpdateMarketDataExcelOptionChain

        /// <summary>
        /// Handles one tick for the contract identified by f_strKeyInfo. f_objGeneralMessage is
        /// cast without a type test to the touchline class that matches the segment code, so a
        /// mismatched message throws and is absorbed by the catch at the end. The DataRow objects
        /// cached in m_objExcelOPRCCollectionHash are changed in place, so their tables see the new
        /// values even before the row is sent to Excel.
        /// </summary>
        private void UpdateFAOOrIndicseOPRCExcelDataOptionChain(TickerPlant_UI.CMarketWatchDataInfo f_objMarketWatchDataInfo, string f_strKeyInfo, short f_nOnlineFlag, TickerPlant_Common.CGeneralMessage f_objGeneralMessage)
        {
            // Every failure in the body lands in the empty catch below: a non-numeric key token, a
            // failed cast, an unparsable date cell, a missing column or an error in a helper. Rows
            // processed before the failure keep their new values, later rows in the loop are
            // skipped, and the caller gets no signal.
            try
            {

                // nMarketValue holds the raw integer-scaled close rate. It is both the early-exit
                // test and the source of nMarketPrice once divided by the segment's scale below.
                double nMarketValue = 0;
                // This holds the message timestamp. Later code subtracts it from seconds counted
                // since the start of 1980 and feeds it to AddSeconds on a 1980 epoch, so it is
                // treated as seconds on that same scale.
                int nExpiryDateTime = 0;
                double nOI = 0;
                double nPrevOI = 0;
                string strStrikePrice = "";
                string strOptionType = "";

                // The key's first token is the segment code. The remaining tokens are carried into
                // the profile key built later in each branch.
                string strString = f_strKeyInfo;

                char[] charSeparator = new char[] { '|' };
                // StringSplitOptions.None keeps empty tokens, so token positions stay fixed. A
                // null key throws here. An empty key yields a single empty token, which then makes
                // Convert.ToInt32 throw; both cases end the call through the catch.
                string[] strArray = strString.Split(charSeparator, StringSplitOptions.None);
                // Only codes 4 and 35 have a branch below. Any other code falls through to the end
                // of the try without touching a row.
                int nSegmentCode = Convert.ToInt32(strArray[0]);

                if (nSegmentCode == 4)
                {
                    // The code-4 branch reads strike, option type, best bid and ask, closing price
                    // and volume from this touchline object. The close rate and open interest come
                    // from f_objMarketWatchDataInfo instead.
                    TickerPlant_NSE.CTickerPlantNSEFAOTouchline objNSEFAOFutureTouchLine = (TickerPlant_NSE.CTickerPlantNSEFAOTouchline)f_objGeneralMessage;

                    // The close rate, not the touchline's last-trade fields, drives both the zero
                    // check below and the market price passed to the implied-volatility
                    // calculation.
                    nMarketValue = f_objMarketWatchDataInfo.m_nCloseRate;
                    nExpiryDateTime = f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;

                    nOI = f_objMarketWatchDataInfo.m_nOpenInterest;
                    nPrevOI = f_objMarketWatchDataInfo.m_nPreviousOpenInterest;
                    // The strike as text is used only as a dictionary key here. The pricing
                    // further down uses the row's own "Stk.Price" cell, not this value.
                    strStrikePrice = objNSEFAOFutureTouchLine.m_nStrikePrice.ToString();
                    // The option type arrives as a byte field with trailing null characters, which
                    // are stripped before the exact comparison with "PE" below.
                    strOptionType = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objNSEFAOFutureTouchLine.m_btOptionType);

                    // Only the exact text "PE" counts as a put. Every other value, including an
                    // empty string, is recorded in the call dictionary.
                    if (strOptionType == "PE")
                    {
                        // The first previous-OI value seen for a strike is kept and later ticks
                        // never overwrite it. Entries are keyed by strike text alone, so any two
                        // contracts with the same strike text and side share one entry.
                        if (m_objPUTPreOIKeyValueEXCEL.ContainsKey(strStrikePrice) == false)
                        {
                            m_objPUTPreOIKeyValueEXCEL.Add(strStrikePrice, nPrevOI);
                        }
                    }

                    else
                    {
                        if (m_objCallPreOIKeyValueEXCEL.ContainsKey(strStrikePrice) == false)
                        {
                            m_objCallPreOIKeyValueEXCEL.Add(strStrikePrice, nPrevOI);
                        }
                    }

                    

                    // The previous OI above is recorded before this test, so a strike enters the
                    // dictionaries even when it has no close rate yet. With a zero close rate no
                    // row is recalculated, written or sent, and the cached rows keep whatever they
                    // last held.
                    if (nMarketValue == 0)
                    {
                        return;
                    }

                    // strInTheMoney stays empty unless the row's option type starts with "C" or
                    // "P", and that empty text is then what the "AIO" cell receives.
                    string strInTheMoney = "";
                    string strLTD = "";
                    string strIVMethod = "";
                    string strSettlementStyle = "";
                    string strTGDATE = "";
                    string strMD = "";
                    int nSegmentId = 0;
                    int nMsgType = 0;
                    double nCurSpotPrice = 0;
                    double nMarketPrice = 0;
                    double nStrikePrice = 0;
                    double nImpliedVolatility = 0;
                    double nCalculatedImpliedVolatility = 0;
                    double nDaysTillExpiry = 0;
                    double nExpiryDate = 0;
                    double nTheoreticalPrice = 0;
                    double nDelta = 0;
                    double nGamma = 0;
                    double nVega = 0;
                    double nTheta = 0;
                    double nRho = 0;
                    double nCostOfCarry = 0;
                    double nForeignRho = 0;
                    double nTimeToExpiration = 0;
                    double nRiskFreeInterestRate = 0;
                    double nBestBuyAt = 0;
                    double nBestBuyQty = 0;
                    double nBestSellQty = 0;
                    double nBestSellAt = 0;
                    double nVolatility = 0;
                    double nPayOff = 0;
                    double nClosingPrice = 0;
                    double nTotalTradedQty = 0;
                    double nPreviousTradedQty = 0;
                    double nPerVolChg = 0;
                    double nFRho = 0;
                    DateTime nIteratedCrrTime;
                    // CDNEE becomes true when the settlement moment lies before the tick's
                    // timestamp. True sends the row down the reduced path that skips implied
                    // volatility, theoretical price and the Greeks.
                    bool CDNEE = false;
                    DateTime dtmstartdate;
                    // This epoch is what nIteratedCrrTime is rebuilt from. It must match tempstart
                    // below, because the seconds compared and added in between are all counted
                    // from tempstart.
                    dtmstartdate = Convert.ToDateTime("01/01/1980");
                    nMsgType = f_objMarketWatchDataInfo.m_nMsgType;
                    string strKeyInfo;
                    strKeyInfo = f_strKeyInfo;
                    char[] delimiterChars = { '|' };
                    // The key is split again, and token 0 is the same token that selected this
                    // branch. Empty tokens are kept, so their positions carry into the profile key
                    // unchanged.
                    string[] strTokens = strKeyInfo.Split(delimiterChars);
                    string sSegment = "";
                    string sInstType = "";
                    string sRemSegment = "";
                    // Token 0 becomes sSegment, token 1 becomes sInstType, and every later token
                    // is appended with a leading pipe. For "4|2|A|B" this gives "4", "2" and
                    // "|A|B". For a one-token key, sInstType and sRemSegment stay empty.
                    for (int nCnt = 0; nCnt < strTokens.Length; nCnt++)
                    {
                        if (nCnt == 0)
                        {
                            sSegment = strTokens[nCnt];
                        }
                        else if (nCnt == 1)
                        {
                            sInstType = strTokens[nCnt];
                        }
                        else
                        {
                            sRemSegment = sRemSegment + "|" + strTokens[nCnt];
                        }
                    }
                    int nMsgCode = 0;
                    // GetMsgCode gets the header's segment and instrument type plus the message
                    // type and writes the code through the ref argument. If it leaves the argument
                    // alone, the code stays 0. The result becomes the third field of the profile
                    // key.
                    GetMsgCode(f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId,
                        f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType,
                        nMsgType, ref nMsgCode);
                    // The message code is inserted after the instrument type. For key "4|2|A|B"
                    // and code 7 the profile key is "4|2|7|A|B". Cached rows are stored under this
                    // profile key, while the Excel request lookup further down uses the raw key
                    // instead.
                    string profileKey = sSegment + '|' + sInstType + '|' + Convert.ToString(nMsgCode) + sRemSegment;

                    // Market Price / LTP
                    if (f_strKeyInfo != "" && f_strKeyInfo != null)
                    {
                        char[] delimiterCharss = { '|' };
                        string[] strTokenss = f_strKeyInfo.Split(delimiterCharss);
                        // The close rate is an integer in exchange units. Inside this branch the
                        // first token is 4, so this arm runs: a close rate of 12345 gives a market
                        // price of 123.45 and nSegmentId 4.
                        if (4 == Convert.ToInt32(strTokenss[0].ToString()))
                        {
                            nMarketPrice = nMarketValue / 100;
                            nSegmentId = 4;
                        }
                        else if ((35 == Convert.ToInt32(strTokenss[0].ToString())) || (17 == Convert.ToInt32(strTokenss[0].ToString())))
                        {
                            nMarketPrice = nMarketValue / 10000;
                            nSegmentId = 35;
                        }
                        else if (34 == Convert.ToInt32(strTokenss[0].ToString()))
                        {
                            // For code 34 the scale depends on the instrument type: type 1 divides
                            // by 10000 and any other type by 100. An empty or non-numeric
                            // sInstType throws here.
                            if (Convert.ToInt32(sInstType) != 1)
                            {
                                nMarketPrice = nMarketValue / 100;
                            }
                            else
                                nMarketPrice = nMarketValue / 10000;
                            nSegmentId = 34;
                        }
                        else if (2 == Convert.ToInt32(strTokenss[0].ToString()))
                        {
                            nMarketPrice = nMarketValue / 100;
                            nSegmentId = 2;
                        }
                        else if (9 == Convert.ToInt32(strTokenss[0].ToString()))
                        {
                            nMarketPrice = nMarketValue / 100;
                            nSegmentId = 9;
                        }
                    }

                    // m_objOPRCHashTable maps a raw tick key to an ArrayList of row identifiers. A
                    // key with no entry means no Excel option-chain row follows this contract, and
                    // the method ends after the work above.
                    if (m_objOPRCHashTable.ContainsKey(f_strKeyInfo))
                    {
                        ArrayList objValueAL = new ArrayList();
                        objValueAL = (ArrayList)m_objOPRCHashTable[f_strKeyInfo];
                        // Each identifier is combined with the profile key to locate its cached
                        // row. For identifier "S1" and profile key "4|2|7|A|B" the lookup key is
                        // "OPRC|S1|4|2|7|A|B". Identifiers without a cached row are skipped
                        // silently.
                        for (int nValueALTraversal = 0; nValueALTraversal < objValueAL.Count; nValueALTraversal++)
                        {
                            string strKey = Convert.ToString(objValueAL[nValueALTraversal]);

                            if (m_objExcelOPRCCollectionHash.ContainsKey("OPRC" + '|' + strKey + '|' + profileKey))
                            {
                                // dr is the live DataRow held in the cache, so each assignment
                                // below changes the row in its table immediately.
                                DataRow dr = (DataRow)m_objExcelOPRCCollectionHash["OPRC" + '|' + strKey + '|' + profileKey];

                                // These five inputs are reset for each row so that a blank cell
                                // yields 0 instead of the value read from the previous row in this
                                // loop.
                                nImpliedVolatility = 0;
                                nCostOfCarry = 0;
                                nVolatility = 0;
                                nRiskFreeInterestRate = 0;
                                nCurSpotPrice = 0;
                                if (Convert.ToString(dr["Und.Price"]) != "")
                                {
                                    nCurSpotPrice = Convert.ToDouble(dr["Und.Price"]);
                                }
                                if (Convert.ToString(dr["Stk.Price"]) != "")
                                {
                                    nStrikePrice = Convert.ToDouble(dr["Stk.Price"]);
                                }
                                // The cell holds a percentage. An entry of 20 gives
                                // nImpliedVolatility 0.2 for the pricing calls, while nVolatility
                                // keeps 20 and acts as the "user supplied a volatility" flag in
                                // the write conditions below.
                                if (Convert.ToString(dr["Volatility(%)"]) != "")
                                {
                                    nImpliedVolatility = Convert.ToDouble(dr["Volatility(%)"]) / 100;
                                    nVolatility = Convert.ToDouble(dr["Volatility(%)"]);
                                }
                                // An entry of 7 in "Rate(%)" becomes 0.07 and is passed in the
                                // cost-of-carry position of every pricing call.
                                if (Convert.ToString(dr["Rate(%)"]) != "")
                                {
                                    nCostOfCarry = Convert.ToDouble(dr["Rate(%)"]) / 100;

                                }
                                // An entry of 3 in "F.Rate/Div.Yld(%)" becomes 0.03 and is passed
                                // in the interest-rate position of every pricing call.
                                if (Convert.ToString(dr["F.Rate/Div.Yld(%)"]) != "")
                                {
                                    nRiskFreeInterestRate = Convert.ToDouble(dr["F.Rate/Div.Yld(%)"]) / 100;
                                }
                                // The value read from "Days" is replaced below by a year fraction
                                // computed from the dates, before any pricing call uses
                                // nDaysTillExpiry.
                                if (Convert.ToString(dr["Days"]) != "")
                                {
                                    nDaysTillExpiry = Convert.ToDouble(dr["Days"]);
                                }
                                // This cell may be blank on a row's first tick. At the end of this
                                // method it receives strMD, so each later tick reads back the
                                // moment computed on the previous one.
                                strTGDATE = Convert.ToString(dr["Trd.Date"]);

                                strLTD = Convert.ToString(dr["Exp.Date"]);

                                // The settlement date falls back to "Exp.Date" when blank. If both
                                // cells are empty, Convert.ToDateTime below throws on the empty
                                // string and the update stops.
                                if (Convert.ToString(dr["Settlement.Date"]) != "")
                                {
                                    strSettlementStyle = Convert.ToString(dr["Settlement.Date"]);
                                }
                                else
                                {
                                    strSettlementStyle = strLTD;
                                }

                                // The row's option type replaces the touchline's, so the moneyness
                                // and pricing below follow the row's own "Opt.Type" setting.
                                strOptionType = Convert.ToString(dr["Opt.Type"]);
                                // The method text chooses the pricing model. "BSPM" and "GK-EU"
                                // select the closed-form theoretical price, and "BSPM" and "CRRBM"
                                // suppress foreign rho in some segments.
                                strIVMethod = Convert.ToString(dr["Method"]);


                                DateTime tempstart = new DateTime(1980, 01, 1);
                                DateTime dtDate;
                                // dtDate1 is the settlement moment, with "Exp.Date" as the
                                // fallback. The expiry test and the days-to-expiry count below are
                                // both measured against it.
                                DateTime dtDate1 = Convert.ToDateTime(strSettlementStyle);

                                TimeSpan tempSpan;
                                // A blank trade date counts as 0 seconds, so the tick timestamp
                                // always wins the comparison further down.
                                if (strTGDATE == "")
                                {
                                    nTimeToExpiration = 0;
                                }
                                else
                                {
                                    dtDate = Convert.ToDateTime(strTGDATE);
                                    // The trade date becomes seconds since the start of 1980, the
                                    // same scale as the tick timestamp.
                                    tempSpan = dtDate - tempstart;
                                    nTimeToExpiration = tempSpan.TotalSeconds;
                                }
                                tempSpan = dtDate1 - tempstart;
                                double tempTTE = tempSpan.TotalSeconds;
                                double dbTempVar1;
                                // This is the settlement moment minus the tick time in seconds.
                                // With settlement at 1000 seconds and a tick at 1500, the result
                                // is -500, so CDNEE is set and the row is treated as past
                                // settlement.
                                dbTempVar1 = tempTTE - nExpiryDateTime;

                                if (dbTempVar1 < 0)
                                {
                                    CDNEE = true;
                                }
                                else
                                {
                                    CDNEE = false;
                                }
                                double totalSecondsEllapDaily;
                                // The later of the tick time and the trade date becomes the
                                // valuation moment. A tick at 1500 seconds and a trade date at
                                // 1200 give 1500, so a trade date already written back by an
                                // earlier tick does not move time backwards.
                                if (nExpiryDateTime > nTimeToExpiration)
                                {
                                    totalSecondsEllapDaily = nExpiryDateTime;
                                }
                                else
                                {
                                    totalSecondsEllapDaily = nTimeToExpiration;
                                }
                                // The chosen seconds are added to the 1980 epoch to rebuild a
                                // DateTime for both the expiry count and the text written to
                                // "Trd.Date".
                                nIteratedCrrTime = dtmstartdate.AddSeconds(totalSecondsEllapDaily);

                                // The pattern gives two-digit day, abbreviated month name,
                                // four-digit year and 24-hour time. The month name comes from the
                                // current culture and is forced to upper case.
                                strMD = nIteratedCrrTime.ToString("ddMMMyyyy HH:mm:ss").ToUpper();

                                // GetDaysUntilExpiration measures from the valuation moment to
                                // settlement. The result, rounded to four places in nFRho, is what
                                // gets written to the "Days" cell.
                                nTimeToExpiration = GetDaysUntilExpiration(nIteratedCrrTime, dtDate1);
                                nFRho = Math.Round(nTimeToExpiration, 4);

                                // The day count is converted to years on a 365-day basis, so 73
                                // days gives 0.2. This year fraction is what every pricing call
                                // receives.
                                nDaysTillExpiry = nTimeToExpiration / 365;
                                nDaysTillExpiry = Math.Round(nDaysTillExpiry, 8);

                                // For calls, spot 105 with strike 100 is ITM with payoff 5, and
                                // strike 110 is OTM with payoff 0. A blank spot is read as 0,
                                // which makes any positive strike OTM.
                                if ((strOptionType.StartsWith("C")))
                                {
                                    if (nStrikePrice < nCurSpotPrice)
                                    {
                                        strInTheMoney = "ITM";
                                    }
                                    else if (nStrikePrice > nCurSpotPrice)
                                    {
                                        strInTheMoney = "OTM";
                                    }
                                    else
                                    {
                                        strInTheMoney = "ATM";
                                    }
                                    nPayOff = Math.Max(nCurSpotPrice - nStrikePrice, 0.0);
                                    nPayOff = Math.Round(nPayOff, 8);
                                }
                                else if (strOptionType.StartsWith("P"))
                                {

                                    if (nStrikePrice < nCurSpotPrice)
                                    {
                                        strInTheMoney = "OTM";
                                    }
                                    else if (nStrikePrice > nCurSpotPrice)
                                    {
                                        strInTheMoney = "ITM";
                                    }
                                    else
                                    {
                                        strInTheMoney = "ATM";
                                    }
                                    nPayOff = Math.Max(nStrikePrice - nCurSpotPrice, 0.0);
                                    nPayOff = Math.Round(nPayOff, 8);

                                }


                                // Full pricing runs only when settlement is not before the tick.
                                // The else branch further down refreshes just spot, moneyness,
                                // payoff, days, market price and trade date.
                                if (!CDNEE)
                                {
                                    // The implied volatility is solved from the scaled market
                                    // price with the row's method and is rounded to eight places.
                                    // It is shown in "ImpVo" whether or not it is used for the
                                    // Greeks.
                                    nCalculatedImpliedVolatility = CalculateImpliedVolatility(nCurSpotPrice, nStrikePrice,
                                    nRiskFreeInterestRate, nDaysTillExpiry, nCostOfCarry,
                                    nMarketPrice, strOptionType, strIVMethod);
                                    nCalculatedImpliedVolatility = Math.Round(nCalculatedImpliedVolatility, 8);
                                    // A volatility entered by the user takes precedence. When the
                                    // cell was blank or zero, the solved value drives the Greeks,
                                    // and nVolatility is set to 0 so the later write conditions
                                    // depend on the close rate alone.
                                    if (nImpliedVolatility == 0)
                                    {
                                        nImpliedVolatility = nCalculatedImpliedVolatility;
                                        nVolatility = 0;
                                    }
                                    // Only "BSPM" and "GK-EU" use the closed-form price. Every
                                    // other method text, including "CRRBM" and an empty cell, goes
                                    // to the CRR pricing function.
                                    if (strIVMethod == "BSPM" || strIVMethod == "GK-EU")
                                    {
                                        nTheoreticalPrice = CalculateTheoreticalPrice(nCurSpotPrice, nStrikePrice,
                                             nRiskFreeInterestRate, nDaysTillExpiry, nCostOfCarry,
                                             nImpliedVolatility, strOptionType);
                                        nTheoreticalPrice = Math.Round(nTheoreticalPrice, 8);
                                    }

                                    else
                                    {
                                        nTheoreticalPrice = CalculateTheoreticalPriceForCRR(nCurSpotPrice, nStrikePrice,
                                            nRiskFreeInterestRate, nDaysTillExpiry, nCostOfCarry,
                                            nImpliedVolatility, strOptionType);
                                        nTheoreticalPrice = Math.Round(nTheoreticalPrice, 8);

                                    }

                                    // Foreign rho depends on segment and method. In this branch
                                    // nSegmentId is always 4, so the first arm applies.
                                    switch (nSegmentId)
                                    {
                                        case 2:
                                        case 4:
                                        case 9:
                                            // With "BSPM" or "CRRBM" the foreign rho is 0. Any
                                            // other method, such as "GK-EU", computes it from the
                                            // same seven inputs as the Greeks.
                                            if (strIVMethod == "BSPM" || strIVMethod == "CRRBM")
                                            {
                                                nForeignRho = 0;
                                            }
                                            else
                                            {
                                                nForeignRho = CalculateFRho(nCurSpotPrice, nStrikePrice,
                                                   nRiskFreeInterestRate, nDaysTillExpiry, nCostOfCarry,
                                                   nImpliedVolatility, strOptionType);
                                                nForeignRho = Math.Round(nForeignRho, 8);

                                            }

                                            break;
                                        // Segment 35 computes foreign rho whatever the method is.
                                        case 35:
                                            nForeignRho = CalculateFRho(nCurSpotPrice, nStrikePrice,
                                                nRiskFreeInterestRate, nDaysTillExpiry, nCostOfCarry,
                                                nImpliedVolatility, strOptionType);
                                            nForeignRho = Math.Round(nForeignRho, 8);

                                            break;
                                        // For segment 34, instrument type 1 always computes
                                        // foreign rho and type 4 follows the method rule used for
                                        // segments 2, 4 and 9. Other instrument types, and case 3,
                                        // leave nForeignRho at the value it already had in this
                                        // call.
                                        case 34:
                                            switch (Convert.ToInt32(sInstType))
                                            {
                                                case 1:
                                                    nForeignRho = CalculateFRho(nCurSpotPrice, nStrikePrice,
                                                                nRiskFreeInterestRate, nDaysTillExpiry, nCostOfCarry,
                                                                nImpliedVolatility, strOptionType);
                                                    nForeignRho = Math.Round(nForeignRho, 8);
                                                    break;
                                                case 4:
                                                    if (strIVMethod == "BSPM" || strIVMethod == "CRRBM")
                                                    {
                                                        nForeignRho = 0;
                                                    }
                                                    else
                                                    {
                                                        nForeignRho = CalculateFRho(nCurSpotPrice, nStrikePrice,
                                                           nRiskFreeInterestRate, nDaysTillExpiry, nCostOfCarry,
                                                           nImpliedVolatility, strOptionType);
                                                        nForeignRho = Math.Round(nForeignRho, 8);

                                                    }
                                                    break;
                                            }
                                            break;

                                        case 3:
                                            break;
                                    }
                                    // A non-finite foreign rho is replaced by 0 before any write.
                                    // This is why the NaN and infinity tests on nForeignRho in the
                                    // write blocks below always pass.
                                    if (double.IsNaN(nForeignRho) || double.IsInfinity(nForeignRho))
                                    {
                                        nForeignRho = 0;
                                    }
                                    // Delta, gamma, vega, rho and theta are each computed from the
                                    // same spot, strike, rate, year fraction, carry, volatility
                                    // and option type, then rounded to eight places. Non-finite
                                    // results are turned into 0 only when written.
                                    nDelta = CalculateDelta(nCurSpotPrice, nStrikePrice,
                                                nRiskFreeInterestRate, nDaysTillExpiry, nCostOfCarry,
                                                nImpliedVolatility, strOptionType);
                                    nDelta = Math.Round(nDelta, 8);

                                    nGamma = CalculateGamma(nCurSpotPrice, nStrikePrice,
                                                nRiskFreeInterestRate, nDaysTillExpiry, nCostOfCarry,
                                                nImpliedVolatility, strOptionType);
                                    nGamma = Math.Round(nGamma, 8);
                                    nVega = CalculateVega(nCurSpotPrice, nStrikePrice,
                                                nRiskFreeInterestRate, nDaysTillExpiry, nCostOfCarry,
                                                nImpliedVolatility, strOptionType);
                                    nVega = Math.Round(nVega, 8);

                                    nRho = CalculateRho(nCurSpotPrice, nStrikePrice,
                                                    nRiskFreeInterestRate, nDaysTillExpiry, nCostOfCarry,
                                                    nImpliedVolatility, strOptionType);
                                    nRho = Math.Round(nRho, 8);

                                    nTheta = CalculateTheta(nCurSpotPrice, nStrikePrice,
                                                    nRiskFreeInterestRate, nDaysTillExpiry, nCostOfCarry,
                                                    nImpliedVolatility, strOptionType);
                                    nTheta = Math.Round(nTheta, 8);
                                    // The code-4 touchline quotes prices in hundredths like the
                                    // close rate, so 25050 becomes 250.5. The quantities are taken
                                    // unscaled.
                                    nBestBuyAt = Convert.ToDouble(objNSEFAOFutureTouchLine.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderPrice) / 100;
                                    nBestBuyQty = Convert.ToDouble(objNSEFAOFutureTouchLine.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderQty);
                                    nBestSellQty = Convert.ToDouble(objNSEFAOFutureTouchLine.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderQty);
                                    nBestSellAt = Convert.ToDouble(objNSEFAOFutureTouchLine.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderPrice) / 100;
                                    // The touchline's OHLC closing price, scaled the same way, is
                                    // what the "LTP" cell receives below.
                                    nClosingPrice = Convert.ToDouble(objNSEFAOFutureTouchLine.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice) / 100;
                                    nTotalTradedQty = Convert.ToDouble(objNSEFAOFutureTouchLine.m_nTotalTradedQty);
                                    nPreviousTradedQty = Convert.ToDouble(objNSEFAOFutureTouchLine.m_nPrevVolume);
                                    // The volume change is relative to the previous volume: 1500
                                    // now against 1200 before gives 0.25, which is then shown as
                                    // 25. A drop to 900 gives -25.
                                    nPerVolChg = (nTotalTradedQty - nPreviousTradedQty) / nPreviousTradedQty;
                                    // This catches infinity. NaN goes on to the test below.
                                    if (double.IsInfinity(nPerVolChg))
                                    {
                                        dr["% Chg in Vol"] = 0;
                                    }
                                    else
                                    {
                                        // The percentage is rounded to two places and stored as
                                        // text. A zero or NaN result is stored as the number 0.0
                                        // instead, for example when both volumes are 0 and the
                                        // division yields NaN.
                                        nPerVolChg = nPerVolChg * 100;
                                        nPerVolChg = Math.Round(nPerVolChg, 2);
                                        if (nPerVolChg == 0 || double.IsNaN(nPerVolChg))
                                        {
                                            dr["% Chg in Vol"] = 0.0;
                                        }
                                        else
                                        {
                                            dr["% Chg in Vol"] = nPerVolChg.ToString();
                                        }
                                    }

                                    // This block runs only when the row has a nonzero spot. Each
                                    // value is written as four-decimal text, and NaN or infinity
                                    // is written as the number 0.
                                    if (nCurSpotPrice != 0)
                                    {
                                        dr["Und.Price"] = nCurSpotPrice;
                                        if (nMarketValue == 0 && nVolatility == 0)
                                        {
                                            dr["AIO"] = "";
                                        }
                                        else
                                        {
                                            dr["AIO"] = strInTheMoney;
                                        }
                                        if (nMarketValue != 0 || nVolatility != 0)
                                        {
                                            if (!double.IsNaN(nPayOff) && !double.IsInfinity(nPayOff))
                                            {
                                                // The "0.0000" format always shows four decimals, so
                                                // a payoff of 5 is written as "5.0000".
                                                dr["PayOff"] = nPayOff.ToString("0.0000");
                                            }
                                            else
                                                dr["PayOff"] = 0;
                                        }
                                        else
                                            dr["PayOff"] = 0;
                                        if (nMarketValue != 0 || nVolatility != 0)
                                        {
                                            if (!double.IsNaN(nTheoreticalPrice) && !double.IsInfinity(nTheoreticalPrice))
                                            {
                                                dr["Theo.Price"] = nTheoreticalPrice.ToString("0.0000");
                                            }
                                            else
                                                dr["Theo.Price"] = 0;
                                        }
                                        else
                                            dr["Theo.Price"] = 0;
                                        if (nMarketValue != 0 || nVolatility != 0)
                                        {
                                            if (!double.IsNaN(nDelta) && !double.IsInfinity(nDelta))
                                            {
                                                dr["Delta"] = nDelta.ToString("0.0000");
                                            }
                                            else
                                                dr["Delta"] = 0;
                                        }
                                        else
                                            dr["Delta"] = 0;
                                        if (nMarketValue != 0 || nVolatility != 0)
                                        {
                                            if (!double.IsNaN(nGamma) && !double.IsInfinity(nGamma))
                                            {
                                                dr["Gamma"] = nGamma.ToString("0.0000");
                                            }
                                            else
                                                dr["Gamma"] = 0;
                                        }
                                        else
                                            dr["Gamma"] = 0;
                                        if (nMarketValue != 0 || nVolatility != 0)
                                        {
                                            if (!double.IsNaN(nVega) && !double.IsInfinity(nVega))
                                            {
                                                dr["Vega"] = nVega.ToString("0.0000");
                                            }
                                            else
                                                dr["Vega"] = 0;
                                        }
                                        else
                                            dr["Vega"] = 0;
                                        if (nMarketValue != 0 || nVolatility != 0)
                                        {
                                            if (!double.IsNaN(nTheta) && !double.IsInfinity(nTheta))
                                            {
                                                dr["Theta"] = nTheta.ToString("0.0000");
                                            }
                                            else
                                                dr["Theta"] = 0;
                                        }
                                        else
                                            dr["Theta"] = 0;
                                        if (nMarketValue != 0 || nVolatility != 0)
                                        {
                                            if (!double.IsNaN(nRho) && !double.IsInfinity(nRho))
                                            {
                                                dr["Rho"] = nRho.ToString("0.0000");
                                            }
                                            else
                                                dr["Rho"] = 0;
                                        }
                                        else
                                            dr["Rho"] = 0;

                                        if (nMarketValue != 0 || nVolatility != 0)
                                        {
                                            if (!double.IsNaN(nForeignRho) && !double.IsInfinity(nForeignRho))
                                            {
                                                dr["F.Rho"] = nForeignRho.ToString("0.0000");
                                            }
                                            else
                                                dr["F.Rho"] = 0;
                                        }
                                        else
                                            dr["F.Rho"] = 0;
                                        // Quote columns are optional in the row's table.
                                        // Columns.Contains guards each write, because indexing a
                                        // missing column throws and would abandon the update.
                                        if (dr.Table.Columns.Contains("Bid"))
                                        {
                                            if (nMarketValue != 0 || nVolatility != 0)
                                            {
                                                if (!double.IsNaN(nForeignRho) && !double.IsInfinity(nForeignRho))
                                                {
                                                    // nForeignRho was already made finite above, so
                                                    // whenever the outer condition holds the best bid is
                                                    // written.
                                                    dr["Bid"] = nBestBuyAt.ToString("0.0000");
                                                }
                                                else
                                                    dr["Bid"] = 0;
                                            }
                                            else dr["Bid"] = 0;
                                        }

                                        if (dr.Table.Columns.Contains("BidQty"))
                                        {
                                            if (nMarketValue != 0 || nVolatility != 0)
                                            {
                                                if (!double.IsNaN(nForeignRho) && !double.IsInfinity(nForeignRho))
                                                {
                                                    dr["BidQty"] = nBestBuyQty.ToString();
                                                }
                                                else
                                                    dr["BidQty"] = 0;
                                            }
                                            else dr["BidQty"] = 0;
                                        }

                                        if (dr.Table.Columns.Contains("AskQty"))
                                        {
                                            if (nMarketValue != 0 || nVolatility != 0)
                                            {
                                                if (!double.IsNaN(nForeignRho) && !double.IsInfinity(nForeignRho))
                                                {
                                                    dr["AskQty"] = nBestSellQty.ToString();
                                                }
                                                else
                                                    dr["AskQty"] = 0;
                                            }
                                            else dr["AskQty"] = 0;
                                        }

                                        if (dr.Table.Columns.Contains("Ask"))
                                        {
                                            if (nMarketValue != 0 || nVolatility != 0)
                                            {
                                                if (!double.IsNaN(nForeignRho) && !double.IsInfinity(nForeignRho))
                                                {
                                                    dr["Ask"] = nBestSellAt.ToString("0.0000");
                                                }
                                                else
                                                    dr["Ask"] = 0;
                                            }
                                            else dr["Ask"] = 0;
                                        }

                                        if (dr.Table.Columns.Contains("LTP"))
                                        {
                                            if (nMarketValue != 0 || nVolatility != 0)
                                            {
                                                if (!double.IsNaN(nForeignRho) && !double.IsInfinity(nForeignRho))
                                                {
                                                    dr["LTP"] = nClosingPrice.ToString("0.0000");
                                                }
                                                else
                                                    dr["LTP"] = 0;
                                            }
                                            else dr["LTP"] = 0;
                                        }

                                        // The volume column name comes from a form constant and
                                        // receives the total traded quantity as plain text.
                                        if (dr.Table.Columns.Contains(TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE))
                                        {
                                            if (nMarketValue != 0 || nVolatility != 0)
                                            {
                                                if (!double.IsNaN(nForeignRho) && !double.IsInfinity(nForeignRho))
                                                {
                                                    dr[TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE] = nTotalTradedQty.ToString();
                                                }
                                                else
                                                    dr[TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE] = 0;
                                            }
                                            else dr[TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE] = 0;
                                        }
                                        // The strike is written back as plain text without the
                                        // four-decimal format, and the next tick reads this cell
                                        // again as its strike.
                                        if (dr.Table.Columns.Contains("Stk.Price"))
                                        {
                                            if (nMarketValue != 0 || nVolatility != 0)
                                            {
                                                if (!double.IsNaN(nForeignRho) && !double.IsInfinity(nForeignRho))
                                                {
                                                    dr["Stk.Price"] = nStrikePrice.ToString();
                                                }
                                                else
                                                    dr["Stk.Price"] = 0;
                                            }
                                            else dr["Stk.Price"] = 0;
                                        }


                                        // "Days" receives the day count rounded to four places,
                                        // not the year fraction. The next tick reads it back
                                        // before replacing it with the date-based value.
                                        dr["Days"] = nFRho;

                                    }
                                    // The scaled market price is stored as a number. "ImpVo" gets
                                    // the solved volatility only when a spot is present and 0
                                    // otherwise.
                                    if (nMarketValue != 0)
                                    {
                                        dr["Mkt.Price"] = nMarketPrice;
                                        if (nCurSpotPrice != 0)
                                        {
                                            dr["ImpVo"] = nCalculatedImpliedVolatility.ToString("0.0000");
                                        }
                                        else
                                            dr["ImpVo"] = 0;
                                    }
                                    // These quote writes sit outside the spot check, so the bid,
                                    // ask, quantities, "LTP", volume and strike columns are
                                    // refreshed even for a row without a spot. When the spot block
                                    // ran, they write the same values again.
                                    if (dr.Table.Columns.Contains("Bid"))
                                    {
                                        if (nMarketValue != 0 || nVolatility != 0)
                                        {
                                            if (!double.IsNaN(nForeignRho) && !double.IsInfinity(nForeignRho))
                                            {
                                                dr["Bid"] = nBestBuyAt.ToString("0.0000");
                                            }
                                            else
                                                dr["Bid"] = 0;
                                        }
                                        else dr["Bid"] = 0;
                                    }
                                    if (dr.Table.Columns.Contains("BidQty"))
                                    {
                                        if (nMarketValue != 0 || nVolatility != 0)
                                        {
                                            if (!double.IsNaN(nForeignRho) && !double.IsInfinity(nForeignRho))
                                            {
                                                dr["BidQty"] = nBestBuyQty.ToString();
                                            }
                                            else
                                                dr["BidQty"] = 0;
                                        }
                                        else dr["BidQty"] = 0;
                                    }
                                    if (dr.Table.Columns.Contains("AskQty"))
                                    {
                                        if (nMarketValue != 0 || nVolatility != 0)
                                        {
                                            if (!double.IsNaN(nForeignRho) && !double.IsInfinity(nForeignRho))
                                            {
                                                dr["AskQty"] = nBestSellQty.ToString();
                                            }
                                            else
                                                dr["AskQty"] = 0;
                                        }
                                        else dr["AskQty"] = 0;
                                    }
                                    if (dr.Table.Columns.Contains("Ask"))
                                    {
                                        if (nMarketValue != 0 || nVolatility != 0)
                                        {
                                            if (!double.IsNaN(nForeignRho) && !double.IsInfinity(nForeignRho))
                                            {
                                                dr["Ask"] = nBestSellAt.ToString("0.0000");
                                            }
                                            else
                                                dr["Ask"] = 0;
                                        }
                                        else dr["Ask"] = 0;
                                    }

                                    if (dr.Table.Columns.Contains("LTP"))
                                    {
                                        if (nMarketValue != 0 || nVolatility != 0)
                                        {
                                            if (!double.IsNaN(nForeignRho) && !double.IsInfinity(nForeignRho))
                                            {
                                                dr["LTP"] = nClosingPrice.ToString("0.0000");
                                            }
                                            else
                                                dr["LTP"] = 0;
                                        }
                                        else dr["LTP"] = 0;
                                    }

                                    if (dr.Table.Columns.Contains(TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE))
                                    {
                                        if (nMarketValue != 0 || nVolatility != 0)
                                        {
                                            if (!double.IsNaN(nForeignRho) && !double.IsInfinity(nForeignRho))
                                            {
                                                dr[TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE] = nTotalTradedQty.ToString();
                                            }
                                            else
                                                dr[TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE] = 0;
                                        }
                                        else dr[TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE] = 0;
                                    }
                                    if (dr.Table.Columns.Contains("Stk.Price"))
                                    {
                                        if (nMarketValue != 0 || nVolatility != 0)
                                        {
                                            if (!double.IsNaN(nForeignRho) && !double.IsInfinity(nForeignRho))
                                            {
                                                dr["Stk.Price"] = nStrikePrice.ToString();
                                            }
                                            else
                                                dr["Stk.Price"] = 0;
                                        }
                                        else dr["Stk.Price"] = 0;
                                    }
                                    // The valuation moment is written to "Trd.Date", which the
                                    // next tick reads back as its trade date.
                                    dr["Trd.Date"] = strMD;

                                }
                                else
                                {
                                    // On the past-settlement path no Greeks, theoretical price or
                                    // quotes are written, so those cells keep their last values.
                                    if (nCurSpotPrice != 0)
                                    {
                                        dr["Und.Price"] = nCurSpotPrice;
                                    }
                                    if (nMarketValue == 0 && nVolatility == 0)
                                    {
                                        dr["AIO"] = "";
                                    }
                                    else
                                    {
                                        dr["AIO"] = strInTheMoney;
                                    }
                                    if (nMarketValue != 0 || nVolatility != 0)
                                    {
                                        if (!double.IsNaN(nPayOff) && !double.IsInfinity(nPayOff))
                                        {
                                            dr["PayOff"] = nPayOff.ToString("0.0000");
                                        }
                                        else
                                            dr["PayOff"] = 0;
                                    }
                                    else
                                        dr["PayOff"] = 0;

                                    // Days and trade date are still refreshed here, so the row
                                    // shows the current valuation moment even after settlement.
                                    dr["Days"] = nFRho;
                                    if (nMarketValue != 0)
                                    {
                                        dr["Mkt.Price"] = nMarketPrice;
                                    }

                                    dr["Trd.Date"] = strMD;

                                }
                                // The same row reference is stored back under the same key, so the
                                // cache entry keeps pointing at the row just changed.
                                m_objExcelOPRCCollectionHash["OPRC" + '|' + strKey + '|' + profileKey] = dr;
                                // Pipes are replaced with '#' in the key passed to the sender. For
                                // identifier "S1" and profile key "4|2|7|A|B" it becomes
                                // "S1#4#2#7#A#B".
                                string strRequestKey = strKey + '|' + profileKey;
                                strRequestKey = strRequestKey.Replace('|', '#');

                                // sending OPRC data to excel                     
                                if (m_objExcelRequestCollection.Contains("OPRC" + '|' + strKey + '|' + f_strKeyInfo))
                                {

                                    // The request collection is keyed by the raw tick key, not the
                                    // profile key, and holds the window handles of the Excel
                                    // requests for this row. A row with no request is updated in
                                    // the cache but not sent.
                                    List<IntPtr> Requestvalues = (List<IntPtr>)m_objExcelRequestCollection["OPRC" + '|' + strKey + '|' + f_strKeyInfo];
                                    // The row, the '#'-separated key and every handle are passed
                                    // on, with a fixed final argument of 1.
                                    SendOPRCDataToExcelOptionChain(strRequestKey, dr, Requestvalues, 1);
                                }
                            }
                        }
                    }
                }
                else if (nSegmentCode == 35)
                {
                    // The code-35 branch follows the same steps as the code-4 branch. It differs
                    // in three ways: it uses its own previous-OI dictionaries, it scales touchline
                    // prices by 10000, and it reads the best bid and ask from the first level of
                    // depth arrays.
                    TickerPlant_NCX.CTickerPlantNCXFAOTouchline objNCXFAOTouchLine = (TickerPlant_NCX.CTickerPlantNCXFAOTouchline)f_objGeneralMessage;

                    // As in the other branch, the market-watch close rate drives both the early
                    // exit and the market price.
                    nMarketValue = f_objMarketWatchDataInfo.m_nCloseRate;
                    nExpiryDateTime = f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;

                    nOI = f_objMarketWatchDataInfo.m_nOpenInterest;
                    nPrevOI = f_objMarketWatchDataInfo.m_nPreviousOpenInterest;
                    strStrikePrice = objNCXFAOTouchLine.m_nStrikePrice.ToString();
                    strOptionType = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objNCXFAOTouchLine.m_btOptionType);

                    // Exact "PE" goes to the put dictionary for this segment and anything else
                    // goes to the call dictionary. The first value recorded for a strike text is
                    // kept.
                    if (strOptionType == "PE")
                    {
                        if (m_objPUTPreOIKeyValueNSECUREXCEL.ContainsKey(strStrikePrice) == false)
                        {
                            m_objPUTPreOIKeyValueNSECUREXCEL.Add(strStrikePrice, nPrevOI);
                        }
                    }

                    else
                    {
                        if (m_objCallPreOIKeyValueNSECUREXCEL.ContainsKey(strStrikePrice) == false)
                        {
                            m_objCallPreOIKeyValueNSECUREXCEL.Add(strStrikePrice, nPrevOI);
                        }
                    }

                    // A zero close rate stops before any row is touched, after the previous OI has
                    // been recorded.
                    if (nMarketValue == 0)
                    {
                        return;
                    }

                    string strInTheMoney = "";
                    string strLTD = "";
                    string strIVMethod = "";
                    string strSettlementStyle = "";
                    string strTGDATE = "";
                    string strMD = "";
                    int nSegmentId = 0;
                    int nMsgType = 0;
                    double nCurSpotPrice = 0;
                    double nMarketPrice = 0;
                    double nStrikePrice = 0;
                    double nImpliedVolatility = 0;
                    double nCalculatedImpliedVolatility = 0;
                    double nDaysTillExpiry = 0;
                    double nExpiryDate = 0;
                    double nTheoreticalPrice = 0;
                    double nDelta = 0;
                    double nGamma = 0;
                    double nVega = 0;
                    double nTheta = 0;
                    double nRho = 0;
                    double nCostOfCarry = 0;
                    double nForeignRho = 0;
                    double nTimeToExpiration = 0;
                    double nRiskFreeInterestRate = 0;
                    double nBestBuyAt = 0;
                    double nBestBuyQty = 0;
                    double nBestSellQty = 0;
                    double nBestSellAt = 0;
                    double nVolatility = 0;
                    double nPayOff = 0;
                    double nClosingPrice = 0;
                    double nTotalTradedQty = 0;
                    double nPreviousTradedQty = 0;
                    double nPerVolChg = 0;
                    double nFRho = 0;
                    DateTime nIteratedCrrTime;
                    bool CDNEE = false;
                    DateTime dtmstartdate;
                    // This is the epoch for nIteratedCrrTime and must match tempstart, since the
                    // seconds compared and added below are counted from it.
                    dtmstartdate = Convert.ToDateTime("01/01/1980");
                    nMsgType = f_objMarketWatchDataInfo.m_nMsgType;
                    string strKeyInfo;
                    strKeyInfo = f_strKeyInfo;
                    char[] delimiterChars = { '|' };

                    string[] strTokens = strKeyInfo.Split(delimiterChars);
                    string sSegment = "";
                    string sInstType = "";
                    string sRemSegment = "";
                    // Token 0 becomes sSegment, token 1 becomes sInstType, and later tokens become
                    // a pipe-prefixed tail. For "35|1|A" this gives "35", "1" and "|A".
                    for (int nCnt = 0; nCnt < strTokens.Length; nCnt++)
                    {
                        if (nCnt == 0)
                        {
                            sSegment = strTokens[nCnt];
                        }
                        else if (nCnt == 1)
                        {
                            sInstType = strTokens[nCnt];
                        }
                        else
                        {
                            sRemSegment = sRemSegment + "|" + strTokens[nCnt];
                        }
                    }
                    int nMsgCode = 0;
                    GetMsgCode(f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId,
                        f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType,
                        nMsgType, ref nMsgCode);
                    // With message code 7, the key "35|1|A" yields the profile key "35|1|7|A",
                    // which locates the cached rows.
                    string profileKey = sSegment + '|' + sInstType + '|' + Convert.ToString(nMsgCode) + sRemSegment;

                    // Market Price / LTP
                    if (f_strKeyInfo != "" && f_strKeyInfo != null)
                    {
                        char[] delimiterCharss = { '|' };
                        string[] strTokenss = f_strKeyInfo.Split(delimiterCharss);
                        // Inside this branch the first token is 35, so the four-decimal arm runs:
                        // a close rate of 1234567 gives 123.4567 and nSegmentId 35.
                        if (4 == Convert.ToInt32(strTokenss[0].ToString()))
                        {
                            nMarketPrice = nMarketValue / 100;
                            nSegmentId = 4;
                        }
                        else if ((35 == Convert.ToInt32(strTokenss[0].ToString())) || (17 == Convert.ToInt32(strTokenss[0].ToString())))
                        {
                            nMarketPrice = nMarketValue / 10000;
                            nSegmentId = 35;
                        }
                        else if (34 == Convert.ToInt32(strTokenss[0].ToString()))
                        {
                            if (Convert.ToInt32(sInstType) != 1)
                            {
                                nMarketPrice = nMarketValue / 100;
                            }
                            else
                                nMarketPrice = nMarketValue / 10000;
                            nSegmentId = 34;
                        }
                        else if (2 == Convert.ToInt32(strTokenss[0].ToString()))
                        {
                            nMarketPrice = nMarketValue / 100;
                            nSegmentId = 2;
                        }
                        else if (9 == Convert.ToInt32(strTokenss[0].ToString()))
                        {
                            nMarketPrice = nMarketValue / 100;
                            nSegmentId = 9;
                        }
                    }

                    // Without registered row identifiers for the raw key, the method ends after
                    // the early work.
                    if (m_objOPRCHashTable.ContainsKey(f_strKeyInfo))
                    {
                        ArrayList objValueAL = new ArrayList();
                        objValueAL = (ArrayList)m_objOPRCHashTable[f_strKeyInfo];
                        for (int nValueALTraversal = 0; nValueALTraversal < objValueAL.Count; nValueALTraversal++)
                        {
                            string strKey = Convert.ToString(objValueAL[nValueALTraversal]);

                            if (m_objExcelOPRCCollectionHash.ContainsKey("OPRC" + '|' + strKey + '|' + profileKey))
                            {
                                DataRow dr = (DataRow)m_objExcelOPRCCollectionHash["OPRC" + '|' + strKey + '|' + profileKey];

                                // The same five inputs are reset for each row, so blank cells read
                                // as 0.
                                nImpliedVolatility = 0;
                                nCostOfCarry = 0;
                                nVolatility = 0;
                                nRiskFreeInterestRate = 0;
                                nCurSpotPrice = 0;
                                if (Convert.ToString(dr["Und.Price"]) != "")
                                {
                                    nCurSpotPrice = Convert.ToDouble(dr["Und.Price"]);
                                }
                                if (Convert.ToString(dr["Stk.Price"]) != "")
                                {
                                    nStrikePrice = Convert.ToDouble(dr["Stk.Price"]);
                                }
                                // A volatility entry of 25 becomes 0.25 for pricing and keeps 25
                                // in nVolatility as the user-supplied flag.
                                if (Convert.ToString(dr["Volatility(%)"]) != "")
                                {
                                    nImpliedVolatility = Convert.ToDouble(dr["Volatility(%)"]) / 100;
                                    nVolatility = Convert.ToDouble(dr["Volatility(%)"]);
                                }
                                if (Convert.ToString(dr["Rate(%)"]) != "")
                                {
                                    nCostOfCarry = Convert.ToDouble(dr["Rate(%)"]) / 100;

                                }
                                if (Convert.ToString(dr["F.Rate/Div.Yld(%)"]) != "")
                                {
                                    nRiskFreeInterestRate = Convert.ToDouble(dr["F.Rate/Div.Yld(%)"]) / 100;
                                }
                                if (Convert.ToString(dr["Days"]) != "")
                                {
                                    nDaysTillExpiry = Convert.ToDouble(dr["Days"]);
                                }
                                strTGDATE = Convert.ToString(dr["Trd.Date"]);

                                strLTD = Convert.ToString(dr["Exp.Date"]);

                                // An empty settlement cell falls back to "Exp.Date". If both are
                                // empty, the date conversion throws and ends the update.
                                if (Convert.ToString(dr["Settlement.Date"]) != "")
                                {
                                    strSettlementStyle = Convert.ToString(dr["Settlement.Date"]);
                                }
                                else
                                {
                                    strSettlementStyle = strLTD;
                                }

                                strOptionType = Convert.ToString(dr["Opt.Type"]);
                                strIVMethod = Convert.ToString(dr["Method"]);


                                DateTime tempstart = new DateTime(1980, 01, 1);
                                // The settlement moment is parsed before the trade date here. The
                                // result is the same because neither conversion depends on the
                                // other.
                                DateTime dtDate1 = Convert.ToDateTime(strSettlementStyle);
                                DateTime dtDate;
                                TimeSpan tempSpan;
                                if (strTGDATE == "")
                                {
                                    nTimeToExpiration = 0;
                                }
                                else
                                {
                                    dtDate = Convert.ToDateTime(strTGDATE);
                                    tempSpan = dtDate - tempstart;
                                    nTimeToExpiration = tempSpan.TotalSeconds;
                                }
                                tempSpan = dtDate1 - tempstart;
                                double tempTTE = tempSpan.TotalSeconds;
                                double dbTempVar1;
                                // A negative difference means settlement lies before the tick and
                                // sends the row down the reduced path.
                                dbTempVar1 = tempTTE - nExpiryDateTime;

                                if (dbTempVar1 < 0)
                                {
                                    CDNEE = true;
                                }
                                else
                                {
                                    CDNEE = false;
                                }
                                double totalSecondsEllapDaily;
                                // The later of the tick time and the written-back trade date is
                                // used, so the valuation moment never moves earlier than the last
                                // one written.
                                if (nExpiryDateTime > nTimeToExpiration)
                                {
                                    totalSecondsEllapDaily = nExpiryDateTime;
                                }
                                else
                                {
                                    totalSecondsEllapDaily = nTimeToExpiration;
                                }
                                nIteratedCrrTime = dtmstartdate.AddSeconds(totalSecondsEllapDaily);

                                strMD = nIteratedCrrTime.ToString("ddMMMyyyy HH:mm:ss").ToUpper();

                                // The day count to settlement is kept rounded to four places for
                                // the "Days" cell and converted to years for pricing.
                                nTimeToExpiration = GetDaysUntilExpiration(nIteratedCrrTime, dtDate1);
                                nFRho = Math.Round(nTimeToExpiration, 4);

                                nDaysTillExpiry = nTimeToExpiration / 365;
                                nDaysTillExpiry = Math.Round(nDaysTillExpiry, 8);

                                // Moneyness and payoff follow the same call and put rules as the
                                // other branch. A type starting with neither letter leaves "AIO"
                                // empty and the payoff at 0.
                                if ((strOptionType.StartsWith("C")))
                                {
                                    if (nStrikePrice < nCurSpotPrice)
                                    {
                                        strInTheMoney = "ITM";
                                    }
                                    else if (nStrikePrice > nCurSpotPrice)
                                    {
                                        strInTheMoney = "OTM";
                                    }
                                    else
                                    {
                                        strInTheMoney = "ATM";
                                    }
                                    nPayOff = Math.Max(nCurSpotPrice - nStrikePrice, 0.0);
                                    nPayOff = Math.Round(nPayOff, 8);
                                }
                                else if (strOptionType.StartsWith("P"))
                                {

                                    if (nStrikePrice < nCurSpotPrice)
                                    {
                                        strInTheMoney = "OTM";
                                    }
                                    else if (nStrikePrice > nCurSpotPrice)
                                    {
                                        strInTheMoney = "ITM";
                                    }
                                    else
                                    {
                                        strInTheMoney = "ATM";
                                    }
                                    nPayOff = Math.Max(nStrikePrice - nCurSpotPrice, 0.0);
                                    nPayOff = Math.Round(nPayOff, 8);

                                }


                                // Full pricing runs only when settlement is not before the tick.
                                if (!CDNEE)
                                {
                                    nCalculatedImpliedVolatility = CalculateImpliedVolatility(nCurSpotPrice, nStrikePrice,
                                    nRiskFreeInterestRate, nDaysTillExpiry, nCostOfCarry,
                                    nMarketPrice, strOptionType, strIVMethod);
                                    nCalculatedImpliedVolatility = Math.Round(nCalculatedImpliedVolatility, 8);
                                    // A user-entered volatility wins. Otherwise the solved value
                                    // is used and the flag is cleared.
                                    if (nImpliedVolatility == 0)
                                    {
                                        nImpliedVolatility = nCalculatedImpliedVolatility;
                                        nVolatility = 0;
                                    }
                                    if (strIVMethod == "BSPM" || strIVMethod == "GK-EU")
                                    {
                                        nTheoreticalPrice = CalculateTheoreticalPrice(nCurSpotPrice, nStrikePrice,
                                             nRiskFreeInterestRate, nDaysTillExpiry, nCostOfCarry,
                                             nImpliedVolatility, strOptionType);
                                        nTheoreticalPrice = Math.Round(nTheoreticalPrice, 8);
                                    }

                                    else
                                    {
                                        nTheoreticalPrice = CalculateTheoreticalPriceForCRR(nCurSpotPrice, nStrikePrice,
                                            nRiskFreeInterestRate, nDaysTillExpiry, nCostOfCarry,
                                            nImpliedVolatility, strOptionType);
                                        nTheoreticalPrice = Math.Round(nTheoreticalPrice, 8);

                                    }

                                    // In this branch nSegmentId is always 35, so foreign rho is
                                    // always computed, whatever the method.
                                    switch (nSegmentId)
                                    {
                                        case 2:
                                        case 4:
                                        case 9:
                                            if (strIVMethod == "BSPM" || strIVMethod == "CRRBM")
                                            {
                                                nForeignRho = 0;
                                            }
                                            else
                                            {
                                                nForeignRho = CalculateFRho(nCurSpotPrice, nStrikePrice,
                                                   nRiskFreeInterestRate, nDaysTillExpiry, nCostOfCarry,
                                                   nImpliedVolatility, strOptionType);
                                                nForeignRho = Math.Round(nForeignRho, 8);

                                            }

                                            break;
                                        case 35:
                                            nForeignRho = CalculateFRho(nCurSpotPrice, nStrikePrice,
                                                nRiskFreeInterestRate, nDaysTillExpiry, nCostOfCarry,
                                                nImpliedVolatility, strOptionType);
                                            nForeignRho = Math.Round(nForeignRho, 8);

                                            break;
                                        case 34:
                                            switch (Convert.ToInt32(sInstType))
                                            {
                                                case 1:
                                                    nForeignRho = CalculateFRho(nCurSpotPrice, nStrikePrice,
                                                                nRiskFreeInterestRate, nDaysTillExpiry, nCostOfCarry,
                                                                nImpliedVolatility, strOptionType);
                                                    nForeignRho = Math.Round(nForeignRho, 8);
                                                    break;
                                                case 4:
                                                    if (strIVMethod == "BSPM" || strIVMethod == "CRRBM")
                                                    {
                                                        nForeignRho = 0;
                                                    }
                                                    else
                                                    {
                                                        nForeignRho = CalculateFRho(nCurSpotPrice, nStrikePrice,
                                                           nRiskFreeInterestRate, nDaysTillExpiry, nCostOfCarry,
                                                           nImpliedVolatility, strOptionType);
                                                        nForeignRho = Math.Round(nForeignRho, 8);

                                                    }
                                                    break;
                                            }
                                            break;

                                        case 3:
                                            break;
                                    }

                                    nDelta = CalculateDelta(nCurSpotPrice, nStrikePrice,
                                                nRiskFreeInterestRate, nDaysTillExpiry, nCostOfCarry,
                                                nImpliedVolatility, strOptionType);
                                    nDelta = Math.Round(nDelta, 8);

                                    nGamma = CalculateGamma(nCurSpotPrice, nStrikePrice,
                                                nRiskFreeInterestRate, nDaysTillExpiry, nCostOfCarry,
                                                nImpliedVolatility, strOptionType);
                                    nGamma = Math.Round(nGamma, 8);
                                    nVega = CalculateVega(nCurSpotPrice, nStrikePrice,
                                                nRiskFreeInterestRate, nDaysTillExpiry, nCostOfCarry,
                                                nImpliedVolatility, strOptionType);
                                    nVega = Math.Round(nVega, 8);

                                    nRho = CalculateRho(nCurSpotPrice, nStrikePrice,
                                                    nRiskFreeInterestRate, nDaysTillExpiry, nCostOfCarry,
                                                    nImpliedVolatility, strOptionType);
                                    nRho = Math.Round(nRho, 8);

                                    nTheta = CalculateTheta(nCurSpotPrice, nStrikePrice,
                                                    nRiskFreeInterestRate, nDaysTillExpiry, nCostOfCarry,
                                                    nImpliedVolatility, strOptionType);
                                    nTheta = Math.Round(nTheta, 8);


                                    // The finite check on foreign rho comes after the Greeks here.
                                    // That order does not affect the Greeks, which never read
                                    // nForeignRho.
                                    if (double.IsNaN(nForeignRho) || double.IsInfinity(nForeignRho))
                                    {
                                        nForeignRho = 0;
                                    }
                                    // Element 0 of each depth array is the first bid or ask level,
                                    // and prices use the same ten-thousandths scale as the close
                                    // rate, so 1234500 becomes 123.45. An empty array throws and
                                    // ends the update.
                                    nBestBuyAt = Convert.ToDouble(objNCXFAOTouchLine.m_objTickerPlantNCXFAOBestBuy[0].m_nBestBuyOrderPrice) / 10000;
                                    nBestBuyQty = Convert.ToDouble(objNCXFAOTouchLine.m_objTickerPlantNCXFAOBestBuy[0].m_nBestBuyOrderQty);
                                    nBestSellQty = Convert.ToDouble(objNCXFAOTouchLine.m_objTickerPlantNCXFAOBestSell[0].m_nBestSellOrderQty);
                                    nBestSellAt = Convert.ToDouble(objNCXFAOTouchLine.m_objTickerPlantNCXFAOBestSell[0].m_nBestSellOrderPrice) / 10000;
                                    // The closing price is scaled like the other prices here and
                                    // is written to "LTP".
                                    nClosingPrice = Convert.ToDouble(objNCXFAOTouchLine.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice) / 10000;
                                    nTotalTradedQty = Convert.ToDouble(objNCXFAOTouchLine.m_nTotalTradedQty);
                                    nPreviousTradedQty = Convert.ToDouble(objNCXFAOTouchLine.m_nPrevVolume);
                                    // The ratio is computed before the zero test, but a zero
                                    // previous volume skips it entirely and writes 0, so no
                                    // infinity reaches the cell.
                                    nPerVolChg = (nTotalTradedQty - nPreviousTradedQty) / nPreviousTradedQty;
                                    if (nPreviousTradedQty == 0)
                                    {
                                        dr["% Chg in Vol"] = 0;
                                    }
                                    else
                                    {
                                        // The percentage is rounded to two places and stored as
                                        // text, for example 25 for 1500 against 1200. A zero or
                                        // NaN result is stored as 0.0.
                                        nPerVolChg = nPerVolChg * 100;
                                        nPerVolChg = Math.Round(nPerVolChg, 2);
                                        if (nPerVolChg == 0 || double.IsNaN(nPerVolChg))
                                        {
                                            dr["% Chg in Vol"] = 0.0;
                                        }
                                        else
                                        {
                                            dr["% Chg in Vol"] = nPerVolChg.ToString();
                                        }
                                    }

                                    // Spot-dependent columns are written only when the row has a
                                    // spot. Non-finite values are written as 0 and the rest as
                                    // four-decimal text.
                                    if (nCurSpotPrice != 0)
                                    {
                                        dr["Und.Price"] = nCurSpotPrice;
                                        if (nMarketValue == 0 && nVolatility == 0)
                                        {
                                            dr["AIO"] = "";
                                        }
                                        else
                                        {
                                            dr["AIO"] = strInTheMoney;
                                        }
                                        if (nMarketValue != 0 || nVolatility != 0)
                                        {
                                            if (!double.IsNaN(nPayOff) && !double.IsInfinity(nPayOff))
                                            {
                                                dr["PayOff"] = nPayOff.ToString("0.0000");
                                            }
                                            else
                                                dr["PayOff"] = 0;
                                        }
                                        else
                                            dr["PayOff"] = 0;
                                        if (nMarketValue != 0 || nVolatility != 0)
                                        {
                                            if (!double.IsNaN(nTheoreticalPrice) && !double.IsInfinity(nTheoreticalPrice))
                                            {
                                                dr["Theo.Price"] = nTheoreticalPrice.ToString("0.0000");
                                            }
                                            else
                                                dr["Theo.Price"] = 0;
                                        }
                                        else
                                            dr["Theo.Price"] = 0;
                                        if (nMarketValue != 0 || nVolatility != 0)
                                        {
                                            if (!double.IsNaN(nDelta) && !double.IsInfinity(nDelta))
                                            {
                                                dr["Delta"] = nDelta.ToString("0.0000");
                                            }
                                            else
                                                dr["Delta"] = 0;
                                        }
                                        else
                                            dr["Delta"] = 0;
                                        if (nMarketValue != 0 || nVolatility != 0)
                                        {
                                            if (!double.IsNaN(nGamma) && !double.IsInfinity(nGamma))
                                            {
                                                dr["Gamma"] = nGamma.ToString("0.0000");
                                            }
                                            else
                                                dr["Gamma"] = 0;
                                        }
                                        else
                                            dr["Gamma"] = 0;
                                        if (nMarketValue != 0 || nVolatility != 0)
                                        {
                                            if (!double.IsNaN(nVega) && !double.IsInfinity(nVega))
                                            {
                                                dr["Vega"] = nVega.ToString("0.0000");
                                            }
                                            else
                                                dr["Vega"] = 0;
                                        }
                                        else
                                            dr["Vega"] = 0;
                                        if (nMarketValue != 0 || nVolatility != 0)
                                        {
                                            if (!double.IsNaN(nTheta) && !double.IsInfinity(nTheta))
                                            {
                                                dr["Theta"] = nTheta.ToString("0.0000");
                                            }
                                            else
                                                dr["Theta"] = 0;
                                        }
                                        else
                                            dr["Theta"] = 0;
                                        if (nMarketValue != 0 || nVolatility != 0)
                                        {
                                            if (!double.IsNaN(nRho) && !double.IsInfinity(nRho))
                                            {
                                                dr["Rho"] = nRho.ToString("0.0000");
                                            }
                                            else
                                                dr["Rho"] = 0;
                                        }
                                        else
                                            dr["Rho"] = 0;

                                        if (nMarketValue != 0 || nVolatility != 0)
                                        {
                                            if (!double.IsNaN(nForeignRho) && !double.IsInfinity(nForeignRho))
                                            {
                                                dr["F.Rho"] = nForeignRho.ToString("0.0000");
                                            }
                                            else
                                                dr["F.Rho"] = 0;
                                        }
                                        else
                                            dr["F.Rho"] = 0;
                                        // Each optional quote column is written only if the row's
                                        // table has it. The inner test always passes because
                                        // nForeignRho was already made finite.
                                        if (dr.Table.Columns.Contains("Bid"))
                                        {
                                            if (nMarketValue != 0 || nVolatility != 0)
                                            {
                                                if (!double.IsNaN(nForeignRho) && !double.IsInfinity(nForeignRho))
                                                {
                                                    dr["Bid"] = nBestBuyAt.ToString("0.0000");
                                                }
                                                else
                                                    dr["Bid"] = 0;
                                            }
                                            else dr["Bid"] = 0;
                                        }

                                        if (dr.Table.Columns.Contains("BidQty"))
                                        {
                                            if (nMarketValue != 0 || nVolatility != 0)
                                            {
                                                if (!double.IsNaN(nForeignRho) && !double.IsInfinity(nForeignRho))
                                                {
                                                    dr["BidQty"] = nBestBuyQty.ToString();
                                                }
                                                else
                                                    dr["BidQty"] = 0;
                                            }
                                            else dr["BidQty"] = 0;
                                        }

                                        if (dr.Table.Columns.Contains("AskQty"))
                                        {
                                            if (nMarketValue != 0 || nVolatility != 0)
                                            {
                                                if (!double.IsNaN(nForeignRho) && !double.IsInfinity(nForeignRho))
                                                {
                                                    dr["AskQty"] = nBestSellQty.ToString();
                                                }
                                                else
                                                    dr["AskQty"] = 0;
                                            }
                                            else dr["AskQty"] = 0;
                                        }

                                        if (dr.Table.Columns.Contains("Ask"))
                                        {
                                            if (nMarketValue != 0 || nVolatility != 0)
                                            {
                                                if (!double.IsNaN(nForeignRho) && !double.IsInfinity(nForeignRho))
                                                {
                                                    dr["Ask"] = nBestSellAt.ToString("0.0000");
                                                }
                                                else
                                                    dr["Ask"] = 0;
                                            }
                                            else dr["Ask"] = 0;
                                        }

                                        if (dr.Table.Columns.Contains("LTP"))
                                        {
                                            if (nMarketValue != 0 || nVolatility != 0)
                                            {
                                                if (!double.IsNaN(nForeignRho) && !double.IsInfinity(nForeignRho))
                                                {
                                                    dr["LTP"] = nClosingPrice.ToString("0.0000");
                                                }
                                                else
                                                    dr["LTP"] = 0;
                                            }
                                            else dr["LTP"] = 0;
                                        }
                                        if (dr.Table.Columns.Contains(TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE))
                                        {
                                            if (nMarketValue != 0 || nVolatility != 0)
                                            {
                                                if (!double.IsNaN(nForeignRho) && !double.IsInfinity(nForeignRho))
                                                {
                                                    dr[TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE] = nTotalTradedQty.ToString();
                                                }
                                                else
                                                    dr[TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE] = 0;
                                            }
                                            else dr[TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE] = 0;
                                        }

                                        if (dr.Table.Columns.Contains("Stk.Price"))
                                        {
                                            if (nMarketValue != 0 || nVolatility != 0)
                                            {
                                                if (!double.IsNaN(nForeignRho) && !double.IsInfinity(nForeignRho))
                                                {
                                                    dr["Stk.Price"] = nStrikePrice.ToString();
                                                }
                                                else
                                                    dr["Stk.Price"] = 0;
                                            }
                                            else dr["Stk.Price"] = 0;
                                        }


                                        // The rounded day count goes back into "Days" and is read
                                        // again by the next tick.
                                        dr["Days"] = nFRho;

                                    }
                                    // The market price is stored as a number. "ImpVo" falls back
                                    // to 0 for a row without a spot.
                                    if (nMarketValue != 0)
                                    {
                                        dr["Mkt.Price"] = nMarketPrice;
                                        if (nCurSpotPrice != 0)
                                        {
                                            dr["ImpVo"] = nCalculatedImpliedVolatility.ToString("0.0000");
                                        }
                                        else
                                            dr["ImpVo"] = 0;
                                    }
                                    // This second run of quote writes happens whether or not a
                                    // spot was present, so the quote columns follow every priced
                                    // tick.
                                    if (dr.Table.Columns.Contains("Bid"))
                                    {
                                        if (nMarketValue != 0 || nVolatility != 0)
                                        {
                                            if (!double.IsNaN(nForeignRho) && !double.IsInfinity(nForeignRho))
                                            {
                                                dr["Bid"] = nBestBuyAt.ToString("0.0000");
                                            }
                                            else
                                                dr["Bid"] = 0;
                                        }
                                        else dr["Bid"] = 0;
                                    }
                                    if (dr.Table.Columns.Contains("BidQty"))
                                    {
                                        if (nMarketValue != 0 || nVolatility != 0)
                                        {
                                            if (!double.IsNaN(nForeignRho) && !double.IsInfinity(nForeignRho))
                                            {
                                                dr["BidQty"] = nBestBuyQty.ToString();
                                            }
                                            else
                                                dr["BidQty"] = 0;
                                        }
                                        else dr["BidQty"] = 0;
                                    }
                                    if (dr.Table.Columns.Contains("AskQty"))
                                    {
                                        if (nMarketValue != 0 || nVolatility != 0)
                                        {
                                            if (!double.IsNaN(nForeignRho) && !double.IsInfinity(nForeignRho))
                                            {
                                                dr["AskQty"] = nBestSellQty.ToString();
                                            }
                                            else
                                                dr["AskQty"] = 0;
                                        }
                                        else dr["AskQty"] = 0;
                                    }
                                    if (dr.Table.Columns.Contains("Ask"))
                                    {
                                        if (nMarketValue != 0 || nVolatility != 0)
                                        {
                                            if (!double.IsNaN(nForeignRho) && !double.IsInfinity(nForeignRho))
                                            {
                                                dr["Ask"] = nBestSellAt.ToString("0.0000");
                                            }
                                            else
                                                dr["Ask"] = 0;
                                        }
                                        else dr["Ask"] = 0;
                                    }

                                    if (dr.Table.Columns.Contains("LTP"))
                                    {
                                        if (nMarketValue != 0 || nVolatility != 0)
                                        {
                                            if (!double.IsNaN(nForeignRho) && !double.IsInfinity(nForeignRho))
                                            {
                                                dr["LTP"] = nClosingPrice.ToString("0.0000");
                                            }
                                            else
                                                dr["LTP"] = 0;
                                        }
                                        else dr["LTP"] = 0;
                                    }
                                    if (dr.Table.Columns.Contains(TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE))
                                    {
                                        if (nMarketValue != 0 || nVolatility != 0)
                                        {
                                            if (!double.IsNaN(nForeignRho) && !double.IsInfinity(nForeignRho))
                                            {
                                                dr[TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE] = nTotalTradedQty.ToString();
                                            }
                                            else
                                                dr[TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE] = 0;
                                        }
                                        else dr[TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE] = 0;
                                    }
                                    if (dr.Table.Columns.Contains("Stk.Price"))
                                    {
                                        if (nMarketValue != 0 || nVolatility != 0)
                                        {
                                            if (!double.IsNaN(nForeignRho) && !double.IsInfinity(nForeignRho))
                                            {
                                                dr["Stk.Price"] = nStrikePrice.ToString();
                                            }
                                            else
                                                dr["Stk.Price"] = 0;
                                        }
                                        else dr["Stk.Price"] = 0;
                                    }
                                    // The valuation moment becomes the next tick's trade date.
                                    dr["Trd.Date"] = strMD;

                                }
                                else
                                {
                                    // On the past-settlement path only spot, moneyness, payoff,
                                    // days, market price and trade date change. The Greeks and
                                    // quotes keep their earlier values.
                                    if (nCurSpotPrice != 0)
                                    {
                                        dr["Und.Price"] = nCurSpotPrice;
                                    }
                                    if (nMarketValue == 0 && nVolatility == 0)
                                    {
                                        dr["AIO"] = "";
                                    }
                                    else
                                    {
                                        dr["AIO"] = strInTheMoney;
                                    }
                                    if (nMarketValue != 0 || nVolatility != 0)
                                    {
                                        if (!double.IsNaN(nPayOff) && !double.IsInfinity(nPayOff))
                                        {
                                            dr["PayOff"] = nPayOff.ToString("0.0000");
                                        }
                                        else
                                            dr["PayOff"] = 0;
                                    }
                                    else
                                        dr["PayOff"] = 0;

                                    dr["Days"] = nFRho;
                                    if (nMarketValue != 0)
                                    {
                                        dr["Mkt.Price"] = nMarketPrice;
                                    }

                                    dr["Trd.Date"] = strMD;

                                }
                                // The row reference is put back under its cache key, which is the
                                // same object that was just changed.
                                m_objExcelOPRCCollectionHash["OPRC" + '|' + strKey + '|' + profileKey] = dr;
                                string strRequestKey = strKey + '|' + profileKey;
                                // Pipes become '#' in the key the sender receives, so
                                // "S1|35|1|7|A" becomes "S1#35#1#7#A".
                                strRequestKey = strRequestKey.Replace('|', '#');

                                // sending OPRC data to excel                     
                                if (m_objExcelRequestCollection.Contains("OPRC" + '|' + strKey + '|' + f_strKeyInfo))
                                {

                                    // Handles are looked up under the raw tick key combined with
                                    // the row identifier. A row without an Excel request stays
                                    // updated in the cache only.
                                    List<IntPtr> Requestvalues = (List<IntPtr>)m_objExcelRequestCollection["OPRC" + '|' + strKey + '|' + f_strKeyInfo];
                                    // The updated row is sent to every handle listed for the
                                    // request, with the same fixed final argument of 1 as in the
                                    // other branch.
                                    SendOPRCDataToExcelOptionChain(strRequestKey, dr, Requestvalues, 1);
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception)
            {
            }
        }



        #endregion UpdateMarketDataExcelOptionChain


    }
}
