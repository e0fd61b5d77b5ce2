/*
 * Builds the what-if table for straddle/strangle and long/short butterfly strategies by repricing
 * each leg with CCommonOptionCalFunctions at the what-if spot, days and IV held in form fields.
 * Each method runs only when m_boolIsWhatif is set. It clears m_objWhatIFDataTable, splits
 * m_strDetails on '|' to get strikes, and rejects what-if days above m_nExpiryDays, then adds one
 * row per leg and a closing TOTAL row. Bought legs carry negated premiums and unflipped greeks,
 * while sold legs carry positive premiums and negated greeks. Each leg's net amount is the eighth
 * column of the matching m_dgvStrategy row minus premium times quantity, so that grid must already
 * be bound to a DataTable whose rows follow the same leg order.
 */
#region NameSpaces

using System;
using System.Data;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using FennoRel;
using System.Xml.Serialization;
using ZALVORIX;

#endregion
namespace TickerPlant_UI
{
    public partial class CFrmOptionStrategyDetails : frmUIBaseAsync, IGeneralUIWindow
    {
        #region------------------------------------------STRADDLE / STRANGLE-------------------------------------------//

        /// <summary>
        /// For Straddle and Strangle.
        /// </summary>
        private void FillStraddleForWhatIF()
        {
            // All parsing, lookups and grid reads sit inside this try. A missing strike, a short
            // details string or a non-numeric cell ends up in the log and in a message to the user
            // rather than reaching the caller. The what-if table may then be left empty or holding
            // only the rows added before the failure.
            try
            {
                // Returning before the Clear below leaves whatever what-if rows were built earlier
                // on screen when the what-if mode is off.
                if (!m_boolIsWhatif)
                    return;

                // Clearing ahead of the days check means a rejected day count leaves the table
                // empty rather than showing results computed from earlier inputs.
                m_objWhatIFDataTable.Clear();
                string[] strTokens = m_strDetails.Split('|');
                // Both premiums start at zero. If m_strStrategy matches none of the four names
                // below, they stay zero and strB_S stays empty, yet both legs and the total are
                // still built.
                double nCallCalltheoretical = 0, nPutCalltheoretical = 0;
                // The details string needs at least eight tokens with a numeric eighth one.
                // Otherwise this throws before the days check and goes straight to the catch.
                double nDebitCall = Convert.ToDouble(strTokens[7]);

                // Validation
                if (m_nWhatIfDays > m_nExpiryDays)
                {
                    // Equal days pass, and only a what-if day count strictly above the expiry days
                    // reaches this message. The table is already empty at this point.
                    CTerminalMessageBox.Show("Invalid Days.");
                    return;
                }

                // One side label is shared by both legs, because a straddle or strangle buys both
                // legs or sells both legs.
                string strB_S = "";
                if (m_strStrategy == NETURAL_LONG_STRADLE || m_strStrategy == NETURAL_LONG_STRANGLE)
                {
                    string[] strCETokens = m_objHashForCE[Convert.ToDouble(strTokens[3])].ToString().Split('|');
                    string[] strPETokens = m_objHashForPE[Convert.ToDouble(strTokens[2])].ToString().Split('|');

                    strB_S = "BUY";

                    // Bought legs are stored negated. A call priced 120 at the what-if inputs is
                    // held as -120, and that sign flows into the total cost, the net amount and
                    // the TOTAL premium.
                    nCallCalltheoretical = (-1) * CCommonOptionCalFunctions.CalculateTheoreticalPrice(m_nWhatIfSpot, Convert.ToDouble(strTokens[3]),
                                                 0.0, m_nWhatIfDays, 0, m_nWhatIfIV, "CALL");
                    nPutCalltheoretical = (-1) * CCommonOptionCalFunctions.CalculateTheoreticalPrice(m_nWhatIfSpot, Convert.ToDouble(strTokens[2]),
                                                 0.0, m_nWhatIfDays, 0, m_nWhatIfIV, "PUT");
                }
                else if (m_strStrategy == NETURAL_SHORT_STRADLE || m_strStrategy == NETURAL_SHORT_STRANGLE)
                {
                    string[] strCETokens = m_objHashForCE[Convert.ToDouble(strTokens[3])].ToString().Split('|');
                    string[] strPETokens = m_objHashForPE[Convert.ToDouble(strTokens[2])].ToString().Split('|');

                    strB_S = "SELL";

                    // Sold legs keep the positive theoretical price, so a short call priced 120
                    // stays 120 and its total cost below is subtracted as a positive amount.
                    nCallCalltheoretical = CCommonOptionCalFunctions.CalculateTheoreticalPrice(m_nWhatIfSpot, Convert.ToDouble(strTokens[3]),
                                                0.0, m_nWhatIfDays, 0, m_nWhatIfIV, "CALL");
                    nPutCalltheoretical = CCommonOptionCalFunctions.CalculateTheoreticalPrice(m_nWhatIfSpot, Convert.ToDouble(strTokens[2]),
                                                0.0, m_nWhatIfDays, 0, m_nWhatIfIV, "PUT");
                }

                // A NaN price from the pricing routine is shown as zero, so the leg prints 0 and
                // the totals below stay numeric instead of turning into NaN.
                if (Double.IsNaN(nCallCalltheoretical)) nCallCalltheoretical = 0;
                if (Double.IsNaN(nPutCalltheoretical)) nPutCalltheoretical = 0;

                // Cost is the per-option premium scaled by lot size. With lot 25 and a long call
                // at -120, the cost is -3000.
                double nCallCallTotalCost = nCallCalltheoretical * m_nLotSize;                
                double nPutCallTotalCost = nPutCalltheoretical * m_nLotSize;

                double nWhatifNetAmtCall = Convert.ToDouble(((DataTable)m_dgvStrategy.DataSource).Rows[0].ItemArray[7])-nCallCallTotalCost;
                double nWhatifNetAmtPut = Convert.ToDouble(((DataTable)m_dgvStrategy.DataSource).Rows[1].ItemArray[7])-nPutCallTotalCost;

                // Only the call's net amount is cleaned here. The put's net amount is cleaned just
                // before its own row is built.
                if (Double.IsNaN(nWhatifNetAmtCall)) nWhatifNetAmtCall = 0;

                DataRow objDataRowCall = m_objWhatIFDataTable.NewRow();

                // CreateLeg gets the fresh row by reference along with the strike text exactly as
                // it appears in the details string, one lot as quantity, the side label, the
                // signed premium and the net amount. The greek columns are filled in afterwards.
                CreateLeg(ref objDataRowCall, LITERAL_BANKNIFTY, strTokens[3], m_strExpiry, m_nLotSize,
                            "CALL", strB_S, nCallCalltheoretical, nWhatifNetAmtCall);

                // Greeks use the same spot, strike, days and IV as the premium. They are per
                // single option and are not multiplied by lot size.
                double nDeltaCall = CCommonOptionCalFunctions.CalculateDelta(m_nWhatIfSpot, Convert.ToDouble(strTokens[3]), 0.0,
                                    m_nWhatIfDays, 0, m_nWhatIfIV, "CALL");
                double nGammaCall = CCommonOptionCalFunctions.CalculateGamma(m_nWhatIfSpot, Convert.ToDouble(strTokens[3]), 0.0,
                                    m_nWhatIfDays, 0, m_nWhatIfIV, "CALL");
                double nThetaCall = CCommonOptionCalFunctions.CalculateTheta(m_nWhatIfSpot, Convert.ToDouble(strTokens[3]), 0.0,
                                    m_nWhatIfDays, 0, m_nWhatIfIV, "CALL");
                double nVegaCall = CCommonOptionCalFunctions.CalculateVega(m_nWhatIfSpot, Convert.ToDouble(strTokens[3]), 0.0,
                                    m_nWhatIfDays, 0, m_nWhatIfIV, "CALL");

                // For short strategies each greek is negated. A call delta of 0.55 becomes -0.55,
                // while long strategies keep the values as returned.
                if (m_strStrategy == NETURAL_SHORT_STRADLE || m_strStrategy == NETURAL_SHORT_STRANGLE)
                {
                    nDeltaCall = nDeltaCall * (-1);
                    nGammaCall = nGammaCall * (-1);
                    nThetaCall = nThetaCall * (-1);
                    nVegaCall = nVegaCall * (-1);
                }

                // The NaN check comes after the sign flip. Negating NaN still gives NaN, so every
                // greek ends up either a number or zero.
                if (Double.IsNaN(nDeltaCall)) nDeltaCall = 0;
                if (Double.IsNaN(nGammaCall)) nGammaCall = 0;
                if (Double.IsNaN(nThetaCall)) nThetaCall = 0;
                if (Double.IsNaN(nVegaCall)) nVegaCall = 0;

                // Greeks are written as text with four decimals, so a delta of 0.53216 is shown as
                // "0.5322".
                objDataRowCall[TERMINAL_COLUMN_NAME_NDELTA] = nDeltaCall.ToString("0.0000");
                objDataRowCall[TERMINAL_COLUMN_NAME_NGAMMA] = nGammaCall.ToString("0.0000");
                objDataRowCall[TERMINAL_COLUMN_NAME_NTHETA] = nThetaCall.ToString("0.0000");
                objDataRowCall[TERMINAL_COLUMN_NAME_NVEGA] = nVegaCall.ToString("0.0000");

                // The call row is added first so that its position matches grid row 0, from which
                // its net amount was taken.
                m_objWhatIFDataTable.Rows.Add(objDataRowCall);

                if (Double.IsNaN(nWhatifNetAmtPut)) nWhatifNetAmtPut = 0;

                // The put leg takes token 2 as its strike and reuses the same side label, so it
                // always has the same side as the call leg above.
                DataRow objDataRowPut = m_objWhatIFDataTable.NewRow();
                CreateLeg(ref objDataRowPut, LITERAL_BANKNIFTY, strTokens[2], m_strExpiry, m_nLotSize,
                            "PUT", strB_S, nPutCalltheoretical, nWhatifNetAmtPut);
             

                // Put greeks are built exactly as the call greeks were, but with the token-2
                // strike and "PUT" as the option type.
                double nDeltaPut = CCommonOptionCalFunctions.CalculateDelta(m_nWhatIfSpot, Convert.ToDouble(strTokens[2]), 0.0,
                                m_nWhatIfDays, 0, m_nWhatIfIV, "PUT");
                double nGammaPut = CCommonOptionCalFunctions.CalculateGamma(m_nWhatIfSpot, Convert.ToDouble(strTokens[2]), 0.0,
                                    m_nWhatIfDays, 0, m_nWhatIfIV, "PUT");
                double nThetaPut = CCommonOptionCalFunctions.CalculateTheta(m_nWhatIfSpot, Convert.ToDouble(strTokens[2]), 0.0,
                                    m_nWhatIfDays, 0, m_nWhatIfIV, "PUT");
                double nVegaPut = CCommonOptionCalFunctions.CalculateVega(m_nWhatIfSpot, Convert.ToDouble(strTokens[2]), 0.0,
                                    m_nWhatIfDays, 0, m_nWhatIfIV, "PUT");

                // Same sign rule as for the call: a short put with a delta of -0.45 is shown as
                // 0.45.
                if (m_strStrategy == NETURAL_SHORT_STRADLE || m_strStrategy == NETURAL_SHORT_STRANGLE)
                {
                    nDeltaPut = nDeltaPut * (-1);
                    nGammaPut = nGammaPut* (-1);
                    nThetaPut = nThetaPut * (-1);
                    nVegaPut = nVegaPut * (-1);
                }

                if (Double.IsNaN(nDeltaPut)) nDeltaPut = 0;
                if (Double.IsNaN(nGammaPut)) nGammaPut = 0;
                if (Double.IsNaN(nThetaPut)) nThetaPut = 0;
                if (Double.IsNaN(nVegaPut)) nVegaPut = 0;

                objDataRowPut[TERMINAL_COLUMN_NAME_NDELTA] = nDeltaPut.ToString("0.0000");
                objDataRowPut[TERMINAL_COLUMN_NAME_NGAMMA] = nGammaPut.ToString("0.0000");
                objDataRowPut[TERMINAL_COLUMN_NAME_NTHETA] = nThetaPut.ToString("0.0000");
                objDataRowPut[TERMINAL_COLUMN_NAME_NVEGA] = nVegaPut.ToString("0.0000");


                // The put row is second, matching grid row 1.
                m_objWhatIFDataTable.Rows.Add(objDataRowPut);

                // The TOTAL row is appended last. Its quantity is one lot, the same as each leg,
                // and no strike or expiry is set on it.
                DataRow objDataRowTotal = m_objWhatIFDataTable.NewRow();
                objDataRowTotal[TERMINAL_COLUMN_QTY] = m_nLotSize.ToString();
                objDataRowTotal[TERMINAL_COLUMN_SACTIONNAME] = "TOTAL";

                // Currency options ("OPTCUR") show the summed premium with four decimals and
                // everything else with two. For example, a long call at -120 plus a long put at
                // -85.5 gives "-205.50".
                if (m_strOption == "OPTCUR")
                    objDataRowTotal[TERMINAL_COLUMN_PREMIUM] = (nCallCalltheoretical +
					nPutCalltheoretical).ToString("0.0000");
                else
                    objDataRowTotal[TERMINAL_COLUMN_PREMIUM] = (nCallCalltheoretical +
					nPutCalltheoretical).ToString("0.00");
                // The total cost is the sum of the two net amounts already cleaned of NaN. Nets of
                // 200 and -150 give "50.00".
                objDataRowTotal[TERMINAL_COLUMN_TOTAL_COST] = (nWhatifNetAmtCall + nWhatifNetAmtPut).ToString("0.00");
                // These straddle totals round greeks to four decimals, the same as the legs and the
                // butterfly totals.
                objDataRowTotal[TERMINAL_COLUMN_NAME_NDELTA] = (nDeltaCall + nDeltaPut).ToString("0.0000");
                // Each greek total is a plain sum of the signed leg values. A long straddle with
                // gammas of 0.0012 and 0.0011 shows "0.0023".
                objDataRowTotal[TERMINAL_COLUMN_NAME_NGAMMA] = (nGammaCall + nGammaPut).ToString("0.0000");
                objDataRowTotal[TERMINAL_COLUMN_NAME_NTHETA] = (nThetaCall + nThetaPut).ToString("0.0000");
                objDataRowTotal[TERMINAL_COLUMN_NAME_NVEGA] = (nVegaCall + nVegaPut).ToString("0.0000");

                // Three rows are present only on success: call, put and TOTAL. A failure part way
                // through keeps just the rows added before it.
                m_objWhatIFDataTable.Rows.Add(objDataRowTotal);
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, at INFO level. The user gets a generic
                // message without the details.
                CErrorLog.WriteLog(m_strFormName, "FillBullCallSpreadWhatIF()", ex.Message, ExceptionLogLevel.INFO);
                CTerminalMessageBox.Show("Unable to calculate what-if values.");
            }
        }
        #endregion


        #region------------------------------------LONG BUTTERFLIES-------------------------------------------------//

        /// <summary>
        /// Reprices a long butterfly: the legs from tokens 3 and 2 are bought once each, and the
        /// leg from token 12 is sold twice. One row is added per leg, in the order token 3, token
        /// 12, token 2, followed by a TOTAL row.
        /// </summary>
        private void FillLongButterflyForWhatIF()
        {
            // Unlike the straddle method, a failure here is only logged and no message box is
            // shown. The table may be left empty or partly filled.
            try
            {
                // When the flag is off, the method returns before clearing, so any earlier what-if
                // rows stay in the table.
                if (!m_boolIsWhatif)
                    return;

                m_objWhatIFDataTable.Clear();
                // Tokens 3, 2 and 12 are used as strikes, so the details string needs at least
                // thirteen tokens. Fewer tokens throw into the catch.
                string[] strTokens = m_strDetails.Split('|');
                double nLowerOptionTheoritical = 0, nHigherOptionTheoritical = 0, nMiddleOptionTheoritical = 0;
                // A missing or non-numeric eighth token throws here, before the days check.
                double nDebitCall = Convert.ToDouble(strTokens[7]);

                // Validation
                if (m_nWhatIfDays > m_nExpiryDays)
                {
                    // Reached only when the what-if days exceed the expiry days. The table was
                    // cleared just above, so it stays empty.
                    CTerminalMessageBox.Show("Invalid Days.");
                    return;
                }

                string strType = "";
                // A call butterfly looks up all three strikes in the CE hashtable, and a put
                // butterfly uses the PE one. Any other strategy leaves all three premiums at zero
                // and strType empty.
                if (m_strStrategy == NETURAL_LONG_CALL_BUTTERFLY)
                {
                    string[] strCETokens = m_objHashForCE[Convert.ToDouble(strTokens[3])].ToString().Split('|');
                    string[] strPETokens = m_objHashForCE[Convert.ToDouble(strTokens[2])].ToString().Split('|');
                    string[] strHightokens = m_objHashForCE[Convert.ToDouble(strTokens[12])].ToString().Split('|');

                    strType = "CALL";

                    // The two wings are bought, so their prices are negated, and the middle leg is
                    // sold and stays positive. With prices of 150, 50 and 90, the values held are
                    // -150, -50 and 90.
                    nLowerOptionTheoritical = (-1) * CCommonOptionCalFunctions.CalculateTheoreticalPrice(m_nWhatIfSpot, Convert.ToDouble(strTokens[3]),
                                                 0.0, m_nWhatIfDays, 0, m_nWhatIfIV, strType);
                    nHigherOptionTheoritical = (-1) * CCommonOptionCalFunctions.CalculateTheoreticalPrice(m_nWhatIfSpot, Convert.ToDouble(strTokens[2]),
                                                 0.0, m_nWhatIfDays, 0, m_nWhatIfIV, strType);
                    nMiddleOptionTheoritical = CCommonOptionCalFunctions.CalculateTheoreticalPrice(m_nWhatIfSpot, Convert.ToDouble(strTokens[12]),
                                                    0.0, m_nWhatIfDays, 0, m_nWhatIfIV, strType);
                   

                }
                else if (m_strStrategy == NETURAL_LONG_PUT_BUTTERFLY)
                {
                    string[] strCETokens = m_objHashForPE[Convert.ToDouble(strTokens[3])].ToString().Split('|');
                    string[] strPETokens = m_objHashForPE[Convert.ToDouble(strTokens[2])].ToString().Split('|');
                    string[] strHightokens = m_objHashForPE[Convert.ToDouble(strTokens[12])].ToString().Split('|');

                    strType = "PUT";

                    // The put branch applies the same sign rule as the call branch, pricing each
                    // strike with "PUT".
                    nLowerOptionTheoritical = (-1) * CCommonOptionCalFunctions.CalculateTheoreticalPrice(m_nWhatIfSpot, Convert.ToDouble(strTokens[3]),
                                                 0.0, m_nWhatIfDays, 0, m_nWhatIfIV, strType);
                    nHigherOptionTheoritical = (-1) * CCommonOptionCalFunctions.CalculateTheoreticalPrice(m_nWhatIfSpot, Convert.ToDouble(strTokens[2]),
                                                 0.0, m_nWhatIfDays, 0, m_nWhatIfIV, strType);
                    nMiddleOptionTheoritical = CCommonOptionCalFunctions.CalculateTheoreticalPrice(m_nWhatIfSpot, Convert.ToDouble(strTokens[12]),
                                                    0.0, m_nWhatIfDays, 0, m_nWhatIfIV, strType);
                }

                // NaN prices become zero so that the leg rows and the TOTAL sums stay numeric.
                if (Double.IsNaN(nLowerOptionTheoritical)) nLowerOptionTheoritical = 0;
                if (Double.IsNaN(nHigherOptionTheoritical)) nHigherOptionTheoritical = 0;
                if (Double.IsNaN(nMiddleOptionTheoritical)) nMiddleOptionTheoritical = 0;


                double nLowerOptionTotalCost = nLowerOptionTheoritical * m_nLotSize;
                double nHigherOptionTotalCost = nHigherOptionTheoritical * m_nLotSize;
                // The middle leg is two lots. With lot 25 and a middle premium of 90, its cost is
                // 90 × 25 × 2 = 4500.
                double nMiddleOptionTotalCost = nMiddleOptionTheoritical * m_nLotSize * 2;

                // Grid rows map by position: row 0 to the token-3 leg, row 1 to the token-12
                // middle leg and row 2 to the token-2 leg. The strategy grid must therefore list
                // its legs in that order.
                double nWhatifNetAmtLowerOption = Convert.ToDouble(((DataTable)m_dgvStrategy.DataSource).Rows[0].ItemArray[7]) - nLowerOptionTotalCost;
                double nWhatifNetAmtHigherOption = Convert.ToDouble(((DataTable)m_dgvStrategy.DataSource).Rows[2].ItemArray[7]) - nHigherOptionTotalCost;
                double nWhatifNetAmtMiddleOption = Convert.ToDouble(((DataTable)m_dgvStrategy.DataSource).Rows[1].ItemArray[7]) - nMiddleOptionTotalCost;

                // Each net amount is cleaned of NaN just before its own row is built. The middle
                // and higher legs follow the same pattern further down.
                if (Double.IsNaN(nWhatifNetAmtLowerOption)) nWhatifNetAmtLowerOption = 0;

                DataRow objDataRowLOwerOption = m_objWhatIFDataTable.NewRow();

                // The token-3 leg is shown as a single bought lot.
                CreateLeg(ref objDataRowLOwerOption, LITERAL_BANKNIFTY, strTokens[3], m_strExpiry, m_nLotSize,
                            strType, "BUY", nLowerOptionTheoritical, nWhatifNetAmtLowerOption);

                // Greeks of a bought wing keep the sign the pricing routine returns and are per
                // single option.
                double nDeltaLowerOption = CCommonOptionCalFunctions.CalculateDelta(m_nWhatIfSpot, Convert.ToDouble(strTokens[3]), 0.0,
                                    m_nWhatIfDays, 0, m_nWhatIfIV, strType);
                double nGammaLowerOption = CCommonOptionCalFunctions.CalculateGamma(m_nWhatIfSpot, Convert.ToDouble(strTokens[3]), 0.0,
                                    m_nWhatIfDays, 0, m_nWhatIfIV, strType);
                double nThetaLowerOption = CCommonOptionCalFunctions.CalculateTheta(m_nWhatIfSpot, Convert.ToDouble(strTokens[3]), 0.0,
                                    m_nWhatIfDays, 0, m_nWhatIfIV, strType);
                double nVegaLowerOption = CCommonOptionCalFunctions.CalculateVega(m_nWhatIfSpot, Convert.ToDouble(strTokens[3]), 0.0,
                                    m_nWhatIfDays, 0, m_nWhatIfIV, strType);

                if (Double.IsNaN(nDeltaLowerOption)) nDeltaLowerOption = 0;
                if (Double.IsNaN(nGammaLowerOption)) nGammaLowerOption = 0;
                if (Double.IsNaN(nThetaLowerOption)) nThetaLowerOption = 0;
                if (Double.IsNaN(nVegaLowerOption)) nVegaLowerOption = 0;

                objDataRowLOwerOption[TERMINAL_COLUMN_NAME_NDELTA] = nDeltaLowerOption.ToString("0.0000");
                objDataRowLOwerOption[TERMINAL_COLUMN_NAME_NGAMMA] = nGammaLowerOption.ToString("0.0000");
                objDataRowLOwerOption[TERMINAL_COLUMN_NAME_NTHETA] = nThetaLowerOption.ToString("0.0000");
                objDataRowLOwerOption[TERMINAL_COLUMN_NAME_NVEGA] = nVegaLowerOption.ToString("0.0000");

                // The table row order is token 3, token 12, then token 2, which mirrors grid rows
                // 0, 1 and 2.
                m_objWhatIFDataTable.Rows.Add(objDataRowLOwerOption);

                if (Double.IsNaN(nWhatifNetAmtMiddleOption)) nWhatifNetAmtMiddleOption = 0;

                DataRow objDataRowMiddleOption = m_objWhatIFDataTable.NewRow();
                // The middle leg is shown with a quantity of two lots, as sold. Its premium stays
                // the per-option value, and the doubling is applied only to the cost and the
                // greeks.
                CreateLeg(ref objDataRowMiddleOption, LITERAL_BANKNIFTY, strTokens[12], m_strExpiry, 2 * m_nLotSize,
                            strType, "SELL", nMiddleOptionTheoritical, nWhatifNetAmtMiddleOption);


                // Multiplying by -2 gives the greeks for two sold options. A single-option gamma
                // of 0.0015 becomes -0.0030.
                double nDeltaMiddleOption = -2 * CCommonOptionCalFunctions.CalculateDelta(m_nWhatIfSpot, Convert.ToDouble(strTokens[12]), 0.0,
                                m_nWhatIfDays, 0, m_nWhatIfIV, strType);
                double nGammaMiddleOption = -2 * CCommonOptionCalFunctions.CalculateGamma(m_nWhatIfSpot, Convert.ToDouble(strTokens[12]), 0.0,
                                    m_nWhatIfDays, 0, m_nWhatIfIV, strType);
                double nThetaMiddleOption = -2 * CCommonOptionCalFunctions.CalculateTheta(m_nWhatIfSpot, Convert.ToDouble(strTokens[12]), 0.0,
                                    m_nWhatIfDays, 0, m_nWhatIfIV, strType);
                double nVegaMiddleOption = -2 * CCommonOptionCalFunctions.CalculateVega(m_nWhatIfSpot, Convert.ToDouble(strTokens[12]), 0.0,
                                    m_nWhatIfDays, 0, m_nWhatIfIV, strType);


                if (Double.IsNaN(nDeltaMiddleOption)) nDeltaMiddleOption = 0;
                if (Double.IsNaN(nGammaMiddleOption)) nGammaMiddleOption = 0;
                if (Double.IsNaN(nThetaMiddleOption)) nThetaMiddleOption = 0;
                if (Double.IsNaN(nVegaMiddleOption)) nVegaMiddleOption = 0;


                objDataRowMiddleOption[TERMINAL_COLUMN_NAME_NDELTA] = nDeltaMiddleOption.ToString("0.0000");
                objDataRowMiddleOption[TERMINAL_COLUMN_NAME_NGAMMA] = nGammaMiddleOption.ToString("0.0000");
                objDataRowMiddleOption[TERMINAL_COLUMN_NAME_NTHETA] = nThetaMiddleOption.ToString("0.0000");
                objDataRowMiddleOption[TERMINAL_COLUMN_NAME_NVEGA] = nVegaMiddleOption.ToString("0.0000");


                // The middle row sits second, matching grid row 1.
                m_objWhatIFDataTable.Rows.Add(objDataRowMiddleOption);


                if (Double.IsNaN(nWhatifNetAmtHigherOption)) nWhatifNetAmtHigherOption = 0;

                DataRow objDataRowHigherOption = m_objWhatIFDataTable.NewRow();
                // The token-2 leg is the second bought wing, one lot.
                CreateLeg(ref objDataRowHigherOption, LITERAL_BANKNIFTY, strTokens[2], m_strExpiry, m_nLotSize,
                            strType, "BUY", nHigherOptionTheoritical, nWhatifNetAmtHigherOption);


                // Like the first wing, its greeks are left unsigned-flipped and per single option.
                double nDeltaHigherOption = CCommonOptionCalFunctions.CalculateDelta(m_nWhatIfSpot, Convert.ToDouble(strTokens[2]), 0.0,
                                m_nWhatIfDays, 0, m_nWhatIfIV, strType);
                double nGammaHigherOption = CCommonOptionCalFunctions.CalculateGamma(m_nWhatIfSpot, Convert.ToDouble(strTokens[2]), 0.0,
                                    m_nWhatIfDays, 0, m_nWhatIfIV, strType);
                double nThetaHigherOption = CCommonOptionCalFunctions.CalculateTheta(m_nWhatIfSpot, Convert.ToDouble(strTokens[2]), 0.0,
                                    m_nWhatIfDays, 0, m_nWhatIfIV, strType);
                double nVegaHigherOption = CCommonOptionCalFunctions.CalculateVega(m_nWhatIfSpot, Convert.ToDouble(strTokens[2]), 0.0,
                                    m_nWhatIfDays, 0, m_nWhatIfIV, strType);


                if (Double.IsNaN(nDeltaHigherOption)) nDeltaHigherOption = 0;
                if (Double.IsNaN(nGammaHigherOption)) nGammaHigherOption = 0;
                if (Double.IsNaN(nThetaHigherOption)) nThetaHigherOption = 0;
                if (Double.IsNaN(nVegaHigherOption)) nVegaHigherOption = 0;


                objDataRowHigherOption[TERMINAL_COLUMN_NAME_NDELTA] = nDeltaHigherOption.ToString("0.0000");
                objDataRowHigherOption[TERMINAL_COLUMN_NAME_NGAMMA] = nGammaHigherOption.ToString("0.0000");
                objDataRowHigherOption[TERMINAL_COLUMN_NAME_NTHETA] = nThetaHigherOption.ToString("0.0000");
                objDataRowHigherOption[TERMINAL_COLUMN_NAME_NVEGA] = nVegaHigherOption.ToString("0.0000");


                // The third and last leg row goes in before the total.
                m_objWhatIFDataTable.Rows.Add(objDataRowHigherOption);

               

                // Unlike the straddle total, this TOTAL row sets no quantity.
                DataRow objDataRowTotal = m_objWhatIFDataTable.NewRow();
                objDataRowTotal[TERMINAL_COLUMN_SACTIONNAME] = "TOTAL";

                // The premium total counts the middle leg twice. Using -150, -50 and 90, it gives
                // -150 - 50 + 2 × 90 = -20, shown as "-20.00", or "-20.0000" for OPTCUR.
                if (m_strOption == "OPTCUR")
                    objDataRowTotal[TERMINAL_COLUMN_PREMIUM] = (nLowerOptionTheoritical +
					nHigherOptionTheoritical + 2 * nMiddleOptionTheoritical).ToString("0.0000");
                else
                    objDataRowTotal[TERMINAL_COLUMN_PREMIUM] = (nLowerOptionTheoritical +
					nHigherOptionTheoritical + 2 * nMiddleOptionTheoritical).ToString("0.00");
                // The total cost sums the three net amounts, each already cleaned of NaN.
                objDataRowTotal[TERMINAL_COLUMN_TOTAL_COST] = (nWhatifNetAmtLowerOption + nWhatifNetAmtHigherOption
                                                               + nWhatifNetAmtMiddleOption).ToString("0.00");
                // The greek totals add the already-doubled middle values, so the middle leg is not
                // doubled again here. Deltas of 0.80, 0.20 and -1.00 give "0.0000".
                objDataRowTotal[TERMINAL_COLUMN_NAME_NDELTA] = (nDeltaLowerOption + nDeltaHigherOption
                                                                + nDeltaMiddleOption).ToString("0.0000");
                objDataRowTotal[TERMINAL_COLUMN_NAME_NGAMMA] = (nGammaLowerOption + nGammaHigherOption
                                                                + nGammaMiddleOption).ToString("0.0000");
                objDataRowTotal[TERMINAL_COLUMN_NAME_NTHETA] = (nThetaLowerOption + nThetaHigherOption
                                                                + nThetaMiddleOption).ToString("0.0000");
                objDataRowTotal[TERMINAL_COLUMN_NAME_NVEGA] = (nVegaLowerOption + nVegaHigherOption
                                                                + nVegaMiddleOption).ToString("0.0000");

                // The TOTAL row is added last. The table holds four rows only when every step has
                // succeeded.
                m_objWhatIFDataTable.Rows.Add(objDataRowTotal);
            }
            catch (Exception ex)
            { CErrorLog.WriteLog(m_strFormName, "FillBullCallSpreadWhatIF()", ex.Message, ExceptionLogLevel.INFO); }
        }
        #endregion


        #region-----------------------------SHORT BUTTERFLIES...--------------------------//

        /// <summary>
        /// Reprices a short butterfly, the mirror of the long one: the legs from tokens 3 and 2 are
        /// sold once each, and the leg from token 12 is bought twice. Rows are added in the same
        /// order, with every price and greek sign reversed.
        /// </summary>
        private void FillShortButterflyForWhatIF()
        {
            // Failures are only logged, with no message to the user. Any rows added before the
            // failure stay in the table.
            try
            {
                // With what-if mode off, the method leaves the existing table untouched.
                if (!m_boolIsWhatif)
                    return;

                m_objWhatIFDataTable.Clear();
                // Tokens 3, 2 and 12 serve as strikes, as in the long butterfly, so at least
                // thirteen tokens are required.
                string[] strTokens = m_strDetails.Split('|');
                double nLowerOptionTheoritical = 0, nHigherOptionTheoritical = 0, nMiddleOptionTheoritical = 0;
                // A missing or non-numeric eighth token makes this throw before the days check.
                double nDebitCall = Convert.ToDouble(strTokens[7]);

                // Validation
                if (m_nWhatIfDays > m_nExpiryDays)
                {
                    // The what-if days exceeded the expiry days. The message is shown and the
                    // table stays empty because it was cleared above.
                    CTerminalMessageBox.Show("Invalid Days.");
                    return;
                }

                string strType = "";
                // A short call butterfly uses the CE hashtable and a short put butterfly the PE
                // one. Any other strategy value leaves the premiums at zero and strType empty.
                if (m_strStrategy == NETURAL_SHORT_CALL_BUTTERFLY)
                {
                    string[] strCETokens = m_objHashForCE[Convert.ToDouble(strTokens[3])].ToString().Split('|');
                    string[] strPETokens = m_objHashForCE[Convert.ToDouble(strTokens[2])].ToString().Split('|');
                    string[] strHightokens = m_objHashForCE[Convert.ToDouble(strTokens[12])].ToString().Split('|');

                    strType = "CALL";

                    // Sold wings keep positive prices.
                    nLowerOptionTheoritical = CCommonOptionCalFunctions.CalculateTheoreticalPrice(m_nWhatIfSpot,
											Convert.ToDouble(strTokens[3]), 0.0, m_nWhatIfDays, 0, m_nWhatIfIV,
											"CALL");
                    nHigherOptionTheoritical = CCommonOptionCalFunctions.CalculateTheoreticalPrice(m_nWhatIfSpot,
											Convert.ToDouble(strTokens[2]), 0.0, m_nWhatIfDays, 0, m_nWhatIfIV,
											"CALL");
                    // The bought middle leg is negated. A price of 90 is held as -90.
                    nMiddleOptionTheoritical = (-1) * CCommonOptionCalFunctions.CalculateTheoreticalPrice(m_nWhatIfSpot,
											Convert.ToDouble(strTokens[12]), 0.0, m_nWhatIfDays, 0, m_nWhatIfIV,
											"CALL");

                }
                else if (m_strStrategy == NETURAL_SHORT_PUT_BUTTERFLY)
                {
                    string[] strCETokens = m_objHashForPE[Convert.ToDouble(strTokens[3])].ToString().Split('|');
                    string[] strPETokens = m_objHashForPE[Convert.ToDouble(strTokens[2])].ToString().Split('|');
                    string[] strHightokens = m_objHashForPE[Convert.ToDouble(strTokens[12])].ToString().Split('|');

                    strType = "PUT";

					// The put branch follows the same sign rule, with "PUT" as the option type.
					nLowerOptionTheoritical = CCommonOptionCalFunctions.CalculateTheoreticalPrice(m_nWhatIfSpot,
											Convert.ToDouble(strTokens[3]), 0.0, m_nWhatIfDays, 0, m_nWhatIfIV,
											"PUT");
					nHigherOptionTheoritical = CCommonOptionCalFunctions.CalculateTheoreticalPrice(m_nWhatIfSpot,
											Convert.ToDouble(strTokens[2]), 0.0, m_nWhatIfDays, 0, m_nWhatIfIV,
											"PUT");
					nMiddleOptionTheoritical = (-1) * CCommonOptionCalFunctions.CalculateTheoreticalPrice(m_nWhatIfSpot,
											Convert.ToDouble(strTokens[12]), 0.0, m_nWhatIfDays, 0, m_nWhatIfIV,
											"PUT");
                }

                // NaN premiums are zeroed before being used in costs and totals.
                if (Double.IsNaN(nLowerOptionTheoritical)) nLowerOptionTheoritical = 0;
                if (Double.IsNaN(nHigherOptionTheoritical)) nHigherOptionTheoritical = 0;
                if (Double.IsNaN(nMiddleOptionTheoritical)) nMiddleOptionTheoritical = 0;


                double nLowerOptionTotalCost = nLowerOptionTheoritical * m_nLotSize;
                double nHigherOptionTotalCost = nHigherOptionTheoritical * m_nLotSize;
                // The middle cost covers two lots. With lot 25 and a middle premium of -90, it is
                // -4500.
                double nMiddleOptionTotalCost = nMiddleOptionTheoritical * m_nLotSize * 2;

                // Row positions are the same as in the long butterfly: 0 for token 3, 2 for token
                // 2 and 1 for token 12.
                double nWhatifNetAmtLowerOption = Convert.ToDouble(((DataTable)m_dgvStrategy.DataSource).Rows[0].ItemArray[7]) - nLowerOptionTotalCost;
                double nWhatifNetAmtHigherOption = Convert.ToDouble(((DataTable)m_dgvStrategy.DataSource).Rows[2].ItemArray[7]) - nHigherOptionTotalCost;
                double nWhatifNetAmtMiddleOption = Convert.ToDouble(((DataTable)m_dgvStrategy.DataSource).Rows[1].ItemArray[7]) - nMiddleOptionTotalCost;

                if (Double.IsNaN(nWhatifNetAmtLowerOption)) nWhatifNetAmtLowerOption = 0;

                DataRow objDataRowLOwerOption = m_objWhatIFDataTable.NewRow();

				// The token-3 leg is shown as one sold lot.
				CreateLeg(ref objDataRowLOwerOption, LITERAL_BANKNIFTY, strTokens[3], m_strExpiry, m_nLotSize,
                            strType, "SELL", nLowerOptionTheoritical, nWhatifNetAmtLowerOption);

				// A sold wing's greeks are negated. A delta of 0.80 becomes -0.80.
				double nDeltaLowerOption = -1 * CCommonOptionCalFunctions.CalculateDelta(m_nWhatIfSpot,
													Convert.ToDouble(strTokens[3]), 0.0, m_nWhatIfDays, 0,
													m_nWhatIfIV, strType);
				double nGammaLowerOption = -1 * CCommonOptionCalFunctions.CalculateGamma(m_nWhatIfSpot,
													Convert.ToDouble(strTokens[3]), 0.0,
													m_nWhatIfDays, 0, m_nWhatIfIV, strType);
				double nThetaLowerOption = -1 * CCommonOptionCalFunctions.CalculateTheta(m_nWhatIfSpot,
													Convert.ToDouble(strTokens[3]), 0.0, m_nWhatIfDays, 0,
													m_nWhatIfIV, strType);
				double nVegaLowerOption = -1 * CCommonOptionCalFunctions.CalculateVega(m_nWhatIfSpot,
													Convert.ToDouble(strTokens[3]), 0.0, m_nWhatIfDays, 0, m_nWhatIfIV,
													strType);

                if (Double.IsNaN(nDeltaLowerOption)) nDeltaLowerOption = 0;
                if (Double.IsNaN(nGammaLowerOption)) nGammaLowerOption = 0;
                if (Double.IsNaN(nThetaLowerOption)) nThetaLowerOption = 0;
                if (Double.IsNaN(nVegaLowerOption)) nVegaLowerOption = 0;

                objDataRowLOwerOption[TERMINAL_COLUMN_NAME_NDELTA] = nDeltaLowerOption.ToString("0.0000");
                objDataRowLOwerOption[TERMINAL_COLUMN_NAME_NGAMMA] = nGammaLowerOption.ToString("0.0000");
                objDataRowLOwerOption[TERMINAL_COLUMN_NAME_NTHETA] = nThetaLowerOption.ToString("0.0000");
                objDataRowLOwerOption[TERMINAL_COLUMN_NAME_NVEGA] = nVegaLowerOption.ToString("0.0000");

                // This is the first table row, matching grid row 0.
                m_objWhatIFDataTable.Rows.Add(objDataRowLOwerOption);

                if (Double.IsNaN(nWhatifNetAmtMiddleOption)) nWhatifNetAmtMiddleOption = 0;

                DataRow objDataRowMiddleOption = m_objWhatIFDataTable.NewRow();
                // The middle leg is two bought lots. Its premium is per option and already
                // negative.
                CreateLeg(ref objDataRowMiddleOption, LITERAL_BANKNIFTY, strTokens[12], m_strExpiry, 2 * m_nLotSize,
                            strType, "BUY", nMiddleOptionTheoritical, nWhatifNetAmtMiddleOption);


                // Multiplying by +2 gives the greeks for two bought options. A single-option vega
                // of 12.5 becomes 25.
                double nDeltaMiddleOption = 2 * CCommonOptionCalFunctions.CalculateDelta(m_nWhatIfSpot, 
                                Convert.ToDouble(strTokens[12]), 0.0, m_nWhatIfDays, 0, m_nWhatIfIV, strType);
                double nGammaMiddleOption = 2 * CCommonOptionCalFunctions.CalculateGamma(m_nWhatIfSpot,
                                    Convert.ToDouble(strTokens[12]), 0.0, m_nWhatIfDays, 0, m_nWhatIfIV, strType);
                double nThetaMiddleOption = 2 * CCommonOptionCalFunctions.CalculateTheta(m_nWhatIfSpot,
                                    Convert.ToDouble(strTokens[12]), 0.0, m_nWhatIfDays, 0, m_nWhatIfIV, strType);
                double nVegaMiddleOption = 2 * CCommonOptionCalFunctions.CalculateVega(m_nWhatIfSpot,
                                    Convert.ToDouble(strTokens[12]), 0.0, m_nWhatIfDays, 0, m_nWhatIfIV, strType);


                if (Double.IsNaN(nDeltaMiddleOption)) nDeltaMiddleOption = 0;
                if (Double.IsNaN(nGammaMiddleOption)) nGammaMiddleOption = 0;
                if (Double.IsNaN(nThetaMiddleOption)) nThetaMiddleOption = 0;
                if (Double.IsNaN(nVegaMiddleOption)) nVegaMiddleOption = 0;


                objDataRowMiddleOption[TERMINAL_COLUMN_NAME_NDELTA] = nDeltaMiddleOption.ToString("0.0000");
                objDataRowMiddleOption[TERMINAL_COLUMN_NAME_NGAMMA] = nGammaMiddleOption.ToString("0.0000");
                objDataRowMiddleOption[TERMINAL_COLUMN_NAME_NTHETA] = nThetaMiddleOption.ToString("0.0000");
                objDataRowMiddleOption[TERMINAL_COLUMN_NAME_NVEGA] = nVegaMiddleOption.ToString("0.0000");


                // The middle row is second, matching grid row 1.
                m_objWhatIFDataTable.Rows.Add(objDataRowMiddleOption);


                if (Double.IsNaN(nWhatifNetAmtHigherOption)) nWhatifNetAmtHigherOption = 0;

                DataRow objDataRowHigherOption = m_objWhatIFDataTable.NewRow();
                // The token-2 leg is the second sold wing.
                CreateLeg(ref objDataRowHigherOption, LITERAL_BANKNIFTY, strTokens[2], m_strExpiry, m_nLotSize,
                            strType, "SELL", nHigherOptionTheoritical, nWhatifNetAmtHigherOption);


                // Like the first wing, its greeks are negated for the sold position.
                double nDeltaHigherOption = -1 * CCommonOptionCalFunctions.CalculateDelta(m_nWhatIfSpot,
                                Convert.ToDouble(strTokens[2]), 0.0, m_nWhatIfDays, 0, m_nWhatIfIV, strType);
                double nGammaHigherOption = -1 * CCommonOptionCalFunctions.CalculateGamma(m_nWhatIfSpot,
                                    Convert.ToDouble(strTokens[2]), 0.0, m_nWhatIfDays, 0, m_nWhatIfIV, strType);
                double nThetaHigherOption = -1 * CCommonOptionCalFunctions.CalculateTheta(m_nWhatIfSpot,
                                    Convert.ToDouble(strTokens[2]), 0.0, m_nWhatIfDays, 0, m_nWhatIfIV, strType);
                double nVegaHigherOption = -1 * CCommonOptionCalFunctions.CalculateVega(m_nWhatIfSpot,
                                    Convert.ToDouble(strTokens[2]), 0.0, m_nWhatIfDays, 0, m_nWhatIfIV, strType);


                if (Double.IsNaN(nDeltaHigherOption)) nDeltaHigherOption = 0;
                if (Double.IsNaN(nGammaHigherOption)) nGammaHigherOption = 0;
                if (Double.IsNaN(nThetaHigherOption)) nThetaHigherOption = 0;
                if (Double.IsNaN(nVegaHigherOption)) nVegaHigherOption = 0;


                objDataRowHigherOption[TERMINAL_COLUMN_NAME_NDELTA] = nDeltaHigherOption.ToString("0.0000");
                objDataRowHigherOption[TERMINAL_COLUMN_NAME_NGAMMA] = nGammaHigherOption.ToString("0.0000");
                objDataRowHigherOption[TERMINAL_COLUMN_NAME_NTHETA] = nThetaHigherOption.ToString("0.0000");
                objDataRowHigherOption[TERMINAL_COLUMN_NAME_NVEGA] = nVegaHigherOption.ToString("0.0000");


                // The last leg row is added before the total.
                m_objWhatIFDataTable.Rows.Add(objDataRowHigherOption);



                // As in the long butterfly, the total row has no quantity.
                DataRow objDataRowTotal = m_objWhatIFDataTable.NewRow();
                objDataRowTotal[TERMINAL_COLUMN_SACTIONNAME] = "TOTAL";

                // With premiums of 150, 50 and -90, the summed premium is 150 + 50 + 2 × (-90) =
                // 20.
                if (m_strOption == "OPTCUR")
                    objDataRowTotal[TERMINAL_COLUMN_PREMIUM] = (nLowerOptionTheoritical +
					nHigherOptionTheoritical + 2 * nMiddleOptionTheoritical).ToString("0.0000");
                else
                    objDataRowTotal[TERMINAL_COLUMN_PREMIUM] = (nLowerOptionTheoritical +
					nHigherOptionTheoritical + 2 * nMiddleOptionTheoritical).ToString("0.00");
                // The total cost sums the three NaN-cleaned net amounts.
                objDataRowTotal[TERMINAL_COLUMN_TOTAL_COST] = (nWhatifNetAmtLowerOption + nWhatifNetAmtHigherOption
                                                               + nWhatifNetAmtMiddleOption).ToString("0.00");
                // The greek totals add the signed and already-scaled leg values. Deltas of -0.80,
                // -0.20 and 1.00 give "0.0000".
                objDataRowTotal[TERMINAL_COLUMN_NAME_NDELTA] = (nDeltaLowerOption + nDeltaHigherOption
                                                                + nDeltaMiddleOption).ToString("0.0000");
                objDataRowTotal[TERMINAL_COLUMN_NAME_NGAMMA] = (nGammaLowerOption + nGammaHigherOption
                                                                + nGammaMiddleOption).ToString("0.0000");
                objDataRowTotal[TERMINAL_COLUMN_NAME_NTHETA] = (nThetaLowerOption + nThetaHigherOption
                                                                + nThetaMiddleOption).ToString("0.0000");
                objDataRowTotal[TERMINAL_COLUMN_NAME_NVEGA] = (nVegaLowerOption + nVegaHigherOption
                                                                + nVegaMiddleOption).ToString("0.0000");

                // Four rows are present only on success: three legs and the TOTAL row.
                m_objWhatIFDataTable.Rows.Add(objDataRowTotal);
            }
            catch (Exception ex)
            { CErrorLog.WriteLog(m_strFormName, "FillBullCallSpreadWhatIF()", ex.Message, ExceptionLogLevel.INFO); }
        }
        #endregion
    }
}
