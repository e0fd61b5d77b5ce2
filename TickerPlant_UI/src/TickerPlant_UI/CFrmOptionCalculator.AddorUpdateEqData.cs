/*
 * Recalculates option rows in the calculator grid when a price tick arrives for an underlying. The
 * tick's pipe-separated key sets two things: how the raw spot price is scaled and formatted, and
 * how the rows that follow that underlying are found. MCX and NCDEX rows are found by a text key
 * searched in m_objHashTableRowIDFTCodeMCX, and other segments by an integer match in
 * m_objHashTableRowIDFTCOde. For each matched row, the strike, market price, volatility, rate,
 * dividend yield and dates are read back from the row's cells, and expiry is measured in seconds
 * from 1 January 1980. The row then either gets the full set of prices and Greeks through
 * UpdateRecordsInGridView or, when the tick is past the settlement date, has its derived cells
 * blanked. Row indexes from the lookup tables also index m_ArrEquityForUnderLying and the grid, so
 * all three must stay in step, and any exception ends the call with no message.
 */
#region IMPORT NAMESPACES
using System;
using System.Collections;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using FennoRel;
using FennoRel.Properties;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using Microsoft.Office.Interop;
#endregion

namespace TickerPlant_UI
{
    public partial class CFrmOptionCalculator : frmUIBase, IGeneralUIWindow
    {
        /// <summary>
        /// f_nTimeStamp is treated as a count of seconds since 1 January 1980: it is subtracted
        /// from the settlement date measured from that epoch, and it is added back onto the epoch
        /// to give the trade date. f_nSpotPrice is in raw feed units, and the segment code at the
        /// front of f_strKeyInfo decides the divisor.
        /// </summary>
        private void AddorUpdateEqData(double f_nSpotPrice, int f_nFTCode, int f_nTimeStamp, string f_strKeyInfo)
        {
            // Every row is processed inside this single try. An exception on one row stops all
            // later rows for this tick, while writes already made to earlier rows stay in the
            // grid.
            try
            {
                // A zero spot returns before any lookup. No cell is cleared, so every row for this
                // underlying keeps the values it last showed.
                if (f_nSpotPrice == 0.0)
                {
                    return;
                }

                // These locals are declared once, outside the row loops, so a value set while
                // handling one matched row is still present when the next matched row in the same
                // call is handled, unless it is assigned again.
                string stringOptionName = "";
                string strOptionType = "";
                string strinTheMoney = "";
                string strExpiryDate = "";
                string strOptionCalchMethodName = "";
                string strCalculationDate = "";
                string stringSettlementDate = "";
                string stringTradeDate = "";

                double nSpotPrice = 0.0, nMarketPrice = 0.0, nDividendYield = 0.0;
                double nVolatilityinpercent = 0.0, nRateinpercent = 0.0, nDividendYieldinpercent;
                double nDaysUntilExpiration = 0.0;
                double nTimeToExpiry = 0.0;
                double nVolatility = 0.0, nRate = 0.0;
                int intRowID = 0;
                int nUnderLyingType = 0;
                int nStrategyTypeID = 0;
                double nPayOff = 0.0;
                // The results stay at zero unless a branch below assigns them. A row processed
                // later in the same call sees whatever an earlier row left behind.
                double nTheoriticalPrice = 0.0, nStrikePrice = 0.0, nCalculatedImpliedvoaltility = 0.0,
                nDelta = 0.0, nGamma = 0.0, nVega = 0.0, nTheta = 0.0, nRho = 0.0, nFRho = 0.0;
                // Set per row by comparing the tick time with the row's settlement date. True
                // sends the row to the branch that blanks the derived cells instead of pricing it.
                bool bIsObjVALexponential = false;
                Convert.ToDateTime("01/01/1980");
                // With an empty or null key, nSpotPrice and nStrategyTypeID both stay zero. That
                // leaves the spot cell blank in the writes further down.
                if (f_strKeyInfo != "" && f_strKeyInfo != null)
                {
                    // Field 0 of the key is the numeric segment code. A non-numeric value makes
                    // Convert.ToInt32 throw, and the catch then drops the whole tick.
                    String[] strKeys = f_strKeyInfo.Split('|');
                    if (Convert.ToInt32(strKeys[0].ToString()) == (Int32)CCommonConstants.InfoFeedSegmentId.MCX)
                    {
                        // MCX prices arrive in hundredths. For example, a raw 523450 becomes
                        // 5234.50, and nStrategyTypeID records the segment for the formatting and
                        // FRho choices further down.
                        nSpotPrice = (f_nSpotPrice / 100);
                        nStrategyTypeID = (Int32)CCommonConstants.InfoFeedSegmentId.MCX;
                    }
                    else if (Convert.ToInt32(strKeys[0].ToString()) == (Int32)CCommonConstants.InfoFeedSegmentId.NSE_CDS || Convert.ToInt32(strKeys[0].ToString()) == (Int32)CCommonConstants.InfoFeedSegmentId.MCX_SX)
                    {
                        // Currency prices arrive in ten-thousandths, so a raw 745678 becomes
                        // 74.5678. MCX_SX ticks are filed under the NSE_CDS strategy id, so from
                        // here on they follow NSE_CDS rules: four-decimal spot and market price,
                        // and FRho always computed.
                        nSpotPrice = (f_nSpotPrice / 10000);
                        nStrategyTypeID = (Int32)CCommonConstants.InfoFeedSegmentId.NSE_CDS;
                    }
                    else if (Convert.ToInt32(strKeys[0].ToString()) == (Int32)CCommonConstants.InfoFeedSegmentId.NCX_NCDEX)
                    {
                        // NCDEX uses the same divide-by-100 scaling as MCX, so a raw 12500 becomes
                        // 125.00.
                        nSpotPrice = (f_nSpotPrice / 100);
                        nStrategyTypeID = (Int32)CCommonConstants.InfoFeedSegmentId.NCX_NCDEX;
                    }
                    else if (Convert.ToInt32(strKeys[0].ToString()) == (Int32)CCommonConstants.InfoFeedSegmentId.NSE_EQ)
                    {
                        // NSE_EQ prices are likewise in hundredths.
                        nSpotPrice = (f_nSpotPrice / 100);
                        nStrategyTypeID = (Int32)CCommonConstants.InfoFeedSegmentId.NSE_EQ;
                    }
                    else if (Convert.ToInt32(strKeys[0].ToString()) == (Int32)CCommonConstants.InfoFeedSegmentId.NFO)
                    {
                        // NFO prices are in hundredths too. A segment code that matches none of
                        // these branches leaves nSpotPrice at zero and nStrategyTypeID at zero, so
                        // such ticks show a blank spot and skip every strategy-specific switch
                        // case below.
                        nSpotPrice = (f_nSpotPrice / 100);
                        nStrategyTypeID = (Int32)CCommonConstants.InfoFeedSegmentId.NFO;
                    }
                }
                // Only keys registered as values in m_objHashTableEqFAOBroadCastKey are processed.
                // ContainsValue needs an exact string match, so a key that differs in any field
                // leaves every row untouched.
                if (m_objHashTableEqFAOBroadCastKey.Count > 0 && (m_objHashTableEqFAOBroadCastKey.ContainsValue(f_strKeyInfo)))
                {

                    // The ids are parsed as integers and held in doubles. A whole-valued double
                    // turns into text without a decimal point, so 1234 and 567 join as "1234|567".
                    Double nEXSymboleID = 0, nExpSymboleID = 0;
                    String[] strKeys = f_strKeyInfo.Split('|');
                    // Holds the text searched for in m_objHashTableRowIDFTCodeMCX. It is built
                    // differently for MCX and NCDEX.
                    String strTnterKeyValueforopm = "";
                    // MCX and NCDEX rows (the rows AddRecordsInGridView puts in
                    // m_objHashTableRowIDFTCodeMCX) are looked up by a text key built from the
                    // tick. All other segments use the integer lookup in the else branch below.
                    if ((Convert.ToInt32(strKeys[0]) == (Int32)CCommonConstants.InfoFeedSegmentId.MCX) || (Convert.ToInt32(strKeys[0]) == (Int32)CCommonConstants.InfoFeedSegmentId.NCX_NCDEX))
                    {
                        if (Convert.ToInt32(strKeys[0]) == (Int32)CCommonConstants.InfoFeedSegmentId.MCX)
                        {
                            // Fields 2 and 3 must both parse as integers. For example, a tick
                            // whose fields 2 and 3 are 1234 and 567 gives the key "1234|567".
                            nEXSymboleID = Convert.ToInt32(strKeys[2]);
                            nExpSymboleID = Convert.ToInt32(strKeys[3]);
                            // The MCX key is "exchangeSymbolId|fields[3]", fields[3] being the
                            // identifier of the underlying.
                            strTnterKeyValueforopm = nEXSymboleID + "|" + nExpSymboleID;
                        }
                        else
                        {
                            // Only field 2 is parsed as a number for NCDEX. Field 8 is appended as
                            // raw text without any conversion.
                            nEXSymboleID = Convert.ToInt32(strKeys[2]);
                            // NCDEX builds its key from field 8 instead of field 3, so an NCDEX
                            // tick needs at least nine fields or the indexer throws. The catch
                            // below then drops the whole tick.
                            strTnterKeyValueforopm= strKeys[8];
                            // For example, field 2 = 42 gives "42|" followed by the exact text of
                            // field 8.
                            strTnterKeyValueforopm = nEXSymboleID + "|" + strTnterKeyValueforopm;
                        }
                        // Every entry is visited, and Hashtable gives no fixed order, so a tick
                        // that matches several rows updates all of them in an order that cannot be
                        // relied on.
                        foreach (DictionaryEntry Item in m_objHashTableRowIDFTCodeMCX)
                        {
                            // Contains is a substring test, not an equality test. Any stored value
                            // that includes the key text anywhere counts as a match for this tick.
                            if (Item.Value.ToString().Contains(strTnterKeyValueforopm))
                            {
                                if (Convert.ToInt32(strKeys[0]) == (Int32)CCommonConstants.InfoFeedSegmentId.MCX || (Convert.ToInt32(strKeys[0]) == (Int32)CCommonConstants.InfoFeedSegmentId.NCX_NCDEX))
                                {

                                    // The entry key is a grid row index. The same index is used
                                    // for m_ArrEquityForUnderLying and m_dgvGridView.Rows, and it
                                    // must be a boxed Int32 or the cast throws into the catch.
                                    intRowID = ((Int32)Item.Key);
                                    // The underlying type stored for the row decides which ticks
                                    // may update it, through the nested checks that follow.
                                    nUnderLyingType = ((Int32)m_ArrEquityForUnderLying[intRowID]);
                                    // Rows with a typed underlying price are never recalculated from this feed.
                                    if (nUnderLyingType != (Int32)enumUnderLyingType.Index)
                                    {
                                        // An Equity row is only updated by a tick with at most
                                        // four fields or with "EQ" in field 3. Rows of any other
                                        // underlying type pass this test.
                                        if (nUnderLyingType != (Int32)enumUnderLyingType.Equity || strKeys.Length <= 4 || strKeys[3] == "EQ")
                                        {
                                            // A Future row needs a tick with at least seven
                                            // fields. Shorter ticks leave Future rows as they are.
                                            if (nUnderLyingType != (Int32)enumUnderLyingType.Future || strKeys.Length >= 7)
                                            {
                                                // The expiry comparison below only applies to ticks
                                                // with a field 4 whose field 3 is not "EQ".
                                                if (strKeys.Length > 4)
                                                {
                                                    if (strKeys[3] != "EQ")
                                                    {
                                                        // Field 4 is turned into a date text by
                                                        // CCommonFunctions.ConvertToDateTime, which also
                                                        // takes the segment code, and " 23:59" is appended.
                                                        // This lets the result be compared as plain text
                                                        // with the row's expiry cell, so both must use the
                                                        // same date format.
                                                        string SDatetoComare =CCommonFunctions.ConvertToDateTime(Convert.ToDouble(strKeys[4]), strKeys[0])+ " 23:59";
                                                        // Reading Value.ToString() on a null expiry cell
                                                        // throws, which ends the whole tick through the
                                                        // catch.
                                                        string SDatetoComarefromTable= ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_SEXPDATE].Value.ToString();
                                                        if (SDatetoComare != SDatetoComarefromTable)
                                                        {
                                                            if(strKeys[0] == CCommonConstants.InfoFeedSegmentId.NSE_EQ.ToString())
                                                            {
                                                                continue;
                                                            }

                                                        }
                                                    }
                                                }
                                                // Inputs are reset for each matched row, so a blank
                                                // rate, volatility, dividend or market price cell
                                                // reads as zero instead of keeping the value from
                                                // the previous row in the loop.
                                                nVolatilityinpercent = 0.0;
                                                nRateinpercent = 0.0;
                                                nRate = 0.0;
                                                nVolatility = 0.0;
                                                nMarketPrice = 0.0;
                                                nDividendYieldinpercent = 0.0;
                                                nDividendYield = 0.0;
                                                // The Rows.Count check only rules out an empty grid;
                                                // intRowID itself must be a valid row index. Every
                                                // cell read here calls Value.ToString(), so a null
                                                // cell throws, and an empty string leaves the
                                                // earlier value in place.
                                                if ((((DataGridView)m_dgvGridView).Rows.Count > 0) && (((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NSTRIKE_PRICE].Value.ToString() != ""))
                                                {
                                                    nStrikePrice = Convert.ToDouble(((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NSTRIKE_PRICE].Value.ToString());
                                                }
                                                if ((((DataGridView)m_dgvGridView).Rows.Count > 0) && (((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NMARKET_PRICE].Value.ToString() != ""))
                                                {
                                                    // The row's own market price cell, not the tick, is
                                                    // the market price that the implied volatility is
                                                    // solved against below.
                                                    nMarketPrice = Convert.ToDouble(((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NMARKET_PRICE].Value.ToString());
                                                }
                                                if ((((DataGridView)m_dgvGridView).Rows.Count > 0) && (((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NVOLATILITY_PERCENT].Value.ToString() != ""))
                                                {
                                                    // Volatility is held in the cell as a percent. For
                                                    // example, 25 becomes 0.25 for pricing, while 25 is
                                                    // kept in nVolatilityinpercent to be written back
                                                    // for display.
                                                    nVolatility = Convert.ToDouble(((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NVOLATILITY_PERCENT].Value.ToString()) / 100;
                                                    nVolatilityinpercent = Convert.ToDouble(((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NVOLATILITY_PERCENT].Value.ToString());
                                                }
                                                if ((((DataGridView)m_dgvGridView).Rows.Count > 0) && (((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NRATE_PERCENT].Value.ToString() != ""))
                                                {
                                                    // The rate follows the same percent rule, so a cell
                                                    // value of 6.5 becomes 0.065 for the pricing calls.
                                                    nRate = Convert.ToDouble(((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NRATE_PERCENT].Value.ToString()) / 100;
                                                    nRateinpercent = Convert.ToDouble(((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NRATE_PERCENT].Value.ToString());
                                                }
                                                if ((((DataGridView)m_dgvGridView).Rows.Count > 0) && (((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NDIVIDEND_YIELD_PERCENT].Value.ToString() != ""))
                                                {
                                                    // The dividend yield is also a percent, so 2 becomes
                                                    // 0.02 and the 2 is kept for redisplay.
                                                    nDividendYield = Convert.ToDouble(((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NDIVIDEND_YIELD_PERCENT].Value.ToString()) / 100;
                                                    nDividendYieldinpercent = Convert.ToDouble(((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NDIVIDEND_YIELD_PERCENT].Value.ToString());
                                                }
                                                if (((DataGridView)m_dgvGridView).Rows.Count > 0 && ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_SCALCULATIONDATE].Value.ToString() != "")
                                                {
                                                    // The calculation date is kept as text here. It is
                                                    // parsed below only when it is non-empty.
                                                    strCalculationDate = ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_SCALCULATIONDATE].Value.ToString();
                                                }
                                                if (((DataGridView)m_dgvGridView).Rows.Count > 0 && ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_SEXPDATE].Value.ToString() != "")
                                                {
                                                    // The expiry text is both written back to the grid
                                                    // and used as the fallback settlement date.
                                                    strExpiryDate = ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_SEXPDATE].Value.ToString();
                                                }
                                                // Here only a null settlement cell falls back to the
                                                // expiry date. An empty string is kept as empty, and
                                                // that skips the whole calculation block below for
                                                // this row.
                                                if ((((DataGridView)m_dgvGridView).Rows.Count > 0) && (((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_SSETTLEMENT_DATE].Value) != null)
                                                {
                                                    stringSettlementDate = (((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_SSETTLEMENT_DATE].Value.ToString());
                                                }
                                                else
                                                {
                                                    stringSettlementDate = (strExpiryDate);
                                                }
                                                if ((((DataGridView)m_dgvGridView).Rows.Count > 0) && (((DataGridView)m_dgvGridView).Rows[intRowID].Cells["sOptionType"].Value.ToString() != ""))
                                                {
                                                    // Only the first letter is tested later: "C…" is
                                                    // treated as a call and "P…" as a put. Any other
                                                    // value skips the moneyness and payoff steps.
                                                    strOptionType = ((DataGridView)m_dgvGridView).Rows[intRowID].Cells["sOptionType"].Value.ToString();
                                                }
                                                if ((((DataGridView)m_dgvGridView).Rows.Count > 0) && (((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_DISPLAY_NAME_OPTION_CALC_METHOD_NAME].Value.ToString() != ""))
                                                {
                                                    // The method name is compared against the
                                                    // INFOFEED_CALCULATION_METHOD constants to choose
                                                    // the pricing model and the FRho rule.
                                                    strOptionCalchMethodName = ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_DISPLAY_NAME_OPTION_CALC_METHOD_NAME].Value.ToString();
                                                }
                                                // All timestamps here are counted in seconds from
                                                // this date. f_nTimeStamp is compared on the same
                                                // scale.
                                                DateTime NMergeDate = new DateTime(1980, 1, 1);
                                                // Without a settlement date the row is left exactly
                                                // as it was: nothing is priced and no cell is
                                                // written.
                                                if (stringSettlementDate != "")
                                                {
                                                    // Convert.ToDateTime parses with the current
                                                    // culture. Text that does not parse throws into the
                                                    // catch.
                                                    DateTime retDateExp = Convert.ToDateTime(stringSettlementDate);

                                                    double nCalculationDate;
                                                    // A blank calculation date counts as zero seconds,
                                                    // so the tick time is always the later one in the
                                                    // comparison below.
                                                    if (strCalculationDate == "")
                                                    {
                                                        nCalculationDate = 0.0;
                                                    }
                                                    else
                                                    {
                                                        DateTime retDateCal = Convert.ToDateTime(strCalculationDate);
                                                        TimeSpan spanForCalc = retDateCal - NMergeDate;
                                                        nCalculationDate = spanForCalc.TotalSeconds;
                                                    }
                                                    TimeSpan spanForExp = retDateExp - NMergeDate;
                                                    double ExpDate = spanForExp.TotalSeconds;

                                                    // A negative difference means the tick is later than
                                                    // the settlement date. For example, settlement at
                                                    // 1000 s and a tick at 1200 s give -200, which marks
                                                    // the row as expired.
                                                    double CurrentDate = ExpDate - f_nTimeStamp;

                                                    if (CurrentDate < 0)
                                                    {
                                                        bIsObjVALexponential = true;
                                                    }
                                                    else
                                                    {
                                                        bIsObjVALexponential = false;
                                                    }

                                                    double maxtimestmap;
                                                    // The later of the tick time and the row's
                                                    // calculation date is used as the pricing moment.
                                                    // For example, calculation date 5000 s and tick 4000
                                                    // s give 5000, so a calculation date ahead of the
                                                    // feed takes precedence.
                                                    if (f_nTimeStamp > nCalculationDate)
                                                    {
                                                        maxtimestmap = f_nTimeStamp;
                                                    }
                                                    else
                                                    {
                                                        maxtimestmap = nCalculationDate;
                                                    }
                                                    // The chosen seconds are added back onto 1980-01-01
                                                    // to give the trade date, formatted with
                                                    // INFOFEED_TRADE_DATE_FORMAT and upper-cased for
                                                    // display.
                                                    DateTime d1 = NMergeDate.AddSeconds(maxtimestmap);
                                                    stringTradeDate = d1.ToString(INFOFEED_TRADE_DATE_FORMAT).ToUpper();



                                                    // The unrounded result is used for time to expiry,
                                                    // so rounding the displayed days to four places does
                                                    // not change pricing. For example, a result of 73
                                                    // gives 73/365 = 0.2.
                                                    double nDaysRaw = GetDaysUntilExpiration(d1, retDateExp);
                                                    nDaysUntilExpiration = Math.Round(nDaysRaw, 4);
                                                    nTimeToExpiry = (nDaysRaw / 365);
                                                    nTimeToExpiry = Math.Round(nTimeToExpiry, 8);
                                                    // Call moneyness: strike below spot is in the money,
                                                    // above is out, and equal is at the money. For
                                                    // example, spot 105 and strike 100 give in the
                                                    // money.
                                                    if (strOptionType.StartsWith("C"))
                                                    {
                                                        if (nStrikePrice < nSpotPrice)
                                                        {
                                                            strinTheMoney = INFOFEED_IN_THE_MONEY;
                                                        }
                                                        else if (nStrikePrice > nSpotPrice)
                                                        {
                                                            strinTheMoney = INFOFEED_OUT_THE_MONEY;
                                                        }
                                                        else
                                                        {
                                                            strinTheMoney = INFOFEED_AT_THE_MONEY;
                                                        }
                                                        // The call payoff is the amount the spot exceeds the
                                                        // strike, with a floor of zero. Spot 105 and strike
                                                        // 100 give 5, while strike 110 gives 0.
                                                        nPayOff = Math.Max(nSpotPrice - nStrikePrice, 0);
                                                        nPayOff = Math.Round(nPayOff, 8);

                                                    }
                                                    else if (strOptionType.StartsWith("P"))
                                                    {
                                                        // Put moneyness is the mirror of the call case:
                                                        // strike above spot is in the money. Spot 95 and
                                                        // strike 100 give in the money.
                                                        if (nStrikePrice < nSpotPrice)
                                                        {
                                                            strinTheMoney = INFOFEED_OUT_THE_MONEY;
                                                        }
                                                        else if (nStrikePrice > nSpotPrice)
                                                        {
                                                            strinTheMoney = INFOFEED_IN_THE_MONEY;
                                                        }
                                                        else
                                                        {
                                                            strinTheMoney = INFOFEED_AT_THE_MONEY;
                                                        }
                                                        // The put payoff is strike minus spot, with a floor
                                                        // of zero, so strike 100 and spot 95 give 5.
                                                        nPayOff = Math.Max(nStrikePrice - nSpotPrice, 0);
                                                        nPayOff = Math.Round(nPayOff, 8);
                                                    }

                                                    // Only the strike comes from the row. Description,
                                                    // m_strExpiryDateForKey and m_strOptionTypeForKey
                                                    // are members of the form, so rows matched in one
                                                    // call differ in this name only by their strike.
                                                    stringOptionName = Description + " " + m_strExpiryDateForKey + " " + nStrikePrice + " " + m_strOptionTypeForKey;
                                                    // Only rows whose settlement date has not passed are
                                                    // priced. Expired rows go to the else branch, which
                                                    // blanks the derived cells.
                                                    if (!bIsObjVALexponential)
                                                    {
                                                        // The implied volatility is solved from the row's
                                                        // market price and method name even when a
                                                        // volatility value is present. It is passed on as
                                                        // its own result whatever volatility the Greeks use.
                                                        nCalculatedImpliedvoaltility = CalculateImpliedVolatility(nSpotPrice,
                                                                nStrikePrice, nDividendYield, nTimeToExpiry, nRate, nMarketPrice, strOptionType, strOptionCalchMethodName);
                                                        nCalculatedImpliedvoaltility = Math.Round(nCalculatedImpliedvoaltility, 8);
                                                        // When the row holds no volatility, the implied
                                                        // value becomes the volatility for pricing and
                                                        // Greeks. The percent passed on stays zero instead
                                                        // of showing the implied figure.
                                                        if (nVolatility == 0.0)
                                                        {
                                                            nVolatility = nCalculatedImpliedvoaltility;
                                                            nVolatilityinpercent = 0.0;
                                                        }

                                                        // Black-Scholes and German-Kohlhagen share
                                                        // CalculateTheoreticalPrice, and Cox-Ross-Rubinstein
                                                        // has its own routine. Any other method name leaves
                                                        // nTheoriticalPrice as it already was.
                                                        if (strOptionCalchMethodName == INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES || strOptionCalchMethodName == INFOFEED_CALCULATION_METHOD_GERMAN_KOHLHAGEN)
                                                        {
                                                            nTheoriticalPrice = CalculateTheoreticalPrice(nSpotPrice, nStrikePrice,
                                                            nDividendYield, nTimeToExpiry, nRate, nVolatility, strOptionType);
                                                            nTheoriticalPrice = Math.Round(nTheoriticalPrice, 8);
                                                        }
                                                        else if (strOptionCalchMethodName == INFOFEED_CALCULATION_METHOD_COX_ROSS_RUBINSTEIN)
                                                        {
                                                            nTheoriticalPrice = CalculateTheoreticalPriceForCRR(nSpotPrice, nStrikePrice,
                                                           nDividendYield, nTimeToExpiry, nRate, nVolatility, strOptionType);
                                                            nTheoriticalPrice = Math.Round(nTheoriticalPrice, 8);
                                                        }

                                                        // This choice follows the segment recorded from the
                                                        // key, not the row. An unrecognised segment matches
                                                        // no case and leaves nFRho unchanged.
                                                        switch (nStrategyTypeID)
                                                        {
                                                            case (Int32)CCommonConstants.InfoFeedSegmentId.NCX_NCDEX:
                                                            case (Int32)CCommonConstants.InfoFeedSegmentId.NSE_EQ:
                                                            case (Int32)CCommonConstants.InfoFeedSegmentId.NFO:
                                                            case (Int32)CCommonConstants.InfoFeedSegmentId.MCX:
                                                                // For these segments, FRho is zero under
                                                                // Black-Scholes or Cox-Ross-Rubinstein. Any other
                                                                // method name, German-Kohlhagen included, gets
                                                                // CalculateFRho.
                                                                if (strOptionCalchMethodName == INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES || strOptionCalchMethodName == INFOFEED_CALCULATION_METHOD_COX_ROSS_RUBINSTEIN)
                                                                {
                                                                    nFRho = 0;

                                                                }
                                                                else
                                                                {
                                                                    nFRho = CalculateFRho(nSpotPrice, nStrikePrice, nDividendYield,
                                                                    nTimeToExpiry, nRate, nVolatility, strOptionType);
                                                                    nFRho = Math.Round(nFRho, 8);
                                                                }
                                                                break;
                                                            // The NSE_CDS strategy id, which also covers MCX_SX
                                                            // ticks, always gets CalculateFRho whatever the
                                                            // method name.
                                                            case (Int32)CCommonConstants.InfoFeedSegmentId.NSE_CDS:
                                                                nFRho = CalculateFRho(nSpotPrice, nStrikePrice, nDividendYield,
                                                    nTimeToExpiry, nRate, nVolatility, strOptionType);
                                                                nFRho = Math.Round(nFRho, 8);
                                                                break;
                                                        }

                                                        // nSpotPrice can only be zero here when the key was
                                                        // empty or its segment was not recognised, because a
                                                        // zero raw spot already returned at the top.
                                                        if (nSpotPrice == 0)
                                                        {
                                                            ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value = "";
                                                        }
                                                        else
                                                        {
                                                            // NFO, MCX, NCDEX and NSE_EQ spots show two
                                                            // decimals. Everything else, in practice the NSE_CDS
                                                            // strategy id, shows four, so 74.5678 keeps all its
                                                            // digits.
                                                            switch (nStrategyTypeID)
                                                            {
                                                                case (Int32)CCommonConstants.InfoFeedSegmentId.NFO:
                                                                case (Int32)CCommonConstants.InfoFeedSegmentId.MCX:
                                                                case (Int32)CCommonConstants.InfoFeedSegmentId.NCX_NCDEX:
                                                                case (Int32)CCommonConstants.InfoFeedSegmentId.NSE_EQ:
                                                                    ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value = nSpotPrice.ToString("0.00");
                                                                    break;
                                                                default:
                                                                    ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value = nSpotPrice.ToString("0.0000");
                                                                    break;
                                                            }

                                                        }
                                                        // A zero market price is shown as a blank cell, not
                                                        // as 0.00. Otherwise it is formatted to the same
                                                        // decimals as the spot.
                                                        if (nMarketPrice == 0)
                                                        {
                                                            ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NMARKET_PRICE].Value = "";
                                                        }
                                                        else
                                                        {
                                                            switch (nStrategyTypeID)
                                                            {
                                                                case (Int32)CCommonConstants.InfoFeedSegmentId.NFO:
                                                                case (Int32)CCommonConstants.InfoFeedSegmentId.MCX:
                                                                case (Int32)CCommonConstants.InfoFeedSegmentId.NCX_NCDEX:
                                                                case (Int32)CCommonConstants.InfoFeedSegmentId.NSE_EQ:
                                                                    ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NMARKET_PRICE].Value = nMarketPrice.ToString("0.00");
                                                                    break;
                                                                default:
                                                                    ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NMARKET_PRICE].Value = nMarketPrice.ToString("0.0000");
                                                                    break;
                                                            }

                                                        }
                                                        //Greeks
                                                        nDelta = CalculateDelta(nSpotPrice, nStrikePrice, nDividendYield, nTimeToExpiry,
                                                        nRate, nVolatility, strOptionType);
                                                        // All five Greeks take the same inputs, including
                                                        // nVolatility, which is the implied value when the
                                                        // row held none. Each is rounded to eight places
                                                        // before being passed on.
                                                        nDelta = Math.Round(nDelta, 8);
                                                        nGamma = CalculateGamma(nSpotPrice, nStrikePrice, nDividendYield, nTimeToExpiry,
                                                        nRate, nVolatility, strOptionType);
                                                        nGamma = Math.Round(nGamma, 8);
                                                        nVega = CalculateVega(nSpotPrice, nStrikePrice, nDividendYield, nTimeToExpiry,
                                                        nRate, nVolatility, strOptionType);
                                                        nVega = Math.Round(nVega, 8);
                                                        nRho = CalculateRho(nSpotPrice, nStrikePrice, nDividendYield, nTimeToExpiry,
                                                        nRate, nVolatility, strOptionType);
                                                        nRho = Math.Round(nRho, 8);
                                                        nTheta = CalculateTheta(nSpotPrice, nStrikePrice, nDividendYield, nTimeToExpiry,
                                                        nRate, nVolatility, strOptionType);
                                                        nTheta = Math.Round(nTheta, 8);


                                                        // UpdateRecordsInGridView gets the computed results
                                                        // along with the percent forms of volatility, rate
                                                        // and dividend for redisplay. It also gets the
                                                        // rounded day count and the upper-cased trade date.
                                                        UpdateRecordsInGridView(intRowID, stringOptionName, nSpotPrice, nStrikePrice,
                                                        strOptionType, strinTheMoney, nPayOff, nTheoriticalPrice, nMarketPrice, nCalculatedImpliedvoaltility,
                                                     nDelta, nGamma, nVega, nTheta, nRho, nFRho,
                                                     stringTradeDate, strExpiryDate, nDaysUntilExpiration, nVolatilityinpercent, nRateinpercent, nDividendYieldinpercent);
                                                    }
                                                    else
                                                    {


                                                        // Expired rows are written here instead of through
                                                        // UpdateRecordsInGridView. Inputs are redisplayed
                                                        // and every computed column is cleared.
                                                        if (nSpotPrice == 0)
                                                        {
                                                            ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value = "";
                                                        }
                                                        else if (nStrategyTypeID == (int)CCommonConstants.InfoFeedSegmentId.MCX || nStrategyTypeID == (int)CCommonConstants.InfoFeedSegmentId.NSE_EQ || nStrategyTypeID == (int)CCommonConstants.InfoFeedSegmentId.NFO)
                                                        {
                                                            ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value = nSpotPrice.ToString("0.00");
                                                        }
                                                        else
                                                        {
                                                            ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value = nSpotPrice.ToString("0.0000");
                                                        }
                                                        // A zero strike is shown blank. Otherwise the
                                                        // numeric value is stored in the cell as is, without
                                                        // formatting.
                                                        if (nStrikePrice == 0)
                                                        {
                                                            ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NSTRIKE_PRICE].Value = "";
                                                        }
                                                        else
                                                        {
                                                            ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NSTRIKE_PRICE].Value = nStrikePrice;
                                                        }
                                                        ((DataGridView)m_dgvGridView).Rows[intRowID].Cells["sOptionType"].Value = strOptionType;


                                                        // Moneyness is shown only when the row has a market
                                                        // price or a volatility. If the option type started
                                                        // with neither C nor P, strinTheMoney holds whatever
                                                        // it held before.
                                                        if ((nMarketPrice == 0.0) && (nVolatilityinpercent == 0.0))
                                                        {
                                                            ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_SAIO].Value = ("");
                                                        }
                                                        else
                                                        {
                                                            ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_SAIO].Value = strinTheMoney;
                                                        }

                                                        // The payoff follows the same rule and is shown to
                                                        // four decimals, so 5 appears as 5.0000.
                                                        if ((nMarketPrice == 0.0) && (nVolatilityinpercent == 0.0))
                                                        {
                                                            ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NPAYOFF].Value = "";
                                                        }
                                                        else
                                                        {
                                                            ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NPAYOFF].Value = nPayOff.ToString("0.0000");
                                                        }

                                                        ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NTHEORETICAL_PRICE].Value = "";

                                                        ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = "";
                                                        ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NGAMMA].Value = "";
                                                        ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NVEGA].Value = "";
                                                        ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NTHETA].Value = "";
                                                        ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NRHO].Value = "";
                                                        // In this branch NCDEX is not in the two-decimal
                                                        // list, so an expired NCDEX row shows its market
                                                        // price to four decimals.
                                                        if (nMarketPrice == 0)
                                                        {
                                                            ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NMARKET_PRICE].Value = "";
                                                        }
                                                        else
                                                        {
                                                            switch (nStrategyTypeID)
                                                            {
                                                                case (Int32)CCommonConstants.InfoFeedSegmentId.NFO:
                                                                case (Int32)CCommonConstants.InfoFeedSegmentId.MCX:
                                                                case (Int32)CCommonConstants.InfoFeedSegmentId.NSE_EQ:
                                                                    ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NMARKET_PRICE].Value = nMarketPrice.ToString("0.00");
                                                                    break;
                                                                default:
                                                                    ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NMARKET_PRICE].Value = nMarketPrice.ToString("0.0000");
                                                                    break;
                                                            }

                                                        }
                                                        ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = "";
                                                        ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_SCALCULATIONDATE].Value = stringTradeDate;
                                                        ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_SEXPDATE].Value = strExpiryDate;
                                                        ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NDAYS].Value = nDaysUntilExpiration;
                                                        // Zero volatility is left blank. Rate and dividend
                                                        // percents are written back even when zero.
                                                        if (nVolatilityinpercent == 0.0)
                                                        {
                                                            ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NVOLATILITY_PERCENT].Value = "";
                                                        }
                                                        else
                                                        {
                                                            ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NVOLATILITY_PERCENT].Value = nVolatilityinpercent;
                                                        }
                                                        ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NRATE_PERCENT].Value = nRateinpercent;
                                                        ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NDIVIDEND_YIELD_PERCENT].Value = nDividendYieldinpercent;
                                                    }
                                                }

                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (m_objHashTableEqFAOBroadCastKey.ContainsValue(f_strKeyInfo))
                    {
                        // This branch handles segments other than MCX and NCDEX. Only field 2 of
                        // the key is used, parsed as an integer symbol id.
                        Double nExSymbolID = 0;
                        nExSymbolID = Convert.ToInt32(strKeys[2]);
                        // Every entry whose value equals the symbol id is a matching row, so one
                        // tick can update several rows. The values must be boxed Int32 or the cast
                        // below throws into the catch.
                        foreach (DictionaryEntry Item in m_objHashTableRowIDFTCOde)
                        {

                            // The double symbol id is compared numerically with the stored
                            // integer, so 1234 matches a stored 1234.
                            if (nExSymbolID == ((Int32)Item.Value))
                            {
                                // MCX and NCDEX are handled by the text-key branch above. These
                                // checks keep those segments out of this loop.
                                if(Convert.ToInt32(strKeys[0]) != (Int32)CCommonConstants.InfoFeedSegmentId.MCX)
                                {
                                    if(Convert.ToInt32(strKeys[0]) != (Int32)CCommonConstants.InfoFeedSegmentId.NCX_NCDEX)
                                    {
                                        // As in the text-key branch, the entry key is the row
                                        // index into both the grid and m_ArrEquityForUnderLying.
                                        intRowID = ((Int32)Item.Key);
                                        nUnderLyingType = ((Int32)m_ArrEquityForUnderLying[intRowID]);
                                        // Index rows are skipped here as well. Equity and Future
                                        // rows face the same field-count and field 3 rules as in
                                        // the text-key branch.
                                        if (nUnderLyingType != (Int32)enumUnderLyingType.Index)
                                        {
                                            if (nUnderLyingType != (Int32)enumUnderLyingType.Equity || strKeys.Length <= 4 || strKeys[3] == "EQ")
                                            {
                                                if (nUnderLyingType != (Int32)enumUnderLyingType.Future || strKeys.Length >= 7)
                                                {
                                                    if (strKeys.Length > 4)
                                                    {
                                                        if (strKeys[3] != "EQ")
                                                        {
                                                            // The expiry text built from field 4 plus " 23:59"
                                                            // must match the row's expiry cell text exactly for
                                                            // the two to count as equal.
                                                            string SDatetoComare = CCommonFunctions.ConvertToDateTime(Convert.ToDouble(strKeys[4]), strKeys[0]) + " 23:59";
                                                            string SDatetoComarefromTable = ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_SEXPDATE].Value.ToString();
                                                            if (SDatetoComare != SDatetoComarefromTable)
                                                            {
                                                                if (strKeys[0] == CCommonConstants.InfoFeedSegmentId.NSE_EQ.ToString() || strKeys[0] == CCommonConstants.InfoFeedSegmentId.NFO.ToString())
                                                                {
                                                                    continue;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // Per-row inputs are reset so blank cells read as
                                                    // zero instead of keeping values from the previous
                                                    // matched row.
                                                    nVolatilityinpercent = 0.0;
                                                    nRateinpercent = 0.0;
                                                    nRate = 0.0;
                                                    nVolatility = 0.0;
                                                    nMarketPrice = 0.0;
                                                    nDividendYieldinpercent = 0.0;
                                                    nDividendYield = 0.0;
                                                    if ((((DataGridView)m_dgvGridView).Rows.Count > 0) && (((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NSTRIKE_PRICE].Value.ToString() != ""))
                                                    {
                                                        nStrikePrice = Convert.ToDouble(((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NSTRIKE_PRICE].Value.ToString());
                                                    }
                                                    if ((((DataGridView)m_dgvGridView).Rows.Count > 0) && (((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NMARKET_PRICE].Value.ToString() != ""))
                                                    {
                                                        nMarketPrice = Convert.ToDouble(((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NMARKET_PRICE].Value.ToString());
                                                    }
                                                    if ((((DataGridView)m_dgvGridView).Rows.Count > 0) && (((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NVOLATILITY_PERCENT].Value.ToString() != ""))
                                                    {
                                                        // The percent in the cell is divided by 100 for
                                                        // pricing, so 30 becomes 0.30, and 30 is kept for
                                                        // redisplay.
                                                        nVolatility = Convert.ToDouble(((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NVOLATILITY_PERCENT].Value.ToString()) / 100;
                                                        nVolatilityinpercent = Convert.ToDouble(((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NVOLATILITY_PERCENT].Value.ToString());
                                                    }
                                                    if ((((DataGridView)m_dgvGridView).Rows.Count > 0) && (((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NRATE_PERCENT].Value.ToString() != ""))
                                                    {
                                                        // The rate percent is converted the same way, so 7
                                                        // becomes 0.07.
                                                        nRate = Convert.ToDouble(((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NRATE_PERCENT].Value.ToString()) / 100;
                                                        nRateinpercent = Convert.ToDouble(((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NRATE_PERCENT].Value.ToString());
                                                    }
                                                    if ((((DataGridView)m_dgvGridView).Rows.Count > 0) && (((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NDIVIDEND_YIELD_PERCENT].Value.ToString() != ""))
                                                    {
                                                        nDividendYield = Convert.ToDouble(((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NDIVIDEND_YIELD_PERCENT].Value.ToString()) / 100;
                                                        nDividendYieldinpercent = Convert.ToDouble(((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NDIVIDEND_YIELD_PERCENT].Value.ToString());
                                                    }
                                                    if (((DataGridView)m_dgvGridView).Rows.Count > 0 && ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_SCALCULATIONDATE].Value.ToString() != "")
                                                    {
                                                        strCalculationDate = ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_SCALCULATIONDATE].Value.ToString();
                                                    }
                                                    if (((DataGridView)m_dgvGridView).Rows.Count > 0 && ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_SEXPDATE].Value.ToString() != "")
                                                    {
                                                        strExpiryDate = ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_SEXPDATE].Value.ToString();
                                                    }
                                                    // A null settlement cell falls back to the expiry
                                                    // date. An empty one skips all pricing for this row.
                                                    if ((((DataGridView)m_dgvGridView).Rows.Count > 0) && (((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_SSETTLEMENT_DATE].Value) != null)
                                                    {
                                                        stringSettlementDate = (((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_SSETTLEMENT_DATE].Value.ToString());
                                                    }
                                                    else
                                                    {
                                                        stringSettlementDate = (strExpiryDate);
                                                    }
                                                    if ((((DataGridView)m_dgvGridView).Rows.Count > 0) && (((DataGridView)m_dgvGridView).Rows[intRowID].Cells["sOptionType"].Value.ToString() != ""))
                                                    {
                                                        strOptionType = ((DataGridView)m_dgvGridView).Rows[intRowID].Cells["sOptionType"].Value.ToString();
                                                    }
                                                    if ((((DataGridView)m_dgvGridView).Rows.Count > 0) && (((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_DISPLAY_NAME_OPTION_CALC_METHOD_NAME].Value.ToString() != ""))
                                                    {
                                                        strOptionCalchMethodName = ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_DISPLAY_NAME_OPTION_CALC_METHOD_NAME].Value.ToString();
                                                    }
                                                    // The same 1980-01-01 epoch as the tick timestamp,
                                                    // so the subtractions below compare like with like.
                                                    DateTime NMergeDate = new DateTime(1980, 1, 1);
                                                    if (stringSettlementDate != "")
                                                    {
                                                        DateTime retDateExp = Convert.ToDateTime(stringSettlementDate);

                                                        double nCalculationDate;
                                                        if (strCalculationDate == "")
                                                        {
                                                            nCalculationDate = 0.0;
                                                        }
                                                        else
                                                        {
                                                            DateTime retDateCal = Convert.ToDateTime(strCalculationDate);
                                                            TimeSpan spanForCalc = retDateCal - NMergeDate;
                                                            nCalculationDate = spanForCalc.TotalSeconds;
                                                        }
                                                        TimeSpan spanForExp = retDateExp - NMergeDate;
                                                        double ExpDate = spanForExp.TotalSeconds;

                                                        // A negative difference means the tick came after
                                                        // settlement, which sends the row to the blanking
                                                        // branch.
                                                        double CurrentDate = ExpDate - f_nTimeStamp;

                                                        if (CurrentDate < 0)
                                                        {
                                                            bIsObjVALexponential = true;
                                                        }
                                                        else
                                                        {
                                                            bIsObjVALexponential = false;
                                                        }

                                                        double maxtimestmap;
                                                        // The later of the tick and the row's calculation
                                                        // date is used. A blank calculation date counted as
                                                        // 0 always loses to a positive tick time.
                                                        if (f_nTimeStamp > nCalculationDate)
                                                        {
                                                            maxtimestmap = f_nTimeStamp;
                                                        }
                                                        else
                                                        {
                                                            maxtimestmap = nCalculationDate;
                                                        }
                                                        DateTime d1 = NMergeDate.AddSeconds(maxtimestmap);
                                                        stringTradeDate = d1.ToString(INFOFEED_TRADE_DATE_FORMAT).ToUpper();



                                                        // The raw day count feeds time to expiry before
                                                        // rounding, so 182.5 days gives 0.5 years.
                                                        double nDaysRaw = GetDaysUntilExpiration(d1, retDateExp);
                                                        nDaysUntilExpiration = Math.Round(nDaysRaw, 4);
                                                        nTimeToExpiry = (nDaysRaw / 365);
                                                        nTimeToExpiry = Math.Round(nTimeToExpiry, 8);
                                                        // Call moneyness and payoff, with the same
                                                        // comparisons and floor as in the text-key branch.
                                                        if (strOptionType.StartsWith("C"))
                                                        {
                                                            if (nStrikePrice < nSpotPrice)
                                                            {
                                                                strinTheMoney = INFOFEED_IN_THE_MONEY;
                                                            }
                                                            else if (nStrikePrice > nSpotPrice)
                                                            {
                                                                strinTheMoney = INFOFEED_OUT_THE_MONEY;
                                                            }
                                                            else
                                                            {
                                                                strinTheMoney = INFOFEED_AT_THE_MONEY;
                                                            }
                                                            nPayOff = Math.Max(nSpotPrice - nStrikePrice, 0);
                                                            nPayOff = Math.Round(nPayOff, 8);

                                                        }
                                                        else if (strOptionType.StartsWith("P"))
                                                        {
                                                            // Put moneyness and payoff mirror the call case:
                                                            // strike 100 and spot 90 give in the money with a
                                                            // payoff of 10.
                                                            if (nStrikePrice < nSpotPrice)
                                                            {
                                                                strinTheMoney = INFOFEED_OUT_THE_MONEY;
                                                            }
                                                            else if (nStrikePrice > nSpotPrice)
                                                            {
                                                                strinTheMoney = INFOFEED_IN_THE_MONEY;
                                                            }
                                                            else
                                                            {
                                                                strinTheMoney = INFOFEED_AT_THE_MONEY;
                                                            }
                                                            nPayOff = Math.Max(nStrikePrice - nSpotPrice, 0);
                                                            nPayOff = Math.Round(nPayOff, 8);
                                                        }

                                                        // The name takes its description, expiry and type
                                                        // parts from form members, and only the strike from
                                                        // this row.
                                                        stringOptionName = Description + " " + m_strExpiryDateForKey + " " + nStrikePrice + " " + m_strOptionTypeForKey;
                                                        if (!bIsObjVALexponential)
                                                        {
                                                            // The implied volatility is solved from the row's
                                                            // market price whatever the row's volatility cell
                                                            // holds.
                                                            nCalculatedImpliedvoaltility = CalculateImpliedVolatility(nSpotPrice,
                                                                    nStrikePrice, nDividendYield, nTimeToExpiry, nRate, nMarketPrice, strOptionType, strOptionCalchMethodName);
                                                            nCalculatedImpliedvoaltility = Math.Round(nCalculatedImpliedvoaltility, 8);
                                                            // With no volatility in the row, the implied value
                                                            // drives pricing and the Greeks, while the percent
                                                            // passed on stays zero.
                                                            if (nVolatility == 0.0)
                                                            {
                                                                nVolatility = nCalculatedImpliedvoaltility;
                                                                nVolatilityinpercent = 0.0;
                                                            }

                                                            // A method name that matches none of these constants
                                                            // leaves the theoretical price from before in place.
                                                            if (strOptionCalchMethodName == INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES || strOptionCalchMethodName == INFOFEED_CALCULATION_METHOD_GERMAN_KOHLHAGEN)
                                                            {
                                                                nTheoriticalPrice = CalculateTheoreticalPrice(nSpotPrice, nStrikePrice,
                                                                nDividendYield, nTimeToExpiry, nRate, nVolatility, strOptionType);
                                                                nTheoriticalPrice = Math.Round(nTheoriticalPrice, 8);
                                                            }
                                                            else if (strOptionCalchMethodName == INFOFEED_CALCULATION_METHOD_COX_ROSS_RUBINSTEIN)
                                                            {
                                                                nTheoriticalPrice = CalculateTheoreticalPriceForCRR(nSpotPrice, nStrikePrice,
                                                               nDividendYield, nTimeToExpiry, nRate, nVolatility, strOptionType);
                                                                nTheoriticalPrice = Math.Round(nTheoriticalPrice, 8);
                                                            }

                                                            // FRho follows the segment: zero for Black-Scholes
                                                            // or Cox-Ross-Rubinstein on the listed segments, and
                                                            // always computed for the NSE_CDS strategy id.
                                                            switch (nStrategyTypeID)
                                                            {
                                                                case (Int32)CCommonConstants.InfoFeedSegmentId.NCX_NCDEX:
                                                                case (Int32)CCommonConstants.InfoFeedSegmentId.NSE_EQ:
                                                                case (Int32)CCommonConstants.InfoFeedSegmentId.NFO:
                                                                case (Int32)CCommonConstants.InfoFeedSegmentId.MCX:
                                                                    if (strOptionCalchMethodName == INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES || strOptionCalchMethodName == INFOFEED_CALCULATION_METHOD_COX_ROSS_RUBINSTEIN)
                                                                    {
                                                                        nFRho = 0;

                                                                    }
                                                                    else
                                                                    {
                                                                        nFRho = CalculateFRho(nSpotPrice, nStrikePrice, nDividendYield,
                                                                        nTimeToExpiry, nRate, nVolatility, strOptionType);
                                                                        nFRho = Math.Round(nFRho, 8);
                                                                    }
                                                                    break;
                                                                case (Int32)CCommonConstants.InfoFeedSegmentId.NSE_CDS:
                                                                    nFRho = CalculateFRho(nSpotPrice, nStrikePrice, nDividendYield,
                                                        nTimeToExpiry, nRate, nVolatility, strOptionType);
                                                                    nFRho = Math.Round(nFRho, 8);
                                                                    break;
                                                            }

                                                            // A zero spot can only come from an empty key or an
                                                            // unrecognised segment, because a zero raw spot
                                                            // returned earlier.
                                                            if (nSpotPrice == 0)
                                                            {
                                                                ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value = "";
                                                            }
                                                            else
                                                            {
                                                                // Two decimals for NFO, MCX, NCDEX and NSE_EQ, and
                                                                // four otherwise.
                                                                switch (nStrategyTypeID)
                                                                {
                                                                    case (Int32)CCommonConstants.InfoFeedSegmentId.NFO:
                                                                    case (Int32)CCommonConstants.InfoFeedSegmentId.MCX:
                                                                    case (Int32)CCommonConstants.InfoFeedSegmentId.NCX_NCDEX:
                                                                    case (Int32)CCommonConstants.InfoFeedSegmentId.NSE_EQ:
                                                                        ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value = nSpotPrice.ToString("0.00");
                                                                        break;
                                                                    default:
                                                                        ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value = nSpotPrice.ToString("0.0000");
                                                                        break;
                                                                }

                                                            }
                                                            // A zero market price is shown blank instead of
                                                            // formatted.
                                                            if (nMarketPrice == 0)
                                                            {
                                                                ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NMARKET_PRICE].Value = "";
                                                            }
                                                            else
                                                            {
                                                                switch (nStrategyTypeID)
                                                                {
                                                                    case (Int32)CCommonConstants.InfoFeedSegmentId.NFO:
                                                                    case (Int32)CCommonConstants.InfoFeedSegmentId.MCX:
                                                                    case (Int32)CCommonConstants.InfoFeedSegmentId.NCX_NCDEX:
                                                                    case (Int32)CCommonConstants.InfoFeedSegmentId.NSE_EQ:
                                                                        ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NMARKET_PRICE].Value = nMarketPrice.ToString("0.00");
                                                                        break;
                                                                    default:
                                                                        ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NMARKET_PRICE].Value = nMarketPrice.ToString("0.0000");
                                                                        break;
                                                                }

                                                            }
                                                            //Greeks
                                                            nDelta = CalculateDelta(nSpotPrice, nStrikePrice, nDividendYield, nTimeToExpiry,
                                                            nRate, nVolatility, strOptionType);
                                                            // The Greeks are rounded to eight places. They use
                                                            // nVolatility, which may be the implied value set
                                                            // above.
                                                            nDelta = Math.Round(nDelta, 8);
                                                            nGamma = CalculateGamma(nSpotPrice, nStrikePrice, nDividendYield, nTimeToExpiry,
                                                            nRate, nVolatility, strOptionType);
                                                            nGamma = Math.Round(nGamma, 8);
                                                            nVega = CalculateVega(nSpotPrice, nStrikePrice, nDividendYield, nTimeToExpiry,
                                                            nRate, nVolatility, strOptionType);
                                                            nVega = Math.Round(nVega, 8);
                                                            nRho = CalculateRho(nSpotPrice, nStrikePrice, nDividendYield, nTimeToExpiry,
                                                            nRate, nVolatility, strOptionType);
                                                            nRho = Math.Round(nRho, 8);
                                                            nTheta = CalculateTheta(nSpotPrice, nStrikePrice, nDividendYield, nTimeToExpiry,
                                                            nRate, nVolatility, strOptionType);
                                                            nTheta = Math.Round(nTheta, 8);


                                                            // The computed results and the percent inputs are
                                                            // handed to UpdateRecordsInGridView for this row.
                                                            UpdateRecordsInGridView(intRowID, stringOptionName, nSpotPrice, nStrikePrice,
                                                            strOptionType, strinTheMoney, nPayOff, nTheoriticalPrice, nMarketPrice, nCalculatedImpliedvoaltility,
                                                         nDelta, nGamma, nVega, nTheta, nRho, nFRho,
                                                         stringTradeDate, strExpiryDate, nDaysUntilExpiration, nVolatilityinpercent, nRateinpercent, nDividendYieldinpercent);
                                                        }
                                                        else
                                                        {


                                                            // The expired row keeps its spot display. NCDEX
                                                            // falls to the four-decimal case here, as in the
                                                            // text-key branch.
                                                            if (nSpotPrice == 0)
                                                            {
                                                                ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value = "";
                                                            }
                                                            else if (nStrategyTypeID == (int)CCommonConstants.InfoFeedSegmentId.MCX || nStrategyTypeID == (int)CCommonConstants.InfoFeedSegmentId.NSE_EQ || nStrategyTypeID == (int)CCommonConstants.InfoFeedSegmentId.NFO)
                                                            {
                                                                ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value = nSpotPrice.ToString("0.00");
                                                            }
                                                            else
                                                            {
                                                                ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value = nSpotPrice.ToString("0.0000");
                                                            }
                                                            // The strike cell is blanked when zero and otherwise
                                                            // rewritten with the parsed number.
                                                            if (nStrikePrice == 0)
                                                            {
                                                                ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NSTRIKE_PRICE].Value = "";
                                                            }
                                                            else
                                                            {
                                                                ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NSTRIKE_PRICE].Value = nStrikePrice;
                                                            }
                                                            ((DataGridView)m_dgvGridView).Rows[intRowID].Cells["sOptionType"].Value = strOptionType;

                                                            // Moneyness and payoff are shown only if the row has
                                                            // a market price or a volatility. Otherwise both
                                                            // cells are blanked.
                                                            if ((nMarketPrice == 0.0) && (nVolatilityinpercent == 0.0))
                                                            {
                                                                ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_SAIO].Value = ("");
                                                            }
                                                            else
                                                            {
                                                                ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_SAIO].Value = strinTheMoney;
                                                            }

                                                            if ((nMarketPrice == 0.0) && (nVolatilityinpercent == 0.0))
                                                            {
                                                                ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NPAYOFF].Value = "";
                                                            }
                                                            else
                                                            {
                                                                ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NPAYOFF].Value = nPayOff.ToString("0.0000");
                                                            }

                                                            ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NTHEORETICAL_PRICE].Value = "";

                                                            ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NDELTA].Value = "";
                                                            ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NGAMMA].Value = "";
                                                            ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NVEGA].Value = "";
                                                            ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NTHETA].Value = "";
                                                            ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NRHO].Value = "";
                                                            // Market price formatting for expired rows: NCDEX is
                                                            // not in the two-decimal list, so it shows four
                                                            // places.
                                                            if (nMarketPrice == 0)
                                                            {
                                                                ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NMARKET_PRICE].Value = "";
                                                            }
                                                            else
                                                            {
                                                                switch (nStrategyTypeID)
                                                                {
                                                                    case (Int32)CCommonConstants.InfoFeedSegmentId.NFO:
                                                                    case (Int32)CCommonConstants.InfoFeedSegmentId.MCX:
                                                                    case (Int32)CCommonConstants.InfoFeedSegmentId.NSE_EQ:
                                                                        ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NMARKET_PRICE].Value = nMarketPrice.ToString("0.00");
                                                                        break;
                                                                    default:
                                                                        ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NMARKET_PRICE].Value = nMarketPrice.ToString("0.0000");
                                                                        break;
                                                                }

                                                            }
                                                            ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY].Value = "";
                                                            ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_SCALCULATIONDATE].Value = stringTradeDate;
                                                            ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_SEXPDATE].Value = strExpiryDate;
                                                            ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NDAYS].Value = nDaysUntilExpiration;
                                                            // A zero volatility percent is written as blank.
                                                            // Rate and dividend percents are always written back
                                                            // as numbers.
                                                            if (nVolatilityinpercent == 0.0)
                                                            {
                                                                ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NVOLATILITY_PERCENT].Value = "";
                                                            }
                                                            else
                                                            {
                                                                ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NVOLATILITY_PERCENT].Value = nVolatilityinpercent;
                                                            }
                                                            ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NRATE_PERCENT].Value = nRateinpercent;
                                                            ((DataGridView)m_dgvGridView).Rows[intRowID].Cells[TERMINAL_COLUMN_NAME_NDIVIDEND_YIELD_PERCENT].Value = nDividendYieldinpercent;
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
            catch (Exception)
            {
                //Do not use any messageboxes to capture exception in this function as this
                //function will be called for every alert calculation, and would lead to numerous 
                //messageboxes
            }
        }
    }
}
