/*
 * Builds the leg, Greek and payoff tables for guts option strategies, plus payoff ladders for
 * spreads, straddles, strangles and covered calls, all driven by the pipe-separated strategy
 * record in m_strDetails. FillLongGuts reads market premiums from the call and put lookup tables,
 * solves implied volatility and Greeks for each leg, writes two leg rows and a TOTAL row to
 * m_objDataTable, stores lot size, expiry days, break-evens and average IV in fields, then calls
 * CalculatePayOffForGuts and binds the payoff grid. FillGutsForWhatIF reprices both legs from the
 * what-if spot, days and volatility into m_objWhatIFDataTable, reading fields that a fill such as
 * FillLongGuts sets. Each CalculatePayOff method clears m_objPayOffDataTable, builds a sorted
 * ladder of prices in steps of f_nDiff around the break-evens, and adds one P/L row per price.
 * GetDaysForWhatIF turns a day count into a fraction of a 365-day year measured back from the
 * expiry cut-off.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using TickerPlant_Common;
using FennoRel;
using TorveZo;

namespace TickerPlant_UI
{
    public partial class CFrmOptionStrategyDetails : frmUIBaseAsync, IGeneralUIWindow
    {
        #region "Fill Functions"

        //Long Guts
        private void FillLongGuts()
        {
            // Fills the strategy table with a BUY call leg, a BUY put leg and a TOTAL row for a
            // long guts position, then sets the break-even, max-loss, expiry-day and average-IV
            // fields and fills the payoff table from them. Any exception stops the fill at that
            // point and is only written to the error log. Such exceptions include too few fields
            // in m_strDetails, a non-numeric field, or a strike with no lookup entry. Rows added
            // before the failure stay in the table.
            try
            {
                // Cleared first so that refilling after a change replaces the previous legs
                // instead of appending to them.
                m_objDataTable.Clear();

                // Fields read from the pipe-separated record: 0 symbol, 2 put strike, 3 call
                // strike, 4 expiry, 5 lot size, 6 break-even, 7 the value later passed as the
                // ladder step, 9 max loss, 10 option type, 11 percentage.
                String[] strStrategyDetails = m_strDetails.Split('|');
                double nPremium1 = 0;
                double nPremium2 = 0;

                // Convert.ToInt32 needs an integer string here; a value such as 50.5 throws
                // FormatException and the catch ends the fill.
                m_nLotSize = Convert.ToInt32(strStrategyDetails[5]);
                // Replaced near the end of the method by the computed upper break-even, so only
                // that later value reaches the payoff calculation.
                m_nBreakEven = Convert.ToDouble(strStrategyDetails[6]);
                m_nPercentage = Convert.ToInt32(strStrategyDetails[11]);
                // Compared only against OPTCUR, to choose how many decimals the TOTAL premium
                // shows.
                m_strOption = strStrategyDetails[10].ToString();
                // Despite its name, this value is passed to CalculatePayOffForGuts as f_nDiff, the
                // spacing between prices in the payoff ladder.
                double nMaxLoss = Convert.ToDouble(strStrategyDetails[7]);
                Symbol = strStrategyDetails[0].ToString();
                m_strExpiry = strStrategyDetails[4].ToString();

                // The call leg is priced at the field 3 strike and the put leg at the field 2
                // strike, the same mapping CalculatePayOffForGuts and FillGutsForWhatIF use.
                double nStrikePrice1 = Convert.ToDouble(strStrategyDetails[2]);
                double nStrikePrice2 = Convert.ToDouble(strStrategyDetails[3]);

                string[] strDetails1;
                string[] strDetails2;

                // Side, premiums and costs keep these defaults unless the strategy is long guts,
                // so any other strategy code yields legs with zero premium and an empty side.
                string strSide = "";
                double nTotalCost1 = 0;
                double nTotalCost2 = 0;

                double nDelta1 = 0, nDelta2 = 0;
                double nGamma1 = 0, nGamma2 = 0;
                double nTheta1 = 0, nTheta2 = 0;
                double nVega1 = 0, nVega2 = 0;


                // Each lookup entry is a pipe-separated string whose element 1 is read as the
                // leg's market premium. The keys are the parsed strike doubles, so a strike with
                // no entry makes this line throw and the catch ends the fill.
                strDetails1 = m_objHashForCE[nStrikePrice2].ToString().Split('|');
                strDetails2 = m_objHashForPE[nStrikePrice1].ToString().Split('|');


                // Buying both legs is a debit, so each total cost is negative: a premium of 12 on
                // a lot of 50 gives −600.
                if (m_strStrategy == OPTION_STRATEGY_LONG_GUTS)
                {
                    nPremium1 = Convert.ToDouble(strDetails1[1]);
                    nPremium2 = Convert.ToDouble(strDetails2[1]);

                    nTotalCost1 = (-1) * nPremium1 * m_nLotSize;
                    nTotalCost2 = (-1) * nPremium2 * m_nLotSize;

                    strSide = "BUY";
                }

                // Must be set before the volatility and Greek calls below, which all take it as
                // input; FillGutsForWhatIF also checks the what-if days against this field.
                m_nExpiryDays = CCommonOptionCalFunctions.GetDays(strStrategyDetails[4].ToString());
                DataRow dataRowLeg = m_objDataTable.NewRow();
                // The leg row shows the premium negated, so a bought leg displays a negative
                // premium beside its negative total cost.
                CreateLeg(ref dataRowLeg, Symbol, nStrikePrice2 + "", m_strExpiry, m_nLotSize, "CALL", strSide, (-1) * nPremium1, nTotalCost1);

                // Implied volatility is solved from the observed call premium and then fed to each
                // Greek of this leg, so the Greeks reflect the market price rather than a fixed
                // volatility.
                double nIV1 = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, nStrikePrice2, 0, m_nExpiryDays, 0, nPremium1, "CALL");
                nDelta1 = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, nStrikePrice2, 0, m_nExpiryDays, 0, nIV1, "CALL");
                nGamma1 = CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice, nStrikePrice2, 0, m_nExpiryDays, 0, nIV1, "CALL");
                nTheta1 = CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice, nStrikePrice2, 0, m_nExpiryDays, 0, nIV1, "CALL");
                nVega1 = CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice, nStrikePrice2, 0, m_nExpiryDays, 0, nIV1, "CALL");

                // A Greek that comes back NaN is shown and summed as 0, which keeps the TOTAL row
                // numeric; the implied volatility itself is not cleared and still feeds the
                // average below.
                if (Double.IsNaN(nDelta1))
                    nDelta1 = 0;
                if (Double.IsNaN(nGamma1))
                    nGamma1 = 0;
                if (Double.IsNaN(nTheta1))
                    nTheta1 = 0;
                if (Double.IsNaN(nVega1))
                    nVega1 = 0;

                dataRowLeg[TERMINAL_COLUMN_NAME_NDELTA] = nDelta1.ToString(SCREEN_FORMAT_FOUR_DECIMAL);
                dataRowLeg[TERMINAL_COLUMN_NAME_NGAMMA] = nGamma1.ToString(SCREEN_FORMAT_FOUR_DECIMAL);
                dataRowLeg[TERMINAL_COLUMN_NAME_NTHETA] = nTheta1.ToString(SCREEN_FORMAT_FOUR_DECIMAL);
                dataRowLeg[TERMINAL_COLUMN_NAME_NVEGA] = nVega1.ToString(SCREEN_FORMAT_FOUR_DECIMAL);
                m_objDataTable.Rows.Add(dataRowLeg);

                DataRow dataRowLeg2 = m_objDataTable.NewRow();
                // The put leg repeats the call leg's steps at the field 2 strike with the second
                // premium.
                CreateLeg(ref dataRowLeg2, Symbol, nStrikePrice1 + "", m_strExpiry, m_nLotSize, "PUT", strSide, (-1) * nPremium2, nTotalCost2);

                double nIV2 = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, nStrikePrice1, 0, m_nExpiryDays, 0, nPremium2, "PUT");
                nDelta2 = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, nStrikePrice1, 0, m_nExpiryDays, 0, nIV2, "PUT");
                nGamma2 = CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice, nStrikePrice1, 0, m_nExpiryDays, 0, nIV2, "PUT");
                nTheta2 = CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice, nStrikePrice1, 0, m_nExpiryDays, 0, nIV2, "PUT");
                nVega2 = CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice, nStrikePrice1, 0, m_nExpiryDays, 0, nIV2, "PUT");

                if (Double.IsNaN(nDelta2))
                    nDelta2 = 0;
                if (Double.IsNaN(nGamma2))
                    nGamma2 = 0;
                if (Double.IsNaN(nTheta2))
                    nTheta2 = 0;
                if (Double.IsNaN(nVega2))
                    nVega2 = 0;

                dataRowLeg2[TERMINAL_COLUMN_NAME_NDELTA] = nDelta2.ToString(SCREEN_FORMAT_FOUR_DECIMAL);
                dataRowLeg2[TERMINAL_COLUMN_NAME_NGAMMA] = nGamma2.ToString(SCREEN_FORMAT_FOUR_DECIMAL);
                dataRowLeg2[TERMINAL_COLUMN_NAME_NTHETA] = nTheta2.ToString(SCREEN_FORMAT_FOUR_DECIMAL);
                dataRowLeg2[TERMINAL_COLUMN_NAME_NVEGA] = nVega2.ToString(SCREEN_FORMAT_FOUR_DECIMAL);
                m_objDataTable.Rows.Add(dataRowLeg2);

                // The TOTAL row adds the two legs: premiums of 12 and 8 show −20, and costs of
                // −600 and −400 show −1000.
                DataRow dataRow = m_objDataTable.NewRow();
                dataRow[TERMINAL_COLUMN_SACTIONNAME] = "TOTAL";
                // Only the OPTCUR option type shows the premium with four decimals; other types
                // use the standard option format, which the total cost uses in both cases.
                if (m_strOption == "OPTCUR")
                {
                    dataRow[TERMINAL_COLUMN_PREMIUM] = (-1 * (nPremium1 + nPremium2)).ToString(SCREEN_FORMAT_FOUR_DECIMAL);

                }
                else
                {
                    dataRow[TERMINAL_COLUMN_PREMIUM] = (-1 * (nPremium1 + nPremium2)).ToString(SCREEN_FORMAT_OPT);
                }
                dataRow[TERMINAL_COLUMN_TOTAL_COST] = (nTotalCost1 + nTotalCost2).ToString(SCREEN_FORMAT_OPT);
                dataRow[TERMINAL_COLUMN_NAME_NDELTA] = (nDelta1 + nDelta2).ToString(SCREEN_FORMAT_FOUR_DECIMAL);
                dataRow[TERMINAL_COLUMN_NAME_NGAMMA] = (nGamma1 + nGamma2).ToString(SCREEN_FORMAT_FOUR_DECIMAL);
                dataRow[TERMINAL_COLUMN_NAME_NTHETA] = (nTheta1 + nTheta2).ToString(SCREEN_FORMAT_FOUR_DECIMAL);
                dataRow[TERMINAL_COLUMN_NAME_NVEGA] = (nVega1 + nVega2).ToString(SCREEN_FORMAT_FOUR_DECIMAL);
                m_objDataTable.Rows.Add(dataRow);

                // Field 9 becomes the max loss handed to the payoff method. Each break-even sits
                // one combined premium beyond a strike: with a call strike of 100, a put strike of
                // 110 and premiums of 12 and 8, the upper is 100 + 20 = 120 and the lower is 110 −
                // 20 = 90.
                m_nMaxLoss = Convert.ToDouble(strStrategyDetails[9]);
                m_nBreakEven = nStrikePrice2 + (nPremium1 + nPremium2);
                m_nBreakEven2 = nStrikePrice1 - (nPremium1 + nPremium2);

                // A plain mean of the two legs' implied volatilities, with no weighting by premium
                // or strike.
                m_nAvgIV = (nIV1 + nIV2) / 2;

                if (DateTime.Now.Hour > 16.5)
                {
                    m_nExpiryDays -= 0;
                }

                // Premiums are passed as positive amounts and m_nMaxLoss sets the flat loss
                // between the strikes. The payoff method clears and refills m_objPayOffDataTable,
                // so the grid is bound only after it returns.
                CalculatePayOffForGuts(nPremium1, nPremium2, m_nBreakEven, m_nBreakEven2, m_nLotSize, nMaxLoss, m_nMaxProfit, m_nMaxLoss);

                m_dgvPayOff.DataSource = m_objPayOffDataTable;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "FillBullCallSpread()", exp.Message, 3);
            }
        }


        #endregion

        #region "Fill Functions With What If Analysis"

        //Long Guts
        private void FillGutsForWhatIF()
        {
            // Reprices both guts legs at the what-if spot, days and volatility and writes two leg
            // rows plus a TOTAL row to m_objWhatIFDataTable, for long or short guts. It reads
            // m_nLotSize, m_nExpiryDays, m_strExpiry, m_strOption and Symbol as left by an earlier
            // fill. It compares its prices with the amounts already shown in the strategy grid.
            // Errors are only logged, leaving any rows already added.
            try
            {
                // Outside what-if mode nothing is changed, not even the what-if table.
                if (m_boolIsWhatif == false)
                {
                    return;
                }

                 // Cleared before the day check, so an invalid day count leaves the what-if table
                 // empty rather than showing earlier figures.
                 m_objWhatIFDataTable.Clear();
                    String[] strStrategyDetails = m_strDetails.Split('|');


                    double nPremium1 = 0;
                    double nPremium2 = 0;
                    double nMaxLoss = Convert.ToDouble(strStrategyDetails[7]);
                    // What-if days beyond the current days to expiry are rejected with a message;
                    // an equal count is accepted.
                    if (m_nWhatIfDays > m_nExpiryDays)
                    {
                        CTerminalMessageBox.Show("Invalid Days.");
                        return;
                    }
                    string strSide = "";
                    // Long guts stores each theoretical price negated as a debit and marks the
                    // legs BUY. Short guts keeps it positive as a credit and marks them SELL. Any
                    // other strategy leaves both premiums at 0 and the side empty.
                    if (m_strStrategy == OPTION_STRATEGY_LONG_GUTS)
                    {
                        double nStrikePrice1 =  Convert.ToDouble(strStrategyDetails[3]);
                        m_objHashForCE[nStrikePrice1].ToString().Split('|');
						
						
                        double nStrikePrice3 = Convert.ToDouble(strStrategyDetails[2]);
                        m_objHashForPE[nStrikePrice3].ToString().Split('|');

                        strSide = "BUY";

                        // Theoretical prices take m_nWhatIfIV as the volatility directly, so no
                        // implied volatility is solved in what-if mode; field 3 again gives the
                        // call strike and field 2 the put strike.
                        nPremium1 = (-1) * CCommonOptionCalFunctions.CalculateTheoreticalPrice(m_nWhatIfSpot, Convert.ToDouble(strStrategyDetails[3]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, "CALL");
                        nPremium2 = (-1) * CCommonOptionCalFunctions.CalculateTheoreticalPrice(m_nWhatIfSpot, Convert.ToDouble(strStrategyDetails[2]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, "PUT");
                    }
                    else if (m_strStrategy == OPTION_STRATEGY_SHORT_GUTS)
                    {
                        double nStrikePrice1 = Convert.ToDouble(strStrategyDetails[3]);
                        m_objHashForCE[nStrikePrice1].ToString().Split('|');



                        double nStrikePrice3 = Convert.ToDouble(strStrategyDetails[2]);
                        m_objHashForPE[nStrikePrice3].ToString().Split('|');

                        strSide = "SELL";

                        nPremium1 = CCommonOptionCalFunctions.CalculateTheoreticalPrice(m_nWhatIfSpot, Convert.ToDouble(strStrategyDetails[3]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, "CALL");
                        nPremium2 = CCommonOptionCalFunctions.CalculateTheoreticalPrice(m_nWhatIfSpot, Convert.ToDouble(strStrategyDetails[2]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, "PUT");
                    }

                    // A price that cannot be computed counts as 0, so the P/L and totals below
                    // stay numeric.
                    if (Double.IsNaN(nPremium1))
                    {
                         nPremium1 = 0;
                    }
                    if (Double.IsNaN(nPremium2))
                    {
                         nPremium2 = 0;
                    }

                    // Signed value of each leg for the whole lot: a long call priced at 15 on a
                    // lot of 50 gives −15 × 50 = −750.
                    double nTotalPremium1 = nPremium1 * m_nLotSize;
                    double nTotalPremium2 = nPremium2 * m_nLotSize;

                    // Item 7 of strategy-grid rows 0 and 1 is taken as each leg's existing amount.
                    // That grid must therefore be bound to a DataTable with at least two rows, in
                    // call-then-put order, holding numbers there. P/L is that amount minus the
                    // what-if value: −600 − (−750) = 150.
                    double nPL1 = (Convert.ToDouble(((DataTable)m_dgvStrategy.DataSource).Rows[0].ItemArray[7]) - (nTotalPremium1));
                    double nPL2 = (Convert.ToDouble(((DataTable)m_dgvStrategy.DataSource).Rows[1].ItemArray[7]) - (nTotalPremium2));

                    if (Double.IsNaN(nPL1))
                    {
                        nPL1 = 0;
                    }

                    // Here the leg's P/L, not a cost, fills the last CreateLeg argument, and the
                    // premium already carries its sign.
                    DataRow LegDataRow1 = m_objWhatIFDataTable.NewRow();
                    CreateLeg(ref LegDataRow1, Symbol, strStrategyDetails[3], m_strExpiry, m_nLotSize, "CALL", strSide, nPremium1, nPL1);

                    // Greeks use the what-if inputs and are computed for a bought option, then
                    // negated below for short positions.
                    double nDelta1 = 0, nGamma1 = 0, nTheta1 = 0, nVega1 = 0;
                    nDelta1 = CCommonOptionCalFunctions.CalculateDelta(m_nWhatIfSpot, Convert.ToDouble(strStrategyDetails[3]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, "CALL");
                    nGamma1 = CCommonOptionCalFunctions.CalculateGamma(m_nWhatIfSpot, Convert.ToDouble(strStrategyDetails[3]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, "CALL");
                    nTheta1 = CCommonOptionCalFunctions.CalculateTheta(m_nWhatIfSpot, Convert.ToDouble(strStrategyDetails[3]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, "CALL");
                    nVega1 = CCommonOptionCalFunctions.CalculateVega(m_nWhatIfSpot, Convert.ToDouble(strStrategyDetails[3]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, "CALL");

                    // The short straddle and short strangle codes are tested here as well as short
                    // guts; for any of them this leg's Greeks are negated, and because negating
                    // NaN gives NaN the NaN checks after the flip still apply.
                    if (m_strStrategy == NETURAL_SHORT_STRADLE || m_strStrategy == NETURAL_SHORT_STRANGLE || m_strStrategy == OPTION_STRATEGY_SHORT_GUTS)
                    {
                        nDelta1 = nDelta1 * (-1);
                        nGamma1 = nGamma1 * (-1);
                        nTheta1 = nTheta1 * (-1);
                        nVega1 = nVega1 * (-1);
                    }

                    if (Double.IsNaN(nDelta1))
                        nDelta1 = 0;
                    if (Double.IsNaN(nGamma1))
                        nGamma1 = 0;
                    if (Double.IsNaN(nTheta1))
                        nTheta1 = 0;
                    if (Double.IsNaN(nVega1))
                        nVega1 = 0;

                    LegDataRow1[TERMINAL_COLUMN_NAME_NDELTA] = nDelta1.ToString(SCREEN_FORMAT_FOUR_DECIMAL);
                    LegDataRow1[TERMINAL_COLUMN_NAME_NGAMMA] = nGamma1.ToString(SCREEN_FORMAT_FOUR_DECIMAL);
                    LegDataRow1[TERMINAL_COLUMN_NAME_NTHETA] = nTheta1.ToString(SCREEN_FORMAT_FOUR_DECIMAL);
                    LegDataRow1[TERMINAL_COLUMN_NAME_NVEGA] = nVega1.ToString(SCREEN_FORMAT_FOUR_DECIMAL);
                    m_objWhatIFDataTable.Rows.Add(LegDataRow1);



                    // nPL2 is checked here, just before the put leg first uses it.
                    if (Double.IsNaN(nPL2))
                    {
                        nPL2 = 0;
                    }

                    DataRow LegDataRow2 = m_objWhatIFDataTable.NewRow();
                    // The put leg mirrors the call leg at the field 2 strike, with the same sign
                    // flip for short strategies.
                    CreateLeg(ref LegDataRow2, Symbol, strStrategyDetails[2], m_strExpiry, m_nLotSize, "PUT", strSide, nPremium2, nPL2);

                    double nDelta2 = 0, nGamma2 = 0, nTheta2 = 0, nVega2 = 0;
                    nDelta2 = CCommonOptionCalFunctions.CalculateDelta(m_nWhatIfSpot, Convert.ToDouble(strStrategyDetails[2]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, "PUT");
                    nGamma2 = CCommonOptionCalFunctions.CalculateGamma(m_nWhatIfSpot, Convert.ToDouble(strStrategyDetails[2]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, "PUT");
                    nTheta2 = CCommonOptionCalFunctions.CalculateTheta(m_nWhatIfSpot, Convert.ToDouble(strStrategyDetails[2]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, "PUT");
                    nVega2 = CCommonOptionCalFunctions.CalculateVega(m_nWhatIfSpot, Convert.ToDouble(strStrategyDetails[2]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, "PUT");

                    if (m_strStrategy == NETURAL_SHORT_STRADLE || m_strStrategy == NETURAL_SHORT_STRANGLE || m_strStrategy == OPTION_STRATEGY_SHORT_GUTS)
                    {
                        nDelta2 = nDelta2 * (-1);
                        nGamma2 = nGamma2 * (-1);
                        nTheta2 = nTheta2 * (-1);
                        nVega2 = nVega2 * (-1);
                    }

                    if (Double.IsNaN(nDelta2))
                        nDelta2 = 0;
                    if (Double.IsNaN(nGamma2))
                        nGamma2 = 0;
                    if (Double.IsNaN(nTheta2))
                        nTheta2 = 0;
                    if (Double.IsNaN(nVega2))
                        nVega2 = 0;

                    LegDataRow2[TERMINAL_COLUMN_NAME_NDELTA] = nDelta2.ToString(SCREEN_FORMAT_FOUR_DECIMAL);
                    LegDataRow2[TERMINAL_COLUMN_NAME_NGAMMA] = nGamma2.ToString(SCREEN_FORMAT_FOUR_DECIMAL);
                    LegDataRow2[TERMINAL_COLUMN_NAME_NTHETA] = nTheta2.ToString(SCREEN_FORMAT_FOUR_DECIMAL);
                    LegDataRow2[TERMINAL_COLUMN_NAME_NVEGA] = nVega2.ToString(SCREEN_FORMAT_FOUR_DECIMAL);
                    m_objWhatIFDataTable.Rows.Add(LegDataRow2);

                     


                    // Unlike the main fill's TOTAL row, this one also shows the lot size as
                    // quantity, and the premium sum is not negated because each premium already
                    // carries its sign.
                    DataRow objDataRow = m_objWhatIFDataTable.NewRow();
                    objDataRow[TERMINAL_COLUMN_QTY] = m_nLotSize.ToString();
                    objDataRow[TERMINAL_COLUMN_SACTIONNAME] = "TOTAL";
                    if (m_strOption == "OPTCUR")
                    {
                        objDataRow[TERMINAL_COLUMN_PREMIUM] = (nPremium1 + nPremium2).ToString(SCREEN_FORMAT_FOUR_DECIMAL);
                    }
                    else
                    {
                        objDataRow[TERMINAL_COLUMN_PREMIUM] = (nPremium1 + nPremium2).ToString(SCREEN_FORMAT_OPT);
                    }
                    // Total P/L is the plain sum of both legs' P/L, each already NaN-checked.
                    objDataRow[TERMINAL_COLUMN_TOTAL_COST] = (nPL1 + nPL2).ToString(SCREEN_FORMAT_OPT);
                    objDataRow[TERMINAL_COLUMN_NAME_NDELTA] = (nDelta1 + nDelta2).ToString(SCREEN_FORMAT_FOUR_DECIMAL);
                    objDataRow[TERMINAL_COLUMN_NAME_NGAMMA] = (nGamma1 + nGamma2).ToString(SCREEN_FORMAT_FOUR_DECIMAL);
                    objDataRow[TERMINAL_COLUMN_NAME_NTHETA] = (nTheta1 + nTheta2).ToString(SCREEN_FORMAT_FOUR_DECIMAL);
                    objDataRow[TERMINAL_COLUMN_NAME_NVEGA] = (nVega1 + nVega2).ToString(SCREEN_FORMAT_FOUR_DECIMAL);
                    m_objWhatIFDataTable.Rows.Add(objDataRow);
              
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "FillBullCallSpreadWhatIF()", exp.Message, 3);
            }
        }

        #endregion

        #region "Other Private Functions"
        //Added for What IF Calculation for Days
        private double GetDaysForWhatIF(double f_nDaysToExpiry)
        {
            // Converts a number of days before expiry into a fraction of a 365-day year. The
            // expiry parsed from m_strExpiry is moved to 16:30 and turned into a seconds count by
            // CCommonFunctions.ConvertDateTimeToSeconds. That count is added as seconds to a 1
            // January 1980 base, and stepping back f_nDaysToExpiry days gives the start date.
            // GetDaysUntilExpiration then measures from that date to the 16:30 expiry. m_strExpiry
            // must parse as a date or Convert.ToDateTime throws, and this method has no catch.
            DateTime m_datTimeToday = new DateTime(1980, 01, 01);

            DateTime l_datTimeExpiry = Convert.ToDateTime(m_strExpiry).AddHours(16.5);

            double l_nSecondsExpiry = CCommonFunctions.ConvertDateTimeToSeconds(l_datTimeExpiry, "4");

            DateTime l_datTime1 = m_datTimeToday.AddSeconds(l_nSecondsExpiry);
            l_datTime1 = l_datTime1.AddDays(-1 * f_nDaysToExpiry);
            String l_strTradeDate = l_datTime1.ToString(INFOFEED_TRADE_DATE_FORMAT).ToUpper();

            double l_nDaysToExpiry = CCommonOptionCalFunctions.GetDaysUntilExpiration(l_datTime1, l_datTimeExpiry);

            // Scales days to years: if GetDaysUntilExpiration returns 73, the result is 73 / 365 =
            // 0.2.
            double l_nDays = l_nDaysToExpiry / 365.0000;

            return l_nDays;
        }


        //Calculate PayOff for Option Spreads
        private void CalculatePayOffForSpread(double f_nPremium1, double f_nPremium2, double f_nBreakEven, int f_nQty, double f_nDiff, double f_nMaxProfit, double f_nMaxLoss)
        {
            // Fills the payoff table for a two-leg spread: a ladder of prices in steps of f_nDiff
            // around the single break-even, each with a straight-line P/L capped at f_nMaxProfit
            // above and −f_nMaxLoss below. The premium arguments are not read, and clearing first
            // means each call starts from an empty table.
            m_objPayOffDataTable.Clear();
            ArrayList arlStrikes = new ArrayList(); //Added to get strike prices

            // The break-even is rounded to the nearest multiple of f_nDiff, a half step rounding
            // up: with a step of 10, 103 gives 100 and 105 gives 110. The ladder then spans five
            // steps either side, 60 to 160 for an anchor of 110.
            double nRemainder = Convert.ToDouble(f_nBreakEven % f_nDiff);
            double nStrike = 0;
            if (nRemainder < (f_nDiff / 2))
            {
                nStrike = Convert.ToDouble(f_nBreakEven) - nRemainder;
            }
            else
            {
                nStrike = Convert.ToDouble(f_nBreakEven) + (f_nDiff - nRemainder);
            }
            double nLowStrike = nStrike - (f_nDiff * 5);
            double nHighStrike = nStrike + (f_nDiff * 5);

            double nStrkie = nStrike;
            // Two do-while walks fill the list: down from the anchor to the low end, then up from
            // one step above it to the high end. Each walk adds at least one price and the anchor
            // appears once, so an exact multiple yields eleven prices.
            do
            {
                arlStrikes.Add(nStrkie);
                nStrkie = nStrkie - f_nDiff;
            } while (nStrkie >= nLowStrike);

            nStrkie = nStrike + f_nDiff;
            do
            {
                arlStrikes.Add(nStrkie);
                nStrkie = nStrkie + f_nDiff;
            } while (nStrkie <= nHighStrike);

            // Sorting puts the prices in ascending order, since the down walk adds them highest
            // first.
            arlStrikes.Sort();

            double nPL = 0;
            foreach (double nStrikePrice in arlStrikes)
            {
                DataRow objDataRow = m_objPayOffDataTable.NewRow();
                objDataRow[TERMINAL_COLUMN_DISPLAY_NAME_N_STRIKE_PRICE] = nStrikePrice.ToString(SCREEN_FORMAT_OPT);

                // P/L rises with price for bullish spreads and falls for the two bear codes: with
                // break-even 105 and quantity 50, a price of 100 gives −250 for a bull spread and
                // +250 for a bear spread.
                nPL = (nStrikePrice - f_nBreakEven) * f_nQty;
                if (m_strStrategy == BEARISH_BEAR_CALL_SPREAD || m_strStrategy == BEARISH_BEAR_PUT_SPREAD)
                {
                    nPL = (f_nBreakEven - nStrikePrice) * f_nQty;
                }

                // Capping keeps each row within the spread's limits: with both limits at 250, a
                // bull P/L of (120 − 105) × 50 = 750 at 120 shows 250.
                if (nPL > f_nMaxProfit)
                {
                    objDataRow["P/L"] = f_nMaxProfit.ToString(SCREEN_FORMAT_OPT);
                }
                else if (nPL < (-1 * f_nMaxLoss))
                {
                    objDataRow["P/L"] = (-1 * f_nMaxLoss).ToString(SCREEN_FORMAT_OPT);
                }
                else
                {
                    objDataRow["P/L"] = nPL.ToString(SCREEN_FORMAT_OPT);
                }
                m_objPayOffDataTable.Rows.Add(objDataRow);
            }
        }

        /// <summary>
        /// Fills the payoff table for long and short straddles. The ladder runs from five steps
        /// below the rounded lower break-even to five steps above the rounded upper one. Field 2 of
        /// m_strDetails, read as nGap, splits the zone between the break-evens into a side sloping
        /// from each. Any other strategy code leaves the table empty after clearing it, and the
        /// premium and max arguments are not read.
        /// </summary>
        private void CalculatePayOffForStraddle(double f_nPremium1, double f_nPremium2, double f_nBreakEven, double f_nBreakEven2, int f_nQty, double f_nDiff, double f_nMaxProfit, double f_nMaxLoss)
        {
            m_objPayOffDataTable.Clear();
            ArrayList arlStrikes = new ArrayList(); //Added to get strike prices

            // The lower break-even is rounded to the nearest step in double arithmetic: with a
            // step of 10, 87 anchors at 90, giving a low end of 40.
            double nRemainder = Convert.ToDouble(f_nBreakEven2 % f_nDiff);
            double nStrike = 0;
            if (nRemainder < (f_nDiff / 2))
            {
                nStrike = Convert.ToDouble(f_nBreakEven2) - nRemainder;
            }
            else
            {
                nStrike = Convert.ToDouble(f_nBreakEven2) + (f_nDiff - nRemainder);
            }
            double nLowStrike = nStrike - (f_nDiff * 5);

            // For the upper break-even, Convert.ToInt32 rounds the remainder to the nearest
            // integer, half to even, and throws OverflowException when f_nDiff is 0 because the
            // remainder is then NaN. With a step of 10 and 112.6, the remainder 2.6 becomes 3 and
            // the anchor is Math.Round(112.6) − 3 = 113 − 3 = 110.
            nRemainder = Convert.ToInt32(f_nBreakEven % f_nDiff);
            if (nRemainder < (f_nDiff / 2))
            {
                nStrike = Convert.ToDouble(Math.Round(f_nBreakEven, 0)) - nRemainder;
            }
            else
            {
                nStrike = Convert.ToDouble(Math.Round(f_nBreakEven, 0)) + (f_nDiff - nRemainder);
            }
            double nHighStrike = nStrike + (f_nDiff * 5);

            // Walking down from the upper anchor to the low end lets one list cover both
            // break-evens: anchors 90 and 120 with a step of 10 give prices 40 through 170.
            double nStrkie = nStrike;
            do
            {
                arlStrikes.Add(nStrkie);
                nStrkie = nStrkie - f_nDiff;
            } while (nStrkie >= nLowStrike);

            nStrkie = nStrike + f_nDiff;
            do
            {
                arlStrikes.Add(nStrkie);
                nStrkie = nStrkie + f_nDiff;
            } while (nStrkie <= nHighStrike);

            arlStrikes.Sort();

            double nPL = 0;
            String[] strStrategyDetails = m_strDetails.Split('|');
            // nGap is the price inside the zone between the break-evens where the P/L switches
            // from the upper break-even's line to the lower one's.
            double nGap = Convert.ToDouble(strStrategyDetails[2]);

            if (m_strStrategy == NETURAL_LONG_STRADLE)
            {
                foreach (double nStrikePrice in arlStrikes)
                {
                    DataRow objDataRow = m_objPayOffDataTable.NewRow();
                    objDataRow[TERMINAL_COLUMN_DISPLAY_NAME_N_STRIKE_PRICE] = nStrikePrice.ToString(SCREEN_FORMAT_OPT);

                    // A price exactly equal to either break-even matches none of the branches
                    // below and keeps this first assignment.
                    nPL = (nStrikePrice - f_nBreakEven) * f_nQty;
                    // With break-evens 110 and 90, nGap 100 and quantity 50: 120 gives (120 − 110)
                    // × 50 = 500, 80 gives 500, 105 gives (105 − 110) × 50 = −250 and 95 gives (90
                    // − 95) × 50 = −250.
                    if (nStrikePrice > f_nBreakEven)
                        nPL = (nStrikePrice - f_nBreakEven) * f_nQty;
                    else if (nStrikePrice < f_nBreakEven2)
                    {
                        nPL = (f_nBreakEven2 - nStrikePrice) * f_nQty;
                    }
                    else if (nStrikePrice < f_nBreakEven && nStrikePrice > f_nBreakEven2)
                    {
                        if (nStrikePrice > nGap && nStrikePrice < f_nBreakEven)
                            nPL = (nStrikePrice - f_nBreakEven) * f_nQty;
                        else
                            nPL = (f_nBreakEven2 - nStrikePrice) * f_nQty;
                    }
                    objDataRow["P/L"] = nPL.ToString(SCREEN_FORMAT_OPT);
                    m_objPayOffDataTable.Rows.Add(objDataRow);
                }
            }
            else if (m_strStrategy == NETURAL_SHORT_STRADLE)
            {
                foreach (double nStrikePrice in arlStrikes)
                {
                    DataRow objDataRow = m_objPayOffDataTable.NewRow();
                    objDataRow[TERMINAL_COLUMN_DISPLAY_NAME_N_STRIKE_PRICE] = nStrikePrice.ToString(SCREEN_FORMAT_OPT);

                    // Short straddle uses the same branches with each sign reversed, so the same
                    // prices give −500 outside the break-evens and +250 between them; its first
                    // assignment matches the long case.
                    nPL = (nStrikePrice - f_nBreakEven) * f_nQty;
                    if (nStrikePrice > f_nBreakEven)
                        nPL = (f_nBreakEven - nStrikePrice) * f_nQty;
                    else if (nStrikePrice < f_nBreakEven2)
                    {
                        nPL = (nStrikePrice - f_nBreakEven2) * f_nQty;
                    }
                    else if (nStrikePrice < f_nBreakEven && nStrikePrice > f_nBreakEven2)
                    {
                        if (nStrikePrice > nGap && nStrikePrice < f_nBreakEven)
                            nPL = (f_nBreakEven - nStrikePrice) * f_nQty;
                        else
                            nPL = (nStrikePrice - f_nBreakEven2) * f_nQty;
                    }

                    objDataRow["P/L"] = nPL.ToString(SCREEN_FORMAT_OPT);
                    m_objPayOffDataTable.Rows.Add(objDataRow);
                }
            }
        }

        /// <summary>
        /// Fills the payoff table for long and short guts over the same ladder as the straddle
        /// method, with field 2 read as the put strike and field 3 as the call strike. f_nDiff is
        /// the ladder step, which FillLongGuts supplies from field 7. f_nMaxLoss sets the flat long
        /// value and f_nMaxProfit the flat short value, while the break-evens only place the
        /// ladder. Other strategy codes leave the table empty.
        /// </summary>
        private void CalculatePayOffForGuts(double f_nPremium1, double f_nPremium2, double f_nBreakEven, double f_nBreakEven2, int f_nQty, double f_nDiff, double f_nMaxProfit, double f_nMaxLoss)
        {
            m_objPayOffDataTable.Clear();
            ArrayList arlStrikes = new ArrayList(); //Added to get strike prices

            // With a step of 10 and break-evens 90 and 120, the anchors are 90 and 120 and the
            // ladder holds the 14 prices from 40 to 170.
            double nRemainder = Convert.ToDouble(f_nBreakEven2 % f_nDiff);
            double nStrike = 0;
            if (nRemainder < (f_nDiff / 2))
            {
                nStrike = Convert.ToDouble(f_nBreakEven2) - nRemainder;
            }
            else
            {
                nStrike = Convert.ToDouble(f_nBreakEven2) + (f_nDiff - nRemainder);
            }
            double nLowStrike = nStrike - (f_nDiff * 5);

            nRemainder = Convert.ToInt32(f_nBreakEven % f_nDiff);
            if (nRemainder < (f_nDiff / 2))
            {
                nStrike = Convert.ToDouble(Math.Round(f_nBreakEven, 0)) - nRemainder;
            }
            else
            {
                nStrike = Convert.ToDouble(Math.Round(f_nBreakEven, 0)) + (f_nDiff - nRemainder);
            }
            double nHighStrike = nStrike + (f_nDiff * 5);

            double nStrkie = nStrike;
            do
            {
                arlStrikes.Add(nStrkie);
                nStrkie = nStrkie - f_nDiff;
            } while (nStrkie >= nLowStrike);

            nStrkie = nStrike + f_nDiff;
            do
            {
                arlStrikes.Add(nStrkie);
                nStrkie = nStrkie + f_nDiff;
            } while (nStrkie <= nHighStrike);

            arlStrikes.Sort();

            double nPL = 0;
            String[] strStrategyDetails = m_strDetails.Split('|');
            // Same field-to-name mapping as FillLongGuts: nStrikePrice1 is the put strike from
            // field 2 and nStrikePrice2 the call strike from field 3.
            double nStrikePrice1 = Convert.ToDouble(strStrategyDetails[2]);
            double nStrikePrice2 = Convert.ToDouble(strStrategyDetails[3]);
            if (m_strStrategy == OPTION_STRATEGY_LONG_GUTS)
            {
                foreach (double nStrikePrice in arlStrikes)
                {
                    DataRow objDataRow = m_objPayOffDataTable.NewRow();
                    objDataRow[TERMINAL_COLUMN_DISPLAY_NAME_N_STRIKE_PRICE] = nStrikePrice.ToString(SCREEN_FORMAT_OPT);

                    // Between the strikes, inclusive, the long position shows −f_nMaxLoss. Below
                    // the call strike P/L is put strike minus price minus both premiums; above the
                    // put strike it is price minus call strike minus both premiums, each times
                    // quantity. With call 100, put 110, premiums 12 and 8 and quantity 50: 80
                    // gives (110 − 80 − 20) × 50 = 500 and 130 gives (130 − 100 − 20) × 50 = 500.
                    if (nStrikePrice >= nStrikePrice2 && nStrikePrice <= nStrikePrice1)
                    {
                        nPL = -1 * f_nMaxLoss;
                    }
                    else if (nStrikePrice < nStrikePrice2)
                    {
                        nPL = (nStrikePrice1 - nStrikePrice - f_nPremium2 - f_nPremium1) * f_nQty;
                    }
                    else if (nStrikePrice > nStrikePrice1)
                    {
                        nPL = (nStrikePrice - nStrikePrice2 - f_nPremium1 - f_nPremium2) * f_nQty;
                    }
                    objDataRow["P/L"] = nPL.ToString(SCREEN_FORMAT_OPT);
                    m_objPayOffDataTable.Rows.Add(objDataRow);
                }
            }

            else if (m_strStrategy == OPTION_STRATEGY_SHORT_GUTS)
            {
                foreach (double nStrikePrice in arlStrikes)
                {
                    DataRow objDataRow = m_objPayOffDataTable.NewRow();
                    objDataRow[TERMINAL_COLUMN_DISPLAY_NAME_N_STRIKE_PRICE] = nStrikePrice.ToString(SCREEN_FORMAT_OPT);

                    // Short guts mirrors the long case: f_nMaxProfit between the strikes and the
                    // negated long formulas outside them, so the same two prices each give −500.
                    if (nStrikePrice >= nStrikePrice2 && nStrikePrice <= nStrikePrice1)
                    {
                        nPL = f_nMaxProfit;
                    }
                    else if (nStrikePrice < nStrikePrice2)
                    {
                        nPL = (-1) * (nStrikePrice1 - nStrikePrice - f_nPremium2 - f_nPremium1) * f_nQty;
                    }
                    else if (nStrikePrice > nStrikePrice1)
                    {
                        nPL = (-1) * (nStrikePrice - nStrikePrice2 - f_nPremium1 - f_nPremium2) * f_nQty;
                    }

                    objDataRow["P/L"] = nPL.ToString(SCREEN_FORMAT_OPT);
                    m_objPayOffDataTable.Rows.Add(objDataRow);
                }
            }
        }

        /// <summary>
        /// Fills the payoff table for long and short strangles over the same ladder as the straddle
        /// method. Fields 2 and 3 of m_strDetails, read as nGap1 and nGap2, split the zone between
        /// the break-evens into a lower slope, a flat middle and an upper slope. Other strategy
        /// codes leave the table empty.
        /// </summary>
        private void CalculatePayOffForStrangle(double f_nPremium1, double f_nPremium2, double f_nBreakEven, double f_nBreakEven2, int f_nQty, double f_nDiff, double f_nMaxProfit, double f_nMaxLoss)
        {
            m_objPayOffDataTable.Clear();
            ArrayList arlStrikes = new ArrayList(); //Added to get strike prices

            double nRemainder = Convert.ToDouble(f_nBreakEven2 % f_nDiff);
            double nStrike = 0;
            if (nRemainder < (f_nDiff / 2))
            {
                nStrike = Convert.ToDouble(f_nBreakEven2) - nRemainder;
            }
            else
            {
                nStrike = Convert.ToDouble(f_nBreakEven2) + (f_nDiff - nRemainder);
            }
            double nLowStrike = nStrike - (f_nDiff * 5);

            nRemainder = Convert.ToInt32(f_nBreakEven % f_nDiff);
            if (nRemainder < (f_nDiff / 2))
            {
                nStrike = Convert.ToDouble(Math.Round(f_nBreakEven, 0)) - nRemainder;
            }
            else
            {
                nStrike = Convert.ToDouble(Math.Round(f_nBreakEven, 0)) + (f_nDiff - nRemainder);
            }
            double nHighStrike = nStrike + (f_nDiff * 5);

            double nStrkie = nStrike;
            do
            {
                arlStrikes.Add(nStrkie);
                nStrkie = nStrkie - f_nDiff;
            } while (nStrkie >= nLowStrike);

            nStrkie = nStrike + f_nDiff;
            do
            {
                arlStrikes.Add(nStrkie);
                nStrkie = nStrkie + f_nDiff;
            } while (nStrkie <= nHighStrike);

            arlStrikes.Sort();

            double nPL = 0;
            String[] strStrategyDetails = m_strDetails.Split('|');
            double nGap1 = Convert.ToDouble(strStrategyDetails[2]);
            double nGap2 = Convert.ToDouble(strStrategyDetails[3]);
            if (m_strStrategy == NETURAL_LONG_STRANGLE)
            {
                foreach (double nStrikePrice in arlStrikes)
                {
                    DataRow objDataRow = m_objPayOffDataTable.NewRow();
                    objDataRow[TERMINAL_COLUMN_DISPLAY_NAME_N_STRIKE_PRICE] = nStrikePrice.ToString(SCREEN_FORMAT_OPT);

                    // As in the straddle method, a price equal to a break-even keeps this first
                    // assignment.
                    nPL = (nStrikePrice - f_nBreakEven) * f_nQty;
                    if (nStrikePrice > f_nBreakEven)
                        nPL = (nStrikePrice - f_nBreakEven) * f_nQty;
                    else if (nStrikePrice < f_nBreakEven2)
                    {
                        nPL = (f_nBreakEven2 - nStrikePrice) * f_nQty;
                    }
                    else if (nStrikePrice < f_nBreakEven && nStrikePrice > f_nBreakEven2)
                    {
                        // With break-evens 85 and 125, nGap1 95, nGap2 115 and quantity 50, the
                        // long P/L is (85 − 90) × 50 = −250 at 90, (85 − 95) × 50 = −500 at 100
                        // and (120 − 125) × 50 = −250 at 120.
                        if (nStrikePrice > f_nBreakEven2 && nStrikePrice < nGap1)
                            nPL = (f_nBreakEven2 - nStrikePrice) * f_nQty;
                        else if (nStrikePrice > nGap2 && nStrikePrice < f_nBreakEven)
                            nPL = (nStrikePrice - f_nBreakEven) * f_nQty;
                        else
                            nPL = (f_nBreakEven2 - nGap1) * f_nQty;
                    }
                    objDataRow["P/L"] = nPL.ToString(SCREEN_FORMAT_OPT);
                    m_objPayOffDataTable.Rows.Add(objDataRow);
                }
            }
            else if (m_strStrategy == NETURAL_SHORT_STRANGLE)
            {
                foreach (double nStrikePrice in arlStrikes)
                {
                    DataRow objDataRow = m_objPayOffDataTable.NewRow();
                    objDataRow[TERMINAL_COLUMN_DISPLAY_NAME_N_STRIKE_PRICE] = nStrikePrice.ToString(SCREEN_FORMAT_OPT);

                    // Short strangle flips each sign, so the same prices give +250, +500 and +250,
                    // and its first assignment is the negated long one.
                    nPL = (f_nBreakEven - nStrikePrice) * f_nQty;
                    if (nStrikePrice > f_nBreakEven)
                        nPL = (f_nBreakEven - nStrikePrice) * f_nQty;
                    else if (nStrikePrice < f_nBreakEven2)
                    {
                        nPL = (nStrikePrice - f_nBreakEven2) * f_nQty;
                    }
                    else if (nStrikePrice < f_nBreakEven && nStrikePrice > f_nBreakEven2)
                    {
                        if (nStrikePrice > f_nBreakEven2 && nStrikePrice < nGap1)
                            nPL = (nStrikePrice - f_nBreakEven2) * f_nQty;
                        else if (nStrikePrice > nGap2 && nStrikePrice < f_nBreakEven)
                            nPL = (f_nBreakEven - nStrikePrice) * f_nQty;
                        else
                            nPL = (nGap1 - f_nBreakEven2) * f_nQty;
                    }

                    objDataRow["P/L"] = nPL.ToString(SCREEN_FORMAT_OPT);
                    m_objPayOffDataTable.Rows.Add(objDataRow);
                }
            }
        }

        /// <summary>
        /// Fills the payoff table for a covered call without checking the strategy code. The ladder
        /// runs from five steps below the rounded lower break-even to fifteen above the rounded
        /// upper one. Each price is valued against field 2 (nStrikePrice1), field 3 (nStrikePrice2)
        /// and f_nPremium2, while f_nPremium1, f_nMaxProfit and f_nMaxLoss are not read.
        /// </summary>
        private void CalculatePayOffForCoveredCall(double f_nPremium1, double f_nPremium2, double f_nBreakEven, double f_nBreakEven2, int f_nQty, double f_nDiff, double f_nMaxProfit, double f_nMaxLoss)
        {
            m_objPayOffDataTable.Clear();
            ArrayList arlStrikes = new ArrayList(); //Added to get strike prices

            double nRemainder = Convert.ToDouble(f_nBreakEven2 % f_nDiff);
            double nStrike = 0;
            if (nRemainder < (f_nDiff / 2))
            {
                nStrike = Convert.ToDouble(f_nBreakEven2) - nRemainder;
            }
            else
            {
                nStrike = Convert.ToDouble(f_nBreakEven2) + (f_nDiff - nRemainder);
            }
            double nLowStrike = nStrike - (f_nDiff * 5);

            nRemainder = Convert.ToInt32(f_nBreakEven % f_nDiff);
            if (nRemainder < (f_nDiff / 2))
            {
                nStrike = Convert.ToDouble(Math.Round(f_nBreakEven, 0)) - nRemainder;
            }
            else
            {
                nStrike = Convert.ToDouble(Math.Round(f_nBreakEven, 0)) + (f_nDiff - nRemainder);
            }
            // Fifteen steps, so the ladder reaches further above the upper anchor than below the
            // lower one: anchors 90 and 120 with a step of 10 give 40 through 270.
            double nHighStrike = nStrike + (f_nDiff * 15);

            double nStrkie = nStrike;
            do
            {
                arlStrikes.Add(nStrkie);
                nStrkie = nStrkie - f_nDiff;
            } while (nStrkie >= nLowStrike);

            nStrkie = nStrike + f_nDiff;
            do
            {
                arlStrikes.Add(nStrkie);
                nStrkie = nStrkie + f_nDiff;
            } while (nStrkie <= nHighStrike);

            arlStrikes.Sort();

            double nPL = 0;
            String[] strStrategyDetails = m_strDetails.Split('|');
            double nStrikePrice1 = Convert.ToDouble(strStrategyDetails[2]);
            double nStrikePrice2 = Convert.ToDouble(strStrategyDetails[3]);
            foreach (double nStrikePrice in arlStrikes)
            {
                DataRow objDataRow = m_objPayOffDataTable.NewRow();
                objDataRow[TERMINAL_COLUMN_DISPLAY_NAME_N_STRIKE_PRICE] = nStrikePrice.ToString(SCREEN_FORMAT_OPT);

                // Up to field 3 the P/L rises one quantity per unit of price; above it the price
                // terms cancel and P/L stays at (field 3 − field 2 + premium) × quantity. With
                // field 2 at 100, field 3 at 110, premium 5 and quantity 50: 90 gives (90 − 100 +
                // 5) × 50 = −250 and any price above 110 gives 750.
                if (nStrikePrice <= nStrikePrice2)
                {
                    nPL = (nStrikePrice - nStrikePrice1 + f_nPremium2) * f_nQty;
                }
                else
                {
                    nPL = (nStrikePrice - nStrikePrice1 + (nStrikePrice2 - nStrikePrice + f_nPremium2)) * f_nQty;
                }

                objDataRow["P/L"] = nPL.ToString(SCREEN_FORMAT_OPT);
                m_objPayOffDataTable.Rows.Add(objDataRow);
            }
        }
        #endregion

    }
}
