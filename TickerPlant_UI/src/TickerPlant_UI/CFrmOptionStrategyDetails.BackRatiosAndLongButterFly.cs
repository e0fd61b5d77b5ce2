/*
 * Fills the option strategy details window's leg table and payoff grid for the call and put ratio
 * back spreads and for the long call or put butterfly. Each method splits the '|' separated
 * m_strDetails into fields and looks up each strike's quote in m_objHashForCE or m_objHashForPE.
 * It then adds one row per leg and a TOTAL row, with Greeks from CCommonOptionCalFunctions, and
 * sets the shared m_nMaxLoss, m_nBreakEven, m_nBreakEven2 and m_nAvgIV. It passes these to a
 * payoff routine and binds m_dgvPayOff. m_strDetails, both hash tables, m_nSpotPrice and (for the
 * butterfly) m_strStrategy must be set before a call, and any exception empties both tables.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;

using FennoRel;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CFrmOptionStrategyDetails : frmUIBaseAsync, IGeneralUIWindow
    {
        // m_nSpotPrice: declared once, in TickerPlant_UI/CFrmOptionStrategyDetails.cs (this piece repeated it)
        // m_nLotSize: declared once, in TickerPlant_UI/CFrmOptionStrategyDetails.cs (this piece repeated it)
        // m_nMaxProfit: declared once, in TickerPlant_UI/CFrmOptionStrategyDetails.cs (this piece repeated it)
        // m_nMaxLoss: declared once, in TickerPlant_UI/CFrmOptionStrategyDetails.cs (this piece repeated it)
        // m_nBreakEven: declared once, in TickerPlant_UI/CFrmOptionStrategyDetails.cs (this piece repeated it)
        // m_nBreakEven2: declared once, in TickerPlant_UI/CFrmOptionStrategyDetails.cs (this piece repeated it)
        // m_nAvgIV: declared once, in TickerPlant_UI/CFrmOptionStrategyDetails.cs (this piece repeated it)
        // m_nPercentage: declared once, in TickerPlant_UI/CFrmOptionStrategyDetails.cs (this piece repeated it)
        // m_nExpiryDays: declared once, in TickerPlant_UI/CFrmOptionStrategyDetails.cs (this piece repeated it)

        // m_dgvPayOff: declared once, in TickerPlant_UI/CFrmOptionStrategyDetails.cs (this piece repeated it)
        // m_strStrategy: declared once, in TickerPlant_UI/CFrmOptionStrategyDetails.cs (this piece repeated it)
        // m_strDetails: declared once, in TickerPlant_UI/CFrmOptionStrategyDetails.cs (this piece repeated it)
        // m_objHashForCE: declared once, in TickerPlant_UI/CFrmOptionStrategyDetails.cs (this piece repeated it)
        // m_objHashForPE: declared once, in TickerPlant_UI/CFrmOptionStrategyDetails.cs (this piece repeated it)
        // m_objDataTable: declared once, in TickerPlant_UI/CFrmOptionStrategyDetails.cs (this piece repeated it)
        // m_objPayOffDataTable: declared once, in TickerPlant_UI/CFrmOptionStrategyDetails.cs (this piece repeated it)
        // m_strOption: declared once, in TickerPlant_UI/CFrmOptionStrategyDetails.cs (this piece repeated it)
        // m_strExpiry: declared once, in TickerPlant_UI/CFrmOptionStrategyDetails.cs (this piece repeated it)

        /// <summary>
        /// Call ratio back spread. It buys two lots at the strike in field 3 and sells one lot at
        /// the strike in field 4, both taken from the call quote table. m_strDetails is '|'
        /// separated: field 1 is the underlying, 3 and 4 are strikes, 5 is expiry, 6 is lot size, 7
        /// is break-even, 8 is the quoted price, 11 is the option segment and 12 is the percentage.
        /// Any parse failure or missing strike in the hash is logged, and the leg and payoff
        /// tables are emptied rather than left partly filled.
        /// </summary>
        private void FillBullCallBack()
        {
            try
            {
                //CLEARING THE OLD DATA IN THE DATA TABLE
                m_objDataTable.Clear();

                //READING THE STRING PASSED FROM PARENT FORM WHICH CONTAINS THE STRATEGY DETAILS SUCH AS TOKEN, BID, OFFER ETC.
                string[] dataArray = m_strDetails.Split('|');

                double CEBid = 0;
                double PEBid = 0;

                // These parsed fields land in shared members read by the payoff step; the
                // break-even taken from the details here is overwritten further down by the
                // computed value.
                m_nLotSize = Convert.ToInt32(dataArray[5]);
                m_nBreakEven = Convert.ToDouble(dataArray[6]);
                m_nPercentage = Convert.ToInt32(dataArray[11]);
                m_strOption = dataArray[10];
                double lastEquotePrice = Convert.ToDouble(dataArray[7]);
                Symbol = dataArray[0].ToString();
                m_strExpiry = dataArray[4];
                double NSStrikePrice = Convert.ToDouble(dataArray[2]);

                double aStrikePrice = Convert.ToDouble(dataArray[3]);

                string[] a, b;
                string Option = "";
                // A Hashtable indexer returns null for a missing key, so ToString() throws here
                // when a strike has no entry in m_objHashForCE, and the catch then empties both
                // tables.
                a = m_objHashForCE[NSStrikePrice].ToString().Split('|');

                b = m_objHashForCE[aStrikePrice].ToString().Split('|');
                Option = "CALL";

                // Each quote string is '|' separated too: element 1 of the bought strike's quote
                // goes into CEBid and element 0 of the sold strike's quote into PEBid, both from
                // the call table.
                CEBid = Convert.ToDouble(a[1]);
                PEBid = Convert.ToDouble(b[0]);

                // Cash per leg is negative for the two bought lots and positive for the one sold
                // lot: with CEBid 4, PEBid 12 and lot 50, CEBidTemp is -400, PEBidTemp is 600, and
                // the TOTAL row's cost is 200.
                double CEBidTemp = -1 * CEBid * m_nLotSize * 2;
                double PEBidTemp = PEBid * m_nLotSize;

                // Days to expiry come from the same field as m_strExpiry and feed every Greek
                // below.
                m_nExpiryDays = CCommonOptionCalFunctions.GetDays(dataArray[4].ToString());

                #region "Assign Values"

                DataRow newBullCSBuy = m_objDataTable.NewRow();
                // The bought row carries two lots and a negated premium, so the TOTAL row's sums
                // read as a net credit when positive and a debit when negative.
                CreateLeg(ref newBullCSBuy, Symbol, dataArray[2], m_strExpiry, m_nLotSize * 2, Option, "BUY", -1 * CEBid, CEBidTemp);

                // IV is solved from the bought leg's own price at its strike against m_nSpotPrice;
                // the Greeks reuse that IV and are doubled because the row holds two lots.
                double DeltaIV = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, Convert.ToDouble(dataArray[2]), 0, m_nExpiryDays, 0, CEBid, Option);
                double DeltaBuy = 2 * CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, Convert.ToDouble(dataArray[2]), 0, m_nExpiryDays, 0, DeltaIV, Option);
                double Gamma = 2 * CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice, Convert.ToDouble(dataArray[2]), 0, m_nExpiryDays, 0, DeltaIV, Option);
                double Theta = 2 * CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice, Convert.ToDouble(dataArray[2]), 0, m_nExpiryDays, 0, DeltaIV, Option);
                double Vega = 2 * CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice, Convert.ToDouble(dataArray[2]), 0, m_nExpiryDays, 0, DeltaIV, Option);

                // A NaN Greek would turn the TOTAL row's sum into NaN as well, so each one is
                // zeroed before it is written and summed.
                if (double.IsNaN(DeltaBuy))
                    DeltaBuy = 0;

                if (double.IsNaN(Gamma))
                    Gamma = 0;

                if (double.IsNaN(Theta))
                    Theta = 0;

                if (double.IsNaN(Vega))
                    Vega = 0;

                newBullCSBuy[TickerPlant_Common.CFncMapping.TERMINAL_COLUMN_NAME_NDELTA] = DeltaBuy.ToString("0.0000");
                newBullCSBuy[TickerPlant_Common.CFncMapping.TERMINAL_COLUMN_NAME_NGAMMA] = Gamma.ToString("0.0000");
                newBullCSBuy[TickerPlant_Common.CFncMapping.TERMINAL_COLUMN_NAME_NTHETA] = Theta.ToString("0.0000");
                newBullCSBuy[TickerPlant_Common.CFncMapping.TERMINAL_COLUMN_NAME_NVEGA] = Vega.ToString("0.0000");
                m_objDataTable.Rows.Add(newBullCSBuy);

                DataRow newBullCSSell = m_objDataTable.NewRow();
                CreateLeg(ref newBullCSSell, Symbol, dataArray[3], m_strExpiry, m_nLotSize, Option, "SELL", PEBid, PEBidTemp);

                // The sold leg solves its own IV from its price, and its Greeks are negated
                // because the position is short one lot.
                double DeltaIV2 = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, Convert.ToDouble(dataArray[3]), 0, m_nExpiryDays, 0, PEBid, Option);
                double DeltaSell = -1 * CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, Convert.ToDouble(dataArray[3]), 0, m_nExpiryDays, 0, DeltaIV2, Option);
                double Gamma2 = -1 * CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice, Convert.ToDouble(dataArray[3]), 0, m_nExpiryDays, 0, DeltaIV2, Option);
                double Theta2 = -1 * CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice, Convert.ToDouble(dataArray[3]), 0, m_nExpiryDays, 0, DeltaIV2, Option);
                double Vega2 = -1 * CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice, Convert.ToDouble(dataArray[3]), 0, m_nExpiryDays, 0, DeltaIV2, Option);

                if (double.IsNaN(DeltaSell))
                    DeltaSell = 0;

                if (double.IsNaN(Gamma2))
                    Gamma2 = 0;

                if (double.IsNaN(Theta2))
                    Theta2 = 0;

                if (double.IsNaN(Vega2))
                    Vega2 = 0;

                newBullCSSell[TickerPlant_Common.CFncMapping.TERMINAL_COLUMN_NAME_NDELTA] = DeltaSell.ToString("0.0000");
                newBullCSSell[TickerPlant_Common.CFncMapping.TERMINAL_COLUMN_NAME_NGAMMA] = Gamma2.ToString("0.0000");
                newBullCSSell[TickerPlant_Common.CFncMapping.TERMINAL_COLUMN_NAME_NTHETA] = Theta2.ToString("0.0000");
                newBullCSSell[TickerPlant_Common.CFncMapping.TERMINAL_COLUMN_NAME_NVEGA] = Vega2.ToString("0.0000");
                m_objDataTable.Rows.Add(newBullCSSell);

                DataRow newBullCSTotal = m_objDataTable.NewRow();
                newBullCSTotal[TickerPlant_Common.CFncMapping.TERMINAL_COLUMN_SACTIONNAME] = "TOTAL";

                // The premium sums one unit of each leg, so the 2:1 ratio shows only in total cost
                // (premium 8 against cost 200 in the example above); four decimals for the
                // "OPTCUR" segment, two otherwise.
                if (m_strOption == "OPTCUR")
                    newBullCSTotal[CFncMapping.TERMINAL_COLUMN_PREMIUM] = (-1 * CEBid + PEBid).ToString("0.0000");
                else
                    newBullCSTotal[CFncMapping.TERMINAL_COLUMN_PREMIUM] = (-1 * CEBid + PEBid).ToString("0.00");


                newBullCSTotal[CFncMapping.TERMINAL_COLUMN_TOTAL_COST] = (CEBidTemp + PEBidTemp).ToString("0.00");
                // TOTAL Greeks are plain sums of the zero-guarded leg values, which already carry
                // the lot factors 2 and -1.
                newBullCSTotal[CFncMapping.TERMINAL_COLUMN_NAME_NDELTA] = (DeltaBuy + DeltaSell).ToString("0.0000");
                newBullCSTotal[CFncMapping.TERMINAL_COLUMN_NAME_NGAMMA] = (Gamma + Gamma2).ToString("0.0000");
                newBullCSTotal[CFncMapping.TERMINAL_COLUMN_NAME_NTHETA] = (Theta + Theta2).ToString("0.0000");
                newBullCSTotal[CFncMapping.TERMINAL_COLUMN_NAME_NVEGA] = (Vega + Vega2).ToString("0.0000");
                m_objDataTable.Rows.Add(newBullCSTotal);

                // Worked: two bought at 110, one sold at 100, CEBid 4, PEBid 12, lot 50: net
                // credit 12 - 8 = 4, max loss (110 - 100 - 4) × 50 = 300, break-even 110 + 6 =
                // 116, second break-even 100 + 4 = 104. m_nMaxProfit is not set here and goes to
                // the payoff step as it stood.
                m_nMaxLoss = (NSStrikePrice - aStrikePrice - (PEBid - 2 * CEBid)) * m_nLotSize;
                m_nBreakEven = NSStrikePrice + (NSStrikePrice - aStrikePrice - (PEBid - 2 * CEBid));
                m_nBreakEven2 = aStrikePrice + (PEBid - 2 * CEBid);
                // Unweighted mean of the two legs' IVs; the two-lot leg counts once.
                m_nAvgIV = (DeltaIV + DeltaIV2) / 2;

                #endregion

                //VALUE IS SENT IN DAYS, TO INTERPRET MORE CORRECTLY, 16.30 IS CONSIDERED FOR CALCULATION OF PAYOFF GRID
                if (System.DateTime.Now.Hour > 16.5)
                    m_nExpiryDays = m_nExpiryDays - 0;

                // Strikes go in bought then sold, so the first strike argument is the one
                // m_nBreakEven is offset from and the second the one m_nBreakEven2 is offset from.
                CalculatePayOffForCallBack(CEBid, PEBid, m_nBreakEven, m_nBreakEven2, m_nLotSize, lastEquotePrice, m_nMaxProfit, m_nMaxLoss, NSStrikePrice, aStrikePrice);

                // Bound after the payoff step so the grid shows m_objPayOffDataTable as that step
                // left it.
                m_dgvPayOff.DataSource = m_objPayOffDataTable;
            }
            catch (Exception ex)
            {
                // All three methods log under the label "FillBullCallSpread()" with flag 3, so the
                // log text alone does not say which of them failed.
                CErrorLog.WriteLog(m_strFormName, "FillBullCallSpread()", ex.Message, 3);
                // The null checks let the catch run even when a table was never created, the case
                // in which the Clear() at the top throws.
                if (m_objDataTable != null)
                    m_objDataTable.Clear();
                if (m_objPayOffDataTable != null)
                    m_objPayOffDataTable.Clear();
            }
        }

        /// <summary>
        /// Put ratio back spread, built like FillBullCallBack from the same fields: two lots bought
        /// at the strike in field index 2 and one sold at index 3, both priced from m_objHashForPE
        /// with Option "PUT". Only the max-loss and break-even formulas and the order of strikes
        /// handed to the payoff step differ.
        /// </summary>
        private void FillBearPutBack()
        {
            // One try covers parsing, lookups and the Greeks; any failure ends in the catch, which
            // empties both tables rather than leave some legs filled.
            try
            {
                //CLEARING THE OLD DATA IN THE DATA TABLE
                m_objDataTable.Clear();

                //READING THE STRING PASSED FROM PARENT FORM WHICH CONTAINS THE STRATEGY DETAILS SUCH AS TOKEN, BID, OFFER ETC.
                string[] dataArray = m_strDetails.Split('|');

                #region "Fill Values"

                double CEBid = 0;
                double PEBid = 0;

                m_nLotSize = Convert.ToInt32(dataArray[5]);
                m_nBreakEven = Convert.ToDouble(dataArray[6]);
                m_nPercentage = Convert.ToInt32(dataArray[11]);
                m_strOption = dataArray[10];
                double lastEquotePrice = Convert.ToDouble(dataArray[7]);
                Symbol = dataArray[0].ToString();
                m_strExpiry = dataArray[4];
                double NSStrikePrice = Convert.ToDouble(dataArray[2]);

                double aStrikePrice = Convert.ToDouble(dataArray[3]);

                string[] a, b;
                string Option = "";
                // Both strikes must be keys of the put table; a missing one yields null and
                // ToString() throws.
                a = m_objHashForPE[NSStrikePrice].ToString().Split('|');

                b = m_objHashForPE[aStrikePrice].ToString().Split('|');
                Option = "PUT";

                // Both prices come from the put table: element 1 of the bought strike's quote and
                // element 0 of the sold strike's quote.
                CEBid = Convert.ToDouble(a[1]);
                PEBid = Convert.ToDouble(b[0]);

                // Two bought lots are negative cash and the one sold lot positive, as in the call
                // spread.
                double CEBidTemp = -1 * CEBid * m_nLotSize * 2;
                double PEBidTemp = PEBid * m_nLotSize;

                m_nExpiryDays = CCommonOptionCalFunctions.GetDays(dataArray[4].ToString());

                #endregion

                #region "Assign Values"

                DataRow newBullCSBuy = m_objDataTable.NewRow();
                CreateLeg(ref newBullCSBuy, Symbol, dataArray[2], m_strExpiry, m_nLotSize * 2, Option, "BUY", -1 * CEBid, CEBidTemp);

                // The bought leg's IV and Greeks use Option "PUT" and are doubled for two lots;
                // the sold leg's are negated below.
                double DeltaIV = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, Convert.ToDouble(dataArray[2]), 0, m_nExpiryDays, 0, CEBid, Option);
                double DeltaBuy = 2 * CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, Convert.ToDouble(dataArray[2]), 0, m_nExpiryDays, 0, DeltaIV, Option);
                double Gamma = 2 * CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice, Convert.ToDouble(dataArray[2]), 0, m_nExpiryDays, 0, DeltaIV, Option);
                double Theta = 2 * CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice, Convert.ToDouble(dataArray[2]), 0, m_nExpiryDays, 0, DeltaIV, Option);
                double Vega = 2 * CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice, Convert.ToDouble(dataArray[2]), 0, m_nExpiryDays, 0, DeltaIV, Option);

                //IF THE DELTA, GAMMA, THETA AND VEGA IS NOT A NUMBER THEN RESET VALUES TO ZERO
                if (double.IsNaN(DeltaBuy))
                    DeltaBuy = 0;

                if (double.IsNaN(Gamma))
                    Gamma = 0;

                if (double.IsNaN(Theta))
                    Theta = 0;

                if (double.IsNaN(Vega))
                    Vega = 0;

                newBullCSBuy[TickerPlant_Common.CFncMapping.TERMINAL_COLUMN_NAME_NDELTA] = DeltaBuy.ToString("0.0000");
                newBullCSBuy[TickerPlant_Common.CFncMapping.TERMINAL_COLUMN_NAME_NGAMMA] = Gamma.ToString("0.0000");
                newBullCSBuy[TickerPlant_Common.CFncMapping.TERMINAL_COLUMN_NAME_NTHETA] = Theta.ToString("0.0000");
                newBullCSBuy[TickerPlant_Common.CFncMapping.TERMINAL_COLUMN_NAME_NVEGA] = Vega.ToString("0.0000");
                m_objDataTable.Rows.Add(newBullCSBuy);

                DataRow newBullCSSell = m_objDataTable.NewRow();
                CreateLeg(ref newBullCSSell, Symbol, dataArray[3], m_strExpiry, m_nLotSize, Option, "SELL", PEBid, PEBidTemp);

                double DeltaIV2 = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, Convert.ToDouble(dataArray[3]), 0, m_nExpiryDays, 0, PEBid, Option);
                double DeltaSell = -1 * CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, Convert.ToDouble(dataArray[3]), 0, m_nExpiryDays, 0, DeltaIV2, Option);
                double Gamma2 = -1 * CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice, Convert.ToDouble(dataArray[3]), 0, m_nExpiryDays, 0, DeltaIV2, Option);
                double Theta2 = -1 * CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice, Convert.ToDouble(dataArray[3]), 0, m_nExpiryDays, 0, DeltaIV2, Option);
                double Vega2 = -1 * CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice, Convert.ToDouble(dataArray[3]), 0, m_nExpiryDays, 0, DeltaIV2, Option);

                if (double.IsNaN(DeltaSell))
                    DeltaSell = 0;

                if (double.IsNaN(Gamma2))
                    Gamma2 = 0;

                if (double.IsNaN(Theta2))
                    Theta2 = 0;

                if (double.IsNaN(Vega2))
                    Vega2 = 0;

                newBullCSSell[TickerPlant_Common.CFncMapping.TERMINAL_COLUMN_NAME_NDELTA] = DeltaSell.ToString("0.0000");
                newBullCSSell[TickerPlant_Common.CFncMapping.TERMINAL_COLUMN_NAME_NGAMMA] = Gamma2.ToString("0.0000");
                newBullCSSell[TickerPlant_Common.CFncMapping.TERMINAL_COLUMN_NAME_NTHETA] = Theta2.ToString("0.0000");
                newBullCSSell[TickerPlant_Common.CFncMapping.TERMINAL_COLUMN_NAME_NVEGA] = Vega2.ToString("0.0000");
                m_objDataTable.Rows.Add(newBullCSSell);

                DataRow newBullCSTotal = m_objDataTable.NewRow();
                newBullCSTotal[TickerPlant_Common.CFncMapping.TERMINAL_COLUMN_SACTIONNAME] = "TOTAL";

                if (m_strOption == "OPTCUR")
                    newBullCSTotal[CFncMapping.TERMINAL_COLUMN_PREMIUM] = (-1 * CEBid + PEBid).ToString("0.0000");
                else
                    newBullCSTotal[CFncMapping.TERMINAL_COLUMN_PREMIUM] = (-1 * CEBid + PEBid).ToString("0.00");

                newBullCSTotal[CFncMapping.TERMINAL_COLUMN_TOTAL_COST] = (CEBidTemp + PEBidTemp).ToString("0.00");
                newBullCSTotal[CFncMapping.TERMINAL_COLUMN_NAME_NDELTA] = (DeltaBuy + DeltaSell).ToString("0.0000");
                newBullCSTotal[CFncMapping.TERMINAL_COLUMN_NAME_NGAMMA] = (Gamma + Gamma2).ToString("0.0000");
                newBullCSTotal[CFncMapping.TERMINAL_COLUMN_NAME_NTHETA] = (Theta + Theta2).ToString("0.0000");
                newBullCSTotal[CFncMapping.TERMINAL_COLUMN_NAME_NVEGA] = (Vega + Vega2).ToString("0.0000");
                m_objDataTable.Rows.Add(newBullCSTotal);

                // Worked: two puts bought at 100, one sold at 110, CEBid 4, PEBid 12, lot 50: net
                // credit 4, max loss (110 - 100 - 4) × 50 = 300, break-even 110 - 4 = 106, second
                // break-even 100 - 6 = 94.
                m_nMaxLoss = (aStrikePrice - NSStrikePrice - (PEBid - 2 * CEBid)) * m_nLotSize;
                m_nBreakEven = aStrikePrice - (PEBid - 2 * CEBid);
                m_nBreakEven2 = NSStrikePrice - (aStrikePrice - NSStrikePrice - (PEBid - 2 * CEBid));
                m_nAvgIV = (DeltaIV + DeltaIV2) / 2;

                #endregion

                //VALUE IS SENT IN DAYS, TO INTERPRET MORE CORRECTLY, 16.30 IS CONSIDERED FOR CALCULATION OF PAYOFF GRID
                if (System.DateTime.Now.Hour > 16.5)
                    m_nExpiryDays = m_nExpiryDays - 0;

                // Strikes go in sold then bought, the reverse of FillBullCallBack, so here too the
                // first strike argument is the one m_nBreakEven is offset from and the second the
                // one m_nBreakEven2 is offset from.
                CalculatePayOffForCallBack(CEBid, PEBid, m_nBreakEven, m_nBreakEven2, m_nLotSize, lastEquotePrice, m_nMaxProfit, m_nMaxLoss, aStrikePrice, NSStrikePrice);

                m_dgvPayOff.DataSource = m_objPayOffDataTable;
            }
            catch (Exception ex)
            {
                // Logs under the same "FillBullCallSpread()" label as the call back spread.
                CErrorLog.WriteLog(m_strFormName, "FillBullCallSpread()", ex.Message, 3);
                if (m_objDataTable != null)
                    m_objDataTable.Clear();
                if (m_objPayOffDataTable != null)
                    m_objPayOffDataTable.Clear();
            }
        }

        /// <summary>
        /// Long butterfly on calls or puts: buys one lot at each of the strikes in field indexes 2
        /// and 3 and sells two lots at the strike in index 12, so m_strDetails needs at least 13
        /// fields. Rows go in the order: index-3 strike, index-12 strike, index-2 strike, then
        /// TOTAL.
        /// </summary>
        private void FillLongCallPutButterFly()
        {
            // Any missing field, unparsable value or absent strike throws into the catch, which
            // empties both tables.
            try
            {

                //CLEARING THE OLD DATA IN THE DATA TABLE
                m_objDataTable.Clear();

                //READING THE STRING PASSED FROM PARENT FORM WHICH CONTAINS THE STRATEGY DETAILS SUCH AS TOKEN, BID, OFFER ETC.
                string[] dataArray = m_strDetails.Split('|');

                #region "Fill Values"

                double CEBid1 = 0;
                double CEBid2 = 0;
                double PEBid3 = 0;

                m_nLotSize = Convert.ToInt32(dataArray[5]);
                m_nBreakEven = Convert.ToDouble(dataArray[6]);
                // Index 11 is the percentage and index 12 is read below as the third strike, one
                // field past those the back spreads use.
                m_nPercentage = Convert.ToInt32(dataArray[11]);
                m_strOption = dataArray[10];
                double lastEquotePrice = Convert.ToDouble(dataArray[7]);
                Symbol = dataArray[0].ToString();
                m_strExpiry = dataArray[4];

                double NSStrikePrice1 = Convert.ToDouble(dataArray[2]);
                double NSStrikePrice2 = Convert.ToDouble(dataArray[3]);
                double NSStrikePrice3 = Convert.ToDouble(dataArray[12]);

                string[] a, b, c;
                string Option = "";
                string Action = "";

                double CEBidTemp = 0;
                double CEBidTemp2 = 0;
                double PEBidTemp3 = 0;

                // The call lookups run for every strategy, so for the put butterfly all three
                // strikes must be keys of both tables; a strike missing from the call table throws
                // before the put branch is reached.
                a = m_objHashForCE[NSStrikePrice2].ToString().Split('|');
                b = m_objHashForCE[NSStrikePrice1].ToString().Split('|');
                c = m_objHashForCE[NSStrikePrice3].ToString().Split('|');

                Option = "CALL";

                // Only this exact strategy name switches to puts, and the branch replaces all
                // three quotes and the option type together; any other name keeps calls.
                if (m_strStrategy == NETURAL_LONG_PUT_BUTTERFLY)
                {
                    a = m_objHashForPE[NSStrikePrice2].ToString().Split('|');
                    b = m_objHashForPE[NSStrikePrice1].ToString().Split('|');
                    c = m_objHashForPE[NSStrikePrice3].ToString().Split('|');

                    Option = "PUT";
                }

                // Element 1 prices each bought strike and element 0 the sold one: CEBid1 for the
                // index-3 strike, CEBid2 for the index-2 strike, PEBid3 for the index-12 strike.
                CEBid1 = Convert.ToDouble(a[1]);
                CEBid2 = Convert.ToDouble(b[1]);
                PEBid3 = Convert.ToDouble(c[0]);

                // Each bought lot is negative cash; the sold strike's cash covers its two lots.
                CEBidTemp = -1 * CEBid1 * m_nLotSize;
                CEBidTemp2 = -1 * CEBid2 * m_nLotSize;
                PEBidTemp3 = PEBid3 * m_nLotSize * 2;

                Action = "BUY";

                m_nExpiryDays = CCommonOptionCalFunctions.GetDays(dataArray[4].ToString());

                #endregion

                #region "Assign Values"

                DataRow newButterBuy = m_objDataTable.NewRow();
                // First row: one bought lot at the index-3 strike, with premium negated as paid.
                CreateLeg(ref newButterBuy, Symbol, NSStrikePrice2.ToString(), m_strExpiry, m_nLotSize, Option, Action, -1 * CEBid1, CEBidTemp);

                // Each leg solves its own IV from its own price; the bought legs' Greeks are taken
                // once, the sold leg's below are scaled by -2 for two short lots.
                double bDeltaIV = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, NSStrikePrice2, 0, m_nExpiryDays, 0, CEBid1, Option);
                double bDelta = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, NSStrikePrice2, 0, m_nExpiryDays, 0, bDeltaIV, Option);
                double bGamma = CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice, NSStrikePrice2, 0, m_nExpiryDays, 0, bDeltaIV, Option);
                double bTheta = CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice, NSStrikePrice2, 0, m_nExpiryDays, 0, bDeltaIV, Option);
                double bVega = CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice, NSStrikePrice2, 0, m_nExpiryDays, 0, bDeltaIV, Option);

                if (double.IsNaN(bDelta))
                    bDelta = 0;

                if (double.IsNaN(bGamma))
                    bGamma = 0;

                if (double.IsNaN(bTheta))
                    bTheta = 0;

                if (double.IsNaN(bVega))
                    bVega = 0;

                newButterBuy[TickerPlant_Common.CFncMapping.TERMINAL_COLUMN_NAME_NDELTA] = bDelta.ToString("0.0000");
                newButterBuy[TickerPlant_Common.CFncMapping.TERMINAL_COLUMN_NAME_NGAMMA] = bGamma.ToString("0.0000");
                newButterBuy[TickerPlant_Common.CFncMapping.TERMINAL_COLUMN_NAME_NTHETA] = bTheta.ToString("0.0000");
                newButterBuy[TickerPlant_Common.CFncMapping.TERMINAL_COLUMN_NAME_NVEGA] = bVega.ToString("0.0000");

                m_objDataTable.Rows.Add(newButterBuy);

                DataRow newButterSell = m_objDataTable.NewRow();
                CreateLeg(ref newButterSell, Symbol, NSStrikePrice3.ToString(), m_strExpiry, m_nLotSize * 2, Option, "SELL", PEBid3, PEBidTemp3);

                double bSDeltaIV = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, NSStrikePrice3, 0, m_nExpiryDays, 0, PEBid3, Option);
                double bSDelta = -2 * CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, NSStrikePrice3, 0, m_nExpiryDays, 0, bSDeltaIV, Option);
                double bSGamma = -2 * CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice, NSStrikePrice3, 0, m_nExpiryDays, 0, bSDeltaIV, Option);
                double bSTheta = -2 * CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice, NSStrikePrice3, 0, m_nExpiryDays, 0, bSDeltaIV, Option);
                double bSVega = -2 * CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice, NSStrikePrice3, 0, m_nExpiryDays, 0, bSDeltaIV, Option);

                if (double.IsNaN(bSDelta))
                    bSDelta = 0;

                if (double.IsNaN(bSGamma))
                    bSGamma = 0;

                if (double.IsNaN(bSTheta))
                    bSTheta = 0;

                if (double.IsNaN(bSVega))
                    bSVega = 0;

                newButterSell[TickerPlant_Common.CFncMapping.TERMINAL_COLUMN_NAME_NDELTA] = bSDelta.ToString("0.0000");
                newButterSell[TickerPlant_Common.CFncMapping.TERMINAL_COLUMN_NAME_NGAMMA] = bSGamma.ToString("0.0000");
                newButterSell[TickerPlant_Common.CFncMapping.TERMINAL_COLUMN_NAME_NTHETA] = bSTheta.ToString("0.0000");
                newButterSell[TickerPlant_Common.CFncMapping.TERMINAL_COLUMN_NAME_NVEGA] = bSVega.ToString("0.0000");

                m_objDataTable.Rows.Add(newButterSell);

                DataRow newButterBuy1 = m_objDataTable.NewRow();

                // Last leg: one bought lot at the index-2 strike, priced by CEBid2.
                CreateLeg(ref newButterBuy1, Symbol, NSStrikePrice1.ToString(), m_strExpiry, m_nLotSize, Option, Action, -1 * CEBid2, CEBidTemp2);

                double bDelta1IV = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, NSStrikePrice1, 0, m_nExpiryDays, 0, CEBid2, Option);
                double bDelta1 = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, NSStrikePrice1, 0, m_nExpiryDays, 0, bDelta1IV, Option);
                double bGamma1 = CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice, NSStrikePrice1, 0, m_nExpiryDays, 0, bDelta1IV, Option);
                double bTheta1 = CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice, NSStrikePrice1, 0, m_nExpiryDays, 0, bDelta1IV, Option);
                double bVega1 = CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice, NSStrikePrice1, 0, m_nExpiryDays, 0, bDelta1IV, Option);

                if (double.IsNaN(bDelta1))
                    bDelta1 = 0;

                if (double.IsNaN(bGamma1))
                    bGamma1 = 0;

                if (double.IsNaN(bTheta1))
                    bTheta1 = 0;

                if (double.IsNaN(bVega1))
                    bVega1 = 0;

                newButterBuy1[TickerPlant_Common.CFncMapping.TERMINAL_COLUMN_NAME_NDELTA] = bDelta1.ToString("0.0000");
                newButterBuy1[TickerPlant_Common.CFncMapping.TERMINAL_COLUMN_NAME_NGAMMA] = bGamma1.ToString("0.0000");
                newButterBuy1[TickerPlant_Common.CFncMapping.TERMINAL_COLUMN_NAME_NTHETA] = bTheta1.ToString("0.0000");
                newButterBuy1[TickerPlant_Common.CFncMapping.TERMINAL_COLUMN_NAME_NVEGA] = bVega1.ToString("0.0000");

                m_objDataTable.Rows.Add(newButterBuy1);

                DataRow newButterTotal = m_objDataTable.NewRow();
                newButterTotal[TickerPlant_Common.CFncMapping.TERMINAL_COLUMN_SACTIONNAME] = "TOTAL";

                // The premium counts the sold strike once while total cost counts it twice; four
                // decimals for "OPTCUR", two otherwise.
                if (m_strOption == "OPTCUR")
                    newButterTotal[CFncMapping.TERMINAL_COLUMN_PREMIUM] = (-1 * (CEBid1 + CEBid2) + PEBid3).ToString("0.0000");
                else
                    newButterTotal[CFncMapping.TERMINAL_COLUMN_PREMIUM] = (-1 * (CEBid1 + CEBid2) + PEBid3).ToString("0.00");

                // With lot 50, CEBid1 3, CEBid2 14 and PEBid3 7: -150 - 700 + 700 = -150, the
                // negated max loss below.
                newButterTotal[CFncMapping.TERMINAL_COLUMN_TOTAL_COST] = (CEBidTemp + CEBidTemp2 + PEBidTemp3).ToString("0.00");
                newButterTotal[CFncMapping.TERMINAL_COLUMN_NAME_NDELTA] = (bDelta + bSDelta + bDelta1).ToString("0.0000");
                newButterTotal[CFncMapping.TERMINAL_COLUMN_NAME_NGAMMA] = (bGamma + bSGamma + bGamma1).ToString("0.0000");
                newButterTotal[CFncMapping.TERMINAL_COLUMN_NAME_NTHETA] = (bTheta + bSTheta + bTheta1).ToString("0.0000");
                newButterTotal[CFncMapping.TERMINAL_COLUMN_NAME_NVEGA] = (bVega + bSVega + bVega1).ToString("0.0000");

                m_objDataTable.Rows.Add(newButterTotal);

                // Worked: strikes 90 (index 2), 110 (index 3) and 100 (index 12), prices 14, 3 and
                // 7, lot 50: net debit 17 - 14 = 3, max loss 3 × 50 = 150, max profit (110 - 100 -
                // 3) × 50 = 350, break-evens 90 + 3 = 93 and 110 - 3 = 107.
                m_nMaxLoss = ((CEBid1 + CEBid2) - 2 * PEBid3) * m_nLotSize;
                m_nMaxProfit = (NSStrikePrice2 - NSStrikePrice3 - ((CEBid1 + CEBid2) - 2 * PEBid3)) * m_nLotSize;
                m_nBreakEven = NSStrikePrice1 + ((CEBid1 + CEBid2) - 2 * PEBid3);
                m_nBreakEven2 = NSStrikePrice2 - ((CEBid1 + CEBid2) - 2 * PEBid3);
                // Plain mean of the three legs' IVs, with the two-lot leg counted once.
                m_nAvgIV = (bDeltaIV + bDelta1IV + bSDeltaIV) / 3;

                #endregion

                //VALUE IS SENT IN DAYS, TO INTERPRET MORE CORRECTLY, 16.30 IS CONSIDERED FOR CALCULATION OF PAYOFF GRID
                if (System.DateTime.Now.Hour > 16.5)
                    m_nExpiryDays = m_nExpiryDays - 0;

                // The payoff routine gets the two bought prices and the computed limits, but
                // neither the sold price nor the strikes.
                CalculatePayOffForLongButterfly(CEBid1, CEBid2, m_nBreakEven, m_nBreakEven2, m_nLotSize, lastEquotePrice, m_nMaxProfit, m_nMaxLoss);

                m_dgvPayOff.DataSource = m_objPayOffDataTable;

            }
            catch (Exception ex)
            {
                // Logs under the same "FillBullCallSpread()" label as the other two methods.
                CErrorLog.WriteLog(m_strFormName, "FillBullCallSpread()", ex.Message, 3);
                if (m_objDataTable != null)
                    m_objDataTable.Clear();
                if (m_objPayOffDataTable != null)
                    m_objPayOffDataTable.Clear();
            }
        }
    }
}
