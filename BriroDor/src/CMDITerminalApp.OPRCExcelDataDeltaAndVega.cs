/*
 * Recomputes option analytics rows held for Excel whenever a market tick arrives, then pushes each
 * changed row to the Excel servers subscribed to it. There are two entry paths.
 * UpdateEqOPRCExcelData handles a tick on an underlying (equity or future) and fans out through
 * the linked option keys. UpdateFAOOrIndicseOPRCExcelData handles a tick on the option or index
 * itself and fans out through its own linked entries. Both paths read their inputs from a DataRow
 * cached in m_objExcelOPRCCollectionHash, derive time to expiry from the tick's timestamp and the
 * row's dates, and classify moneyness and payoff. They then call the shared pricing and greek
 * helpers (CalculateDelta, CalculateVega and others), write rounded and formatted results back
 * into the same row, and send it when m_objExcelRequestCollection holds server IDs for it. Rows
 * are never created here, so a tick whose derived keys match no cached row changes nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.Security.AccessControl;
using System.Security.Principal;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_Global;
using VelviNor;
using NorviNor;
using SelveLor;
using System.Linq;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Recomputes every option row linked to an underlying whose tick just arrived. The tick
        /// price is the underlying's price, and each linked row's "Stk.Price" is the strike. Any
        /// exception, including a bad date, an unparseable number or a short key, is logged, so
        /// the rest of the linked rows are not updated for this tick.
        /// </summary>
        private void UpdateEqOPRCExcelData(CMarketWatchDataInfo f_objMarketWatchDataInfo, string f_strKeyInfo, short f_nOnlineFlag)
        {
            try
            {
                // The tick's m_nCloseRate arrives in raw feed units. A divisor chosen from the
                // first '|' field of the key scales it further down. Because of the early return
                // that follows, a zero close rate never clears analytics already in the rows.
                double l_nLTP = f_objMarketWatchDataInfo.m_nCloseRate;
                string l_strOptionType = "";
                string l_strAIO = "";
                string l_strTradeDate = "";
                string l_strExpirtyDate = "";
                string l_strSettlementDate = "";
                string l_strMethod = "";
                string l_strTradeData = "";

                // Records which exchange-code group matched the first key field. It stays 0 when
                // no code matches, which also leaves l_nStrikePrice at 0, so the main write-back
                // block further down is skipped for every row.
                int l_nIRCONFlag = 0;
                if (l_nLTP == 0)
                    return;
                double l_nSpotPrice = 0;
                double l_nStrikePrice = 0;
                double l_nDividendYield = 0;
                double l_nInterestRate = 0;
                double l_nVolatility = 0;
                double l_nPayOff = 0;
                double l_nMarketPrice = 0;
                double l_nTheoriticalPrice = 0;
                double l_nImpliedVolatility = 0;
                double l_nDelta = 0;
                double l_nGamma = 0;
                double l_nTheta = 0;
                double l_nVega = 0;
                double l_nRho = 0;
                // l_nFeeRho is assigned only inside the code-group switch, and the group is fixed
                // for the whole call. With group 0 it therefore stays 0 for every row.
                double l_nFeeRho = 0;
                // Holds the raw percent typed into "Volatility(%)". It stays 0 when the cell is
                // blank or zero, or when implied volatility replaces it. A 0 here together with a
                // zero market price is what blanks the outputs.
                double l_nVolatilty = 0;
                double l_nDays = 0;
                double d_dTradeTime;
                bool l_bFlag = false;
                // Every seconds value below is measured from this epoch: the trade time, the
                // settlement time and the tick's message timestamp. "01/01/1980" reads the same in
                // day-first and month-first cultures.
                DateTime EPOCH_DATETIME = Convert.ToDateTime("01/01/1980");
                // With an empty key the price is left unscaled and l_nStrikePrice stays 0. The
                // lookup below still runs with that key.
                if (f_strKeyInfo != "" && f_strKeyInfo != null)
                {

                    // Convert.ToInt32 throws on a non-numeric first field. The catch at the end
                    // then logs it and drops the whole tick.
                    string[] l_strKeyInfoArr = (f_strKeyInfo).Split('|');

                    if (4 == Convert.ToInt32(l_strKeyInfoArr[0].ToString()))
                    {
                        // In this method l_nStrikePrice holds the underlying's price taken from
                        // the tick. Example: a close rate of 250000 with code 4 gives 2500.
                        l_nStrikePrice = l_nLTP / 100;
                        l_nIRCONFlag = 4;
                    }
                    else if (35 == Convert.ToInt32(l_strKeyInfoArr[0].ToString()) || 17 == Convert.ToInt32(l_strKeyInfoArr[0].ToString()))
                    {
                        l_nStrikePrice = l_nLTP / 10000;
                        l_nIRCONFlag = 35;
                    }
                    else if (34 == Convert.ToInt32(l_strKeyInfoArr[0].ToString()))
                    {
                        l_nStrikePrice = l_nLTP / 100;
                        l_nIRCONFlag = 34;
                    }
                    else if (2 == Convert.ToInt32(l_strKeyInfoArr[0].ToString()))
                    {
                        l_nStrikePrice = l_nLTP / 100;
                        l_nIRCONFlag = 2;
                    } 
                    else if (9 == Convert.ToInt32(l_strKeyInfoArr[0].ToString()))
                    {
                        l_nStrikePrice = l_nLTP / 100;
                        l_nIRCONFlag = 9;
                    }

                }
                // A row set is processed when the key is a known equity key, contains "FUTCUR", or
                // contains "FUTIDX" or "FUTSTK" and is also a key of m_objOPRCHashTable. Any other
                // key returns without touching a row.
                if (m_objOPRCEQHashTable.ContainsKey(f_strKeyInfo) || f_strKeyInfo.Contains("FUTCUR") || ((f_strKeyInfo.Contains("FUTIDX") || f_strKeyInfo.Contains("FUTSTK")) && m_objOPRCHashTable.ContainsKey(f_strKeyInfo)))
                {
                    ArrayList myArrayList = new ArrayList();

                    // Future keys take their linked list from m_objOPRCHashTable and all other
                    // keys from m_objOPRCEQHashTable. Each list entry is the key of an option
                    // instrument linked to this underlying.
                    if (f_strKeyInfo.Contains("FUTIDX") || f_strKeyInfo.Contains("FUTSTK") || f_strKeyInfo.Contains("FUTCUR"))
                        myArrayList = (ArrayList)m_objOPRCHashTable[f_strKeyInfo];
                    else
                        myArrayList = (ArrayList)m_objOPRCEQHashTable[f_strKeyInfo];
                    for (int i = 0; i < myArrayList.Count; i++)
                    {
                        string l_strOPTSTKKey = (Convert.ToString(myArrayList[i]));
                       
                        // A linked option key that has no entry list of its own in
                        // m_objOPRCHashTable is skipped.
                        if (m_objOPRCHashTable.ContainsKey(l_strOPTSTKKey))
                        {

                            // Rebuilds the option key with "1" inserted as its third field, which
                            // is how the cached rows are keyed. Example: "2|4|A|B" splits into
                            // "2", "4" and "|A|B", and becomes "2|4|1|A|B". A key with a single
                            // field leaves the second part empty.
                            string f_strKey = l_strOPTSTKKey;
                            string[] l_strFOKeyInfoArr = f_strKey.Split('|');
                            string f_strScripexch = "";
                            string f_strOPRCOptSurExch = "";
                            string f_strDummy = "";
                            for (int j = 0; j < l_strFOKeyInfoArr.Length; j++)
                            {
                                if (j == 0)
                                    f_strScripexch = l_strFOKeyInfoArr[j];
                                else if (j == 1)
                                    f_strOPRCOptSurExch = l_strFOKeyInfoArr[j];
                                else
                                    f_strDummy = f_strDummy + "|" + l_strFOKeyInfoArr[j];
                            }
                            int f_strBBTick = 1;
                            string f_strAdd = f_strScripexch + "|" + f_strOPRCOptSurExch + "|" + Convert.ToString(f_strBBTick) + f_strDummy;
                            ArrayList l_arraylistOPRCKey = new ArrayList();
                            // Each entry in this list is an exchange string. Its ninth '|' field
                            // is read below as a boolean.
                            l_arraylistOPRCKey = (ArrayList)m_objOPRCHashTable[l_strOPTSTKKey];

                            for (int k = 0; k < l_arraylistOPRCKey.Count; k++)
                            {
                                string l_strOPRCExchange = Convert.ToString(l_arraylistOPRCKey[k]);
                                string strExchangeKey =l_strOPRCExchange;
                                char[] strKeyArray = { '|' };
                                // The entry must have at least nine '|' fields, and field 8 must
                                // read "True" or "False". Anything else throws, and the catch ends
                                // the update for the rest of the tick.
                                Boolean l_bExpiryFlag = Convert.ToBoolean(strExchangeKey.Split(strKeyArray)[8]);
                                // Only entries whose field 8 is false are recomputed. Entries
                                // marked true are left exactly as they were and are not sent.
                                if (!l_bExpiryFlag)
                                {
                                    // The cached row must already exist under "OPRC|entry|rebuilt
                                    // key". Unmatched entries are skipped, because this method
                                    // never creates a row.
                                    if (m_objExcelOPRCCollectionHash.ContainsKey("OPRC" + "|" + l_strOPRCExchange + "|" + f_strAdd))
                                    {
                                        DataRow l_objDataRow = (DataRow)m_objExcelOPRCCollectionHash["OPRC" + "|" + l_strOPRCExchange + "|" + f_strAdd];
                                        // These inputs are cleared for each row, so a blank cell
                                        // in one row yields 0 rather than the previous row's
                                        // value.
                                        l_nVolatilty = 0;
                                        l_nInterestRate = 0;
                                        l_nVolatility = 0;
                                        l_nMarketPrice = 0;
                                        l_nDividendYield = 0;
                                        // Here the strike from "Stk.Price" lands in l_nSpotPrice,
                                        // while l_nStrikePrice holds the underlying. The helper
                                        // calls below therefore still pass (underlying, strike) in
                                        // their first two parameters.
                                        if (Convert.ToString(l_objDataRow["Stk.Price"]) != "")
                                            l_nSpotPrice = Convert.ToDouble(l_objDataRow["Stk.Price"]);
                                        if (Convert.ToString(l_objDataRow["Mkt.Price"]) != "")
                                            l_nMarketPrice = Convert.ToDouble(l_objDataRow["Mkt.Price"]);
                                        // Volatility is typed as a percent and used as a fraction:
                                        // 20 becomes 0.20 for the models, while the raw 20 is kept
                                        // in l_nVolatilty.
                                        if (Convert.ToString(l_objDataRow["Volatility(%)"]) != "")
                                        {
                                            l_nVolatility = Convert.ToDouble(l_objDataRow["Volatility(%)"]) / 100;
                                            l_nVolatilty = Convert.ToDouble(l_objDataRow["Volatility(%)"]);
                                        }
                                        // Rate is also typed as a percent: 7 becomes 0.07. Any
                                        // non-numeric text throws, and the catch stops the tick.
                                        if (Convert.ToString(l_objDataRow["Rate(%)"]) != "")
                                        {
                                            l_nInterestRate = Convert.ToDouble(l_objDataRow["Rate(%)"]) / 100;
                                            Convert.ToDouble(l_objDataRow["Rate(%)"]);
                                        }
                                        // The foreign rate or dividend yield is scaled from
                                        // percent the same way, for example 3 becomes 0.03. A
                                        // blank cell leaves it at 0.
                                        if (Convert.ToString(l_objDataRow["F.Rate/Div.Yld(%)"]) != "")
                                        {
                                            l_nDividendYield = Convert.ToDouble(l_objDataRow["F.Rate/Div.Yld(%)"]) / 100;
                                            Convert.ToDouble(l_objDataRow["F.Rate/Div.Yld(%)"]);
                                        }
                                        l_strTradeDate = Convert.ToString(l_objDataRow["Trd.Date"]);
                                        l_strExpirtyDate = Convert.ToString(l_objDataRow["Exp.Date"]);
                                        // A blank "Settlement.Date" falls back to "Exp.Date". Time
                                        // to expiry is always measured to whichever date results.
                                        if (Convert.ToString(l_objDataRow["Settlement.Date"]) != "")
                                        {
                                            l_strSettlementDate = Convert.ToString(l_objDataRow["Settlement.Date"]);
                                        }
                                        else
                                        {
                                            l_strSettlementDate = l_strExpirtyDate;
                                        }
                                        l_strOptionType = Convert.ToString(l_objDataRow["Opt.Type"]);
                                        l_strMethod = Convert.ToString(l_objDataRow["Method"]);
                                        DateTime dTradeTime = new DateTime(1980, 1, 1);
                                        // When both dates are blank the row is skipped. It is
                                        // neither written back nor sent to Excel.
                                        if (l_strSettlementDate == "")
                                            continue;
                                        // Convert.ToDateTime parses with the current culture. A
                                        // date it cannot read throws, and the catch then ends the
                                        // tick for all remaining rows.
                                        DateTime dExpiryTime = Convert.ToDateTime(l_strSettlementDate);
                                        // A blank trade date counts as 0 seconds, so the message
                                        // timestamp always wins the comparison below.
                                        if (l_strTradeDate == "")
                                            d_dTradeTime = 0;
                                        else
                                        {
                                            dTradeTime = Convert.ToDateTime(l_strTradeDate);
                                            System.TimeSpan dTimeSpan = dTradeTime - EPOCH_DATETIME;
                                            d_dTradeTime = dTimeSpan.TotalSeconds;
                                        }
                                        System.TimeSpan toTime = dExpiryTime - EPOCH_DATETIME;
                                        double l_nSettlementTime = toTime.TotalSeconds;
                                        // The subtraction treats m_nMsgTimeStamp as seconds since
                                        // the same 1980 epoch. A negative result means the
                                        // settlement date lies before the tick time.
                                        double l_nVal = l_nSettlementTime - f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;

                                        //If Expiry Time is  < than TT Time then dont apppend 
                                        if (l_nVal < 0)
                                            l_bFlag = true;
                                        else
                                            l_bFlag = false;
                                        double l_nAssignedTime;
                                        // The later of the tick time and the stored trade time is
                                        // used. Example: a stored trade time of 1000 s against a
                                        // tick at 900 s keeps 1000, so a late or replayed tick
                                        // does not move the row's time backward.
                                        if (f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp > d_dTradeTime)
                                            l_nAssignedTime = f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
                                        else
                                            l_nAssignedTime = d_dTradeTime;

                                        DateTime l_dTradeTime = EPOCH_DATETIME.AddSeconds(l_nAssignedTime);
                                        // The format gives a two-digit day, an uppercased month
                                        // abbreviation and a four-digit year, followed by 24-hour
                                        // time. This string is written back to "Trd.Date" and read
                                        // again on the row's next update.
                                        l_strTradeData = l_dTradeTime.ToString("ddMMMyyyy HH:mm:ss").ToUpper();

                                        // GetDaysUntilExpiration measures from the assigned trade
                                        // time, not from the raw tick time. "Days" shows this
                                        // value rounded to 4 places.
                                        double l_nDaysUntilExpiration = GetDaysUntilExpiration(l_dTradeTime, dExpiryTime);
                                        l_nDays = Math.Round(l_nDaysUntilExpiration, 4);
                                        // Converts days to years on a 365-day basis. Example: 73
                                        // days gives T = 0.2. T is rounded to 8 places before any
                                        // model sees it.
                                        double l_nExpirationTime1 = (l_nDaysUntilExpiration) / Convert.ToDouble(365);
                                        l_nExpirationTime1 = Math.Round(l_nExpirationTime1, 8);
                                        l_strAIO = "";
                                        l_nPayOff = 0;
                                        // Only the first letter of "Opt.Type" counts. Any type not
                                        // starting with C or P leaves AIO empty and the payoff at
                                        // 0.
                                        if (l_strOptionType.StartsWith("C"))
                                        {
                                            // Read with this method's naming, strike is below
                                            // underlying for ITM. Example: "Stk.Price" 100 with an
                                            // underlying tick of 110 gives a call that is ITM with
                                            // payoff max(110 - 100, 0) = 10.
                                            if (l_nSpotPrice < l_nStrikePrice)
                                                l_strAIO = "ITM";
                                            else if (l_nSpotPrice > l_nStrikePrice)
                                                l_strAIO = "OTM";
                                            else
                                                l_strAIO = "ATM";
                                            l_nPayOff = Math.Max(l_nStrikePrice - l_nSpotPrice, 0);
                                            l_nPayOff = Math.Round(l_nPayOff, 8);
                                        }
                                        else if (l_strOptionType.StartsWith("P"))
                                        {
                                            // A put reverses the test. Example: strike 100 with an
                                            // underlying of 90 gives ITM with payoff max(100 - 90,
                                            // 0) = 10.
                                            if (l_nSpotPrice < l_nStrikePrice)
                                                l_strAIO = "OTM";
                                            else if (l_nSpotPrice > l_nStrikePrice)
                                                l_strAIO = "ITM";
                                            else
                                                l_strAIO = "ATM";
                                            l_nPayOff = Math.Max(l_nSpotPrice - l_nStrikePrice, 0);
                                            l_nPayOff = Math.Round(l_nPayOff, 8);

                                        }
                                        // Prices and greeks are computed only while settlement is
                                        // not before the tick time. Otherwise the reduced update
                                        // in the else branch runs.
                                        if (!l_bFlag)
                                        {
                                            // Implied volatility is solved from the row's market
                                            // price, so it takes the same underlying/strike order
                                            // as the other helpers.
                                            l_nImpliedVolatility = CalculateImpliedVolatility(l_nStrikePrice, l_nSpotPrice, l_nDividendYield, l_nExpirationTime1, l_nInterestRate, l_nMarketPrice, l_strOptionType, l_strMethod);
                                            l_nImpliedVolatility = Math.Round(l_nImpliedVolatility, 8);
                                            // When no volatility was entered, the implied value
                                            // drives the model instead of zero.
                                            if (l_nVolatility == 0)
                                            {
                                                l_nVolatility = l_nImpliedVolatility;
                                                // Clearing l_nVolatilty marks the volatility as not
                                                // entered, so the blanking rule below still sees the
                                                // row as having no user volatility.
                                                l_nVolatilty = 0;
                                            }
                                            // Any method other than BSPM, GK-EU or CRRBM sets no
                                            // theoretical price, so it stays 0.
                                            l_nTheoriticalPrice = 0;
                                            if (l_strMethod == "BSPM" || l_strMethod == "GK-EU")
                                            {
                                                l_nTheoriticalPrice = CalculateTheoreticalPrice(l_nStrikePrice, l_nSpotPrice, l_nDividendYield, l_nExpirationTime1, l_nInterestRate, l_nVolatility, l_strOptionType);
                                                l_nTheoriticalPrice = Math.Round(l_nTheoriticalPrice, 8);
                                            }
                                            else if (l_strMethod == "CRRBM")
                                            {
                                                l_nTheoriticalPrice = CalculateTheoreticalPriceForCRR(l_nStrikePrice, l_nSpotPrice, l_nDividendYield, l_nExpirationTime1, l_nInterestRate, l_nVolatility, l_strOptionType);
                                                l_nTheoriticalPrice = Math.Round(l_nTheoriticalPrice, 8);
                                            }
                                            // F.Rho depends on the exchange-code group picked from
                                            // the key, and then on the pricing method.
                                            switch (l_nIRCONFlag)
                                            {
                                                case 2:
                                                case 4:
                                                case 9:
                                                    // For groups 2, 4 and 9, the BSPM and CRRBM methods
                                                    // report F.Rho as 0. Every other method string,
                                                    // including a blank one, computes it.
                                                    if (l_strMethod == "BSPM" || l_strMethod == "CRRBM")
                                                        l_nFeeRho = 0;
                                                    else
                                                    {
                                                        l_nFeeRho = CalculateFRho(l_nStrikePrice, l_nSpotPrice, l_nDividendYield, l_nExpirationTime1, l_nInterestRate, l_nVolatility, l_strOptionType);
                                                        l_nFeeRho = Math.Round(l_nFeeRho, 8);
                                                    }
                                                    break;
                                                // Group 35 (codes 35 and 17) computes F.Rho whatever
                                                // the method.
                                                case 35:
                                                    l_nFeeRho = CalculateFRho(l_nStrikePrice, l_nSpotPrice, l_nDividendYield, l_nExpirationTime1, l_nInterestRate, l_nVolatility, l_strOptionType);
                                                    l_nFeeRho = Math.Round(l_nFeeRho, 8);
                                                    break;
                                                // In this path group 34 follows the same method rule
                                                // as groups 2, 4 and 9.
                                                case 34:
                                                    if (l_strMethod == "BSPM" || l_strMethod == "CRRBM")
                                                        l_nFeeRho = 0;
                                                    else
                                                    {
                                                        l_nFeeRho = CalculateFRho(l_nStrikePrice, l_nSpotPrice, l_nDividendYield, l_nExpirationTime1, l_nInterestRate, l_nVolatility, l_strOptionType);
                                                        l_nFeeRho = Math.Round(l_nFeeRho, 8);
                                                    }
                                                    break;
                                                default:
                                                    break;
                                            }

                                            // All five greeks use the same inputs, including any
                                            // implied-volatility substitution. Each is rounded to
                                            // 8 places before the NaN and infinity checks.
                                            l_nDelta = CalculateDelta(l_nStrikePrice, l_nSpotPrice, l_nDividendYield, l_nExpirationTime1, l_nInterestRate, l_nVolatility, l_strOptionType);
                                            l_nDelta = Math.Round(l_nDelta, 8);
                                            l_nGamma = CalculateGamma(l_nStrikePrice, l_nSpotPrice, l_nDividendYield, l_nExpirationTime1, l_nInterestRate, l_nVolatility, l_strOptionType);
                                            l_nGamma = Math.Round(l_nGamma, 8);
                                            l_nVega = CalculateVega(l_nStrikePrice, l_nSpotPrice, l_nDividendYield, l_nExpirationTime1, l_nInterestRate, l_nVolatility, l_strOptionType);
                                            l_nVega = Math.Round(l_nVega, 8);
                                            l_nRho = CalculateRho(l_nStrikePrice, l_nSpotPrice, l_nDividendYield, l_nExpirationTime1, l_nInterestRate, l_nVolatility, l_strOptionType);
                                            l_nRho = Math.Round(l_nRho, 8);
                                            l_nTheta = CalculateTheta(l_nStrikePrice, l_nSpotPrice, l_nDividendYield, l_nExpirationTime1, l_nInterestRate, l_nVolatility, l_strOptionType);
                                            l_nTheta = Math.Round(l_nTheta, 8);

                                            // This is false only when the key's first field
                                            // matched no code. In that case no analytics columns
                                            // are touched, and only market price, ImpVo and trade
                                            // date can change.
                                            if (l_nStrikePrice != 0)
                                            {
                                                l_objDataRow["Und.Price"] = l_nStrikePrice;

                                                // Both a zero market price and no entered volatility
                                                // mean there is nothing meaningful to report, so AIO
                                                // is blanked and every analytic below is written as
                                                // 0.
                                                if (l_nMarketPrice == 0 && l_nVolatilty == 0)
                                                    l_objDataRow["AIO"] = "";
                                                else
                                                    l_objDataRow["AIO"] = l_strAIO;
                                                // Each analytic column follows the same rule. It is
                                                // 0 when there are no inputs, 0 when the value is
                                                // NaN or infinite, and otherwise a string with four
                                                // decimals (0.123456789 becomes "0.1235"). The cell
                                                // therefore holds either a string or the number 0.
                                                if (!((l_nMarketPrice == 0) && (l_nVolatilty == 0)))
                                                {
                                                    if (!double.IsNaN(l_nPayOff) && !(double.IsInfinity(l_nPayOff)))
                                                        l_objDataRow["PayOff"] = l_nPayOff.ToString("0.0000");
                                                    else
                                                        l_objDataRow["PayOff"] = 0;
                                                }
                                                else
                                                    l_objDataRow["PayOff"] = 0;
                                                // Theo.Price keeps the 0 set above for methods
                                                // outside BSPM, GK-EU and CRRBM whenever inputs
                                                // exist, so Excel then shows "0.0000".
                                                if (!((l_nMarketPrice == 0) && (l_nVolatilty == 0)))
                                                {
                                                    if (!double.IsNaN(l_nTheoriticalPrice) && !(double.IsInfinity(l_nTheoriticalPrice)))
                                                        l_objDataRow["Theo.Price"] = l_nTheoriticalPrice.ToString("0.0000");
                                                    else
                                                        l_objDataRow["Theo.Price"] = 0;
                                                }
                                                else
                                                    l_objDataRow["Theo.Price"] = 0;
                                                if (!((l_nMarketPrice == 0) && (l_nVolatilty == 0)))
                                                {
                                                    if (!double.IsNaN(l_nDelta) && !(double.IsInfinity(l_nDelta)))
                                                        l_objDataRow["Delta"] = l_nDelta.ToString("0.0000");
                                                    else
                                                        l_objDataRow["Delta"] = 0;
                                                }
                                                else
                                                    l_objDataRow["Delta"] = 0;

                                                if (!((l_nMarketPrice == 0) && (l_nVolatilty == 0)))
                                                {
                                                    if (!double.IsNaN(l_nGamma) && !(double.IsInfinity(l_nGamma)))
                                                        l_objDataRow["Gamma"] = l_nGamma.ToString("0.0000");
                                                    else
                                                        l_objDataRow["Gamma"] = 0;
                                                }
                                                else
                                                    l_objDataRow["Gamma"] = 0;
                                                if (!((l_nMarketPrice == 0) && (l_nVolatilty == 0)))
                                                {
                                                    if (!double.IsNaN(l_nVega) && !(double.IsInfinity(l_nVega)))
                                                        l_objDataRow["Vega"] = l_nVega.ToString("0.0000");
                                                    else
                                                        l_objDataRow["Vega"] = 0;
                                                }
                                                else
                                                    l_objDataRow["Vega"] = 0;
                                                if (!((l_nMarketPrice == 0) && (l_nVolatilty == 0)))
                                                {
                                                    if (!double.IsNaN(l_nTheta) && !(double.IsInfinity(l_nTheta)))
                                                        l_objDataRow["Theta"] = l_nTheta.ToString("0.0000");
                                                    else
                                                        l_objDataRow["Theta"] = 0;
                                                }
                                                else
                                                    l_objDataRow["Theta"] = 0;
                                                if (!((l_nMarketPrice == 0) && (l_nVolatilty == 0)))
                                                {
                                                    if (!double.IsNaN(l_nRho) && !(double.IsInfinity(l_nRho)))
                                                        l_objDataRow["Rho"] = l_nRho.ToString("0.0000");
                                                    else
                                                        l_objDataRow["Rho"] = 0;
                                                }
                                                else
                                                    l_objDataRow["Rho"] = 0;
                                                // F.Rho shows whatever the switch left, which is 0
                                                // for group 0 and for BSPM or CRRBM rows outside
                                                // group 35.
                                                if (!((l_nMarketPrice == 0) && (l_nVolatilty == 0)))
                                                {
                                                    if (!double.IsNaN(l_nFeeRho) && !(double.IsInfinity(l_nFeeRho)))
                                                        l_objDataRow["F.Rho"] = l_nFeeRho.ToString("0.0000");
                                                    else
                                                        l_objDataRow["F.Rho"] = 0;
                                                }
                                                else
                                                    l_objDataRow["F.Rho"] = 0;
                                                // Days is stored as the rounded number, not as a
                                                // formatted string.
                                                l_objDataRow["Days"] = l_nDays;
                                            }
                                            // The market price was read from this same row, so
                                            // writing it back leaves it unchanged. ImpVo is
                                            // refreshed only when a market price exists, and reads
                                            // 0 if the underlying is 0.
                                            if (l_nMarketPrice != 0)
                                            {
                                                l_objDataRow["Mkt.Price"] = l_nMarketPrice;
                                                if (l_nStrikePrice != 0)
                                                    l_objDataRow["ImpVo"] = l_nImpliedVolatility.ToString("0.0000");
                                                else
                                                    l_objDataRow["ImpVo"] = 0;
                                            }
                                            // Storing the assigned time means the next tick
                                            // compares against this row's latest time.
                                            l_objDataRow["Trd.Date"] = l_strTradeData;
                                        }
                                        else
                                        {
                                            // This is the reduced update when settlement is before
                                            // the tick time. Only Und.Price, AIO, PayOff, Days,
                                            // Mkt.Price and Trd.Date are refreshed, while
                                            // Theo.Price, the greeks, F.Rho and ImpVo keep their
                                            // last values.
                                            if (l_nStrikePrice != 0)
                                                l_objDataRow["Und.Price"] = l_nStrikePrice;
                                            if (l_nMarketPrice == 0 && l_nVolatilty == 0)
                                                l_objDataRow["AIO"] = "";
                                            else
                                                l_objDataRow["AIO"] = l_strAIO;
                                            if (!((l_nMarketPrice == 0) && (l_nVolatilty == 0)))
                                            {
                                                if (!double.IsNaN(l_nPayOff) && !(double.IsInfinity(l_nPayOff)))
                                                    l_objDataRow["PayOff"] = l_nPayOff.ToString("0.0000");
                                                else
                                                    l_objDataRow["PayOff"] = 0;
                                            }
                                            else
                                                l_objDataRow["PayOff"] = 0;
                                            l_objDataRow["Days"] = l_nDays;
                                            if (l_nMarketPrice != 0)
                                                l_objDataRow["Mkt.Price"] = l_nMarketPrice;
                                            l_objDataRow["Trd.Date"] = l_strTradeData;
                                        }
                                        // DataRow is a reference type, so the edits above already
                                        // sit in the cached row. This line stores it again under
                                        // the key it was read from.
                                        m_objExcelOPRCCollectionHash["OPRC" + "|" + l_strOPRCExchange + "|" + f_strAdd] = l_objDataRow;

                                        string l_strOPRCKey = l_strOPRCExchange + "|" + f_strAdd;
                                        // The Excel topic key uses '#' in place of '|'. Example:
                                        // "X|2|4|1|B" becomes "X#2#4#1#B".
                                        l_strOPRCKey = l_strOPRCKey.Replace('|', '#');
                                        // Subscriptions are keyed by the original option key,
                                        // without the inserted "1", while the topic key built
                                        // above uses the rebuilt form. A row with no subscribers
                                        // is updated in the cache but not sent.
                                        if (m_objExcelRequestCollection.Contains("OPRC" + "|" + l_strOPRCExchange + "|" + l_strOPTSTKKey))
                                        {
                                            List<IntPtr> l_objServerIDList = (List<IntPtr>)m_objExcelRequestCollection["OPRC" + "|" + l_strOPRCExchange + "|" + l_strOPTSTKKey];
                                            // Every server ID in the list is passed together with
                                            // the row and the '#' topic key.
                                            SendOPRCDataToExcel(l_strOPRCKey, l_objDataRow, l_objServerIDList,1);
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
                // Only the message is logged and nothing is rethrown. Rows updated before the
                // failure keep their changes, and later rows wait for the next tick.
                CErrorLog.WriteLog("ExcelFwdRateCalc", "UpdateEqOPRCExcelData()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Recomputes every row linked to an option or index instrument whose own price ticked.
        /// Here the tick is the option's market price, "Und.Price" is the spot and "Stk.Price" is
        /// the strike. Exceptions are logged, which ends the update for all remaining rows.
        /// </summary>
        private void UpdateFAOOrIndicseOPRCExcelData(CMarketWatchDataInfo f_objMarketWatchDataInfo, string f_strKeyInfo, short f_nOnlineFlag)
        {
            try
            {
                // In this path the tick is the option's (or index's) own price. After scaling it
                // becomes l_nMarketPrice, which is the same for every row in the call.
                double l_nLTP = f_objMarketWatchDataInfo.m_nCloseRate;
                int l_nTimeStamp = f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
                string l_strOptionType = "";
                string l_strAIO = "";
                string l_strTradeDate = "";
                string l_strExpirtyDate = "";
                string l_strSettlementDate = "";
                string l_strMethod = "";
                string l_strTradeData = "";

                int l_nIRCONFlag = 0;
                if (l_nLTP == 0)
                    return;
                double l_nSpotPrice = 0;
                double l_nStrikePrice = 0;
                double l_nDividendYield = 0;
                double l_nInterestRate = 0;
                double l_nVolatility = 0;
                double l_nPayOff = 0;
                double l_nMarketPrice = 0;
                double l_nTheoriticalPrice = 0;
                double l_nImpliedVolatility = 0;
                double l_nDelta = 0;
                double l_nGamma = 0;
                double l_nTheta = 0;
                double l_nVega = 0;
                double l_nRho = 0;
                double l_nFeeRho = 0;
                double l_nVolatilty = 0;
                double l_nDays = 0;
                double d_dTradeTime;
                bool l_bFlag = false;
                DateTime EPOCH_DATETIME = Convert.ToDateTime("01/01/1980");
                // The message type, segment and instrument type together decide the third key
                // field through GetMsgCode.
                int l_nMsgType = f_objMarketWatchDataInfo.m_nMsgType;

                // The key is split before the empty check below, so the rebuilt row key is always
                // formed from the raw incoming key.
                string f_strKey = f_strKeyInfo;
                string[] l_strKeyInfoArr = f_strKey.Split('|');
                string f_strScripexch = "";
                string f_strOPRCOptSurExch = "";
                string f_strDummy = "";
                for (int j = 0; j < l_strKeyInfoArr.Length; j++)
                {
                    if (j == 0)
                        f_strScripexch = l_strKeyInfoArr[j];
                    else if (j == 1)
                        f_strOPRCOptSurExch = l_strKeyInfoArr[j];
                    else 
                        f_strDummy = f_strDummy + "|" + l_strKeyInfoArr[j];
                }
                // l_nbpflg starts at 0 and becomes whatever GetMsgCode writes into it. Example:
                // key "2|4|X" with l_nbpflg 1 gives strAdd "2|4|1|X".
                int l_nbpflg = 0;
                GetMsgCode(f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId, f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType, l_nMsgType, ref l_nbpflg);
                string strAdd = f_strScripexch + "|" + f_strOPRCOptSurExch + "|" + Convert.ToString(l_nbpflg) + f_strDummy;
                if (f_strKeyInfo != "" && f_strKeyInfo != null)
                {

                    string[] f_strKeyInfoArr = (f_strKeyInfo).Split('|');

                    // The same code groups as the underlying path apply, but here they scale the
                    // option price rather than the underlying.
                    if (4 == Convert.ToInt32(f_strKeyInfoArr[0].ToString()))
                    {
                        l_nMarketPrice = l_nLTP / 100;
                        l_nIRCONFlag = 4;
                    }
                    else if (35 == Convert.ToInt32(f_strKeyInfoArr[0].ToString()) || 17 == Convert.ToInt32(f_strKeyInfoArr[0].ToString()))
                    {
                        l_nMarketPrice = l_nLTP / 10000;
                        l_nIRCONFlag = 35;
                    }
                    else if (34 == Convert.ToInt32(f_strKeyInfoArr[0].ToString()))
                    {
                        // For code 34 the second key field picks the scale. Field value 1 divides
                        // by 10000 (825000 gives 82.5), and any other number divides by 100. A
                        // non-numeric field throws, and the catch drops the tick.
                        if (Convert.ToInt32(f_strOPRCOptSurExch) != 1)
                            l_nMarketPrice = l_nLTP / 100;
                        else
                            l_nMarketPrice = l_nLTP / 10000;
                        l_nIRCONFlag = 34;
                    }
                    else if (2 == Convert.ToInt32(f_strKeyInfoArr[0].ToString()))
                    {
                        l_nMarketPrice = l_nLTP / 100;
                        l_nIRCONFlag = 2;
                    } 
                    else if (9 == Convert.ToInt32(f_strKeyInfoArr[0].ToString()))
                    {
                        l_nMarketPrice = l_nLTP / 100;
                        l_nIRCONFlag = 9;
                    }

                }
                // Only keys present in m_objOPRCHashTable are processed. Each linked entry is an
                // exchange string, and no field-8 check is applied in this path.
                if (m_objOPRCHashTable.ContainsKey(f_strKeyInfo))
                {
                    ArrayList myArrayList = new ArrayList();
                    myArrayList = (ArrayList)m_objOPRCHashTable[f_strKeyInfo];
                    for (int i = 0; i < myArrayList.Count; i++)
                    {
                        string l_strOPRCExchange = (Convert.ToString(myArrayList[i]));
                        
                        // The row is looked up under "OPRC|entry|strAdd". As in the other path, a
                        // missing row is skipped and never created.
                        if (m_objExcelOPRCCollectionHash.ContainsKey("OPRC" + "|" + l_strOPRCExchange + "|" + strAdd))
                        {
                            DataRow l_objDataRow = (DataRow)m_objExcelOPRCCollectionHash["OPRC" + "|" + l_strOPRCExchange + "|" + strAdd];
                            // These inputs are cleared for each row. l_nMarketPrice is not cleared
                            // because it comes from the tick, not from the row.
                            l_nVolatility = 0;
                            l_nInterestRate = 0;
                            l_nVolatilty = 0;
                            l_nDividendYield = 0;

                            // The spot is cleared for each row so that a blank "Und.Price" reads
                            // as 0. That 0 then suppresses the analytics write-back below.
                            l_nSpotPrice = 0;
                            if (Convert.ToString(l_objDataRow["Und.Price"]) != "")
                                l_nSpotPrice = Convert.ToDouble(l_objDataRow["Und.Price"]);
                            if (Convert.ToString(l_objDataRow["Stk.Price"]) != "")
                                l_nStrikePrice = Convert.ToDouble(l_objDataRow["Stk.Price"]);
                            if (Convert.ToString(l_objDataRow["Volatility(%)"]) != "")
                            {
                                l_nVolatility = Convert.ToDouble(l_objDataRow["Volatility(%)"]) / 100;
                                l_nVolatilty = Convert.ToDouble(l_objDataRow["Volatility(%)"]);
                            }
                            if (Convert.ToString(l_objDataRow["Rate(%)"]) != "")
                            {
                                l_nInterestRate = Convert.ToDouble(l_objDataRow["Rate(%)"]) / 100;
                                Convert.ToDouble(l_objDataRow["Rate(%)"]);
                            }
                            if (Convert.ToString(l_objDataRow["F.Rate/Div.Yld(%)"]) != "")
                            {
                                l_nDividendYield = Convert.ToDouble(l_objDataRow["F.Rate/Div.Yld(%)"]) / 100;
                                Convert.ToDouble(l_objDataRow["F.Rate/Div.Yld(%)"]);
                            }
                            if (Convert.ToString(l_objDataRow["Days"]) != "")
                                Convert.ToDouble(l_objDataRow["Days"]);
                            l_strTradeDate = Convert.ToString(l_objDataRow["Trd.Date"]);
                            l_strExpirtyDate = Convert.ToString(l_objDataRow["Exp.Date"]);
                            // Without the skip the underlying path has, blank settlement and
                            // expiry dates reach Convert.ToDateTime, which throws. The catch then
                            // stops the remaining rows.
                            if (Convert.ToString(l_objDataRow["Settlement.Date"]) != "")
                            {
                                l_strSettlementDate = Convert.ToString(l_objDataRow["Settlement.Date"]);
                            }
                            else
                            {
                                l_strSettlementDate = l_strExpirtyDate;
                            }
                            l_strOptionType = Convert.ToString(l_objDataRow["Opt.Type"]);
                            l_strMethod = Convert.ToString(l_objDataRow["Method"]);
                            DateTime dTradeTime = new DateTime(1980, 1, 1);
                            DateTime dExpiryTime = Convert.ToDateTime(l_strSettlementDate);
                            if (l_strTradeDate == "")
                                d_dTradeTime = 0;
                            else
                            {
                                dTradeTime = Convert.ToDateTime(l_strTradeDate);
                                System.TimeSpan dTimeSpan = dTradeTime - EPOCH_DATETIME;
                                d_dTradeTime = dTimeSpan.TotalSeconds;
                            }
                            System.TimeSpan toTime = dExpiryTime - EPOCH_DATETIME;
                            double l_nSettlementTime = toTime.TotalSeconds;
                            double l_nVal = l_nSettlementTime - f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;

                            //If Expiry Time is  < than TT Time then dont apppend 
                            if (l_nVal < 0)
                                l_bFlag = true;
                            else
                                l_bFlag = false;

                            double l_nAssignedTime;
                            // As in the underlying path, the later of tick time and stored trade
                            // time is used, and it becomes the new "Trd.Date" text.
                            if (f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp > d_dTradeTime)
                                l_nAssignedTime = f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
                            else
                                l_nAssignedTime = d_dTradeTime;

                            DateTime l_dTradeTime = EPOCH_DATETIME.AddSeconds(l_nAssignedTime);
                            l_strTradeData = l_dTradeTime.ToString("ddMMMyyyy HH:mm:ss").ToUpper();

                            double l_nDaysUntilExpiration = GetDaysUntilExpiration(l_dTradeTime, dExpiryTime);
                            l_nDays = Math.Round(l_nDaysUntilExpiration, 4);
                            // Same 365-day year: 146 days gives T = 0.4, rounded to 8 places.
                            double l_nExpirationTime1 = (l_nDaysUntilExpiration) / Convert.ToDouble(365);
                            l_nExpirationTime1 = Math.Round(l_nExpirationTime1, 8);
                            l_strAIO = "";
                            l_nPayOff = 0;
                            if (l_strOptionType.StartsWith("C"))
                            {
                                // With the normal naming here, a call is ITM when the strike is
                                // below the spot. Example: "Und.Price" 110 and "Stk.Price" 100
                                // give ITM with payoff 10.
                                if (l_nStrikePrice < l_nSpotPrice)
                                    l_strAIO = "ITM";
                                else if (l_nStrikePrice > l_nSpotPrice)
                                    l_strAIO = "OTM";
                                else
                                    l_strAIO = "ATM";
                                l_nPayOff = Math.Max(l_nSpotPrice - l_nStrikePrice, 0);
                                l_nPayOff = Math.Round(l_nPayOff, 8);
                            }
                            else if (l_strOptionType.StartsWith("P"))
                            {
                                // A put with "Stk.Price" 100 and "Und.Price" 90 is ITM with payoff
                                // max(100 - 90, 0) = 10.
                                if (l_nStrikePrice < l_nSpotPrice)
                                    l_strAIO = "OTM";
                                else if (l_nStrikePrice > l_nSpotPrice)
                                    l_strAIO = "ITM";
                                else
                                    l_strAIO = "ATM";
                                l_nPayOff = Math.Max(l_nStrikePrice - l_nSpotPrice, 0);
                                l_nPayOff = Math.Round(l_nPayOff, 8);

                            }
                            if (!l_bFlag)
                            {
                                // The market price is the scaled tick, so implied volatility
                                // reflects the option's latest trade.
                                l_nImpliedVolatility = CalculateImpliedVolatility(l_nSpotPrice, l_nStrikePrice, l_nDividendYield, l_nExpirationTime1, l_nInterestRate, l_nMarketPrice, l_strOptionType, l_strMethod);
                                l_nImpliedVolatility = Math.Round(l_nImpliedVolatility, 8);
                                if (l_nVolatility == 0)
                                {
                                    l_nVolatility = l_nImpliedVolatility;
                                    l_nVolatilty = 0;
                                }
                                // Any method other than BSPM and GK-EU, including a blank one,
                                // falls through to the CRR pricer. The underlying path would leave
                                // the price at 0 for such methods instead.
                                if (l_strMethod == "BSPM" || l_strMethod == "GK-EU")
                                {
                                    l_nTheoriticalPrice = CalculateTheoreticalPrice(l_nSpotPrice, l_nStrikePrice, l_nDividendYield, l_nExpirationTime1, l_nInterestRate, l_nVolatility, l_strOptionType);
                                    l_nTheoriticalPrice = Math.Round(l_nTheoriticalPrice, 8);
                                }
                                else
                                {
                                    l_nTheoriticalPrice = CalculateTheoreticalPriceForCRR(l_nSpotPrice, l_nStrikePrice, l_nDividendYield, l_nExpirationTime1, l_nInterestRate, l_nVolatility, l_strOptionType);
                                    l_nTheoriticalPrice = Math.Round(l_nTheoriticalPrice, 8);
                                }
                                switch (l_nIRCONFlag)
                                {
                                    case 2:
                                    case 4:
                                    case 9:
                                        if (l_strMethod == "BSPM" || l_strMethod == "CRRBM")
                                            l_nFeeRho = 0;
                                        else
                                        {
                                            l_nFeeRho = CalculateFRho(l_nSpotPrice, l_nStrikePrice, l_nDividendYield, l_nExpirationTime1, l_nInterestRate, l_nVolatility, l_strOptionType);
                                            l_nFeeRho = Math.Round(l_nFeeRho, 8);
                                        }
                                        break;
                                    case 35:
                                         l_nFeeRho = CalculateFRho(l_nSpotPrice, l_nStrikePrice, l_nDividendYield, l_nExpirationTime1, l_nInterestRate, l_nVolatility, l_strOptionType);
                                         l_nFeeRho = Math.Round(l_nFeeRho, 8);
                                        break;
                                    case 34:
                                        // Group 34 branches again on the second key field. Value 1
                                        // always computes F.Rho, and 4 follows the BSPM/CRRBM
                                        // rule. Any other value leaves l_nFeeRho at 0, because the
                                        // field is fixed for the call.
                                        switch(Convert.ToInt32(f_strOPRCOptSurExch))
                                        {
                                            case 1:
                                                l_nFeeRho = CalculateFRho(l_nSpotPrice, l_nStrikePrice, l_nDividendYield, l_nExpirationTime1, l_nInterestRate, l_nVolatility, l_strOptionType);
                                                l_nFeeRho = Math.Round(l_nFeeRho, 8);
                                                break;
                                            case 4:
                                                if (l_strMethod == "BSPM" || l_strMethod == "CRRBM")
                                                    l_nFeeRho = 0;
                                                else
                                                {
                                                    l_nFeeRho = CalculateFRho(l_nSpotPrice, l_nStrikePrice, l_nDividendYield, l_nExpirationTime1, l_nInterestRate, l_nVolatility, l_strOptionType);
                                                    l_nFeeRho = Math.Round(l_nFeeRho, 8);
                                                }
                                                break;
                                        }
                                        break;
                                    default:
                                        break;
                                }
                                // The greeks take the same spot, strike, rates, T and the possibly
                                // substituted volatility.
                                l_nDelta = CalculateDelta(l_nSpotPrice, l_nStrikePrice, l_nDividendYield, l_nExpirationTime1, l_nInterestRate, l_nVolatility, l_strOptionType);
                                l_nDelta = Math.Round(l_nDelta, 8);
                                l_nGamma = CalculateGamma(l_nSpotPrice, l_nStrikePrice, l_nDividendYield, l_nExpirationTime1, l_nInterestRate, l_nVolatility, l_strOptionType);
                                l_nGamma = Math.Round(l_nGamma, 8);
                                l_nVega = CalculateVega(l_nSpotPrice, l_nStrikePrice, l_nDividendYield, l_nExpirationTime1, l_nInterestRate, l_nVolatility, l_strOptionType);
                                l_nVega = Math.Round(l_nVega, 8);
                                l_nRho = CalculateRho(l_nSpotPrice, l_nStrikePrice, l_nDividendYield, l_nExpirationTime1, l_nInterestRate, l_nVolatility, l_strOptionType);
                                l_nRho = Math.Round(l_nRho, 8);
                                l_nTheta = CalculateTheta(l_nSpotPrice, l_nStrikePrice, l_nDividendYield, l_nExpirationTime1, l_nInterestRate, l_nVolatility, l_strOptionType);
                                l_nTheta = Math.Round(l_nTheta, 8);
                                // Rows without an underlying price get no analytics. Only
                                // Mkt.Price, an ImpVo of 0 and Trd.Date are written for them.
                                if (l_nSpotPrice != 0)
                                {
                                    l_objDataRow["Und.Price"] = l_nSpotPrice;
                                    // A matched code always yields a nonzero l_nMarketPrice.
                                    // Blanking therefore occurs here only when the first key field
                                    // matched no code and the row has no entered volatility.
                                    if (l_nMarketPrice == 0 && l_nVolatilty == 0)
                                        l_objDataRow["AIO"] = "";
                                    else
                                        l_objDataRow["AIO"] = l_strAIO;
                                    if (!((l_nMarketPrice == 0) && (l_nVolatilty == 0)))
                                    {
                                        if (!double.IsNaN(l_nPayOff) && !(double.IsInfinity(l_nPayOff)))
                                            l_objDataRow["PayOff"] = l_nPayOff.ToString("0.0000");
                                        else
                                            l_objDataRow["PayOff"] = 0;
                                    }
                                    else
                                        l_objDataRow["PayOff"] = 0;
                                    if (!((l_nMarketPrice == 0) && (l_nVolatilty == 0)))
                                    {
                                        if (!double.IsNaN(l_nTheoriticalPrice) && !(double.IsInfinity(l_nTheoriticalPrice)))
                                            l_objDataRow["Theo.Price"] = l_nTheoriticalPrice.ToString("0.0000");
                                        else
                                            l_objDataRow["Theo.Price"] = 0;
                                    }
                                    else
                                        l_objDataRow["Theo.Price"] = 0;
                                    if (!((l_nMarketPrice == 0) && (l_nVolatilty == 0)))
                                    {
                                        if (!double.IsNaN(l_nDelta) && !(double.IsInfinity(l_nDelta)))
                                            l_objDataRow["Delta"] = l_nDelta.ToString("0.0000");
                                        else
                                            l_objDataRow["Delta"] = 0;
                                    }
                                    else
                                        l_objDataRow["Delta"] = 0;

                                    if (!((l_nMarketPrice == 0) && (l_nVolatilty == 0)))
                                    {
                                        if (!double.IsNaN(l_nGamma) && !(double.IsInfinity(l_nGamma)))
                                            l_objDataRow["Gamma"] = l_nGamma.ToString("0.0000");
                                        else
                                            l_objDataRow["Gamma"] = 0;
                                    }
                                    else
                                        l_objDataRow["Gamma"] = 0;
                                    if (!((l_nMarketPrice == 0) && (l_nVolatilty == 0)))
                                    {
                                        if (!double.IsNaN(l_nVega) && !(double.IsInfinity(l_nVega)))
                                            l_objDataRow["Vega"] = l_nVega.ToString("0.0000");
                                        else
                                            l_objDataRow["Vega"] = 0;
                                    }
                                    else
                                        l_objDataRow["Vega"] = 0;
                                    if (!((l_nMarketPrice == 0) && (l_nVolatilty == 0)))
                                    {
                                        if (!double.IsNaN(l_nTheta) && !(double.IsInfinity(l_nTheta)))
                                            l_objDataRow["Theta"] = l_nTheta.ToString("0.0000");
                                        else
                                            l_objDataRow["Theta"] = 0;
                                    }
                                    else
                                        l_objDataRow["Theta"] = 0;
                                    if (!((l_nMarketPrice == 0) && (l_nVolatilty == 0)))
                                    {
                                        if (!double.IsNaN(l_nRho) && !(double.IsInfinity(l_nRho)))
                                            l_objDataRow["Rho"] = l_nRho.ToString("0.0000");
                                        else
                                            l_objDataRow["Rho"] = 0;
                                    }
                                    else
                                        l_objDataRow["Rho"] = 0;
                                    // F.Rho carries the switch result, which is 0 for groups and
                                    // second-field values that never assign it.
                                    if (!((l_nMarketPrice == 0) && (l_nVolatilty == 0)))
                                    {
                                        if (!double.IsNaN(l_nFeeRho) && !(double.IsInfinity(l_nFeeRho)))
                                            l_objDataRow["F.Rho"] = l_nFeeRho.ToString("0.0000");
                                        else
                                            l_objDataRow["F.Rho"] = 0;
                                    }
                                    else
                                        l_objDataRow["F.Rho"] = 0;
                                    l_objDataRow["Days"] = l_nDays;
                                }

                                // Here the market price comes from the tick, so this is where a
                                // new option price actually enters the row.
                                if (l_nMarketPrice != 0)
                                {
                                    l_objDataRow["Mkt.Price"] = l_nMarketPrice;
                                    if (l_nSpotPrice != 0)
                                        l_objDataRow["ImpVo"] = l_nImpliedVolatility.ToString("0.0000");
                                    else
                                        l_objDataRow["ImpVo"] = 0;
                                }
                                l_objDataRow["Trd.Date"] = l_strTradeData;
                            }
                            else
                            {
                                // This is the reduced update after settlement has passed. The
                                // greeks, Theo.Price, F.Rho and ImpVo keep their previous values.
                                if (l_nSpotPrice != 0)
                                    l_objDataRow["Und.Price"] = l_nSpotPrice;
                                if (l_nMarketPrice == 0 && l_nVolatilty == 0)
                                    l_objDataRow["AIO"] = "";
                                else
                                    l_objDataRow["AIO"] = l_strAIO;
                                if (!((l_nMarketPrice == 0) && (l_nVolatilty == 0)))
                                {
                                    if (!double.IsNaN(l_nPayOff) && !(double.IsInfinity(l_nPayOff)))
                                        l_objDataRow["PayOff"] = l_nPayOff.ToString("0.0000");
                                    else
                                        l_objDataRow["PayOff"] = 0;
                                }
                                else
                                    l_objDataRow["PayOff"] = 0;
                                l_objDataRow["Days"] = l_nDays;
                                if (l_nMarketPrice != 0)
                                    l_objDataRow["Mkt.Price"] = l_nMarketPrice;
                                l_objDataRow["Trd.Date"] = l_strTradeData;
                            }
                            // The row object is already modified in place, and storing it keeps
                            // the mapping under the same "OPRC|entry|strAdd" key.
                            m_objExcelOPRCCollectionHash["OPRC" + "|" + l_strOPRCExchange + "|" + strAdd] = l_objDataRow;
                            string l_strOPRCKey = l_strOPRCExchange + "|" + strAdd;
                            l_strOPRCKey = l_strOPRCKey.Replace('|', '#');
                            // The subscription lookup uses the raw incoming key, while the topic
                            // sent to Excel is built from strAdd with '#' separators.
                            if (m_objExcelRequestCollection.Contains("OPRC" + "|" + l_strOPRCExchange + "|" + f_strKeyInfo))
                            {
                                List<IntPtr> l_objServerIDList = (List<IntPtr>)m_objExcelRequestCollection["OPRC" + "|" + l_strOPRCExchange + "|" + f_strKeyInfo];
                                SendOPRCDataToExcel(l_strOPRCKey, l_objDataRow, l_objServerIDList,1);

                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged with the same category as the other path. The tick is abandoned for the
                // remaining rows, but earlier rows keep their changes.
                CErrorLog.WriteLog("ExcelFwdRateCalc", "UpdateFAOOrIndicseOPRCExcelData()", ex.Message, 1);
            }
        }
        /// <summary>
        /// Computes delta as e^(-qT)·N(d1) for calls, and subtracts e^(-qT) for every other option type.
        /// A zero spot returns 0 without calling the helpers, and failures are logged and also
        /// return 0.
        /// </summary>
        private double CalculateDelta(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, double f_nExpirationTime, double f_nInterestRate, double f_nVolatility, string f_strOptionType)
        {
            try
            {
                // A zero spot is checked first, because d1 involves the spot ratio and would not
                // be meaningful at zero.
                if (f_nSpotPrice != 0)
                {
                    double l_nDerivativeOne = CalculateDerivativeOne(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, f_nVolatility);
                    // The factor e^(-qT) discounts for the yield. Example: with q = 0 and d1 = 0,
                    // N(d1) is 0.5, so a call delta is 0.5.
                    double l_nDelta = Math.Exp(-(f_nDividendYield) * f_nExpirationTime) * NormsDIST(l_nDerivativeOne);
                    // Any type not starting with C is treated as a put. Continuing the example,
                    // the put delta is 0.5 - 1 = -0.5.
                    if (f_strOptionType.StartsWith("C"))
                        return l_nDelta;
                    else
                        return l_nDelta - Math.Exp(-(f_nDividendYield) * f_nExpirationTime);
                }
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("ExcelFwdRateCalc", "CalculateDelta()", ex.Message, 1);
                return 0;
            }
        }

        /// <summary>
        /// Computes vega as 0.01 * S * e^(-qT) * CalculateExponent(d1) * sqrt(T). Volatility enters
        /// as a fraction, so the 0.01 factor gives the change for one percentage point of
        /// volatility. A zero spot returns 0, and any exception is logged and also returns 0.
        /// </summary>
        private double CalculateVega(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, double f_nExpirationTime, double f_nInterestRate, double f_nVolatility, string f_strOptionType)
        {
            try
            {
                if (f_nSpotPrice != 0)
                {
                    double l_nDerivativeOne = CalculateDerivativeOne(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, f_nVolatility);
                    // The sqrt(T) term shrinks vega toward expiry. Example: T = 0.25 contributes
                    // 0.5, and T = 1 contributes 1.
                    return 0.01 * f_nSpotPrice * Math.Exp(-(f_nDividendYield) * f_nExpirationTime) * CalculateExponent(l_nDerivativeOne) * Math.Sqrt(f_nExpirationTime);
                }
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("ExcelFwdRateCalc", "CalculateVega()", ex.Message, 1);
                return 0;
            }
        }
      }

}
