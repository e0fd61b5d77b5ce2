/*
 * Builds the leg-by-leg analysis tables for short strangle, strap and strip option strategies, and
 * reprices the two legs of bull and bear call or put spreads under what-if inputs. Each strategy
 * routine splits the pipe-delimited m_strDetails, looks up leg premiums in m_objHashForCE and
 * m_objHashForPE by strike, and gets implied volatility and Greeks from CCommonOptionCalFunctions.
 * It then writes two leg rows and a TOTAL row into m_objDataTable and stores break-evens, max
 * profit or loss and average IV in shared fields. Last, it fills m_objPayOffDataTable through a
 * payoff routine and binds it to m_dgvPayOff. The what-if routine depends on m_nExpiryDays and the
 * grid bound to m_dgvStrategy already being filled. Errors are written to CErrorLog rather than
 * rethrown.
 */
#region Namespace
using System;
using System.Data;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_TPContributors;
using TickerPlant_GeneralFeed;
using TickerPlant_BFX;
using TickerPlant_LIFFE;
using TickerPlant_LME;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_MCX_SE;
using TickerPlant_CCIL;
using TickerPlant_DerivativePricer;
using TickerPlant_DGCX;
using TickerPlant_GlobalIndices;
using TickerPlant_ICE;
using TickerPlant_ACE;
using TickerPlant_ICEX;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_NYMEX;
using TickerPlant_COMEX;
using TickerPlant_Tullett;
using TickerPlant_GBOT;
using TickerPlant_DowJonesNews;
using TickerPlant_BSEINX;
using TickerPlant_USE;
using TickerPlant_SMX;
using TickerPlant_CSE;
using TickerPlant_NSEL;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_INTL_FOREX;
using TickerPlant_ECOIND;
using TickerPlant_MoneyMarket;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using ZALVORIX;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using FennoRel;
using TickerPlant_CMOTSNews;
using Tickerplant_SpreadSymbol;
using ZedGraph;
using TickerPlant_DCE;
using TorveZo;
#endregion
namespace TickerPlant_UI
{
    //--------------------------------------CLASS DEFINITION-------------------------------------
    public partial class CFrmOptionStrategyDetails : frmUIBaseAsync, IGeneralUIWindow
    {
        #region Strangle
        /// <summary>
        /// Fills the strategy table for a short strangle: a sold call leg, a sold put leg and a
        /// TOTAL row. It then sets the break-even, max profit and average IV fields and refreshes
        /// the payoff grid.
        /// </summary>
        private void FillShortStrangle()
        {
            try
            {
                // Rows are appended below, so clearing first makes a repeated call rebuild the
                // grid instead of adding a second set of legs.
                m_objDataTable.Clear();
                // Fields read by position: 0 symbol, 2 and 3 strikes, 4 expiry, 5 lot size, 6
                // break-even, 7 max profit, 10 option type, 11 percentage. A shorter string throws
                // an IndexOutOfRangeException, which the catch below logs.
                string[] strValues = m_strDetails.Split('|');

                double nCallPremium = 0;
                double nPutPremium = 0;

                m_nLotSize = Convert.ToInt32(strValues[5]);
                // This seeded value is replaced near the end, once both premiums are known, so the
                // seed survives only if an exception stops the method before then.
                m_nBreakEven = Convert.ToDouble(strValues[6]);
                m_nPercentage = Convert.ToInt32(strValues[11]);
                m_strOption = strValues[10];

                // Passed through unchanged to the payoff routine. It is distinct from
                // m_nMaxProfit, which is recomputed from the premiums further down.
                double nMaxProfit = Convert.ToDouble(strValues[7]);

                Symbol = strValues[0].ToString();
                m_strExpiry = strValues[4];
                double nStrikePriceCE = Convert.ToDouble(strValues[2]);
                double nStrikePricePE = Convert.ToDouble(strValues[3]);

                string[] strDataFieldsCE;
                string[] strDataFieldsPE;


                string strTranstype = "";

                double nCallMTM = 0;
                double nPutMTM = 0;

                //------------------Get Premium------------------------//
                strDataFieldsCE = m_objHashForCE[nStrikePricePE].ToString().Split('|');
                // The CE table is looked up with the field-3 strike and the PE table with the
                // field-2 strike. The same pairing is used for the legs below, so the CALL row
                // shows the field-3 strike and the PUT row the field-2 strike.
                strDataFieldsPE = m_objHashForPE[nStrikePriceCE].ToString().Split('|');
                //------------------------------------------------------//

                if (m_strStrategy == NETURAL_SHORT_STRANGLE)
                {
                    // Element 0 of the stored entry is taken here, while strap and strip read
                    // element 1. For any other strategy value both premiums stay zero and the
                    // transaction type stays empty, yet the legs are still built.
                    nCallPremium = Convert.ToDouble(strDataFieldsCE[0]);
                    nPutPremium = Convert.ToDouble(strDataFieldsPE[0]);

                    // A short leg is a credit, so MTM is positive: a premium of 10 with a lot of
                    // 50 gives 500.
                    nCallMTM = nCallPremium * m_nLotSize;
                    nPutMTM = nPutPremium * m_nLotSize;

                    strTranstype = "SELL";
                }


                // Days to expiry are derived from the expiry text in field 4. The value is kept in
                // m_nExpiryDays, which every Greek below uses and which the what-if check later
                // compares against.
                m_nExpiryDays = CCommonOptionCalFunctions.GetDays(strValues[4].ToString());

                DataRow dataRow = m_objDataTable.NewRow();
                // CreateLeg fills the descriptive columns of the row. The Greek columns are
                // written separately after they are computed.
                this.CreateLeg(ref dataRow, Symbol, nStrikePricePE.ToString(), m_strExpiry, m_nLotSize, "CALL",
                   strTranstype, nCallPremium, nCallMTM);


                // Implied volatility is backed out from the observed premium, and that IV then
                // drives every Greek for this leg.
                double nIV = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, nStrikePricePE, 0,
                    m_nExpiryDays, 0, nCallPremium, "CALL");

                // Each Greek is negated because the leg is sold. The sign therefore shows the
                // exposure of the short position, not of a long option.
                double nDelta = -1 * CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, nStrikePricePE, 0,
                    m_nExpiryDays, 0, nIV, "CALL");

                double nGamma = -1 * CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice, nStrikePricePE, 0,
                    m_nExpiryDays, 0, nIV, "CALL");

                double nTheta = -1 * CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice, nStrikePricePE, 0,
                    m_nExpiryDays, 0, nIV, "CALL");

                double nVega = -1 * CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice, nStrikePricePE, 0,
                    m_nExpiryDays, 0, nIV, "CALL");

                // A NaN Greek is replaced by zero so the cell shows a number and the TOTAL sums
                // below stay finite.
                if (double.IsNaN(nDelta))
                {
                    nDelta = 0;
                }
                if (double.IsNaN(nGamma))
                {
                    nGamma = 0;
                }
                if (double.IsNaN(nTheta))
                {
                    nTheta = 0;
                }
                if (double.IsNaN(nVega))
                {
                    nVega = 0;
                }



                // Greeks are stored as text with four decimals, regardless of the option type.
                dataRow[TERMINAL_COLUMN_NAME_NDELTA] = nDelta.ToString("0.0000");
                dataRow[TERMINAL_COLUMN_NAME_NGAMMA] = nGamma.ToString("0.0000");
                dataRow[TERMINAL_COLUMN_NAME_NTHETA] = nTheta.ToString("0.0000");
                dataRow[TERMINAL_COLUMN_NAME_NVEGA] = nVega.ToString("0.0000");

                // Rows go in the order call leg, put leg, TOTAL, and nothing in this method
                // reorders them.
                m_objDataTable.Rows.Add(dataRow);


                DataRow dataRow1 = m_objDataTable.NewRow();
                // The put leg uses the field-2 strike, matching the PE lookup above.
                this.CreateLeg(ref dataRow1, Symbol, nStrikePriceCE.ToString(), m_strExpiry, m_nLotSize, "PUT",
                    strTranstype, nPutPremium, nPutMTM);

                // IV for the put leg comes from its own premium, so the two legs can carry
                // different volatilities.
                double nIV1 = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, nStrikePriceCE, 0,
                    m_nExpiryDays, 0, nPutPremium, "PUT");


                double nDelta1 = -1 * CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, nStrikePriceCE, 0,
                    m_nExpiryDays, 0, nIV1, "PUT");

                double nGamma1 = -1 * CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice, nStrikePriceCE, 0,
                  m_nExpiryDays, 0, nIV1, "PUT");

                double nTheta1 = -1 * CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice, nStrikePriceCE, 0,
                   m_nExpiryDays, 0, nIV1, "PUT");

                double nVega1 = -1 * CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice, nStrikePriceCE, 0,
                    m_nExpiryDays, 0, nIV1, "PUT");



                // Same NaN-to-zero rule as for the call leg, applied before these values are added
                // into the TOTAL row.
                if (double.IsNaN(nDelta1))
                {
                    nDelta1 = 0;
                }
                if (double.IsNaN(nGamma1))
                {
                    nGamma1 = 0;
                }
                if (double.IsNaN(nTheta1))
                {
                    nTheta1 = 0;
                }
                if (double.IsNaN(nVega1))
                {
                    nVega1 = 0;
                }



                dataRow1[TERMINAL_COLUMN_NAME_NDELTA] = nDelta1.ToString("0.0000");
                dataRow1[TERMINAL_COLUMN_NAME_NGAMMA] = nGamma1.ToString("0.0000");
                dataRow1[TERMINAL_COLUMN_NAME_NTHETA] = nTheta1.ToString("0.0000");
                dataRow1[TERMINAL_COLUMN_NAME_NVEGA] = nVega1.ToString("0.0000");

                m_objDataTable.Rows.Add(dataRow1);

                DataRow dataRow2 = m_objDataTable.NewRow();
                // The TOTAL row fills only the summary columns: label, premium, total cost and the
                // summed Greeks.
                dataRow2[TERMINAL_COLUMN_SACTIONNAME] = "TOTAL";

                // OPTCUR premiums are shown with four decimals; every other option type uses two.
                if (m_strOption == "OPTCUR")
                {
                    dataRow2[TERMINAL_COLUMN_PREMIUM] = (nCallPremium + nPutPremium).ToString("0.0000");
                }
                else
                {
                    dataRow2[TERMINAL_COLUMN_PREMIUM] = (nCallPremium + nPutPremium).ToString("0.00");
                }
                // Total cost is the sum of both leg MTMs: with premiums 10 and 8 and a lot of 50,
                // that is 500 + 400 = 900.
                dataRow2[TERMINAL_COLUMN_TOTAL_COST] = (nCallMTM + nPutMTM).ToString("0.00");
                dataRow2[TERMINAL_COLUMN_NAME_NDELTA] = (nDelta + nDelta1).ToString("0.0000");
                dataRow2[TERMINAL_COLUMN_NAME_NGAMMA] = (nGamma + nGamma1).ToString("0.0000");
                dataRow2[TERMINAL_COLUMN_NAME_NTHETA] = (nTheta + nTheta1).ToString("0.0000");
                dataRow2[TERMINAL_COLUMN_NAME_NVEGA] = (nVega + nVega1).ToString("0.0000");

                m_objDataTable.Rows.Add(dataRow2);

                // Max profit is the combined premium times the lot: (10 + 8) × 50 = 900.
                m_nMaxProfit = ((nCallPremium + nPutPremium) * m_nLotSize);
                // The upper break-even adds the combined premium to the field-3 strike, and the
                // lower subtracts it from the field-2 strike. With strikes 105 and 95 and premiums
                // 10 and 8, that gives 123 and 77.
                m_nBreakEven = nStrikePricePE + (nCallPremium + nPutPremium);
                m_nBreakEven2 = nStrikePriceCE - (nCallPremium + nPutPremium);
                // Average IV is the plain mean of the two legs' implied volatilities.
                m_nAvgIV = ((nIV + nIV1) / 2);

                if (DateTime.Now.Hour > 16.5)
                {
                    m_nExpiryDays = m_nExpiryDays - 0;
                }

                // The payoff routine reads the premiums, break-evens and limits passed here.
                // m_nMaxLoss is passed as it currently stands, since this method does not set it.
                this.CalculatePayOffForStrangle(nCallPremium, nPutPremium,
                    m_nBreakEven, m_nBreakEven2,
                    m_nLotSize, nMaxProfit, m_nMaxProfit, m_nMaxLoss);
                // Binding happens after the payoff routine so the grid shows the freshly computed
                // payoff table.
                this.m_dgvPayOff.DataSource = m_objPayOffDataTable;

            }
            catch (Exception Ex)
            {
                // Exceptions are logged at level 3 and swallowed. Rows added before the failure
                // stay in the table.
                CErrorLog.WriteLog(m_strFormName, "FillBullCallSpread()", Ex.Message, 3);
            }
        }
        #endregion

        #region Strap

        /// <summary>
        /// Fills the strategy table for a strap: two lots of a bought call, one lot of a bought put
        /// and a TOTAL row. It then sets max loss, both break-evens and average IV and refreshes
        /// the payoff grid.
        /// </summary>
        private void FillStrap()
        {
            try
            {
                // Cleared so that a repeated call does not append a second set of rows.
                m_objDataTable.Clear();
                // Same positional field layout as the strangle routine: strikes in fields 2 and 3,
                // expiry in 4, lot in 5, option type in 10.
                string[] strValues = m_strDetails.Split('|');

                double nCallPremium = 0;
                double nPutPremium = 0;

                m_nLotSize = Convert.ToInt32(strValues[5]);
                m_nBreakEven = Convert.ToDouble(strValues[6]);
                m_nPercentage = Convert.ToInt32(strValues[11]);
                m_strOption = strValues[10];

                double nMaxProfit = Convert.ToDouble(strValues[7]);

                Symbol = strValues[0].ToString();
                m_strExpiry = strValues[4];
                double nStrikePriceCE = Convert.ToDouble(strValues[2]);
                double nStrikePricePE = Convert.ToDouble(strValues[3]);

                string[] strDataFieldsCE;
                string[] strDataFieldsPE;


                string strTranstype = "BUY";

                double nCallMTM = 0;
                double nPutMTM = 0;

                //------------------Get Premium------------------------//
                strDataFieldsCE = m_objHashForCE[nStrikePriceCE].ToString().Split('|');
                // Unlike the strangle, each table is looked up with its own strike: CE with field
                // 2 and PE with field 3.
                strDataFieldsPE = m_objHashForPE[nStrikePricePE].ToString().Split('|');
                //------------------------------------------------------//

                nCallPremium = Convert.ToDouble(strDataFieldsCE[1]);
                // Element 1 of each stored entry is used as the premium. Premiums are loaded
                // unconditionally; there is no strategy check.
                nPutPremium = Convert.ToDouble(strDataFieldsPE[1]);

                // Bought legs are debits, so MTM is negative, and the call is doubled. With a call
                // at 10, a put at 8 and a lot of 50, that gives −1000 and −400.
                nCallMTM = -1 * nCallPremium * (m_nLotSize * 2);
                nPutMTM = -1 * nPutPremium * (m_nLotSize);




                m_nExpiryDays = CCommonOptionCalFunctions.GetDays(strValues[4].ToString());

                DataRow dataRow = m_objDataTable.NewRow();
                // Quantity is twice the lot for the call. The premium is passed negated so the row
                // shows it as paid.
                this.CreateLeg(ref dataRow, Symbol, strValues[2], m_strExpiry, m_nLotSize * 2, "CALL",
                   strTranstype, -1 * nCallPremium, nCallMTM);


                // IV uses the positive premium; only the displayed premium carries the sign.
                double nIV = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, Convert.ToDouble(strValues[2]),
                    0, m_nExpiryDays, 0, nCallPremium, "CALL");

                // Call Greeks are doubled for the two lots and not negated, because the position
                // is long.
                double nDelta = 2 * CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, Convert.ToDouble(strValues[2]), 0,
                    m_nExpiryDays, 0, nIV, "CALL");

                double nGamma = 2 * CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice, Convert.ToDouble(strValues[2]), 0,
                    m_nExpiryDays, 0, nIV, "CALL");

                double nTheta = 2 * CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice, Convert.ToDouble(strValues[2]), 0,
                    m_nExpiryDays, 0, nIV, "CALL");

                double nVega = 2 * CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice, Convert.ToDouble(strValues[2]), 0,
                    m_nExpiryDays, 0, nIV, "CALL");

                if (double.IsNaN(nDelta))
                {
                    nDelta = 0;
                }
                if (double.IsNaN(nGamma))
                {
                    nGamma = 0;
                }
                if (double.IsNaN(nTheta))
                {
                    nTheta = 0;
                }
                if (double.IsNaN(nVega))
                {
                    nVega = 0;
                }



                dataRow[TERMINAL_COLUMN_NAME_NDELTA] = nDelta.ToString("0.0000");
                dataRow[TERMINAL_COLUMN_NAME_NGAMMA] = nGamma.ToString("0.0000");
                dataRow[TERMINAL_COLUMN_NAME_NTHETA] = nTheta.ToString("0.0000");
                dataRow[TERMINAL_COLUMN_NAME_NVEGA] = nVega.ToString("0.0000");

                m_objDataTable.Rows.Add(dataRow);


                DataRow dataRow1 = m_objDataTable.NewRow();
                // The put leg is a single lot, so its quantity, and its Greeks below, are not
                // scaled.
                this.CreateLeg(ref dataRow1, Symbol, strValues[3], m_strExpiry, m_nLotSize, "PUT",
                    strTranstype, -1 * nPutPremium, nPutMTM);

                double nIV1 = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, Convert.ToDouble(strValues[3]), 0,
                    m_nExpiryDays, 0, nPutPremium, "PUT");


                // One long put lot: the Greek is used exactly as the calculator returns it.
                double nDelta1 = CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, Convert.ToDouble(strValues[3]), 0,
                    m_nExpiryDays, 0, nIV1, "PUT");

                double nGamma1 = CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice, Convert.ToDouble(strValues[3]), 0,
                  m_nExpiryDays, 0, nIV1, "PUT");

                double nTheta1 = CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice, Convert.ToDouble(strValues[3]), 0,
                   m_nExpiryDays, 0, nIV1, "PUT");

                double nVega1 = CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice, Convert.ToDouble(strValues[3]), 0,
                    m_nExpiryDays, 0, nIV1, "PUT");



                // NaN Greeks become zero before display and before they are summed into the TOTAL
                // row.
                if (double.IsNaN(nDelta1))
                {
                    nDelta1 = 0;
                }
                if (double.IsNaN(nGamma1))
                {
                    nGamma1 = 0;
                }
                if (double.IsNaN(nTheta1))
                {
                    nTheta1 = 0;
                }
                if (double.IsNaN(nVega1))
                {
                    nVega1 = 0;
                }



                dataRow1[TERMINAL_COLUMN_NAME_NDELTA] = nDelta1.ToString("0.0000");
                dataRow1[TERMINAL_COLUMN_NAME_NGAMMA] = nGamma1.ToString("0.0000");
                dataRow1[TERMINAL_COLUMN_NAME_NTHETA] = nTheta1.ToString("0.0000");
                dataRow1[TERMINAL_COLUMN_NAME_NVEGA] = nVega1.ToString("0.0000");

                m_objDataTable.Rows.Add(dataRow1);

                DataRow dataRow2 = m_objDataTable.NewRow();
                dataRow2[TERMINAL_COLUMN_SACTIONNAME] = "TOTAL";
                // The TOTAL premium here is the plain sum of the two premiums. It is not negated,
                // and it does not weight the doubled call.
                if (m_strOption == "OPTCUR")
                {
                    dataRow2[TERMINAL_COLUMN_PREMIUM] = (nCallPremium + nPutPremium).ToString("0.0000");
                }
                else
                {
                    dataRow2[TERMINAL_COLUMN_PREMIUM] = (nCallPremium + nPutPremium).ToString("0.00");
                }
                // Total cost sums the signed MTMs: −1000 + −400 = −1400 in the example above.
                dataRow2[TERMINAL_COLUMN_TOTAL_COST] = (nCallMTM + nPutMTM).ToString("0.00");
                dataRow2[TERMINAL_COLUMN_NAME_NDELTA] = (nDelta + nDelta1).ToString("0.0000");
                dataRow2[TERMINAL_COLUMN_NAME_NGAMMA] = (nGamma + nGamma1).ToString("0.0000");
                dataRow2[TERMINAL_COLUMN_NAME_NTHETA] = (nTheta + nTheta1).ToString("0.0000");
                dataRow2[TERMINAL_COLUMN_NAME_NVEGA] = (nVega + nVega1).ToString("0.0000");

                m_objDataTable.Rows.Add(dataRow2);


                // Max loss is the full debit: 10 × 50 × 2 + 8 × 50 = 1400.
                m_nMaxLoss = ((nCallPremium * m_nLotSize * 2) + (nPutPremium * m_nLotSize));
                // Both break-evens are anchored on the field-2 strike. With strike 100, the upper
                // adds half of (2 × 10 + 8), giving 114, and the lower subtracts the whole 28,
                // giving 72.
                m_nBreakEven = Convert.ToDouble(strValues[2]) + ((nCallPremium * 2 + nPutPremium) / 2);
                m_nBreakEven2 = Convert.ToDouble(strValues[2]) - ((nCallPremium * 2 + nPutPremium));
                m_nAvgIV = ((nIV + nIV1) / 2);

                if (DateTime.Now.Hour > 16.5)
                {
                    m_nExpiryDays = m_nExpiryDays - 0;
                }

                // The payoff routine is shared with the strip. m_nMaxProfit is not assigned in
                // this method, so it carries whatever value the field already holds.
                this.CalculatePayOffForStrapStrip(nCallPremium, nPutPremium,
                    m_nBreakEven, m_nBreakEven2,
                    m_nLotSize, nMaxProfit, m_nMaxProfit, m_nMaxLoss);
                this.m_dgvPayOff.DataSource = m_objPayOffDataTable;

            }
            catch (Exception Ex)
            {
                // Exceptions are logged at level 3 and swallowed, leaving any rows added so far.
                CErrorLog.WriteLog(m_strFormName, "FillStrap", Ex.Message, 3);
            }
        }
        #endregion

        #region Strip
        /// <summary>
        /// Fills the strategy table for a strip: one lot of a bought call, two lots of a bought put
        /// and a TOTAL row. It then sets max loss, break-evens and average IV and refreshes the
        /// payoff grid.
        /// </summary>
        private void FillStrip()
        {
            try
            {
                // Cleared so that a repeated call does not append a second set of rows.
                m_objDataTable.Clear();
                string[] strValues = m_strDetails.Split('|');

                double nCallPremium = 0;
                double nPutPremium = 0;

                m_nLotSize = Convert.ToInt32(strValues[5]);
                m_nBreakEven = Convert.ToDouble(strValues[6]);
                m_nPercentage = Convert.ToInt32(strValues[11]);
                m_strOption = strValues[10];

                double nMaxProfit = Convert.ToDouble(strValues[7]);

                Symbol = strValues[0].ToString();
                m_strExpiry = strValues[4];
                double nStrikePriceCE = Convert.ToDouble(strValues[2]);
                double nStrikePricePE = Convert.ToDouble(strValues[3]);

                string[] strDataFieldsCE;
                string[] strDataFieldsPE;


                double nCallMTM = 0;
                double nPutMTM = 0;

                //------------------Get Premium------------------------//
                strDataFieldsCE = m_objHashForCE[nStrikePriceCE].ToString().Split('|');
                // Each table is looked up with its own strike, as in the strap.
                strDataFieldsPE = m_objHashForPE[nStrikePricePE].ToString().Split('|');
                //------------------------------------------------------//

                nCallPremium = Convert.ToDouble(strDataFieldsCE[1]);
                // Element 1 of each entry is the premium, read with no strategy check.
                nPutPremium = Convert.ToDouble(strDataFieldsPE[1]);

                // Here the put is doubled instead of the call. With a call at 10, a put at 8 and a
                // lot of 50, MTMs are −500 and −800.
                nCallMTM = -1 * nCallPremium * (m_nLotSize);
                nPutMTM = -1 * nPutPremium * (m_nLotSize * 2);




                m_nExpiryDays = CCommonOptionCalFunctions.GetDays(strValues[4].ToString());

                DataRow dataRow = m_objDataTable.NewRow();
                // The transaction type is the literal BUY, and the premium is passed negated to
                // show it as paid.
                this.CreateLeg(ref dataRow, Symbol, strValues[2], m_strExpiry, m_nLotSize, "CALL",
                    "BUY", -1 * nCallPremium, nCallMTM);


                // IV is derived from the positive call premium.
                double nIV = CCommonOptionCalFunctions.CalculateImpliedVolatility(
                    m_nSpotPrice, Convert.ToDouble(strValues[2]),
                    0, m_nExpiryDays, 0, nCallPremium, "CALL");

                // Single long call lot, so the Greeks are neither scaled nor negated.
                double nDelta = CCommonOptionCalFunctions.CalculateDelta(
                    m_nSpotPrice, Convert.ToDouble(strValues[2]), 0,
                    m_nExpiryDays, 0, nIV, "CALL");

                double nGamma = CCommonOptionCalFunctions.CalculateGamma(
                    m_nSpotPrice, Convert.ToDouble(strValues[2]), 0,
                    m_nExpiryDays, 0, nIV, "CALL");

                double nTheta = CCommonOptionCalFunctions.CalculateTheta(
                    m_nSpotPrice, Convert.ToDouble(strValues[2]), 0,
                    m_nExpiryDays, 0, nIV, "CALL");

                double nVega = CCommonOptionCalFunctions.CalculateVega(
                    m_nSpotPrice, Convert.ToDouble(strValues[2]), 0,
                    m_nExpiryDays, 0, nIV, "CALL");

                if (double.IsNaN(nDelta))
                {
                    nDelta = 0;
                }
                if (double.IsNaN(nGamma))
                {
                    nGamma = 0;
                }
                if (double.IsNaN(nTheta))
                {
                    nTheta = 0;
                }
                if (double.IsNaN(nVega))
                {
                    nVega = 0;
                }



                dataRow[TERMINAL_COLUMN_NAME_NDELTA] = nDelta.ToString("0.0000");
                dataRow[TERMINAL_COLUMN_NAME_NGAMMA] = nGamma.ToString("0.0000");
                dataRow[TERMINAL_COLUMN_NAME_NTHETA] = nTheta.ToString("0.0000");
                dataRow[TERMINAL_COLUMN_NAME_NVEGA] = nVega.ToString("0.0000");

                m_objDataTable.Rows.Add(dataRow);


                DataRow dataRow1 = m_objDataTable.NewRow();
                // The put quantity is twice the lot, mirroring the doubled put MTM.
                this.CreateLeg(ref dataRow1, Symbol, strValues[3], m_strExpiry, m_nLotSize * 2, "PUT",
                    "BUY", -1 * nPutPremium, nPutMTM);

                double nIV1 = CCommonOptionCalFunctions.CalculateImpliedVolatility(m_nSpotPrice, Convert.ToDouble(strValues[3]), 0,
                    m_nExpiryDays, 0, nPutPremium, "PUT");


                // Put Greeks are doubled for the two lots.
                double nDelta1 = 2 * CCommonOptionCalFunctions.CalculateDelta(m_nSpotPrice, Convert.ToDouble(strValues[3]), 0,
                    m_nExpiryDays, 0, nIV1, "PUT");

                double nGamma1 = 2 * CCommonOptionCalFunctions.CalculateGamma(m_nSpotPrice, Convert.ToDouble(strValues[3]), 0,
                  m_nExpiryDays, 0, nIV1, "PUT");

                double nTheta1 = 2 * CCommonOptionCalFunctions.CalculateTheta(m_nSpotPrice, Convert.ToDouble(strValues[3]), 0,
                   m_nExpiryDays, 0, nIV1, "PUT");

                double nVega1 = 2 * CCommonOptionCalFunctions.CalculateVega(m_nSpotPrice, Convert.ToDouble(strValues[3]), 0,
                    m_nExpiryDays, 0, nIV1, "PUT");



                // NaN Greeks become zero before display and summing.
                if (double.IsNaN(nDelta1))
                {
                    nDelta1 = 0;
                }
                if (double.IsNaN(nGamma1))
                {
                    nGamma1 = 0;
                }
                if (double.IsNaN(nTheta1))
                {
                    nTheta1 = 0;
                }
                if (double.IsNaN(nVega1))
                {
                    nVega1 = 0;
                }



                dataRow1[TERMINAL_COLUMN_NAME_NDELTA] = nDelta1.ToString("0.0000");
                dataRow1[TERMINAL_COLUMN_NAME_NGAMMA] = nGamma1.ToString("0.0000");
                dataRow1[TERMINAL_COLUMN_NAME_NTHETA] = nTheta1.ToString("0.0000");
                dataRow1[TERMINAL_COLUMN_NAME_NVEGA] = nVega1.ToString("0.0000");

                m_objDataTable.Rows.Add(dataRow1);

                DataRow dataRow2 = m_objDataTable.NewRow();
                dataRow2[TERMINAL_COLUMN_SACTIONNAME] = "TOTAL";
                if (m_strOption == "OPTCUR")
                {
                    // Unlike the strap, the TOTAL premium is shown negated, as a payment, though
                    // it is still an unweighted sum of the two premiums.
                    dataRow2[TERMINAL_COLUMN_PREMIUM] = (-1 * (nCallPremium + nPutPremium)).ToString("0.0000");
                }
                else
                {
                    dataRow2[TERMINAL_COLUMN_PREMIUM] = (-1 * (nCallPremium + nPutPremium)).ToString("0.00");
                }
                // −500 + −800 = −1300 in the example.
                dataRow2[TERMINAL_COLUMN_TOTAL_COST] = (nCallMTM + nPutMTM).ToString("0.00");
                dataRow2[TERMINAL_COLUMN_NAME_NDELTA] = (nDelta + nDelta1).ToString("0.0000");
                dataRow2[TERMINAL_COLUMN_NAME_NGAMMA] = (nGamma + nGamma1).ToString("0.0000");
                dataRow2[TERMINAL_COLUMN_NAME_NTHETA] = (nTheta + nTheta1).ToString("0.0000");
                dataRow2[TERMINAL_COLUMN_NAME_NVEGA] = (nVega + nVega1).ToString("0.0000");

                m_objDataTable.Rows.Add(dataRow2);

                // Max loss is the full debit: 10 × 50 + 8 × 50 × 2 = 1300.
                m_nMaxLoss = (nCallPremium * m_nLotSize) + (nPutPremium * m_nLotSize * 2);
                // Both break-evens use the field-2 strike. With strike 100, the upper adds the
                // whole 26, giving 126, and the lower subtracts half of it, 13, giving 87.
                m_nBreakEven = Convert.ToDouble(strValues[2]) + (nCallPremium + nPutPremium * 2);
                m_nBreakEven2 = Convert.ToDouble(strValues[2]) - ((nCallPremium + nPutPremium * 2) / 2);
                m_nAvgIV = ((nIV + nIV1) / 2);

                if (DateTime.Now.Hour > 16.5)
                {
                    m_nExpiryDays = m_nExpiryDays - 0;
                }

                // Uses the same payoff routine as the strap. m_nMaxProfit is again not assigned in
                // this method.
                this.CalculatePayOffForStrapStrip(nCallPremium, nPutPremium,
                    m_nBreakEven, m_nBreakEven2,
                    m_nLotSize, nMaxProfit, m_nMaxProfit, m_nMaxLoss);
                this.m_dgvPayOff.DataSource = m_objPayOffDataTable;

            }
            catch (Exception Ex)
            {
                // Exceptions are logged at level 3 and swallowed.
                CErrorLog.WriteLog(m_strFormName, "FillBullCallSpread()", Ex.Message, 3);
            }
        }
        #endregion

        #region WhatIf
        #region BullCall Price

        /// <summary>
        /// Reprices the two legs of a bull or bear call or put spread with the what-if spot, days
        /// and IV. It writes the legs and a TOTAL row into m_objWhatIFDataTable, comparing against
        /// the MTMs already in the strategy grid.
        /// </summary>
        private void FillBullCallPutSpreadWhatIF()
        {
            try
            {
                // Does nothing unless what-if mode is on, so the what-if table keeps its previous
                // contents.
                if (!m_boolIsWhatif)
                {
                    return;
                }
                // Cleared before rebuilding, so rows from an earlier what-if run do not
                // accumulate.
                m_objWhatIFDataTable.Clear();
                string[] strValues = m_strDetails.Split('|');

                double nCallPremium = 0;
                double nPutPremium = 0;

                double nMaxProfit = Convert.ToDouble(strValues[7]);
                // m_nExpiryDays comes from the most recent strategy fill. A what-if horizon beyond
                // it is refused with a message and no rows are built.
                if (m_nWhatIfDays > m_nExpiryDays)
                {
                    CTopMostMessageBox.Show("Invalid Days.", "Option Strategy");
                    return;

                }
                string strOption = "";
                string strStrikePrice1 = "";
                string strStrikePrice2 = "";

                // Bull spreads take field 2 as the first, bought, strike and field 3 as the
                // second, sold, strike. Bear spreads take them the other way round.
                if (m_strStrategy == BULLLISH_BULL_CALL_SPREAD)
                {
                    string[] strDataFields;
                    string[] strDataFields1;
                    strDataFields = m_objHashForCE[Convert.ToDouble(strValues[2])].ToString().Split('|');
                    strDataFields1 = m_objHashForCE[Convert.ToDouble(strValues[3])].ToString().Split('|');
                    strOption = "CALL";
                    strStrikePrice1 = strValues[2];
                    strStrikePrice2 = strValues[3];




                }
                else if (m_strStrategy == BULLLISH_BULL_PUT_SPREAD)
                {
                    string[] strDataFields;
                    string[] strDataFields1;
                    strDataFields = m_objHashForPE[Convert.ToDouble(strValues[2])].ToString().Split('|');
                    strDataFields1 = m_objHashForPE[Convert.ToDouble(strValues[3])].ToString().Split('|');


                    strOption = "PUT";
                    strStrikePrice1 = strValues[2];
                    strStrikePrice2 = strValues[3];

                }
                else if (m_strStrategy == BEARISH_BEAR_CALL_SPREAD)
                {
                    // For bear spreads the strike order is reversed: field 3 is the first leg and
                    // field 2 the second.
                    string[] strDataFields;
                    string[] strDataFields1;
                    strDataFields = m_objHashForCE[Convert.ToDouble(strValues[3])].ToString().Split('|');
                    strDataFields1 = m_objHashForCE[Convert.ToDouble(strValues[2])].ToString().Split('|');



                    strOption = "CALL";
                    strStrikePrice1 = strValues[3];
                    strStrikePrice2 = strValues[2];


                }
                else if (m_strStrategy == BEARISH_BEAR_PUT_SPREAD)
                {
                    string[] strDataFields;
                    string[] strDataFields1;
                    strDataFields = m_objHashForPE[Convert.ToDouble(strValues[3])].ToString().Split('|');
                    strDataFields1 = m_objHashForPE[Convert.ToDouble(strValues[2])].ToString().Split('|');


                    strOption = "PUT";
                    strStrikePrice1 = strValues[3];
                    strStrikePrice2 = strValues[2];
                }

                // Despite their names, nCallPremium and nPutPremium hold the first and second legs
                // of the same option type. The first is negated because it is bought, and the
                // second stays positive because it is sold.
                if (m_strStrategy == BULLLISH_BULL_CALL_SPREAD || m_strStrategy == BULLLISH_BULL_PUT_SPREAD)
                {

                    // Theoretical prices use the what-if spot, days and IV instead of market
                    // premiums. The two zero arguments are passed in every pricing call in this
                    // file.
                    nCallPremium = -1 * CCommonOptionCalFunctions.CalculateTheoreticalPrice(m_nWhatIfSpot,
                       Convert.ToDouble(strValues[2]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, strOption);

                    nPutPremium = CCommonOptionCalFunctions.CalculateTheoreticalPrice(m_nWhatIfSpot,
                       Convert.ToDouble(strValues[3]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, strOption);


                }
                else if (m_strStrategy == BEARISH_BEAR_CALL_SPREAD || m_strStrategy == BEARISH_BEAR_PUT_SPREAD)
                {
                    // Bear branch: the field-3 strike is priced as the bought leg and the field-2
                    // strike as the sold leg.
                    nCallPremium = -1 * CCommonOptionCalFunctions.CalculateTheoreticalPrice(m_nWhatIfSpot,
                       Convert.ToDouble(strValues[3]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, strOption);

                    nPutPremium = CCommonOptionCalFunctions.CalculateTheoreticalPrice(m_nWhatIfSpot,
                       Convert.ToDouble(strValues[2]), 0, m_nWhatIfDays, 0, m_nWhatIfIV, strOption);

                }

                // A NaN price becomes zero so the MTM and TOTAL values stay numeric.
                if (double.IsNaN(nCallPremium))
                {
                    nCallPremium = 0;
                }

                if (double.IsNaN(nPutPremium))
                {
                    nPutPremium = 0;
                }
                // Leg MTM is the signed price times the lot.
                double nCallMTM = nCallPremium * m_nLotSize;
                double nPutMTM = nPutPremium * m_nLotSize;


                // Each what-if leg's MTM is the strategy grid's item 7 for that row minus the
                // repriced MTM, which needs at least two rows in the table bound to m_dgvStrategy.
                // For example, −500 − (−14 × 50) = 200 for the first leg, and 300 − (4 × 50) = 100
                // for the second.
                double nMTM = Convert.ToDouble(((DataTable)this.m_dgvStrategy.DataSource).Rows[0].ItemArray[7]) - nCallMTM;

                double nMTM1 = Convert.ToDouble(((DataTable)this.m_dgvStrategy.DataSource).Rows[1].ItemArray[7]) - nPutMTM;

                if (double.IsNaN(nMTM))
                {
                    nMTM = 0;
                }


                // For any other strategy value the strikes stay empty, so parsing them at the
                // latest in the Greek calls below throws, and the catch logs it.
                DataRow dataRow = m_objWhatIFDataTable.NewRow();
                this.CreateLeg(ref dataRow, Symbol, strStrikePrice1, m_strExpiry, m_nLotSize, strOption, "BUY",
                    nCallPremium, nMTM);



                // Bought first leg: its Greeks keep the calculator's sign and use the what-if IV
                // directly.
                double nDelta = CCommonOptionCalFunctions.CalculateDelta(m_nWhatIfSpot,
                    Convert.ToDouble(strStrikePrice1), 0, m_nWhatIfDays,
                    0, m_nWhatIfIV, strOption);

                double nGamma = CCommonOptionCalFunctions.CalculateGamma(m_nWhatIfSpot,
                    Convert.ToDouble(strStrikePrice1), 0, m_nWhatIfDays,
                    0, m_nWhatIfIV, strOption);

                double nTheta = CCommonOptionCalFunctions.CalculateTheta(m_nWhatIfSpot,
                    Convert.ToDouble(strStrikePrice1), 0, m_nWhatIfDays,
                    0, m_nWhatIfIV, strOption);

                double nVega = CCommonOptionCalFunctions.CalculateVega(m_nWhatIfSpot,
                    Convert.ToDouble(strStrikePrice1), 0, m_nWhatIfDays,
                    0, m_nWhatIfIV, strOption);

                if (double.IsNaN(nDelta))
                {
                    nDelta = 0;
                }
                if (double.IsNaN(nGamma))
                {
                    nGamma = 0;
                }
                if (double.IsNaN(nTheta))
                {
                    nTheta = 0;
                }
                if (double.IsNaN(nVega))
                {
                    nVega = 0;
                }


                dataRow[TERMINAL_COLUMN_NAME_NDELTA] = nDelta.ToString("0.0000");
                dataRow[TERMINAL_COLUMN_NAME_NGAMMA] = nGamma.ToString("0.0000");
                dataRow[TERMINAL_COLUMN_NAME_NTHETA] = nTheta.ToString("0.0000");
                dataRow[TERMINAL_COLUMN_NAME_NVEGA] = nVega.ToString("0.0000");

                m_objWhatIFDataTable.Rows.Add(dataRow);
                // The NaN check for the second leg's MTM runs here, before that leg's row is
                // built.
                if (double.IsNaN(nMTM1))
                {
                    nMTM1 = 0;
                }


                DataRow dataRow1 = m_objWhatIFDataTable.NewRow();
                // The second leg is always marked SELL.
                this.CreateLeg(ref dataRow1, Symbol, strStrikePrice2, m_strExpiry, m_nLotSize, strOption, "SELL",
                    nPutPremium, nMTM1);
                // Greeks are negated because this leg is sold.
                double nDelta1 = -1 * CCommonOptionCalFunctions.CalculateDelta(m_nWhatIfSpot,
                    Convert.ToDouble(strStrikePrice2), 0, m_nWhatIfDays,
                    0, m_nWhatIfIV, strOption);

                double nGamma1 = -1 * CCommonOptionCalFunctions.CalculateGamma(m_nWhatIfSpot,
                    Convert.ToDouble(strStrikePrice2), 0, m_nWhatIfDays,
                    0, m_nWhatIfIV, strOption);

                double nTheta1 = -1 * CCommonOptionCalFunctions.CalculateTheta(m_nWhatIfSpot,
                    Convert.ToDouble(strStrikePrice2), 0, m_nWhatIfDays,
                    0, m_nWhatIfIV, strOption);

                double nVega1 = -1 * CCommonOptionCalFunctions.CalculateVega(m_nWhatIfSpot,
                    Convert.ToDouble(strStrikePrice2), 0, m_nWhatIfDays,
                    0, m_nWhatIfIV, strOption);

                if (double.IsNaN(nDelta1))
                {
                    nDelta1 = 0;
                }
                if (double.IsNaN(nGamma1))
                {
                    nGamma1 = 0;
                }
                if (double.IsNaN(nTheta1))
                {
                    nTheta1 = 0;
                }
                if (double.IsNaN(nVega1))
                {
                    nVega1 = 0;
                }


                dataRow1[TERMINAL_COLUMN_NAME_NDELTA] = nDelta1.ToString("0.0000");
                dataRow1[TERMINAL_COLUMN_NAME_NGAMMA] = nGamma1.ToString("0.0000");
                dataRow1[TERMINAL_COLUMN_NAME_NTHETA] = nTheta1.ToString("0.0000");
                dataRow1[TERMINAL_COLUMN_NAME_NVEGA] = nVega1.ToString("0.0000");

                this.m_objWhatIFDataTable.Rows.Add(dataRow1);

                DataRow dataRow2 = m_objWhatIFDataTable.NewRow();
                // The TOTAL row also shows quantity, set to one lot.
                dataRow2[TERMINAL_COLUMN_QTY] = m_nLotSize.ToString();

                dataRow2[TERMINAL_COLUMN_SACTIONNAME] = "TOTAL";
                if (m_strOption == "OPTCUR")
                {
                    dataRow2[TERMINAL_COLUMN_PREMIUM] = (nCallPremium + nPutPremium).ToString("0.0000");
                }
                else
                {
                    dataRow2[TERMINAL_COLUMN_PREMIUM] = (nCallPremium + nPutPremium).ToString("0.00");
                }
                // The total difference is the sum of both leg MTMs: 200 + 100 = 300 in the
                // example.
                dataRow2[TERMINAL_COLUMN_TOTAL_COST] = (nMTM + nMTM1).ToString("0.00");
                // TOTAL Greeks use two decimals here, while the leg rows use four.
                dataRow2[TERMINAL_COLUMN_NAME_NDELTA] = (nDelta + nDelta1).ToString("0.00");
                dataRow2[TERMINAL_COLUMN_NAME_NGAMMA] = (nGamma + nGamma1).ToString("0.00");
                dataRow2[TERMINAL_COLUMN_NAME_NTHETA] = (nTheta + nTheta1).ToString("0.00");
                dataRow2[TERMINAL_COLUMN_NAME_NVEGA] = (nVega + nVega1).ToString("0.00");
                m_objWhatIFDataTable.Rows.Add(dataRow2);



            }
            catch (Exception Ex)
            {
                // Exceptions are logged at level 3 and swallowed, leaving any rows already added.
                CErrorLog.WriteLog(m_strFormName, "FillBullCallSpreadWhatIF()", Ex.Message, 3);
            }
        }
        #endregion
        #endregion
    }
}
