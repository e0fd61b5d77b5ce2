/*
 * Computes an option's rho and implied volatility from Black-Scholes style inputs, and runs the
 * chain of exchange, instrument, symbol and expiry combo boxes that feed an option-chain request.
 * The math helpers build on each other: CalculateDerivativeOne yields d1, CalculateDerivativeTwo
 * derives d2 from it, and NormsDIST turns d1 into the normal probability that CalculateFRho
 * scales. CalculateImpliedVolatility bisects on volatility, repricing through the
 * theoretical-price method chosen by method name until the bounds close. Each combo fill clears
 * the lists below it before repopulating and selecting a default. The Apply handler validates the
 * choices, passes earlier key lists to the delete broadcast events, resets the open-interest
 * collections and hands the request to FormAndProcessRequest.
 */
#region NameSpaces

using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_NSE;
using FennoRel;
using TickerPlant_NCX;
#endregion //NameSpaces

namespace TickerPlant_UI
{
    public partial class CFrmOptionIVandGreek : frmUIBaseAsync, IGeneralUIWindow
    {
        #region Formulas

        /// <summary>
        /// Function for calculation of Call/Put Rho of an option
        /// </summary>
        /// <param name="f_nSpotPrice">Underlying Price(Spot)</param>
        /// <param name="f_nStrikePrice">Strike Price</param>
        /// <param name="f_nDividendYield">Dividend Yield</param>
        /// <param name="f_nExpirationTime">Time to Expire (in years)</param>
        /// <param name="f_nInterestRate">Risk Free Rate</param>
        /// <param name="f_nVolatility">Vol</param>
        /// <returns>Returns the Call/Put Rho</returns>
        private double CalculateFRho(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, double f_nExpirationTime, double f_nInterestRate, double f_nVolatility, string f_strOptionType)
        {
            // Stays 0 when the spot price is 0 or when any step throws, so callers get 0 rather
            // than an exception.
            double l_nResult = 0;
            try
            {
                // A zero spot skips the whole calculation, which also keeps the S/K ratio inside
                // d1 away from a zero numerator.
                if (f_nSpotPrice != 0)
                {
                    // d1 comes from the same helper the other Greeks use, so rho shares its log
                    // base and its units for rate, yield and volatility.
                    double l_nDerivativeOne = CalculateDerivativeOne(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, f_nVolatility), l_nDerivativeTwo = CalculateDerivativeTwo(l_nDerivativeOne, f_nExpirationTime, f_nVolatility);
                    // Any option type text beginning with "C" takes the call branch and every
                    // other text takes the put branch; a null type throws NullReferenceException,
                    // which the catch logs before 0 is returned.
                    if (f_strOptionType.StartsWith("C"))
                    {
                        // Call Rho = S x 0.01(-1)e-qT(T)N(d1)
                        l_nResult = (f_nSpotPrice * 0.01) * -1 * Math.Exp(-1 * f_nDividendYield * f_nExpirationTime) * (f_nExpirationTime) * NormsDIST(l_nDerivativeOne);
                    }
                    else
                    {
                        // Put Rho = S x 0.01(e-qT)(T)N(-d1)
                        l_nResult = f_nSpotPrice * 0.01 * Math.Exp(-1 * f_nDividendYield * f_nExpirationTime) * (f_nExpirationTime) * NormsDIST(-l_nDerivativeOne);
                    }
                }
            }
            catch (Exception ex)
            {
                // The failure is only logged, so the method still returns its current result, 0
                // unless the assignment already finished.
                CErrorLog.WriteLog("CFrmOptionIVandGreek", "CalculateFRho()", ex.Message, 3);
            }
            return l_nResult;
        }

        /// <summary>
        /// Function for calculation of 'c' for Normal Distribution
        /// </summary>
        /// <param name="f_nValue"></param>
        /// <returns></returns>
        private double CalculateExponent(double f_nValue)
        {
            // Uses the standard normal density formula; the result is symmetric, so x and -x give
            // the same value, e.g. 1 or -1 both give about 0.2420.
            try
            {
                // The result is the standard normal density: for 0 the value is about 0.3989.
                return (Math.Exp(-1 * f_nValue * f_nValue * 0.5) / Math.Sqrt(2 * Math.PI));
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmOptionIVandGreek", "CalculateExponent()", ex.Message, 3);
            }
            return 0;
        }

        /// <summary>
        /// Function for calculation of the first derevetive for cumlative distribution
        /// </summary>
        /// <param name="f_nSpotPrice">Underlying Price(Spot)</param>
        /// <param name="f_nStrikePrice">Strike Price</param>
        /// <param name="f_nExpirationTime">Time to Expire (in years)</param>
        /// <param name="f_nInterestRate">Risk Free Rate</param>
        /// <param name="nVolatility">Vol</param>
        /// <returns>Returns the First Derevative</returns>
        private double CalculateDerivativeOne(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, double f_nExpirationTime, double f_nInterestRate, double f_nVolatility)
        {
            // Computes d1 = (log(S/K) + (r - q + sigma^2/2)T) / (sigma * sqrt(T)) with the log
            // taken in base INFOFEED_VALUE_EXPONENTIAL. Example: S = K = 100, q = 0, r = 0.1,
            // sigma = 0.2, T = 1 gives a log term of 0 in any base, a numerator of 0.12 and a
            // denominator of 0.2, so d1 = 0.6.
            try
            {
                double l_nResult = 0;

                l_nResult = Math.Sqrt(f_nExpirationTime);
                // Double division does not throw, so a zero volatility or expiry time yields
                // infinity or NaN instead of reaching the catch, and that value flows on into
                // NormsDIST.
                l_nResult = (Math.Log(f_nSpotPrice / f_nStrikePrice, INFOFEED_VALUE_EXPONENTIAL) + (f_nInterestRate - f_nDividendYield + 0.5 * f_nVolatility * f_nVolatility) * f_nExpirationTime) / (f_nVolatility * Math.Sqrt(f_nExpirationTime));
                return l_nResult;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmOptionIVandGreek", "CalculateDerivativeOne()", ex.Message, 3);
            }
            return 0;
        }

        /// <summary>
        /// Function for calculation of the Second derevetive for cumlative distribution
        /// </summary>
        /// <param name="f_nDerivativeOne">First Derivative</param>
        /// <param name="f_nExpirationTime">Time to Expire (in years)</param>
        /// <param name="f_nVolatility">Vol</param>
        /// <returns>Returns the Second Derivative</returns>
        private double CalculateDerivativeTwo(double f_nDerivativeOne, double f_nExpirationTime, double f_nVolatility)
        {
            // d2 = d1 - sigma * sqrt(T); with the d1 example above (d1 = 0.6, sigma = 0.2, T = 1)
            // this gives 0.4.
            try
            {
                double l_nResult = 0;
                l_nResult = f_nDerivativeOne - (f_nVolatility * Math.Sqrt(f_nExpirationTime));
                return l_nResult;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmOptionIVandGreek", "CalculateDerivativeTwo()", ex.Message, 3);
            }
            return 0;
        }

        /// <summary>
        /// Function to Calculate Implied Volatility
        /// </summary>
        /// <param name="f_nSpotPrice">Underlying Price(Spot)</param>
        /// <param name="f_nStrikePrice">Strike Price</param>
        /// <param name="f_nInterestRate">Risk Free Rate</param>
        /// <param name="f_nExpirationTime">Time to Expire (in years)</param>
        /// <param name="f_nMarketPrice">Last Traded Price</param>
        /// <param name="f_strOptionType">Option Type</param>
        /// <returns></returns>
        private double CalculateImpliedVolatility(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, double f_nExpirationTime, double f_nInterestRate, double f_nMarketPrice, string f_strOptionType, string f_strMethodName)
        {
            // Holds the midpoint tried in the last finished round; stays 0 if the pricing call
            // throws before the first round completes.
            double l_nValue = 0;
            try
            {
                // The search bracket spans -0.0005 to 5 in the same units as the volatility passed
                // to the pricing methods, so answers outside it cannot be reached.
                double l_nHigh = 5;
                double l_nLow = -0.0005;
                // Despite its name, this holds the theoretical option price at the trial
                // volatility, which is compared with the market price.
                double l_nTheoVolatility = 0;
                double l_nPrevTheo = 0;
                // The first trial volatility is (5 + -0.0005) / 2 = 2.49975.
                double l_nMed = ((l_nHigh + l_nLow) / 2);
                double l_nDiff = l_nHigh - l_nLow;
                int COUNT = 0;
                // Each round halves the bracket width, starting at 5.0005; the loop stops once it
                // is 0.0001 or less, which takes 16 rounds because 5.0005 / 2^16 is about 0.000076
                // while 5.0005 / 2^15 is about 0.00015.
                while (l_nDiff > 0.0001)
                {
                    // The value is captured before the bounds move, so the returned volatility is
                    // the last midpoint priced, not the final midpoint computed below.
                    l_nValue = l_nMed;
                    // Only the Black-Scholes and German-Kohlhagen method names use the closed-form
                    // pricer; any other name, including an empty one, falls to the CRR pricer.
                    if (f_strMethodName == INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES || f_strMethodName == INFOFEED_CALCULATION_METHOD_GERMAN_KOHLHAGEN)
                    {
                        l_nTheoVolatility = CalculateTheoreticalPrice(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, l_nMed, f_strOptionType);
                    }
                    else
                    {
                        l_nTheoVolatility = CalculateTheoreticalPriceForCRR(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, l_nMed, f_strOptionType);
                    }
                    // The bisection assumes price rises with volatility: an overpriced trial
                    // lowers the upper bound and anything else raises the lower bound. A market
                    // price above the price at volatility 5 drives the answer toward 5, and one
                    // below the lowest price drives it toward -0.0005.
                    if (l_nTheoVolatility > f_nMarketPrice)
                    {
                        l_nHigh = l_nMed;
                    }
                    else
                    {
                        l_nLow = l_nMed;
                    }
                    l_nDiff = l_nHigh - l_nLow;
                    l_nMed = ((l_nHigh + l_nLow) / 2);
                    COUNT = COUNT + 1;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmOptionIVandGreek", "CalculateImpliedVolatility()", ex.Message, 3);
            }
            return l_nValue;
        }

        /// <summary>
        /// Function for calculation of the cumlative distribution
        /// </summary>
        /// <param name="f_nValue">Value of either Derevative One or Two</param>
        /// <returns>Returns the Cumlative Distribution</returns>
        private double NormsDIST(double f_nValue)
        {
            // Stays 0 when an exception is logged below.
            double l_nResult = 0;
            try
            {
                // Approximates the standard normal cumulative distribution with a fifth-degree
                // polynomial in k = 1 / (1 + cV * |x|) multiplied by the normal density.
                if (f_nValue >= 0)
                {
                    double l_nK = 1 / (1 + INFOFEED_INTEGRATION_CONSTANTS_cV * f_nValue);

                    // The divisor is sqrt(2 * pi), so this factor equals the density that
                    // CalculateExponent returns for the same value.
                    double l_nC = (Math.Exp(-f_nValue * f_nValue / (double)2)) / (Math.Sqrt(6.283185307179581));

                    l_nResult = (1 - l_nC * (INFOFEED_INTEGRATION_CONSTANTS_cA1 * l_nK + INFOFEED_INTEGRATION_CONSTANTS_cA2 * Math.Pow(l_nK, 2.0) + INFOFEED_INTEGRATION_CONSTANTS_cA3 * Math.Pow(l_nK, 3.0)
                            + INFOFEED_INTEGRATION_CONSTANTS_cA4 * Math.Pow(l_nK, 4.0) + INFOFEED_INTEGRATION_CONSTANTS_cA5 * Math.Pow(l_nK, 5.0)));
                }
                else
                {
                    // For negative input the approximation is evaluated at |x| and then
                    // complemented, using N(-x) = 1 - N(x), so both branches share one polynomial.
                    double l_nK = 1 / (1 + INFOFEED_INTEGRATION_CONSTANTS_cV * -f_nValue);

                    double l_nC = (Math.Exp(-f_nValue * f_nValue / (double)2)) / (Math.Sqrt(6.283185307179581));

                    l_nResult = 1 - l_nC * (INFOFEED_INTEGRATION_CONSTANTS_cA1 * l_nK + INFOFEED_INTEGRATION_CONSTANTS_cA2 * Math.Pow(l_nK, 2.0) + INFOFEED_INTEGRATION_CONSTANTS_cA3 * Math.Pow(l_nK, 3.0)
                            + INFOFEED_INTEGRATION_CONSTANTS_cA4 * Math.Pow(l_nK, 4.0) + INFOFEED_INTEGRATION_CONSTANTS_cA5 * Math.Pow(l_nK, 5.0));
                    // This complement is what makes the result for a negative d1 fall below 0.5.
                    l_nResult = 1 - l_nResult;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmOptionIVandGreek", "NormsDIST()", ex.Message, 3);
            }
            return l_nResult;
        }

        #endregion //Formulas

        #region Functions

        //Function for converting 1-1-1980 format to normal format
        private string ConvertToDate(double f_dblSeconds)
        {
            // Returned empty (after Trim) when the conversion throws, for example when adding the
            // seconds overflows the DateTime range.
            string f_strConvertedDateTime = "";
            try
            {
                string l_strOrignalDate = "01/01/1980 00:00:00";
                // Day and month are both 01 in the base string, so the parse gives the same date
                // whatever the culture's day/month order.
                DateTime l_ObjDateTime = DateTime.Parse(l_strOrignalDate);
                double l_ConvertMsgTimeStampToDate = Convert.ToDouble(f_dblSeconds);
                // Adds the seconds to the 1980 base and formats with the current culture, e.g.
                // 86400 seconds yields 2 January 1980 at midnight in the local date pattern.
                f_strConvertedDateTime = l_ObjDateTime.AddSeconds(l_ConvertMsgTimeStampToDate).ToString();
            }
            catch (Exception)
            {
            }
            return f_strConvertedDateTime.Trim();
        }

        private void m_TPComboBoxExchange_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // An empty exchange text leaves the instrument and method lists and the underlying
            // checkbox as they were.
            string l_strExchange = "";
            l_strExchange = m_TPComboBoxExchange.Text;
            if (l_strExchange != "")
            {
                FillInstrumentComboBox();
                FillCalculationMethodCombo();
                // The underlying-price checkbox is enabled only for the first exchange item; every
                // other exchange disables it.
                if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_EXCHANGE)
                {
                    m_chkBoxUnderlying.Enabled = true;
                }
                else
                {
                    m_chkBoxUnderlying.Enabled = false;
                }
            }
        }


        private void FillInstrumentComboBox()
        {
            try
            {
                // Clearing first keeps instruments of a previously chosen exchange from mixing
                // with the new ones.
                m_TPComboBoxInstrument.Items.Clear();
                string l_strExchange = m_TPComboBoxExchange.Text;
                //for NSE-FAO
                if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_EXCHANGE)
                {
                    m_TPComboBoxInstrument.Items.Add(LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_INSTRUMENT);
                    m_TPComboBoxInstrument.Items.Add(LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_INSTRUMENT);
                }
                else if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_THIRD_ITEM_EXCHANGE)
                {
                    m_TPComboBoxInstrument.Items.Add(LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_NCX_INSTRUMENT);
                }
                //will select the first item automatically
                m_TPComboBoxInstrument.SelectedIndex = 0;
            }
            catch (Exception)
            {
            }
        }

        private void FillExchangeComboBox()
        {
            try
            {
                //first clearing all the items present in combobox
                m_TPComboBoxExchange.Items.Clear();
                //Now adding item to the CMB
                m_TPComboBoxExchange.Items.Add(LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_EXCHANGE);
                //will select the first item automatically
                m_TPComboBoxExchange.SelectedIndex = 0;
            }
            catch (Exception)
            {
            }
        }

        private void FillSymbolComboBox()
        {
            try
            {
                // Both the symbol table and the lists below the symbol are reset, so expiry and
                // range choices from the previous symbol cannot survive a symbol reload.
                l_strSymbolHashtable.Clear();
                string l_strInstrument = m_TPComboBoxInstrument.Text;
                l_ArrayListSymbol.Clear();
                // The DataSource is detached before Items.Clear because a data-bound ComboBox does
                // not allow its Items collection to be modified.
                m_TPComboBoxSymbol.DataSource = null;
                m_TPComboBoxSymbol.Items.Clear();
                m_TPComboBoxExpiry.Items.Clear();
                m_TPComboBoxMini.Items.Clear();
                m_TPComboBoxMax.Items.Clear();

                // NSE instruments read symbols from the NSE data source and the NCX instrument
                // reads them from the NCX source; both fill the same hashtable by reference.
                if (l_strInstrument == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_INSTRUMENT || l_strInstrument == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_INSTRUMENT)
                {
                    int l_nRetVal = m_objNSEDataInfo.GetNSEFAOSymbolforOptionChain(l_strInstrument, ref l_strSymbolHashtable);

                    if (l_nRetVal == -1)
                    {
                    }
                }
                else if (l_strInstrument == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_NCX_INSTRUMENT)
                {
                    int l_nRetVal = -1;
                    l_nRetVal = m_objNCXDataInfo.GetNCXSymbolForOptionChain(l_strInstrument, ref l_strSymbolHashtable);

                    // These fixed entries are removed by key from the NCX result so they do not
                    // show in the symbol list.
                    if (l_strSymbolHashtable.ContainsKey(INFOFEED_OPTION_CHAIN_SYMBOL_USDINR_FUTCUR))
                    {
                        l_strSymbolHashtable.Remove(INFOFEED_OPTION_CHAIN_SYMBOL_USDINR_FUTCUR);
                    }
                    if (l_strSymbolHashtable.ContainsKey(INFOFEED_OPTION_CHAIN_SYMBOL_USDINR_FUTCUR_MINI))
                    {
                        l_strSymbolHashtable.Remove(INFOFEED_OPTION_CHAIN_SYMBOL_USDINR_FUTCUR_MINI);
                    }
                    if (l_strSymbolHashtable.ContainsKey(INFOFEED_OPTION_CHAIN_SYMBOL_USDINR_OPTCUR_MINI))
                    {
                        l_strSymbolHashtable.Remove(INFOFEED_OPTION_CHAIN_SYMBOL_USDINR_OPTCUR_MINI);
                    }
                    if (l_strSymbolHashtable.ContainsKey(INFOFEED_OPTION_CHAIN_SYMBOL_EURINR_FUTCUR))
                    {
                        l_strSymbolHashtable.Remove(INFOFEED_OPTION_CHAIN_SYMBOL_EURINR_FUTCUR);
                    }
                    if (l_strSymbolHashtable.ContainsKey(INFOFEED_OPTION_CHAIN_SYMBOL_GBPINR_FUTCUR))
                    {
                        l_strSymbolHashtable.Remove(INFOFEED_OPTION_CHAIN_SYMBOL_GBPINR_FUTCUR);
                    }
                    if (l_strSymbolHashtable.ContainsKey(INFOFEED_OPTION_CHAIN_SYMBOL_JPYINR_FUTCUR))
                    {
                        l_strSymbolHashtable.Remove(INFOFEED_OPTION_CHAIN_SYMBOL_JPYINR_FUTCUR);
                    }
                }

                m_TPComboBoxSymbol.Items.Add(INFOFEED_SELECT);

                DataTable l_dtDataTable = new DataTable();
                l_dtDataTable.Clear();
                l_dtDataTable.Columns.Add(INFOFEED_FT_ID_STR, typeof(string));
                l_dtDataTable.Columns.Add(INFOFEED_SYMBOL, typeof(string));

                // Each hashtable key goes into the FT id column and each value into the symbol
                // column, so SelectedValue later yields the key.
                IDictionaryEnumerator l_objEnum = l_strSymbolHashtable.GetEnumerator();

                while (l_objEnum.MoveNext())
                {
                    l_dtDataTable.Rows.Add(l_objEnum.Key, l_objEnum.Value);
                }
                DataView l_objDataView = l_dtDataTable.DefaultView;
                // ToTable returns a new table in the view's sort order, which is what makes the
                // bound list appear sorted.
                l_objDataView.Sort = INFOFEED_SYMBOL_VALUE;
                l_dtDataTable = l_objDataView.ToTable();

                // The placeholder row is inserted after sorting so it stays at the
                // default-selection index instead of being sorted among the symbols.
                DataRow l_objDatarow = l_dtDataTable.NewRow();
                l_objDatarow[INFOFEED_SYMBOL] = INFOFEED_SELECT;
                l_objDatarow[INFOFEED_FT_ID_STR] = INFOFEED_GENERAL_FT_CODE;
                l_dtDataTable.Rows.InsertAt(l_objDatarow, TICKERPLANT_OPTION_CHAIN_ORDER_DEFAULT_SELECTION);

                // Binding replaces the item added above; display shows the symbol while the value
                // carries the FT id that the Apply handler reads.
                m_TPComboBoxSymbol.DataSource = l_dtDataTable;
                m_TPComboBoxSymbol.DisplayMember = INFOFEED_SYMBOL;
                m_TPComboBoxSymbol.ValueMember = INFOFEED_FT_ID_STR;
                m_TPComboBoxSymbol.SelectedIndex = TICKERPLANT_OPTION_CHAIN_ORDER_DEFAULT_SELECTION;
            }
            catch (Exception)
            {
            }
        }

        private void m_TPComboBoxInstrument_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillSymbolComboBox();
        }

        private void FillExpiryDate(int f_nSegmentId, ArrayList l_nArrayExpiryDates)
        {
            // Sorts the caller's list in place, so the caller's ArrayList comes back in ascending
            // order.
            l_nArrayExpiryDates.Sort();
            m_TPComboBoxExpiry.Items.Clear();
            DateTime l_dtExpiryDate;
            short l_shtResult = 1;
            // NSE futures and NSE currency segments count expiry seconds from the 1970 base date;
            // every other segment counts from the 1980 base date.
            if (f_nSegmentId == TPGLOBAL_NSEFUT_SEGMENT || f_nSegmentId == TPGLOBAL_NSECUR_SEGMENT)
            {
                l_dtExpiryDate = Convert.ToDateTime(TPGLOBAL_LOCAL_DATE1970);
            }
            else
            {
                l_dtExpiryDate = Convert.ToDateTime(TPGLOBAL_LOCAL_DATE1980);
            }
            string l_strDate = "";
            int l_expDateNSE;
            // Each element is cast to int; a non-int element throws InvalidCastException, which
            // this method does not catch but its callers do.
            foreach (int l_nExpiryTime in l_nArrayExpiryDates)
            {
                l_expDateNSE = 0;
                l_expDateNSE = m_nTimeStamp;

                // A -1 from the expiry check stops the whole fill at once, leaving only the dates
                // added so far and skipping the placeholder insert below.
                if (-1 == CCommonFunctions.CheckForExpiry(f_nSegmentId, l_expDateNSE, l_nExpiryTime, ref l_shtResult))
                {
                    return;
                }
                // Only expiries for which the check sets the result to 1 are listed.
                if (l_shtResult == 1)
                {
                    if (f_nSegmentId == TPGLOBAL_NCX_SEGMENT)
                    {
                        DateTime l_dtTime = l_dtExpiryDate.AddSeconds(l_nExpiryTime);
                        l_strDate = l_dtTime.ToString(INFOFEED_EXPIRY_DATE_FORMAT_NCX).ToUpper();
                    }
                    else
                    {
                        l_strDate = l_dtExpiryDate.AddSeconds(l_nExpiryTime).ToString(INFOFEED_EXPIRY_DATE_FORMAT).ToUpper();
                    }
                    m_TPComboBoxExpiry.Items.Add(l_strDate);
                }
            }
            // The placeholder entry is inserted only when the list reaches the threshold count, so
            // a short list has no placeholder.
            if (m_TPComboBoxExpiry.Items.Count >= TICKERPLANT_OPTION_CHAIN_ORDER_DEFAULT_SELECTION_2)
            {
                m_TPComboBoxExpiry.Items.Insert(TICKERPLANT_OPTION_CHAIN_ORDER_DEFAULT_SELECTION_1, TICKERPLANT_OPTION_CHAIN_ORDER_DEFAULT_SELECTION_STR);
            }
        }

        private void FillExpiryComboBox()
        {
            try
            {
                string l_strSymbol = m_TPComboBoxSymbol.Text;
                string l_strIntruments = m_TPComboBoxInstrument.Text;
                // Expiries are always requested for the put side, so the list reflects put
                // contracts only.
                string l_strOptionType = LORVADEX_OPTION_CHAIN_ORDER_BY_PUT;
                l_nArrayExpiryDates.Clear();
                m_TPComboBoxExpiry.DataSource = null;
                m_TPComboBoxExpiry.Items.Clear();
                m_TPComboBoxMini.Items.Clear();
                m_TPComboBoxMax.Items.Clear();
                int l_nRetVal = -1;

                // The return code is kept but not checked; the list is used however the call
                // ended.
                l_nRetVal = m_objNSEDataInfo.GetExpiryDates(l_strSymbol, l_strIntruments, l_strOptionType, true, ref l_nArrayExpiryDates);

                m_TPComboBoxExpiry.Items.AddRange(l_nArrayExpiryDates.ToArray());
                FillExpiryDate(TickerPlant_NSE.GLOBALDEFINES.NSEFO_SEGMENT, l_nArrayExpiryDates);
                // Setting index 0 on an empty list throws, and the empty catch leaves the expiry
                // box without a selection.
                m_TPComboBoxExpiry.SelectedIndex = 0;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The ref parameters are only read here, so the caller's strings come back unchanged.
        /// </summary>
        private void FillExpiryComboBoxNCX(ref string f_strInstrument, ref string f_strSymbol)
        {
            try
            {
                string l_strSymbol = f_strSymbol;
                string l_strIntruments = f_strInstrument;

                string l_strOptionType = LORVADEX_OPTION_CHAIN_ORDER_BY_PUT;
                m_TPComboBoxExpiry.Items.Clear();
                l_nArrayExpiryDates.Clear();
                m_TPComboBoxMini.Items.Clear();
                m_TPComboBoxMax.Items.Clear();
                int l_nRetVal = -1;

                l_nRetVal = m_objNCXDataInfo.GetNCXExpiryDateForOptionChain(l_strIntruments, l_strSymbol, l_strOptionType, ref l_nArrayExpiryDates);

                m_TPComboBoxExpiry.Items.AddRange(l_nArrayExpiryDates.ToArray());
                // NCX expiries use the NCX segment, which takes the 1980 base and the NCX date
                // format in FillExpiryDate.
                FillExpiryDate(TPGLOBAL_NCX_SEGMENT, l_nArrayExpiryDates);
                m_TPComboBoxExpiry.SelectedIndex = 0;
            }
            catch (Exception)
            {
            }
        }

        private void m_TPComboBoxSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            string l_strTempInstrument = m_TPComboBoxInstrument.Text;
            string l_strTempSymbol = m_TPComboBoxSymbol.Text;
            // NSE instruments always reload expiries, even for the placeholder symbol, while the
            // NCX instrument skips the lookup for the placeholder or an empty symbol.
            if (l_strTempInstrument == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_INSTRUMENT || l_strTempInstrument == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_INSTRUMENT)
            {
                FillExpiryComboBox();
            }
            else if (l_strTempInstrument == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_NCX_INSTRUMENT)
            {
                m_TPComboBoxExpiry.Items.Clear();
                if (l_strTempSymbol != "-SELECT-" && l_strTempSymbol != "")
                {
                    FillExpiryComboBoxNCX(ref l_strTempInstrument, ref l_strTempSymbol);
                }
            }
        }

        private void m_TPComboBoxExpiry_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new expiry invalidates the chart and settlement date shown for the previous one,
            // so both are reset before the next Apply.
            m_chkBoxChart.Visible = false;
            m_chkBoxChart.Checked = false;
            m_TextBoxSettlementDate.Text = "";

            // Both snapshot dictionaries are emptied so values from the previous expiry are not
            // reused.
            if (m_dicSnapShotOICE.Count > 0)
            {
                m_dicSnapShotOICE.Clear();
            }
            if (m_dicSnapShotOIPE.Count > 0)
            {
                m_dicSnapShotOIPE.Clear();
            }
        }

        private void ClearGridAndLabels()
        {
            try
            {
                // Unbinding the three grids and clearing both merged tables leaves no rows from
                // the previous request on screen.
                m_dgvGridView_Call.DataSource = null;
                m_dgvGridView_Put.DataSource = null;
                m_dgvGridView_StrikePrice.DataSource = null;
                m_TPLabelCurrentValue.Text = "";
                m_dtOptionChainmergCall.Clear();
                m_dtOptionChainmergPut.Clear();
                // The flag stays false until the Apply handler has validated its inputs and is
                // about to send a new request.
                m_bApplyButton = false;
                m_chkBoxChart.Visible = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmOptionIVandGreek", "SetAttributes()", ex.Message, 3);
            }
        }

        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // The NCX future table is cleared on every Apply, before validation, so even a
                // refused Apply discards it.
                m_objNCXFUTUREHashTable.Clear();

                // The exchange flags are set before validation, so they stay set even when a
                // message box below refuses the request.
                if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_EXCHANGE)
                {
                    m_TPLabelCurrentValue.Visible = true;
                    m_btnApplyValueLabelChange = true;
                    m_objHashTableEqFAOBroadCastKey.Clear();
                }
                else if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_THIRD_ITEM_EXCHANGE)
                {
                    m_btnApplyValueLabelChangeNCX = true;
                    m_objArrayListEqFAOBroadCastKeyNSE.Clear();
                }
                // The symbol must differ from both the form's select text and the literal
                // placeholder.
                if (m_TPComboBoxSymbol.Text == m_strSelect || m_TPComboBoxSymbol.Text == "-SELECT-")
                {
                    CTopMostMessageBox.Show("Please Select Symbol", m_strFormTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (m_TPComboBoxExpiry.Text == m_strSelect)
                {
                    CTopMostMessageBox.Show("Please Select Expiry", m_strFormTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The expiry text must parse as a date; the placeholder is refused above.
                m_strKeyInfoFUT = Convert.ToDateTime(m_TPComboBoxExpiry.Text);
                // The parsed expiry is kept both as a DateTime and as a message timestamp for
                // later use.
                m_nKeyInfoFUTOPT = ConvertDateTimeToMsgTimeStamp(m_strKeyInfoFUT);
                m_PanelFront.BringToFront();
                m_PanelFront.Visible = true;
                ClearGridAndLabels();

                //Empty List IF there's any data
                if (m_objNSEFAODeleteKeyArrayList.Count != 0)
                {
                    m_eventOptionchainDelcast(m_objNSEFAODeleteKeyArrayList, 1);
                }
                if (l_objNSEEQDeleteTouchlineArrayList.Count != 0)
                {
                    m_eventOptionchainEQDelcast(l_objNSEEQDeleteTouchlineArrayList, 1);
                }
                if (l_objNSEFAODeleteFUTIDX.Count != 0)
                {
                    m_eventOptionchainEQIndicesDelcast(l_objNSEFAODeleteFUTIDX, 2);
                }

                // m_eventOptionChainDelBcastNSECURFUT runs only when the NCX option key list is non-empty, so its future key list
                // is never processed on its own.
                if (m_objNCXFAODeleteKeyArrayList.Count != 0)
                {
                    m_eventOptionChainDelBcastNSECUR(m_objNCXFAODeleteKeyArrayList, 1);
                    m_eventOptionChainDelBcastNSECURFUT(m_objNCXFUTUREDelKeyArraylist, 1);
                }

                //Clear the Collection for NSE
                m_objCallOIKeyValue.Clear();
                m_objPUTOIKeyValue.Clear();
                m_objCallPreOIKeyValue.Clear();
                m_objPUTPreOIKeyValue.Clear();

                string l_strExchange = m_TPComboBoxExchange.Text;
                double l_nLow = 0;
                string l_strSymbol = m_TPComboBoxSymbol.Text;
                // SelectedValue is the FT id column of the bound symbol table; a non-numeric id
                // throws FormatException, which the catch logs before hiding the panel.
                int l_nFTCode = Convert.ToInt32(m_TPComboBoxSymbol.SelectedValue);
                m_nFTCode = l_nFTCode;
                string l_strIntruments = m_TPComboBoxInstrument.Text;

                DateTime l_ObjDateTime = Convert.ToDateTime(m_TPComboBoxExpiry.Text); //SERVICE OBJ DATE CONVERTED TO DATETIME

                // A timestamp of 0 stops the request below.
                int l_nExpDate = ConvertDateTimeToMsgTimeStamp(l_ObjDateTime);
                m_nExpDate = l_nExpDate;
                string l_strExpiryDate = l_ObjDateTime.ToString(INFOFEED_EXPIRY_DATE_FORMAT); //CONVERTING ABOVE TO NORMAL FORMAT

                if (l_strExchange == "")
                {
                    return;
                }
                if (l_strSymbol == "")
                {
                    return;
                }
                if (l_nExpDate == 0)
                {
                    return;
                }

                // When the underlying override is on, the text must parse as a number; an empty or
                // unparsable value hides the panel and stops the request.
                if (m_bUnderLyingPriceTextBoxValue)
                {
                    double l_dUnderlyingPrice;
                    if (m_bUnderLyingPriceTextBoxValue && (m_txtUnderlying.Text == "" || !double.TryParse(m_txtUnderlying.Text, out l_dUnderlyingPrice)))
                    {
                        CTopMostMessageBox.Show("Please Enter Underlying Price", m_strFormTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_PanelFront.Visible = false;
                        return;
                    }
                    m_nUnderLyingPriceTextBoxValue = Convert.ToDouble(m_txtUnderlying.Text);
                }
                if (m_dicOptionList.Count > 0)
                {
                    m_dicOptionList.Clear();
                }
                // The flag is set just before the request so that handlers running during
                // processing treat it as a live Apply.
                m_bApplyButton = true;
                FormAndProcessRequest(l_strExchange, l_strSymbol, l_strIntruments, l_nExpDate, l_nLow, l_nFTCode);
            }
            catch (Exception ex)
            {
                // Any exception, such as an expiry text that is not a date, is logged and the
                // front panel is hidden so the form does not stay covered.
                CErrorLog.WriteLog("CFrmOptionIVandGreek", "SetAttributes()", ex.Message, 3);
                m_PanelFront.Visible = false;
            }

        }

        private void RequestForInterestRate()
        {
            // The rate box is set to 0 rather than loaded, so calculations that read this box use
            // a zero rate.
            m_TxtBoxInterestRatePercent.Text = "0";
        }
        #endregion //Functions
    }
}
