/*
 * Recomputes option-chain rows for an underlying each time a market-watch update for it arrives.
 * The update's close rate is scaled into an underlying price according to the segment code at the
 * front of the key. The key is then mapped through m_objOPRCEQHashTable or m_objOPRCHashTable to a
 * list of frequency keys, and each frequency key to a list of contract strings. For each live
 * contract that has a row in m_objExcelOPRCCollectionHash, the row's strike, market price,
 * volatility, rates, dates, option type and method feed the class's pricing methods, and the
 * results go back into that same row. An exception anywhere stops the rest of the update and is
 * caught here, so it never reaches the caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Segment codes, compared with the first '|' token of the key info. The code picks the
        /// divisor for the close rate and the F.Rho rule below from this value.
        /// </summary>
        private const int SEGMENT_BSECM = 2;
        private const int SEGMENT_NSECM = 4;
        private const int SEGMENT_BSEFO = 9;
        private const int SEGMENT_NSEAPICURR = 17;
        private const int SEGMENT_NSECD = 34;
        private const int SEGMENT_NSEFO = 35;

        /// <summary>
        /// Takes one market-watch record and the '|' separated key it arrived under. It rewrites
        /// the pricing columns of every matching option row in place and returns nothing. The rows
        /// stay shared through m_objExcelOPRCCollectionHash.
        /// </summary>
        private void UpdateEqOPRCExcelDataOptionChain(TickerPlant_UI.CMarketWatchDataInfo f_objMarketWatchDataInfo, string f_strKeyInfo, short f_nOnlineFlag)
        {
            try
            {
                double nCloseRate = f_objMarketWatchDataInfo.m_nCloseRate;
                // Used as seconds since 1 Jan 1980, because it is subtracted from settlement-date
                // seconds measured from that same date further down.
                int currentTimeStamp = f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;

                // With no close rate there is no underlying price to price against, so no row is
                // touched.
                if (nCloseRate == 0)
                    return;

                string strOptionType = "";
                string strAIO = "";
                string strTradeDate = "";
                string strExpirationDate = "";
                string strSettlementDate = "";
                string strMethod = "";
                int underlyingType = 0;
                // These are declared once per call rather than per contract. A contract whose row
                // leaves a field unset sees whatever the earlier pass wrote, unless the code below
                // assigns the field first.
                double lstr_UndP = 0; double lstr_Delta = 0; double lstr_Gamma = 0; double lstr_Vega = 0; double lstr_Theta = 0; double lstr_Rho = 0; double lstr_theoPrice = 0; double lstr_impVol = 0; double lstr_F_Rho = 0;
                double S1 = 0;
                double lstr_Days = 0;
                double dividend = 0.0;
                double payoff = 0;
                double diff;
                double long_TradeDate;
                string strT_Days = "";
                bool isExpired = false;
                DateTime dt_expiration_Date = new DateTime();
                DateTime refDate = new DateTime();
                refDate = Convert.ToDateTime("01/01/1980");

                // The segment code decides the divisor. If no code matches, lstr_UndP stays 0 and
                // underlyingType stays 0, which later skips the Und.Price/Greek writes and the
                // F.Rho switch.
                if (f_strKeyInfo != null && f_strKeyInfo != "")
                {
                    string[] arrKeyInfoString = f_strKeyInfo.Split('|');
                    if (SEGMENT_NSECM == Convert.ToInt32(arrKeyInfoString[0].ToString()))
                    {
                        // Close rates for this segment carry two implied decimals: a rate of
                        // 1234500 gives an underlying price of 12345.00.
                        lstr_UndP = nCloseRate / 100.0;
                        underlyingType = SEGMENT_NSECM;
                    }
                    else if (SEGMENT_NSEFO == Convert.ToInt32(arrKeyInfoString[0].ToString()) || SEGMENT_NSEAPICURR == Convert.ToInt32(arrKeyInfoString[0].ToString()))
                    {
                        // This branch is shared by two segment codes and uses four implied
                        // decimals. For example, 735000 becomes 73.5. Both codes are recorded as
                        // SEGMENT_NSEFO, so they follow the same F.Rho rule.
                        lstr_UndP = nCloseRate / 10000;
                        underlyingType = SEGMENT_NSEFO;
                    }
                    else if (SEGMENT_NSECD == Convert.ToInt32(arrKeyInfoString[0].ToString()))
                    {
                        lstr_UndP = nCloseRate / 100;
                        underlyingType = SEGMENT_NSECD;
                    }
                    else if (SEGMENT_BSECM == Convert.ToInt32(arrKeyInfoString[0].ToString()))
                    {
                        lstr_UndP = nCloseRate / 100;
                        underlyingType = SEGMENT_BSECM;
                    }
                    else if (SEGMENT_BSEFO == Convert.ToInt32(arrKeyInfoString[0].ToString()))
                    {
                        lstr_UndP = nCloseRate / 100;
                        underlyingType = SEGMENT_BSEFO;
                    }
                }

                // && binds tighter than ||, so the test reads: the key is in m_objOPRCEQHashTable,
                // or it contains FUTCUR, or it contains FUTIDX/FUTSTK and is in
                // m_objOPRCHashTable. A FUTCUR key passes on the substring alone.
                if (m_objOPRCEQHashTable.ContainsKey(f_strKeyInfo) || f_strKeyInfo.Contains("FUTCUR") || (f_strKeyInfo.Contains("FUTIDX") || f_strKeyInfo.Contains("FUTSTK")) && m_objOPRCHashTable.ContainsKey(f_strKeyInfo))
                {
                    ArrayList lobjOPRCIslastFequen = new ArrayList();
                    // Futures keys are looked up in m_objOPRCHashTable and all other keys in
                    // m_objOPRCEQHashTable. Each lookup gives an ArrayList of frequency keys.
                    if (f_strKeyInfo.Contains("FUTIDX") || f_strKeyInfo.Contains("FUTSTK") || f_strKeyInfo.Contains("FUTCUR"))
                    {
                        lobjOPRCIslastFequen = (ArrayList)m_objOPRCHashTable[f_strKeyInfo];
                    }
                    else
                    {
                        lobjOPRCIslastFequen = (ArrayList)m_objOPRCEQHashTable[f_strKeyInfo];
                    }

                    // Each frequency key is itself a key into m_objOPRCHashTable. Frequency keys
                    // missing from it are skipped.
                    for (int islatFrequency = 0; islatFrequency < lobjOPRCIslastFequen.Count; islatFrequency++)
                    {
                        string strIslatFrequency = Convert.ToString(lobjOPRCIslastFequen[islatFrequency]);
                        if (m_objOPRCHashTable.ContainsKey(strIslatFrequency))
                        {
                            string strHashKey = strIslatFrequency;
                            string[] arrHashKeyTokens = strHashKey.Split('|');
                            string strOPRCKey1 = "";
                            string strOPRCKey2 = "";
                            string strOPRCKey4 = "";
                            // Splits the frequency key into its first token, its second token, and
                            // everything after them, rejoined with a leading '|'.
                            for (int iloop = 0; iloop < arrHashKeyTokens.Length; iloop++)
                            {
                                if (iloop == 0)
                                    strOPRCKey1 = arrHashKeyTokens[iloop];
                                else if (iloop == 1)
                                    strOPRCKey2 = arrHashKeyTokens[iloop];
                                else
                                    strOPRCKey4 = strOPRCKey4 + "|" + arrHashKeyTokens[iloop];
                            }
                            // Inserts the literal 1 after the second token and keeps the rest. For
                            // example, "A|B|C|D" becomes "A|B|1|C|D". The row key is "OPRC|" +
                            // contract + "|" + this value.
                            int strOPRCKey3 = 1;
                            string strOPRCKeyFinal = strOPRCKey1 + "|" + strOPRCKey2 + "|" + Convert.ToString(strOPRCKey3) + strOPRCKey4;

                            ArrayList lobjOPRCContractList = new ArrayList();

                            // The value under a frequency key is an ArrayList of contract strings,
                            // each holding at least nine '|' tokens.
                            lobjOPRCContractList = (ArrayList)m_objOPRCHashTable[strIslatFrequency];
                            for (int strContractLoop = 0; strContractLoop < lobjOPRCContractList.Count; strContractLoop++)
                            {
                                string strContract = Convert.ToString(lobjOPRCContractList[strContractLoop]);
                                // Token index 8 of the contract string must parse as a boolean. A
                                // value of "True" marks the contract as dead and skips it. Any
                                // other text throws, which ends the update through the catch.
                                bool isDead = Convert.ToBoolean(strContract.Split('|')[8]);

                                // Only contracts that already have a row are priced. Rows are
                                // never created here.
                                if (!isDead && m_objExcelOPRCCollectionHash.ContainsKey("OPRC|" + strContract + "|" + strOPRCKeyFinal))
                                {
                                    DataRow rowDataRow = (DataRow)m_objExcelOPRCCollectionHash["OPRC|" + strContract + "|" + strOPRCKeyFinal];
                                    // Per-contract inputs start at zero so that an empty cell
                                    // means "not supplied" for this contract.
                                    double sigma1 = 0;
                                    double r1 = 0;
                                    dividend = 0;
                                    double currentLTP = 0;
                                    double nVol = 0;

                                    if (Convert.ToString(rowDataRow["Bid"]) != "")
                                    {
                                        Convert.ToDouble(rowDataRow["Bid"]);
                                    }

                                    // The strike is read from Stk.Price. Empty cells are skipped
                                    // rather than parsed.
                                    if (Convert.ToString(rowDataRow["Stk.Price"]) != "")//sk
                                    {
                                        S1 = Convert.ToDouble(rowDataRow["Stk.Price"]);
                                    }

                                    if (Convert.ToString(rowDataRow["Mkt.Price"]) != "")//mp
                                    {
                                        currentLTP = Convert.ToDouble(rowDataRow["Mkt.Price"]);
                                    }

                                    // Volatility is entered as a percentage. 20 becomes sigma1 =
                                    // 0.20, while nVol keeps the raw 20 and marks that a
                                    // volatility was supplied.
                                    if (Convert.ToString(rowDataRow["Volatility(%)"]) != "")//bs1
                                    {
                                        sigma1 = Convert.ToDouble(rowDataRow["Volatility(%)"]) / 100; //ts1
                                        nVol = Convert.ToDouble(rowDataRow["Volatility(%)"]); // original vol
                                    }

                                    // The rate is given as a percentage: 7 becomes r1 = 0.07.
                                    if (Convert.ToString(rowDataRow["Rate(%)"]) != "")//ir
                                    {
                                        r1 = Convert.ToDouble(rowDataRow["Rate(%)"]) / 100; //tr1
                                        Convert.ToDouble(rowDataRow["Rate(%)"]);
                                    }

                                    // The forward-rate or dividend-yield column is also a
                                    // percentage. It is passed to the pricing methods as the
                                    // dividend argument, so 2 becomes 0.02.
                                    if (Convert.ToString(rowDataRow["F.Rate/Div.Yld(%)"]) != "")//int
                                    {
                                        dividend = Convert.ToDouble(rowDataRow["F.Rate/Div.Yld(%)"]) / 100; //td
                                        Convert.ToDouble(rowDataRow["F.Rate/Div.Yld(%)"]);
                                    }

                                    strTradeDate = Convert.ToString(rowDataRow["Trd.Date"]);
                                    strExpirationDate = Convert.ToString(rowDataRow["Exp.Date"]);
                                    // An empty settlement date falls back to the expiry date. If
                                    // both are empty the whole pricing block is skipped.
                                    if (Convert.ToString(rowDataRow["Settlement.Date"]) != "")//end
                                    {
                                        strSettlementDate = Convert.ToString(rowDataRow["Settlement.Date"]);
                                    }
                                    else
                                        strSettlementDate = strExpirationDate;


                                    strOptionType = Convert.ToString(rowDataRow["Opt.Type"]);         //ot
                                    strMethod = Convert.ToString(rowDataRow["Method"]);

                                    // This shares its 1 Jan 1980 base with the message timestamp,
                                    // so the two can be compared in seconds.
                                    DateTime dtRefDate = new DateTime(1980, 1, 1);
                                    if (strSettlementDate != "")
                                    {
                                        DateTime dt_Trade_Date1 = Convert.ToDateTime(strSettlementDate);

                                        // Without a trade date, long_TradeDate is 0 and the start
                                        // time is just the message timestamp.
                                        if (strTradeDate == "")
                                        {
                                            long_TradeDate = 0;
                                        }
                                        else
                                        {
                                            dt_expiration_Date = Convert.ToDateTime(strTradeDate);
                                            diff = (dt_expiration_Date - dtRefDate).TotalSeconds;
                                            long_TradeDate = diff;
                                        }


                                        diff = (dt_Trade_Date1 - dtRefDate).TotalSeconds;
                                        // Seconds left until settlement. A settlement date one day
                                        // after the current timestamp gives t = 86400.
                                        double t = Convert.ToDouble(diff - currentTimeStamp);
                                        // Any negative remainder marks the contract expired.
                                        // Expired contracts get only price, moneyness, payoff and
                                        // day fields, with no implied volatility or Greeks.
                                        if (t < 0)//expired
                                        {
                                            isExpired = true;
                                        }
                                        else
                                        {
                                            isExpired = false;
                                        }

                                        double currTimeStampMAX;
                                        // The start time is the later of the message timestamp and
                                        // the row's trade date. A trade date after the current
                                        // tick therefore pushes the start forward.
                                        if (currentTimeStamp > long_TradeDate) currTimeStampMAX = currentTimeStamp;
                                        else currTimeStampMAX = long_TradeDate;

                                        // Turns the chosen start back into a date. Its upper-case
                                        // "ddMMMyyyy HH:mm:ss" form is written to Trd.Date at the
                                        // end of either branch.
                                        DateTime dt_Exp_Date = dtRefDate.AddSeconds(currTimeStampMAX);
                                        strT_Days = dt_Exp_Date.ToString("ddMMMyyyy HH:mm:ss").ToUpper();

                                        // The remaining days come from GetDaysUntilExpiration,
                                        // called with the start time and the settlement date. Days
                                        // stores this value rounded to 4 places.
                                        double remDays = GetDaysUntilExpiration(dt_Exp_Date, dt_Trade_Date1);

                                        lstr_Days = Math.Round(remDays, 4);

                                        // Converts to years on a 365-day basis. For example, 73
                                        // days gives 0.2. It is rounded to 8 places before it
                                        // enters every pricing call.
                                        double dTimeToExpiryInYears = remDays / 365;//rdte
                                        dTimeToExpiryInYears = Math.Round(dTimeToExpiryInYears, 8);

                                        strAIO = "";
                                        payoff = 0;
                                        // Moneyness (ITM/ATM/OTM) for call and put options, by strike against underlying price
                                        if (strOptionType.StartsWith("C"))
                                        {
                                            // For a call, a strike below the underlying is in the
                                            // money. With an underlying of 105 and a strike of 100
                                            // the label is ITM and the payoff is 5.
                                            if (S1 < lstr_UndP)
                                                strAIO = "ITM";
                                            else if (S1 > lstr_UndP)
                                                strAIO = "OTM";
                                            else
                                                strAIO = "ATM";
                                            // Intrinsic value of the call. It is clamped at 0, so
                                            // an out-of-the-money call shows 0 rather than a
                                            // negative value.
                                            payoff = Math.Max((lstr_UndP - S1), 0);
                                            payoff = Math.Round(payoff, 8);
                                        }
                                        else if (strOptionType.StartsWith("P"))
                                        {
                                            // Put labels mirror the call labels: a strike above
                                            // the underlying is in the money.
                                            if (S1 < lstr_UndP)
                                                strAIO = "OTM";
                                            else if (S1 > lstr_UndP)
                                                strAIO = "ITM";
                                            else
                                                strAIO = "ATM";
                                            // Intrinsic value of the put. With a strike of 100 and
                                            // an underlying of 92 the payoff is 8. An option type
                                            // starting with neither C nor P leaves the label empty
                                            // and the payoff 0.
                                            payoff = Math.Max((S1 - lstr_UndP), 0);
                                            payoff = Math.Round(payoff, 8);
                                        }

                                        if (!isExpired)
                                        {
                                            // Implied volatility is solved from the row's market
                                            // price. It is computed even when a volatility was
                                            // supplied, because it is also written to ImpVo.
                                            lstr_impVol = CalculateImpliedVolatility(lstr_UndP, S1, dividend, dTimeToExpiryInYears, r1, currentLTP, strOptionType, strMethod);
                                            lstr_impVol = Math.Round(lstr_impVol, 8);

                                            // With no volatility in the row, the implied one is
                                            // used for pricing and Greeks. nVol is reset to 0, so
                                            // a row that also lacks a market price is blanked
                                            // below.
                                            if (sigma1 == 0)
                                            {
                                                sigma1 = lstr_impVol;
                                                nVol = 0;
                                            }

                                            lstr_theoPrice = 0;
                                            // The theoretical price depends on Method. BSPM and
                                            // GK-EU use CalculateTheoreticalPrice, CRRBM uses
                                            // CalculateTheoreticalPriceForCRR, and any other
                                            // method leaves it at 0.
                                            if (strMethod == "BSPM" || strMethod == "GK-EU")
                                            {
                                                lstr_theoPrice = CalculateTheoreticalPrice(lstr_UndP, S1, dividend, dTimeToExpiryInYears, r1, sigma1, strOptionType);
                                                lstr_theoPrice = Math.Round(lstr_theoPrice, 8);
                                            }
                                            else if (strMethod == "CRRBM")
                                            {
                                                lstr_theoPrice = CalculateTheoreticalPriceForCRR(lstr_UndP, S1, dividend, dTimeToExpiryInYears, r1, sigma1, strOptionType);
                                                lstr_theoPrice = Math.Round(lstr_theoPrice, 8);
                                            }
                                            // F.Rho depends on the segment. For the equity, BSEFO
                                            // and NSECD codes it is 0 under BSPM or CRRBM and
                                            // computed otherwise.
                                            switch (underlyingType)
                                            {
                                                case SEGMENT_BSECM:
                                                case SEGMENT_NSECM:
                                                case SEGMENT_BSEFO:
                                                    if (strMethod == "BSPM" || strMethod == "CRRBM")
                                                    {
                                                        lstr_F_Rho = 0;
                                                    }
                                                    else
                                                    {
                                                        lstr_F_Rho = CalculateFRho(lstr_UndP, S1, dividend, dTimeToExpiryInYears, r1, sigma1, strOptionType);
                                                        lstr_F_Rho = Math.Round(lstr_F_Rho, 8);
                                                    }
                                                    break;
                                                // This case also covers the other segment code
                                                // mapped to SEGMENT_NSEFO above. F.Rho is always
                                                // computed here, whatever the method.
                                                case SEGMENT_NSEFO:
                                                    lstr_F_Rho = CalculateFRho(lstr_UndP, S1, dividend, dTimeToExpiryInYears, r1, sigma1, strOptionType);
                                                    lstr_F_Rho = Math.Round(lstr_F_Rho, 8);
                                                    break;
                                                case SEGMENT_NSECD:
                                                    if (strMethod == "BSPM" || strMethod == "CRRBM")
                                                    {
                                                        lstr_F_Rho = 0;
                                                    }
                                                    else
                                                    {
                                                        lstr_F_Rho = CalculateFRho(lstr_UndP, S1, dividend, dTimeToExpiryInYears, r1, sigma1, strOptionType);
                                                        lstr_F_Rho = Math.Round(lstr_F_Rho, 8);
                                                    }
                                                    break;
                                                // An unmatched segment leaves lstr_F_Rho as it was.
                                                default:
                                                    break;

                                            }

                                            // Every Greek uses the same inputs as the price, with
                                            // sigma1 possibly replaced by the implied volatility.
                                            // Each is rounded to 8 places here and shown to 4 when
                                            // written.
                                            lstr_Delta = CalculateDelta(lstr_UndP, S1, dividend, dTimeToExpiryInYears, r1, sigma1, strOptionType);
                                            lstr_Delta = Math.Round(lstr_Delta, 8);
                                            lstr_Gamma = CalculateGamma(lstr_UndP, S1, dividend, dTimeToExpiryInYears, r1, sigma1, strOptionType);
                                            lstr_Gamma = Math.Round(lstr_Gamma, 8);
                                            lstr_Vega = CalculateVega(lstr_UndP, S1, dividend, dTimeToExpiryInYears, r1, sigma1, strOptionType);
                                            lstr_Vega = Math.Round(lstr_Vega, 8);
                                            lstr_Rho = CalculateRho(lstr_UndP, S1, dividend, dTimeToExpiryInYears, r1, sigma1, strOptionType);
                                            lstr_Rho = Math.Round(lstr_Rho, 8);
                                            lstr_Theta = CalculateTheta(lstr_UndP, S1, dividend, dTimeToExpiryInYears, r1, sigma1, strOptionType);
                                            lstr_Theta = Math.Round(lstr_Theta, 8);

                                            // Without an underlying price none of the value
                                            // columns are written. The row keeps its previous
                                            // Und.Price, AIO, PayOff, Theo.Price, Greeks and Days.
                                            if (lstr_UndP != 0)
                                            {
                                                rowDataRow["Und.Price"] = lstr_UndP;

                                                // A row with neither a market price nor a supplied
                                                // volatility is treated as unpriced: AIO is blanked
                                                // and each value column below is written as 0.
                                                if (currentLTP == 0 && nVol == 0)
                                                {
                                                    rowDataRow["AIO"] = "";
                                                }
                                                else
                                                {
                                                    rowDataRow["AIO"] = strAIO;
                                                }
                                                // Each value goes out as a "0.0000" string. A NaN or
                                                // infinite result, such as a division by a zero time
                                                // or volatility inside a pricing method, is written
                                                // as 0 instead.
                                                if (!(currentLTP == 0 && nVol == 0))
                                                {
                                                    if (!double.IsNaN(payoff) && !double.IsInfinity(payoff))
                                                        rowDataRow["PayOff"] = payoff.ToString("0.0000");
                                                    else
                                                        rowDataRow["PayOff"] = 0;
                                                }
                                                else
                                                    rowDataRow["PayOff"] = 0;
                                                if (!(currentLTP == 0 && nVol == 0))
                                                {
                                                    if (!double.IsNaN(lstr_theoPrice) && !double.IsInfinity(lstr_theoPrice))
                                                        rowDataRow["Theo.Price"] = lstr_theoPrice.ToString("0.0000");
                                                    else
                                                        rowDataRow["Theo.Price"] = 0;
                                                }
                                                else
                                                    rowDataRow["Theo.Price"] = 0;
                                                if (!(currentLTP == 0 && nVol == 0))
                                                {
                                                    if (!double.IsNaN(lstr_Delta) && !double.IsInfinity(lstr_Delta))
                                                        rowDataRow["Delta"] = lstr_Delta.ToString("0.0000");
                                                    else
                                                        rowDataRow["Delta"] = 0;
                                                }
                                                else
                                                    rowDataRow["Delta"] = 0;
                                                if (!(currentLTP == 0 && nVol == 0))
                                                {
                                                    if (!double.IsNaN(lstr_Gamma) && !double.IsInfinity(lstr_Gamma))
                                                        rowDataRow["Gamma"] = lstr_Gamma.ToString("0.0000");
                                                    else
                                                        rowDataRow["Gamma"] = 0;
                                                }
                                                else
                                                    rowDataRow["Gamma"] = 0;
                                                if (!(currentLTP == 0 && nVol == 0))
                                                {
                                                    if (!double.IsNaN(lstr_Vega) && !double.IsInfinity(lstr_Vega))
                                                        rowDataRow["Vega"] = lstr_Vega.ToString("0.0000");
                                                    else
                                                        rowDataRow["Vega"] = 0;
                                                }
                                                else
                                                    rowDataRow["Vega"] = 0;
                                                if (!(currentLTP == 0 && nVol == 0))
                                                {
                                                    if (!double.IsNaN(lstr_Theta) && !double.IsInfinity(lstr_Theta))
                                                        rowDataRow["Theta"] = lstr_Theta.ToString("0.0000");
                                                    else
                                                        rowDataRow["Theta"] = 0;
                                                }
                                                else
                                                    rowDataRow["Theta"] = 0;
                                                if (!(currentLTP == 0 && nVol == 0))
                                                {
                                                    if (!double.IsNaN(lstr_Rho) && !double.IsInfinity(lstr_Rho))
                                                        rowDataRow["Rho"] = lstr_Rho.ToString("0.0000");
                                                    else
                                                        rowDataRow["Rho"] = 0;
                                                }
                                                else
                                                    rowDataRow["Rho"] = 0;
                                                if (!(currentLTP == 0 && nVol == 0))
                                                {
                                                    if (!double.IsNaN(lstr_F_Rho) && !double.IsInfinity(lstr_F_Rho))
                                                        rowDataRow["F.Rho"] = lstr_F_Rho.ToString("0.0000");
                                                    else
                                                        rowDataRow["F.Rho"] = 0;
                                                }
                                                else
                                                    rowDataRow["F.Rho"] = 0;
                                                // Days is written as a number, not a formatted
                                                // string like the Greeks.
                                                rowDataRow["Days"] = lstr_Days;
                                            }

                                            // The market price is written back only when nonzero.
                                            // ImpVo is set only then, to the solved value, or to 0
                                            // when there is no underlying price.
                                            if (currentLTP != 0)
                                            {
                                                rowDataRow["Mkt.Price"] = currentLTP;

                                                if (lstr_UndP != 0)
                                                {
                                                    rowDataRow["ImpVo"] = lstr_impVol.ToString("0.0000");
                                                }
                                                else
                                                {
                                                    rowDataRow["ImpVo"] = 0;
                                                }

                                            }

                                            // Trd.Date is overwritten with the start time used for
                                            // this tick rather than the trade date read from the
                                            // row.
                                            rowDataRow["Trd.Date"] = strT_Days;
                                        }
                                        else
                                        {
                                            // In the expired case, the theoretical price, Greeks,
                                            // F.Rho and ImpVo are left as they were. Only the
                                            // fields below are refreshed.
                                            if (lstr_UndP != 0)
                                            {
                                                rowDataRow["Und.Price"] = lstr_UndP;
                                            }
                                            // The same unpriced rule applies here: with no market
                                            // price and no volatility, AIO is blank and PayOff is
                                            // 0.
                                            if (currentLTP == 0 && nVol == 0)
                                            {
                                                rowDataRow["AIO"] = "";
                                            }
                                            else
                                            {
                                                rowDataRow["AIO"] = strAIO;
                                            }

                                            if (!(currentLTP == 0 && nVol == 0))
                                            {
                                                if (!double.IsNaN(payoff) && !double.IsInfinity(payoff))
                                                    rowDataRow["PayOff"] = payoff.ToString("0.0000");
                                                else
                                                    rowDataRow["PayOff"] = 0;
                                            }
                                            else
                                                rowDataRow["PayOff"] = 0;
                                            // After settlement, the remaining-day count comes
                                            // straight from GetDaysUntilExpiration, rounded to 4
                                            // places.
                                            rowDataRow["Days"] = lstr_Days;

                                            if (currentLTP != 0)
                                            {
                                                rowDataRow["Mkt.Price"] = currentLTP;
                                            }
                                            // This matches the live branch, so Trd.Date always
                                            // shows the start time of the latest update.
                                            rowDataRow["Trd.Date"] = strT_Days;
                                        }

                                        // Stores the updated row back under the same "OPRC|" key
                                        // that was used to fetch it.
                                        m_objExcelOPRCCollectionHash["OPRC|" + strContract + "|" + strOPRCKeyFinal] = rowDataRow;

                                        string updatedKeyInfo = strContract + "|" + strOPRCKeyFinal;
                                        updatedKeyInfo = updatedKeyInfo.Replace('|', '#');

                                        if (m_objExcelRequestCollection.Contains("OPRC|" + strContract + "|" + strIslatFrequency))
                                        {
                                            List<IntPtr> lobjLoopIntClient = (List<IntPtr>)m_objExcelRequestCollection["OPRC|" + strContract + "|" + strIslatFrequency];
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
    }
}
