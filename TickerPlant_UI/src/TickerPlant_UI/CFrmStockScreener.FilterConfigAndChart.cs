/*
 * Builds a row-filter expression for the stock screener grid from the minimum and maximum bounds
 * in a screener configuration, stores a new configuration when one is applied, and raises a chart
 * request for the selected grid row. The apply handler stores the incoming configuration in both
 * m_objStockScreenerConfigTemp and m_objStockScreenerConfig. SetFilterForDataGrid reads its bounds
 * from m_objStockScreenerConfigTemp, so the handler has to run before a filter is built if a new
 * configuration is to take effect. Each filled bound is parsed to a double, cached in a matching
 * m_d field, written back to the configuration in normalized form and appended as one clause, and
 * the clauses are joined with AND. The chart handler reads the Key and SymbolForChart cells of the
 * selected row and passes them, with m_nMsgType and m_strViewType, to fireApplychartevent.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

using TickerPlant_Global;
using TickerPlant_Common;
using FennoRel;



namespace TickerPlant_UI
{
    public partial class CFrmStockScreener:frmUIBaseAsync
    {
        /// <summary>
        /// Builds the filter in a local string and returns it through f_strFilter, which is
        /// assigned only when at least one bound is present. Both arguments are passed by ref:
        /// f_objStockScreenerConfig is repointed at m_objStockScreenerConfigTemp, and that object's
        /// bound strings are rewritten, so the caller sees the normalized configuration afterwards.
        /// Parse exceptions are not caught here and reach the caller.
        /// </summary>
        private void SetFilterForDataGrid(ref CStockScreenerConfig f_objStockScreenerConfig, ref String f_strFilter)
        {
            // Every clause appends its text followed by " AND ", so this string is either empty or
            // ends with that five-character separator, which the trimming after the outer block
            // relies on.
            String l_strFilter = "";

            // With a null configuration nothing is appended, the local stays empty, and
            // f_strFilter keeps whatever value the caller passed in.
            if (f_objStockScreenerConfig != null)
            {
                if (f_objStockScreenerConfig != null)
                {
                    // From here on the bounds come from m_objStockScreenerConfigTemp, the object
                    // stored by the apply handler, not from the object the caller passed. Because
                    // the parameter is ref, the caller's variable ends up pointing at that stored
                    // object too.
                    f_objStockScreenerConfig = m_objStockScreenerConfigTemp;
                }

                if (f_objStockScreenerConfig.m_strLTPMin != "")
                {
                    this.m_dLTPMin = Convert.ToDouble(f_objStockScreenerConfig.m_strLTPMin);
                    // The string is replaced by the double's current-culture text, which
                    // normalizes what the user typed; for example, "0100.50" becomes "100.5" and
                    // "1e3" becomes "1000".
                    f_objStockScreenerConfig.m_strLTPMin = Convert.ToString(m_dLTPMin);
                    // The double is concatenated with invariant-culture formatting. The column name
                    // on the left must match a column in the grid's data, or the filter will not
                    // apply to it.
                    l_strFilter = l_strFilter + "LastTradedPrice >=" + m_dLTPMin.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                // With both LTP bounds filled, the two inclusive clauses are combined by AND. For
                // min "100" and max "500" the text so far is "LastTradedPrice >=100 AND
                // LastTradedPrice <=500 AND ". Bounds are neither checked nor swapped, so a min
                // larger than the max gives a clause pair that no value can satisfy.
                if (f_objStockScreenerConfig.m_strLTPMax != "")
                {
                    this.m_dLTPMax = Convert.ToDouble(f_objStockScreenerConfig.m_strLTPMax);
                    f_objStockScreenerConfig.m_strLTPMax = Convert.ToString(m_dLTPMax);
                    l_strFilter = l_strFilter + "LastTradedPrice <=" + m_dLTPMax.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                // Each m_d field is assigned only inside its own block. When a bound is cleared in
                // a later call, the field keeps the value parsed earlier, and only the filter
                // string and the configuration reflect the cleared bound.
                if (f_objStockScreenerConfig.m_strMarketCapMin != "")
                {
                    this.m_dMarketCapMin = Convert.ToDouble(f_objStockScreenerConfig.m_strMarketCapMin);
                    f_objStockScreenerConfig.m_strMarketCapMin = Convert.ToString(m_dMarketCapMin);
                    // Invariant formatting always uses "." as the decimal separator. Under a
                    // comma-decimal culture, a bound typed as "12,5" is stored as "12,5" in the
                    // configuration but appears as "12.5" in the clause. Very large values are
                    // written in exponent form, so a bound of 1000000000000000 appears as "1E+15".
                    l_strFilter = l_strFilter + "MCap >=" + m_dMarketCapMin.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strMarketCapMax != "")
                {
                    this.m_dMarketCapMax = Convert.ToDouble(f_objStockScreenerConfig.m_strMarketCapMax);
                    f_objStockScreenerConfig.m_strMarketCapMax = Convert.ToString(m_dMarketCapMax);
                    l_strFilter = l_strFilter + "MCap <=" + m_dMarketCapMax.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strNetSalesTTMMin != "")
                {
                    this.m_dNetSalesMin = Convert.ToDouble(f_objStockScreenerConfig.m_strNetSalesTTMMin);
                    f_objStockScreenerConfig.m_strNetSalesTTMMin = Convert.ToString(m_dNetSalesMin);
                    // The NetSalesTTM bound strings are cached in m_dNetSalesMin and
                    // m_dNetSalesMax and filter the nNetSalesTTM column.
                    l_strFilter = l_strFilter + "nNetSalesTTM >=" + m_dNetSalesMin.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strNetSalesTTMMax != "")
                {
                    this.m_dNetSalesMax = Convert.ToDouble(f_objStockScreenerConfig.m_strNetSalesTTMMax);
                    f_objStockScreenerConfig.m_strNetSalesTTMMax = Convert.ToString(m_dNetSalesMax);
                    l_strFilter = l_strFilter + "nNetSalesTTM <=" + m_dNetSalesMax.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strESPMin != "")
                {
                    this.m_dESPMin = Convert.ToDouble(f_objStockScreenerConfig.m_strESPMin);
                    f_objStockScreenerConfig.m_strESPMin = Convert.ToString(m_dESPMin);
                    // The m_strESPMin and m_strESPMax strings drive the clauses on the sEPSTTM
                    // column.
                    l_strFilter = l_strFilter + "sEPSTTM >=" + m_dESPMin.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strESPMax != "")
                {
                    this.m_dESPMax = Convert.ToDouble(f_objStockScreenerConfig.m_strESPMax);
                    f_objStockScreenerConfig.m_strESPMax = Convert.ToString(m_dESPMax);
                    l_strFilter = l_strFilter + "sEPSTTM <=" + m_dESPMax.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strPERatioMin != "")
                {
                    this.m_dPERatioMin = Convert.ToDouble(f_objStockScreenerConfig.m_strPERatioMin);
                    f_objStockScreenerConfig.m_strPERatioMin = Convert.ToString(m_dPERatioMin);
                    // A negative bound is emitted with its sign directly after the operator; for
                    // example, "-5" gives "nPERatio >=-5 AND ".
                    l_strFilter = l_strFilter + "nPERatio >=" + m_dPERatioMin.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strPERatioMax != "")
                {
                    this.m_dPERatioMax = Convert.ToDouble(f_objStockScreenerConfig.m_strPERatioMax);
                    f_objStockScreenerConfig.m_strPERatioMax = Convert.ToString(m_dPERatioMax);
                    l_strFilter = l_strFilter + "nPERatio <=" + m_dPERatioMax.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strPBRatioMin != "")
                {
                    this.m_dPBRatioMin = Convert.ToDouble(f_objStockScreenerConfig.m_strPBRatioMin);
                    f_objStockScreenerConfig.m_strPBRatioMin = Convert.ToString(m_dPBRatioMin);
                    l_strFilter = l_strFilter + "nPBRatio >=" + m_dPBRatioMin.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strPBRatioMax != "")
                {
                    this.m_dPBRatioMax = Convert.ToDouble(f_objStockScreenerConfig.m_strPBRatioMax);
                    f_objStockScreenerConfig.m_strPBRatioMax = Convert.ToString(m_dPBRatioMax);
                    l_strFilter = l_strFilter + "nPBRatio <=" + m_dPBRatioMax.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strPSRatioMin != "")
                {
                    this.m_dPSRatioMin = Convert.ToDouble(f_objStockScreenerConfig.m_strPSRatioMin);
                    f_objStockScreenerConfig.m_strPSRatioMin = Convert.ToString(m_dPSRatioMin);
                    l_strFilter = l_strFilter + "nPSRatio >=" + m_dPSRatioMin.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strPSRatioMax != "")
                {
                    this.m_dPSRatioMax = Convert.ToDouble(f_objStockScreenerConfig.m_strPSRatioMax);
                    f_objStockScreenerConfig.m_strPSRatioMax = Convert.ToString(m_dPSRatioMax);
                    l_strFilter = l_strFilter + "nPSRatio <=" + m_dPSRatioMax.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strFaceValueMin != "")
                {
                    this.m_dFaceValueMin = Convert.ToDouble(f_objStockScreenerConfig.m_strFaceValueMin);
                    f_objStockScreenerConfig.m_strFaceValueMin = Convert.ToString(m_dFaceValueMin);
                    l_strFilter = l_strFilter + "nFaceValue >=" + m_dFaceValueMin.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strFaceValueMax != "")
                {
                    this.m_dFaceValueMax = Convert.ToDouble(f_objStockScreenerConfig.m_strFaceValueMax);
                    f_objStockScreenerConfig.m_strFaceValueMax = Convert.ToString(m_dFaceValueMax);
                    l_strFilter = l_strFilter + "nFaceValue <=" + m_dFaceValueMax.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strBookValueMin != "")
                {
                    this.m_dBookValueMin = Convert.ToDouble(f_objStockScreenerConfig.m_strBookValueMin);
                    f_objStockScreenerConfig.m_strBookValueMin = Convert.ToString(m_dBookValueMin);
                    l_strFilter = l_strFilter + "nBookValue >=" + m_dBookValueMin.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strBookValueMax != "")
                {
                    this.m_dBookValueMax = Convert.ToDouble(f_objStockScreenerConfig.m_strBookValueMax);
                    f_objStockScreenerConfig.m_strBookValueMax = Convert.ToString(m_dBookValueMax);
                    l_strFilter = l_strFilter + "nBookValue <=" + m_dBookValueMax.ToString(CultureInfo.InvariantCulture) + " AND ";
                }
                if (f_objStockScreenerConfig.m_strDebtEquityRatioMin != "")
                {
                    this.m_dDebtEquityRatioMin = Convert.ToDouble(f_objStockScreenerConfig.m_strDebtEquityRatioMin);
                    f_objStockScreenerConfig.m_strDebtEquityRatioMin = Convert.ToString(m_dDebtEquityRatioMin);
                    l_strFilter = l_strFilter + "nDebtEquityRatio >=" + m_dDebtEquityRatioMin.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strDebtEquityRatioMax != "")
                {
                    this.m_dDebtEquityRatioMax = Convert.ToDouble(f_objStockScreenerConfig.m_strDebtEquityRatioMax);
                    f_objStockScreenerConfig.m_strDebtEquityRatioMax = Convert.ToString(m_dDebtEquityRatioMax);
                    l_strFilter = l_strFilter + "nDebtEquityRatio <=" + m_dDebtEquityRatioMax.ToString(CultureInfo.InvariantCulture) + " AND ";
                }
                if (f_objStockScreenerConfig.m_strOPMarginMin != "")
                {
                    this.m_dOPMarginMin = Convert.ToDouble(f_objStockScreenerConfig.m_strOPMarginMin);
                    f_objStockScreenerConfig.m_strOPMarginMin = Convert.ToString(m_dOPMarginMin);
                    l_strFilter = l_strFilter + "nOPMargin >=" + m_dOPMarginMin.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strOPMarginMax != "")
                {
                    this.m_dOPMarginMax = Convert.ToDouble(f_objStockScreenerConfig.m_strOPMarginMax);
                    f_objStockScreenerConfig.m_strOPMarginMax = Convert.ToString(m_dOPMarginMax);
                    l_strFilter = l_strFilter + "nOPMargin <=" + m_dOPMarginMax.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strNPMMin != "")
                {
                    this.m_dNPMMin = Convert.ToDouble(f_objStockScreenerConfig.m_strNPMMin);
                    f_objStockScreenerConfig.m_strNPMMin = Convert.ToString(m_dNPMMin);
                    l_strFilter = l_strFilter + "nNPM >=" + m_dNPMMin.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strNPMMax != "")
                {
                    this.m_dNPMMax = Convert.ToDouble(f_objStockScreenerConfig.m_strNPMMax);
                    f_objStockScreenerConfig.m_strNPMMax = Convert.ToString(m_dNPMMax);
                    l_strFilter = l_strFilter + "nNPM <=" + m_dNPMMax.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strRONWMin != "")
                {
                    this.m_dRONWMin = Convert.ToDouble(f_objStockScreenerConfig.m_strRONWMin);
                    f_objStockScreenerConfig.m_strRONWMin = Convert.ToString(m_dRONWMin);
                    l_strFilter = l_strFilter + "nRONW >=" + m_dRONWMin.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strRONWMax != "")
                {
                    this.m_dRONWMax = Convert.ToDouble(f_objStockScreenerConfig.m_strRONWMax);
                    f_objStockScreenerConfig.m_strRONWMax = Convert.ToString(m_dRONWMax);
                    l_strFilter = l_strFilter + "nRONW <=" + m_dRONWMax.ToString(CultureInfo.InvariantCulture) + " AND ";
                }
                // Clause order follows the order of these blocks. Because every clause is joined
                // with AND, reordering blocks does not change which rows match, as long as each
                // block still ends its text with " AND ".
                if (f_objStockScreenerConfig.m_strNetSalesYOYMin != "")
                {
                    this.m_dNetSalesYOYMin = Convert.ToDouble(f_objStockScreenerConfig.m_strNetSalesYOYMin);
                    f_objStockScreenerConfig.m_strNetSalesYOYMin = Convert.ToString(m_dNetSalesYOYMin);
                    l_strFilter = l_strFilter + "NetSalesYOY >=" + m_dNetSalesYOYMin.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strNetSalesYOYMax != "")
                {
                    this.m_dNetSalesYOYMax = Convert.ToDouble(f_objStockScreenerConfig.m_strNetSalesYOYMax);
                    f_objStockScreenerConfig.m_strNetSalesYOYMax = Convert.ToString(m_dNetSalesYOYMax);
                    l_strFilter = l_strFilter + "NetSalesYOY <=" + m_dNetSalesYOYMax.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strNetProfitAfterTaxYOYMin != "")
                {
                    this.m_dNetProfitAfterTaxYOYMin = Convert.ToDouble(f_objStockScreenerConfig.m_strNetProfitAfterTaxYOYMin);
                    f_objStockScreenerConfig.m_strNetProfitAfterTaxYOYMin = Convert.ToString(m_dNetProfitAfterTaxYOYMin);
                    l_strFilter = l_strFilter + "NetProfitAfterTaxYOY >=" + m_dNetProfitAfterTaxYOYMin.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strNetProfitAfterTaxYOYMax != "")
                {
                    this.m_dNetProfitAfterTaxYOYMax = Convert.ToDouble(f_objStockScreenerConfig.m_strNetProfitAfterTaxYOYMax);
                    f_objStockScreenerConfig.m_strNetProfitAfterTaxYOYMax = Convert.ToString(m_dNetProfitAfterTaxYOYMax);
                    l_strFilter = l_strFilter + "NetProfitAfterTaxYOY <=" + m_dNetProfitAfterTaxYOYMax.ToString(CultureInfo.InvariantCulture) + " AND ";
                }
                #region New Change
                // A bound added to this region needs the same four steps: the empty-string test, a
                // parse into its own m_d field, the write-back to the configuration string, and a
                // clause ending in " AND " that names an existing column.
                if (f_objStockScreenerConfig.m_strPercentChangeMin != "")
                {
                    this.m_dPercentChangeMin = Convert.ToDouble(f_objStockScreenerConfig.m_strPercentChangeMin);
                    f_objStockScreenerConfig.m_strPercentChangeMin = Convert.ToString(m_dPercentChangeMin);
                    l_strFilter = l_strFilter + "PercentChange >=" + m_dPercentChangeMin.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strPercentChangeMax != "")
                {
                    this.m_dPercentChangeMax = Convert.ToDouble(f_objStockScreenerConfig.m_strPercentChangeMax);
                    f_objStockScreenerConfig.m_strPercentChangeMax = Convert.ToString(m_dPercentChangeMax);
                    l_strFilter = l_strFilter + "PercentChange <=" + m_dPercentChangeMax.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strNetSalesQOQMin != "")
                {
                    this.m_dNetSalesQOQMin = Convert.ToDouble(f_objStockScreenerConfig.m_strNetSalesQOQMin);
                    f_objStockScreenerConfig.m_strNetSalesQOQMin = Convert.ToString(m_dNetSalesQOQMin);
                    l_strFilter = l_strFilter + "NetSalesQOQ >=" + m_dNetSalesQOQMin.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strNetSalesQOQMax != "")
                {
                    this.m_dNetSalesQOQMax = Convert.ToDouble(f_objStockScreenerConfig.m_strNetSalesQOQMax);
                    f_objStockScreenerConfig.m_strNetSalesQOQMax = Convert.ToString(m_dNetSalesQOQMax);
                    l_strFilter = l_strFilter + "NetSalesQOQ <=" + m_dNetSalesQOQMax.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strNetProfitAfterTaxQOQMin != "")
                {
                    this.m_dNetProfitAfterTaxQOQMin = Convert.ToDouble(f_objStockScreenerConfig.m_strNetProfitAfterTaxQOQMin);
                    f_objStockScreenerConfig.m_strNetProfitAfterTaxQOQMin = Convert.ToString(m_dNetProfitAfterTaxQOQMin);
                    l_strFilter = l_strFilter + "NetProfitAfterTaxQOQ >=" + m_dNetProfitAfterTaxQOQMin.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strNetProfitAfterTaxQOQMax != "")
                {
                    this.m_dNetProfitAfterTaxQOQMax = Convert.ToDouble(f_objStockScreenerConfig.m_strNetProfitAfterTaxQOQMax);
                    f_objStockScreenerConfig.m_strNetProfitAfterTaxQOQMax = Convert.ToString(m_dNetProfitAfterTaxQOQMax);
                    l_strFilter = l_strFilter + "NetProfitAfterTaxQOQ <=" + m_dNetProfitAfterTaxQOQMax.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strIndFrgnInvstMin != "")
                {
                    this.m_dIndFrgnInvstMin = Convert.ToDouble(f_objStockScreenerConfig.m_strIndFrgnInvstMin);
                    f_objStockScreenerConfig.m_strIndFrgnInvstMin = Convert.ToString(m_dIndFrgnInvstMin);
                    l_strFilter = l_strFilter + "nIndFrgnInvst >=" + m_dIndFrgnInvstMin.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strIndFrgnInvstMax != "")
                {
                    this.m_dIndFrgnInvstMax = Convert.ToDouble(f_objStockScreenerConfig.m_strIndFrgnInvstMax);
                    f_objStockScreenerConfig.m_strIndFrgnInvstMax = Convert.ToString(m_dIndFrgnInvstMax);
                    l_strFilter = l_strFilter + "nIndFrgnInvst <=" + m_dIndFrgnInvstMax.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strFrgnMin != "")
                {
                    this.m_dFrgnMin = Convert.ToDouble(f_objStockScreenerConfig.m_strFrgnMin);
                    f_objStockScreenerConfig.m_strFrgnMin = Convert.ToString(m_dFrgnMin);
                    l_strFilter = l_strFilter + "nFrgn >=" + m_dFrgnMin.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strFrgnMax != "")
                {
                    this.m_dFrgnMax = Convert.ToDouble(f_objStockScreenerConfig.m_strFrgnMax);
                    f_objStockScreenerConfig.m_strFrgnMax = Convert.ToString(m_dFrgnMax);
                    l_strFilter = l_strFilter + "nFrgn <=" + m_dFrgnMax.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strInstMin != "")
                {
                    this.m_dInstMin = Convert.ToDouble(f_objStockScreenerConfig.m_strInstMin);
                    f_objStockScreenerConfig.m_strInstMin = Convert.ToString(m_dInstMin);
                    l_strFilter = l_strFilter + "nInst >=" + m_dInstMin.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strInstMax != "")
                {
                    this.m_dInstMax = Convert.ToDouble(f_objStockScreenerConfig.m_strInstMax);
                    f_objStockScreenerConfig.m_strInstMax = Convert.ToString(m_dInstMax);
                    l_strFilter = l_strFilter + "nInst <=" + m_dInstMax.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strGovMin != "")
                {
                    this.m_dGovMin = Convert.ToDouble(f_objStockScreenerConfig.m_strGovMin);
                    f_objStockScreenerConfig.m_strGovMin = Convert.ToString(m_dGovMin);
                    l_strFilter = l_strFilter + "nGov >=" + m_dGovMin.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strGovMax != "")
                {
                    this.m_dGovMax = Convert.ToDouble(f_objStockScreenerConfig.m_strGovMax);
                    f_objStockScreenerConfig.m_strGovMax = Convert.ToString(m_dGovMax);
                    l_strFilter = l_strFilter + "nGov <=" + m_dGovMax.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strCorpMin != "")
                {
                    this.m_dCorpMin = Convert.ToDouble(f_objStockScreenerConfig.m_strCorpMin);
                    f_objStockScreenerConfig.m_strCorpMin = Convert.ToString(m_dCorpMin);
                    l_strFilter = l_strFilter + "nCorp >=" + m_dCorpMin.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strCorpMax != "")
                {
                    this.m_dCorpMax = Convert.ToDouble(f_objStockScreenerConfig.m_strCorpMax);
                    f_objStockScreenerConfig.m_strCorpMax = Convert.ToString(m_dCorpMax);
                    l_strFilter = l_strFilter + "nCorp <=" + m_dCorpMax.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strPublicMin != "")
                {
                    this.m_dPublicMin = Convert.ToDouble(f_objStockScreenerConfig.m_strPublicMin);
                    f_objStockScreenerConfig.m_strPublicMin = Convert.ToString(m_dPublicMin);
                    l_strFilter = l_strFilter + "nPublic >=" + m_dPublicMin.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strPublicMax != "")
                {
                    this.m_dPublicMax = Convert.ToDouble(f_objStockScreenerConfig.m_strPublicMax);
                    f_objStockScreenerConfig.m_strPublicMax = Convert.ToString(m_dPublicMax);
                    l_strFilter = l_strFilter + "nPublic <=" + m_dPublicMax.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strCurrentMin != "")
                {
                    this.m_dCurrentMin = Convert.ToDouble(f_objStockScreenerConfig.m_strCurrentMin);
                    f_objStockScreenerConfig.m_strCurrentMin = Convert.ToString(m_dCurrentMin);
                    l_strFilter = l_strFilter + "nCurrent >=" + m_dCurrentMin.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_strCurrentMax != "")
                {
                    this.m_dCurrentMax = Convert.ToDouble(f_objStockScreenerConfig.m_strCurrentMax);
                    f_objStockScreenerConfig.m_strCurrentMax = Convert.ToString(m_dCurrentMax);
                    l_strFilter = l_strFilter + "nCurrent <=" + m_dCurrentMax.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                // The n52WHigh and n52WLow columns each take their own min and max. Like every
                // clause here, they compare a column with a fixed number, never with another
                // column.
                if (f_objStockScreenerConfig.m_str52WHighMin != "")
                {
                    this.m_d52WHighMin = Convert.ToDouble(f_objStockScreenerConfig.m_str52WHighMin);
                    f_objStockScreenerConfig.m_str52WHighMin = Convert.ToString(m_d52WHighMin);
                    l_strFilter = l_strFilter + "n52WHigh >=" + m_d52WHighMin.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_str52WHighMax != "")
                {
                    this.m_d52WHighMax = Convert.ToDouble(f_objStockScreenerConfig.m_str52WHighMax);
                    f_objStockScreenerConfig.m_str52WHighMax = Convert.ToString(m_d52WHighMax);
                    l_strFilter = l_strFilter + "n52WHigh <=" + m_d52WHighMax.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_str52WLowMin != "")
                {
                    this.m_d52WLowMin = Convert.ToDouble(f_objStockScreenerConfig.m_str52WLowMin);
                    f_objStockScreenerConfig.m_str52WLowMin = Convert.ToString(m_d52WLowMin);
                    l_strFilter = l_strFilter + "n52WLow >=" + m_d52WLowMin.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                if (f_objStockScreenerConfig.m_str52WLowMax != "")
                {
                    this.m_d52WLowMax = Convert.ToDouble(f_objStockScreenerConfig.m_str52WLowMax);
                    f_objStockScreenerConfig.m_str52WLowMax = Convert.ToString(m_d52WLowMax);
                    l_strFilter = l_strFilter + "n52WLow <=" + m_d52WLowMax.ToString(CultureInfo.InvariantCulture) + " AND ";
                }
                #endregion
            }
            // An empty local means either that no bound was filled or that the configuration was
            // null. In that case f_strFilter is left as it was, so a filter from an earlier call
            // is not cleared here.
            if (l_strFilter != "")
            {
                // Drops the trailing " AND " (five characters including both spaces); for a single
                // bound, "MCap >=500 AND " becomes "MCap >=500".
                l_strFilter = l_strFilter.Substring(0, l_strFilter.Length - 5);
                f_strFilter = l_strFilter;
            }
        }

        /// <summary>
        /// Handles the apply event raised with a screener configuration. It only stores the object;
        /// the filter clauses are built from it when SetFilterForDataGrid next runs.
        /// </summary>
        private void l_objStockScreenerConfig_m_eventApplyStockScreenerConfig(CStockScreenerConfig f_objStockScreenerConfig)
        {
            try
            {
                // Both fields receive the same object reference, so the normalized strings that
                // SetFilterForDataGrid writes through m_objStockScreenerConfigTemp are also
                // visible through m_objStockScreenerConfig.
                this.m_objStockScreenerConfigTemp = f_objStockScreenerConfig;
                this.m_objStockScreenerConfig = f_objStockScreenerConfig;
            }
            catch (Exception ex)
            {
                // A failure is logged at SEVERITY.LEVEL2 and not rethrown, so it does not
                // propagate back to whoever raised the event.
                CErrorLog.WriteLog("CFrmStockScreener",
                                    "l_objMFScreenerConfig_m_eventApplyMFScreenerConfig()",
                                    ex.Message,
                                    SEVERITY.LEVEL2);
            }
        }

        #region Chart Facility
        /// <summary>
        /// Handles the chart menu item. The row of the first selected cell supplies the key and
        /// chart symbol, and fireApplychartevent is raised with them and with the form's m_nMsgType
        /// and m_strViewType.
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The inner m_dgvGridView member is cast to DataGridView on every access. Only the
                // first selected cell decides the row, so with several rows selected the chart is
                // requested for just one. With no selection, SelectedCells[0] throws, the catch
                // below logs it, and no chart event is raised.
                int nr = ((DataGridView)m_dgvGridView.m_dgvGridView).SelectedCells[0].RowIndex;
                string l_strKey = "", strSymbol = "";

                // Columns.Contains is tested first, and the && short-circuits, because indexing
                // Cells by a missing column name would throw. When the column is absent or the
                // cell value is null, l_strKey stays "".
                if (((DataGridView)m_dgvGridView.m_dgvGridView).Columns.Contains("Key") == true && ((DataGridView)m_dgvGridView.m_dgvGridView).Rows[nr].Cells["Key"].Value != null && ((DataGridView)m_dgvGridView.m_dgvGridView).Rows[nr].Cells["Key"].Value != (object)"")
                {
                    l_strKey = Convert.ToString(((DataGridView)m_dgvGridView.m_dgvGridView).Rows[nr].Cells["Key"].Value);
                }
                // The SymbolForChart column gets the same test. Key and symbol are read
                // independently, so either can be filled while the other stays "".
                if (((DataGridView)m_dgvGridView.m_dgvGridView).Columns.Contains("SymbolForChart") == true && ((DataGridView)m_dgvGridView.m_dgvGridView).Rows[nr].Cells["SymbolForChart"].Value != null && ((DataGridView)m_dgvGridView.m_dgvGridView).Rows[nr].Cells["SymbolForChart"].Value != (object)"")
                {
                    strSymbol = Convert.ToString(((DataGridView)m_dgvGridView.m_dgvGridView).Rows[nr].Cells["SymbolForChart"].Value);
                }
                // The event is raised even when neither column gave a value; in that case the
                // receiver gets an empty key and an empty symbol.
                fireApplychartevent(m_nMsgType, m_strViewType, l_strKey, strSymbol);
            }
            catch (Exception ex)
            {
                // Any exception in this handler, including one from an empty selection or from a
                // handler of the chart event, is logged and swallowed, so it does not propagate
                // out of the click handler.
                CErrorLog.WriteLog("CFrmStockScreener",
                                    "m_ToolStripMenuItemChart_Click()",
                                    ex.Message,
                                    SEVERITY.LEVEL2);
            }
        }
        #endregion
    }
}
