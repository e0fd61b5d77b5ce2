/*
 * Converts a feed record into the value plotted for a chosen data type, and opens charts from a
 * quick-watch row once the user confirms a data-chooser dialog. It also keeps the chart-key, title
 * and contract-type hashtables that record which symbols are being compared. To open a chart, the
 * code builds a CScripDetails and normalises the title into a series name. It registers that
 * series in m_objScripDetailsHashTable, passes the formula to SetFormulabeforeChartTerminate and
 * then calls LoadChart; the form-level title fields are set only while they are still empty.
 * GetChartKeys writes those tables as '#'-separated "key;title;contractType" entries, and
 * LoadCompareCharts reads the same format back, raising an add-request event for each key not
 * already charted. The remaining handlers float or dock the form, toggle its title bar, manage the
 * heading text box and move the symbol-search list onto this form.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;

using TickerPlant_UI;
using Tickerplant_SpreadSymbol;
using TickerPlant_Common;

namespace VelviNor
{
    partial class CFrmPerformanceChart
    {

        /// <summary>
        /// This function is used to get LTP according to share type
        /// </summary>
        /// <param name="f_nType">Type of Share</param>
        /// <param name="f_objCommonFeedDataInfo">Common feed data info</param>
        private void GetLTPFromDataInfo(int f_nType, CCommonFeedDataInfo f_objCommonFeedDataInfo, ref double f_nCommonData)
        {
            // The whole switch is guarded. An exception, for example from an empty
            // m_objBestBuySell array, is only logged, and f_nCommonData keeps the last value
            // written to it, which may be the value passed in.
            try
            {
                // f_nCommonData is both input and output. The incoming value is saved here so that
                // case 1 can hand it back unchanged.
                double close = f_nCommonData;
                int nPriceDecimal = 0;

                // The type code selects the source field. 1 keeps the passed value, 3 uses the
                // first best buy rate, 4 the first best sell rate, 2 the last traded yield, 5 the
                // bid yield, 6 the ask yield and 7 the average traded price. Any other code leaves
                // f_nCommonData as it was passed.
                switch (f_nType)
                {
                    // Type 1 makes no conversion; the caller's value is written back as is.
                    case 1:
                        f_nCommonData = close;
                        break;
                    // The segment list decides how the first buy rate is scaled. Segment 47 enters
                    // this branch only when its instrument type is not 5, so it can never also
                    // reach the segment 49 branch below.
                    case 3:
                        //Need to consider different decimals in the price so used price multiplier as per chart formulae
                        if (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 5 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 8 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 13 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 12 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 7 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 17 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 35 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 34 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 30 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 24 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 41 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 26 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 45 ||
                            (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 47
                            && f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType != 5) ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 46 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 48 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 50 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 52 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 10 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 54 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 55 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 56 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 28 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 36 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 57 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 59)
                        {
                            // Multiplying by the feed's price multiplier and rounding to 4 places
                            // turns, for example, a rate of 123456 with a multiplier of 0.0001
                            // into 12.3456.
                            f_nCommonData = Math.Round((f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nBuyRate * f_objCommonFeedDataInfo.m_nPriceMultiplier), 4);
                            // Segment 24 with instrument type 8 passes the list check but is then
                            // forced to zero for this value.
                            if (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 24 && f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType == 8)
                            {
                                f_nCommonData = 0;
                            }
                        }
                        else if (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 49
                            || (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 47 && f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType == 5))
                        {
                            // The decimal count comes from the multiplier. A multiplier of 0.01
                            // gives Log10 = -2, so nPriceDecimal is 2. The int cast truncates
                            // toward zero, so a multiplier of 1 gives 0. A multiplier above 10
                            // gives a negative count, which Math.Round rejects by throwing; the
                            // catch below then logs it.
                            nPriceDecimal = -(int)Math.Log10(f_objCommonFeedDataInfo.m_nPriceMultiplier);
                            if (nPriceDecimal == 0)
                            {
                                // When the decimal count is 0 the raw buy rate is used without
                                // applying the multiplier at all.
                                f_nCommonData = f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nBuyRate;
                            }
                            else
                            {
                                // For example, a rate of 12345 with a multiplier of 0.01 becomes
                                // 123.45, rounded to 2 places.
                                f_nCommonData = Math.Round((f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nBuyRate * f_objCommonFeedDataInfo.m_nPriceMultiplier), nPriceDecimal);
                            }
                            
                        }
                        else
                        {
                            // All remaining segments treat the rate as hundredths, so 12345
                            // becomes 123.45.
                            f_nCommonData = Math.Round((f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nBuyRate/100.0), 2);
                        }
                        break;
                    // Type 4 repeats the segment rules of type 3 exactly, but reads the first sell
                    // rate instead of the buy rate.
                    case 4:
                        //Need to consider different decimals in the price so here used price multiplier as per chart formulae
                        if (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 5 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 8 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 13 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 12 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 7 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 17 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 35 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 34 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 30 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 24 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 41 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 26 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 45 ||
                            (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 47
                            && f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType != 5) ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 46 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 48 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 50 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 52 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 10 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 54 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 55 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 56 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 28 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 36 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 57 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 59)
                        {
                            // Same scaling as the buy side, e.g. 98765 with multiplier 0.0001
                            // gives 9.8765.
                            f_nCommonData = Math.Round((f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nSellRate * f_objCommonFeedDataInfo.m_nPriceMultiplier), 4);
                            // Segment 24 with instrument type 8 is zeroed here as well, matching
                            // the buy side.
                            if (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 24 && f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType == 8)
                            {
                                f_nCommonData = 0;
                            }
                        }
                        else if (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 49
                            || (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 47 && f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType == 5))
                        {
                            // Decimals are derived from the multiplier just as in type 3, so the
                            // same truncation and negative-count cases apply.
                            nPriceDecimal = -(int)Math.Log10(f_objCommonFeedDataInfo.m_nPriceMultiplier);
                            if (nPriceDecimal == 0)
                            {
                                f_nCommonData = f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nSellRate;
                            }
                            else
                            {
                                // The sell rate is rounded to the number of places implied by the
                                // multiplier.
                                f_nCommonData = Math.Round((f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nSellRate * f_objCommonFeedDataInfo.m_nPriceMultiplier), nPriceDecimal);
                            }

                        }
                        else
                        {
                            // Other segments use the hundredths rule: 5050 becomes 50.50.
                            f_nCommonData = Math.Round((f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nSellRate/100.0), 2);
                        }
                        break;
                    // Yield values exist only for segments 24, 26, 41 and 47; every other segment
                    // gets 0 rather than the passed value.
                    case 2:
                        if (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 24 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 26 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 41 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 47)
                        {
                            // For segment 24 with instrument type 1, the symbol type decides
                            // between the close rate and the last traded yield. Both are scaled by
                            // the multiplier without rounding.
                            if (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 24 && f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType == 1)
                            {
                                // m_btSymbolType is a raw buffer, so trailing null characters are
                                // stripped before it is compared with "Y".
                                string strSpecialType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolType);

                                if (strSpecialType == "Y")
                                {
                                    f_nCommonData = f_objCommonFeedDataInfo.m_nCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                }
                                else
                                {
                                    f_nCommonData = f_objCommonFeedDataInfo.m_nLastTradedYieldRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                }
                            }
                            else
                            {
                                // Other instrument types in the yield segments always use the last
                                // traded yield times the multiplier.
                                f_nCommonData = f_objCommonFeedDataInfo.m_nLastTradedYieldRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                            }
                        }
                        else
                        {
                            // Non-yield segments are given 0, so a yield chart for them plots
                            // zeros.
                            f_nCommonData = 0;
                        }
                        break;
                    // Bid yield follows the same four-segment rule as type 2, scaled by the
                    // multiplier and not rounded.
                    case 5:
                        if (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 24 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 26 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 41 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 47)
                        {
                            f_nCommonData = f_objCommonFeedDataInfo.m_nBidYield * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                        }
                        else
                        {
                            f_nCommonData = 0;
                        }
                        break;
                    // Ask yield follows the same four-segment rule, scaled by the multiplier and
                    // not rounded.
                    case 6:
                        if (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 24 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 26 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 41 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 47)
                        {
                            f_nCommonData = f_objCommonFeedDataInfo.m_nAskYield * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                        }
                        else
                        {
                            f_nCommonData = 0;
                        }
                        break;
                    // When the average traded price is 0, nothing is assigned, so the caller's
                    // value passes through unchanged instead of being set to 0.
                    case 7:
                        //Need to consider different decimals in the price so here used price multiplier as per chart formulae
                        if (f_objCommonFeedDataInfo.m_nAverageTradedPrice != 0)
                        {
                            // Only segments 5, 8 and 57 apply the multiplier with 4 places here.
                            // Every other segment, including those on the longer type 3 list, uses
                            // the hundredths rule.
                            if (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 5 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 8 ||
                            f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 57)
                            {
                                f_nCommonData = Math.Round((f_objCommonFeedDataInfo.m_nAverageTradedPrice * f_objCommonFeedDataInfo.m_nPriceMultiplier), 4);
                            }
                            else
                            {
                                f_nCommonData = Math.Round((f_objCommonFeedDataInfo.m_nAverageTradedPrice/100.0), 2);
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // The error is logged as eERROR and not rethrown, so the caller cannot tell a
                // failed conversion from a successful one.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SELECT_CHART, "GetLTPFromDataInfo", ex.Message, (short)CErrorType.eERROR);
            }
        }

        /// <summary>
        /// This Function is used to open chart from quick watch
        /// </summary>
        public short OpenChartFromQuickWatch(string f_strKeyInfo, string f_strChartKey, string f_strChartTitle, int f_nSegmentId)
        {
            ArrayList objChartDetailArr = new ArrayList();
            //for normal charts we need to open data chooser form.
            ArrayList objChartDetailArr1 = new ArrayList();
            // The chooser is shown modally and centred on this form, then disposed right away. Its
            // choice is read later through the static CFrmDataChoser.IsTicker, so it survives the
            // disposal.
            CFrmDataChoser dataChoser;
            dataChoser = new CFrmDataChoser();
            dataChoser.StartPosition = FormStartPosition.CenterParent;
            DialogResult dlgResult = dataChoser.ShowDialog(this);
            dataChoser.Dispose();
            // Any result other than OK returns 0 without touching chart state. The successful path
            // also returns 0, so the return value does not tell the two apart.
            if (DialogResult.OK != dlgResult)
            {
                return 0;//No code on form close
            }
            {
                // This series is marked as a normal chart with contract type 0 and takes the
                // form's current m_nTypeOfData.
                CScripDetails objScripDetails = new CScripDetails();
                objScripDetails.m_nContractType = 0;//we set 0 for normal charts
                objScripDetails.m_nTypeOfData = m_nTypeOfData;//to set type of ltp to chart
                objScripDetails.m_strChartKey = f_strChartKey;
                objScripDetails.m_strKey = f_strKeyInfo;

                string label = "";
                // The label is appended to the title so that one symbol can be charted once per
                // data type, for example "ABC LTP" and "ABC BID". The spread cases leave the label
                // empty and choose a formula instead.
                switch (m_nTypeOfData)
                {
                    case (int)eChartTypeOfData.eLtp:
                        label = "LTP";
                        break;
                    case (int)eChartTypeOfData.eAsk:
                        label = "ASK";
                        break;
                    case (int)eChartTypeOfData.eBid:
                        label = "BID";
                        break;
                    case (int)eChartTypeOfData.eLty:
                        label = "LTY";
                        break;
                    case (int)eChartTypeOfData.eBidYield:
                        label = "BID YIELD";
                        break;
                    case (int)eChartTypeOfData.eAskYield:
                        label = "ASK YIELD";
                        break;
                    case (int)eChartTypeOfData.eAtp:
                        label = "ATP";
                        break;
                    //For Spread Symbol
                    case (int)eChartTypeOfData.eSpreadSymbol1:
                    case (int)eChartTypeOfData.eSpreadSymbol2:
                    case (int)eChartTypeOfData.eSpreadSymbol3:
                    case (int)eChartTypeOfData.eSpreadSymbol4:
                    case (int)eChartTypeOfData.eSpreadSymbol5:
                        // m_strColumnName picks Formula1 to Formula5 of the spread entry stored
                        // under m_strSpreadTickerSymbol. Any other column name gives an empty
                        // formula.
                        switch (m_strColumnName)
                        {
                            case "Col1":
                                m_strTickerFormula = ((SpreadSymbolDetails)m_objSpreadTickerSymbolHasTable[m_strSpreadTickerSymbol]).Formula1;
                                break;
                            case "Col2":
                                m_strTickerFormula = ((SpreadSymbolDetails)m_objSpreadTickerSymbolHasTable[m_strSpreadTickerSymbol]).Formula2;
                                break;
                            case "Col3":
                                m_strTickerFormula = ((SpreadSymbolDetails)m_objSpreadTickerSymbolHasTable[m_strSpreadTickerSymbol]).Formula3;
                                break;
                            case "Col4":
                                m_strTickerFormula = ((SpreadSymbolDetails)m_objSpreadTickerSymbolHasTable[m_strSpreadTickerSymbol]).Formula4;
                                break;
                            case "Col5":
                                m_strTickerFormula = ((SpreadSymbolDetails)m_objSpreadTickerSymbolHasTable[m_strSpreadTickerSymbol]).Formula5;
                                break;
                            default:
                                m_strTickerFormula = "";
                                break;
                        }
                        // The scrip list is rebuilt only when the formula has changed. Reopening
                        // with the same formula adds nothing to objChartDetailArr1.
                        if (m_strFormula != m_strTickerFormula)
                        {
                            int tempcount = 0;
                            m_strFormula = m_strTickerFormula;
                            
                            // This assigns a reference, so m_objScripDetailsHashTable and
                            // m_objScripTickerHasTable become the same Hashtable and later Adds
                            // appear in both.
                            m_objScripDetailsHashTable = m_objScripTickerHasTable;
                            if (m_objScripDetailsHashTable.Count > 0)
                            {
                                IDictionaryEnumerator Enu = m_objScripDetailsHashTable.GetEnumerator();
                                while (Enu.MoveNext())
                                {
                                    CScripDetails objScripDetailsSpread = (CScripDetails)(Enu.Value);
                                    // A scrip is included when its upper-cased title occurs
                                    // anywhere in the formula, as a substring. tempcount, the
                                    // number of matches, is passed on to
                                    // SetFormulabeforeChartTerminate.
                                    if (m_strFormula.Contains(objScripDetailsSpread.m_strChartTitle.ToUpper()))
                                    {
                                        tempcount++;
                                        objChartDetailArr1.Add(objScripDetailsSpread);
                                    }
                                }
                            }

                            if (m_strTickerFormula == "")
                            {
                                m_strFormula = m_strTickerFormula;
                            }
                            else
                            {
                                m_objScripDetailsHashTable = m_objScripTickerHasTable;
                                m_strFormula = m_strTickerFormula;
                            }
                            SetFormulabeforeChartTerminate(m_strTickerFormula, tempcount);
                        }
                        break;
                }
                // Without ticker mode, the formula is a single series built from the title. In
                // ticker mode only the spread formula handled above is used.
                if (!CFrmDataChoser.IsTicker)
                {
                    // When the title is non-empty, the Exchange property itself is rewritten from
                    // "DOMESTIC FOREX" to "FOREX", so later calls see the shorter name.
                    if ((Exchange == "DOMESTIC FOREX") && (!string.IsNullOrEmpty(f_strChartTitle) && !string.IsNullOrEmpty(Exchange)))
                    {
                        Exchange = "FOREX";
                    }
                    if (!string.IsNullOrEmpty(f_strChartTitle) && !string.IsNullOrEmpty(Exchange))
                    {
                        if (f_strChartTitle.Contains(Exchange))
                        {
                            // The symbol is the trimmed text after the first occurrence of the
                            // exchange name. For example, title "EXCH ABC" with Exchange "EXCH"
                            // gives "ABC". If the name occurs twice, only the text between the two
                            // occurrences is kept.
                            Symbol = f_strChartTitle.Split(new string[] { Exchange }, StringSplitOptions.None)[1].ToString().Trim();
                        }
                        else
                        {
                            // A title that does not contain the exchange name is used as the
                            // symbol unchanged.
                            Symbol = f_strChartTitle;
                        }
                    }
                    // Operator and bracket characters are removed, one double space is collapsed
                    // per occurrence, and the result is upper-cased to match the ToUpper
                    // comparison in the scan below. For example, "abc-1 (x)" becomes "ABC1 X".
                    f_strChartTitle = f_strChartTitle.Replace("-", "");
                    f_strChartTitle = f_strChartTitle.Replace("+", "");
                    f_strChartTitle = f_strChartTitle.Replace("*", "");
                    f_strChartTitle = f_strChartTitle.Replace("/", "");
                    f_strChartTitle = f_strChartTitle.Replace(".", "");
                    f_strChartTitle = f_strChartTitle.Replace("%", "");
                    f_strChartTitle = f_strChartTitle.Replace("^", "");
                    f_strChartTitle = f_strChartTitle.Replace("&", "");
                    f_strChartTitle = f_strChartTitle.Replace("|", "");
                    f_strChartTitle = f_strChartTitle.Replace("~", "");
                    f_strChartTitle = f_strChartTitle.Replace("(", "");
                    f_strChartTitle = f_strChartTitle.Replace(")", "");
                    f_strChartTitle = f_strChartTitle.Replace("  ", " ");
                    f_strChartTitle = f_strChartTitle.ToUpper();
                    // The same string, e.g. "ABC1 X LTP", serves as both the series key and the
                    // entire formula.
                    objScripDetails.m_strChartTitle = f_strChartTitle + " " + label;
                    m_strFormula = f_strChartTitle + " " + label;

                    // The count is 1 because this formula holds exactly one series.
                    SetFormulabeforeChartTerminate(m_strFormula, 1);
                    
                    // Hashtable.Add throws on a duplicate key, so the Contains guard keeps any
                    // existing entry with this title and drops the new object.
                    if (!m_objScripDetailsHashTable.Contains(objScripDetails.m_strChartTitle))
                    {
                        m_objScripDetailsHashTable.Add(objScripDetails.m_strChartTitle, objScripDetails);
                    }
                    // The scan collects every registered scrip whose title is a substring of the
                    // formula. This includes the series just added, and also any longer title that
                    // contains it.
                    if (m_objScripDetailsHashTable.Count > 0)
                    {
                        IDictionaryEnumerator Enu = m_objScripDetailsHashTable.GetEnumerator();
                        while (Enu.MoveNext())
                        {
                            CScripDetails objScripDetailsTemp = (CScripDetails)(Enu.Value);
                            if (m_strFormula.Contains(objScripDetailsTemp.m_strChartTitle.ToUpper()))
                            {
                                objChartDetailArr1.Add(objScripDetailsTemp);
                            }
                        }
                    }
                }
                // LoadChart always receives contract type 0 here. On the ticker path with an
                // unchanged formula, the list it gets is empty.
                LoadChart(f_strChartKey, f_strChartTitle, 0, "", objChartDetailArr1);
                if (!CFrmDataChoser.IsTicker && m_strChartTitle == "" && m_strChartKey == "")//charttitle & chartkey sets only when it is empty.otherwise tag title also changed
                {
                    m_strChartTitle = f_strChartTitle;
                    m_strKeyInfo = f_strKeyInfo;
                    m_nContractType = 0;
                    m_strChartKey = f_strChartKey;
                    // Tag is fixed text and becomes the window caption only while the title is
                    // visible.
                    Tag = "Performance Chart";
                    if (IsTitleVisible)
                    {
                        Text = Tag.ToString();
                    }
                }
            }
            return 0;
        }


        /// <summary>
        /// This function is used to open chart from quick watch
        /// </summary>
        public short OpenChartFromQuickWatch(string f_strKeyInfo, string f_strChartKey, string f_strChartTitle, int f_nSegmentId, int f_nContractType)
        {
            ArrayList objChartDetailArr = new ArrayList();
            CFrmDataChoser dataChoser;
            dataChoser = new CFrmDataChoser();
            dataChoser.StartPosition = FormStartPosition.CenterParent;
            DialogResult dlgResult = dataChoser.ShowDialog(this);
            dataChoser.Dispose();
            if (DialogResult.OK != dlgResult)
            {
                return 0;//No code on form close
            }

            // This overload keeps the caller's contract type and has no spread handling. Exactly
            // one scrip goes to LoadChart.
            CScripDetails objScripDetails = new CScripDetails();
            objScripDetails.m_nContractType = f_nContractType;
            objScripDetails.m_nTypeOfData = m_nTypeOfData;
            objScripDetails.m_strChartKey = f_strChartKey;
            objScripDetails.m_strKey = f_strKeyInfo;

            string label = "";

            // Data types without a label, including the spread types, leave the title ending in a
            // trailing space.
            switch (m_nTypeOfData)
            {
                case (int)eChartTypeOfData.eLtp:
                    label = "LTP";
                    break;
                case (int)eChartTypeOfData.eAsk:
                    label = "ASK";
                    break;
                case (int)eChartTypeOfData.eBid:
                    label = "BID";
                    break;
                case (int)eChartTypeOfData.eLty:
                    label = "LTY";
                    break;
                case (int)eChartTypeOfData.eBidYield:
                    label = "BID YIELD";
                    break;
                case (int)eChartTypeOfData.eAskYield:
                    label = "ASK YIELD";
                    break;
                case (int)eChartTypeOfData.eAtp:
                    label = "ATP";
                    break;
            }

            // Unlike the other overload, there is no FOREX rename here, and Symbol keeps its old
            // value when the title lacks the exchange name.
            if (!string.IsNullOrEmpty(f_strChartTitle) && !string.IsNullOrEmpty(Exchange) && f_strChartTitle.Contains(Exchange))
            {
                Symbol = f_strChartTitle.Split(new string[] { Exchange }, StringSplitOptions.None)[1].ToString().Trim();
            }
            // Same stripping and upper-casing as the other overload, so both produce identical
            // series keys for the same input.
            f_strChartTitle = f_strChartTitle.Replace("-", "");
            f_strChartTitle = f_strChartTitle.Replace("+", "");
            f_strChartTitle = f_strChartTitle.Replace("*", "");
            f_strChartTitle = f_strChartTitle.Replace("/", "");
            f_strChartTitle = f_strChartTitle.Replace(".", "");
            f_strChartTitle = f_strChartTitle.Replace("%", "");
            f_strChartTitle = f_strChartTitle.Replace("^", "");
            f_strChartTitle = f_strChartTitle.Replace("&", "");
            f_strChartTitle = f_strChartTitle.Replace("|", "");
            f_strChartTitle = f_strChartTitle.Replace("~", "");
            f_strChartTitle = f_strChartTitle.Replace("(", "");
            f_strChartTitle = f_strChartTitle.Replace(")", "");
            f_strChartTitle = f_strChartTitle.Replace("  ", " ");
            f_strChartTitle = f_strChartTitle.ToUpper();
            objScripDetails.m_strChartTitle = f_strChartTitle + " " + label;

            // The labelled title is also what SetFormulabeforeChartTerminate, LoadChart and
            // m_strChartTitle receive below.
            f_strChartTitle = objScripDetails.m_strChartTitle;//only at the time of save to the config file "chart key" is saved instead of "chart title + type of data"
            if (!m_objScripDetailsHashTable.Contains(objScripDetails.m_strChartTitle))
            {
                m_objScripDetailsHashTable.Add(objScripDetails.m_strChartTitle, objScripDetails);
            }
            // The new object is added to the list even when the hashtable already held an older
            // entry with this title.
            objChartDetailArr.Add(objScripDetails);
            SetFormulabeforeChartTerminate(f_strChartTitle, 1);


            LoadChart(f_strChartKey, f_strChartTitle, f_nContractType, "", objChartDetailArr);
            //if contract hash table doesn't contains type of chart and called by ticker adding and then also called manually by user then we need to set contract type.
            if (m_objChartHashTable.Contains(f_strChartKey) && m_strKeyInfo == f_strKeyInfo && m_nContractType == 0)
            {
                m_nContractType = f_nContractType;
            }
            if (m_strChartTitle == "" && m_strChartKey == "")//charttitle & chartkey sets only when it is empty.otherwise tag title also changed
            {
                m_strChartTitle = f_strChartTitle;
                m_strKeyInfo = f_strKeyInfo;
                m_nContractType = f_nContractType;
                m_strChartKey = f_strChartKey;
                Tag = "Performance Chart";//to make it common in all charts
                if (IsTitleVisible)
                {
                    Text = Tag.ToString();
                }
            }

            // The stored contract type for this key is replaced only when it currently equals the
            // PERFOMANCE_CHART value.
            if (m_objContractTypeHashTable.Contains(f_strChartKey) && Convert.ToInt32(m_objContractTypeHashTable[f_strChartKey]) == (int)CChartTypesArgs.eChartTypes.PERFOMANCE_CHART)
            {
                m_objContractTypeHashTable[f_strChartKey] = f_nContractType;
            }

            return 0;
        }

        /// <summary>
        /// this function is call to activate performance chart.
        /// </summary>
        public void ActivatePerformanceChart()
        {
            // The event is raised only when a handler is attached, and passes this form.
            if (MDIChildrenZOrderChangeEvent != null)
            {
                MDIChildrenZOrderChangeEvent(this);
            }
        }

        /// <summary>
        /// The function is used to adding key in the chart
        /// </summary>
        /// <param name="f_strKey">chartkey</param>
        public void AddKey(string f_strKey)
        {
            // A key is added only when the table already has entries, so calling this on an empty
            // table does nothing. Adding an existing key makes Hashtable.Add throw.
            if (m_objChartHashTable.Count > 0)
            {
                m_objChartHashTable.Add(f_strKey, f_strKey);
            }
        }

        /// <summary>
        /// Get function for hash code
        /// </summary>
        public int GetHashCount()
        {
            // Returns the number of keys currently in the chart table, including keys added by
            // AddKey.
            return m_objChartHashTable.Count;
        }

        /// <summary>
        /// This Function is used for removing key in the chart
        /// </summary>
        /// <param name="f_strKey">ChartKey</param>
        public void RemoveKey(string f_strKey)
        {
            // The same non-empty guard applies. Removing a missing key is a no-op, and any feed
            // data stored under the key is dropped with it.
            if (m_objChartHashTable.Count > 0)
            {
                m_objChartHashTable.Remove(f_strKey);
                //if data is there against the key then remove the same.this will happen for only continuous chart
                if (m_objFeedDataHashTable.Contains(f_strKey))
                {
                    m_objFeedDataHashTable.Remove(f_strKey);
                }
            }
        }

        /// <summary>
        /// Function For Clearing Hach Table
        /// </summary>
        public void ClearHash()
        {
            // Clears only the chart-key table; the title and contract-type tables keep their
            // entries.
            if (m_objChartHashTable.Count > 0)
            {
                m_objChartHashTable.Clear();
            }
        }

        /// <summary>
        /// This Function is used for Peroformance Chart visibility
        /// </summary>
        private void CFrmPerformanceChart_VisibleChanged(object sender, EventArgs e)
        {
            // The window handle is pushed to the page's "Chart" element only once the form is
            // visible and the browser document has an active element.
            if (Visible && m_objWebBrowserChart != null && m_objWebBrowserChart.Document != null && m_objWebBrowserChart.Document.ActiveElement != null)
            {
                //To sent window handler to chart terminal.
                m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("setWindowHandler", new object[] { GetHandle });
            }
        }

        /// <summary>
        /// This function is used to add panel
        /// </summary>
        public void AddPanel()
        {
            // Layout is suspended while the two panels are added, and ResumeLayout(false) does not
            // force an immediate layout pass.
            SuspendLayout();
            Controls.Add(m_panelForChart);
            Controls.Add(m_PanelLabel);
            ResumeLayout(false);
        }

        /// <summary>
        /// This function is used to remove panel
        /// </summary>
        public void RemovePanel()
        {
            // Removal mirrors AddPanel. The float handlers call the pair around each parent
            // change.
            SuspendLayout();
            Controls.Remove(m_panelForChart);
            Controls.Remove(m_PanelLabel);
            ResumeLayout(false);
        }

        /// <summary>
        /// This Function is used for checbox changes
        /// </summary>
        private void m_ToolStripButtonFloat_CheckedChanged(object sender, EventArgs e)
        {
            // Before floating, the docked size and location are saved so that docking can restore
            // them. The panels are then taken off, the MDI parent is cleared, the float event is
            // raised and the panels are put back.
            if (m_ToolStripButtonFloat.Checked)
            {
                m_objDockSize = Size;
                m_objDockLocation = Location;
                RemovePanel();
                MdiParent = null;
                m_bIsFloat = true;
                m_eventFloatWindow(this);
                AddPanel();
                m_ToolStripButtonFloat.ToolTipText = "Dock";
            }
            else
            {
                // Location is restored both before and after the unfloat event, and Size last, so
                // the window returns to its saved docked bounds.
                Location = m_objDockLocation;
                m_bIsFloat = false;
                RemovePanel();
                if (m_eventFloatWindow != null)
                {
                    m_eventUnFloatWindow(this);
                }
                AddPanel();
                Location = m_objDockLocation;
                Size = m_objDockSize;
                m_ToolStripButtonFloat.ToolTipText = "Float";
            }
        }

        /// <summary>
        /// This Function is used for chechbox changes
        /// </summary>
        private void m_ToolStripButtonTitle_CheckedChanged(object sender, EventArgs e)
        {
            // Size is captured first and reapplied at the end, so showing or hiding the title bar
            // keeps the window's dimensions.
            m_objWindowTitleSize = Size;
            if (m_ToolStripButtonTitle.Checked)
            {
                m_bIsTitileVisible = true;
                // When maximised, the chart element is resized to fit. Width is Width - 8, and
                // height is the client height less the toolbar, label, search panel and 5; for
                // example 600 - (25 + 20 + 30 + 5) = 520.
                if (WindowState == FormWindowState.Maximized && m_objWebBrowserChart != null && null != m_objWebBrowserChart.Document
                        && m_objWebBrowserChart.Document.GetElementById("Chart") != null)
                {
                    m_objWebBrowserChart.Document.GetElementById("Chart").SetAttribute("width", (Width - 8).ToString());
                    m_objWebBrowserChart.Document.GetElementById("Chart").SetAttribute("height", (ClientRectangle.Height - (m_ToolStripChart.Height + m_nLabelHeight + m_nSymbolSearchPanelHeight + 5)).ToString());
                }

                ControlBox = true;
                Text = Tag.ToString();
                m_ToolStripButtonTitle.ToolTipText = "Hide Title";
            }
            else
            {
                m_bIsTitileVisible = false;
                // Hiding the title clears the caption and removes the control box; showing it
                // restores Tag as the caption.
                Text = "";
                ControlBox = false;
                m_ToolStripButtonTitle.ToolTipText = "Show Title";
            }
            Size = m_objWindowTitleSize;
        }

        /// <summary>
        /// Drag and Dropo 
        /// </summary>
        private void CFrmPerformanceChart_DragDrop(object sender, DragEventArgs e)
        {

        }

        /// <summary>
        /// Drag And Drop
        /// </summary>
        private void CFrmPerformanceChart_DragEnter(object sender, DragEventArgs e)
        {
            // Every drag entering the form shows the Move effect, whatever data it carries.
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// This function is used to get chart keys
        /// </summary>
        /// <param name="f_strChartKeys">ChartKeys</param>
        public void GetChartKeys(ref string f_strChartKeys)
        {
            // Builds "key;title;contract" entries joined by '#', for keys in the title table that
            // are also in the chart table. For example: "K1;T1;0#K2;T2;3". The order follows
            // Hashtable enumeration, which is not insertion order.
            f_strChartKeys = "";
            IDictionaryEnumerator enuChartTitle = m_objChartTitleHashTable.GetEnumerator();
            int nContractType = 0;
            while (enuChartTitle.MoveNext())
            {
                string strKey = (string)enuChartTitle.Key;
                if (m_objChartHashTable.Contains(strKey))
                {
                    // The contract type resets per key and falls back to 0 when the contract-type
                    // table has no entry.
                    nContractType = 0;
                    if (m_objContractTypeHashTable.Contains(strKey))
                    {
                        nContractType = Convert.ToInt32(m_objContractTypeHashTable[strKey]);
                    }

                    // The first entry gets no leading '#', so the string never starts with a
                    // separator.
                    if (f_strChartKeys == "")
                    {
                        f_strChartKeys = strKey + ";" + (string)enuChartTitle.Value + ";" + nContractType;
                    }
                    else
                    {
                        f_strChartKeys += '#' + strKey + ";" + (string)enuChartTitle.Value + ";" + nContractType;
                    }
                }
            }
        }

        /// <summary>
        /// This function is used Load Different Compare Charts
        /// </summary>
        /// <param name="f_strCompareKeys">Compare Keys</param>
        public void LoadCompareCharts(string f_strCompareKeys)
        {
            // An empty string skips parsing but still clears m_strCompareKeys. Each entry is split
            // into key, title and an optional contract type.
            if (f_strCompareKeys != "")
            {
                string[] strCompareKeysArr = f_strCompareKeys.Split('#');
                foreach (string strKeys in strCompareKeysArr)
                {
                    string[] strKeysArr = strKeys.Split(';');
                    int nContractType = 0;
                    string strChartKey;
                    // Keys already charted are skipped, so reloading the same list raises no
                    // duplicate requests.
                    if (!m_objChartHashTable.Contains(strKeysArr[0]))
                    {
                        if (strKeysArr.Length > 2)//if contract type is there then only we should convert that.
                        {
                            // A third field that is not numeric makes Convert.ToInt32 throw, and
                            // nothing here catches it.
                            nContractType = Convert.ToInt32(strKeysArr[2]);
                        }
                        strChartKey = strKeysArr[0];
                        if (m_strChartKey != "")//in case of collapsed this condition will be satisfy and data will be saved in hashtable,but in case of default window  we are adding charttitle so no need to adding again
                        {
                            if (!m_objChartTitleHashTable.Contains(strChartKey))
                            {
                                m_objChartTitleHashTable.Add(strChartKey, strKeysArr[1]);
                            }

                            if (!m_objContractTypeHashTable.Contains(strChartKey))
                            {
                                m_objContractTypeHashTable.Add(strChartKey, nContractType);
                            }
                        }

                        // The add request is raised for every new key, whether or not the tables
                        // above were updated.
                        if (m_objSentAddReqForChartEvent != null)
                        {
                            m_objSentAddReqForChartEvent(this, strChartKey, strKeysArr[1]);
                        }
                    }
                }
            }
            // m_strCompareKeys is cleared on every call, whether or not anything was parsed.
            m_strCompareKeys = "";
        }

        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            // m_strLabel always mirrors the heading text box.
            m_strLabel = m_TxtBoxLabel.Text;
        }

        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the chart panel. Any other key pressed while the placeholder
            // text is shown clears it first, so typing starts in an empty box.
            if (e.KeyData == Keys.Enter)
            {
                m_panelForChart.Focus();
            }
            else if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
            {
                m_TxtBoxLabel.Text = "";
            }
        }
        
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicking on the placeholder selects it all. The box switches to menu colours while
            // it is being edited.
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
            {
                m_TxtBoxLabel.SelectAll();
            }
            m_TxtBoxLabel.BackColor = SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
        }

        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            // Losing focus restores the highlight colours, so the heading reads as a label again.
            m_TxtBoxLabel.BackColor = SystemColors.Highlight;
            m_TxtBoxLabel.ForeColor = SystemColors.HighlightText;
        }

        #region Symbol Search Related Function__________________________________

        /// <summary>
        /// Moves the symbol-search list view into this form's controls and shifts it by 3 and 23
        /// pixels from its current location. Any exception is logged as eEXCEPTION.
        /// </summary>
        private void ShiftDropDownToThis()
        {
            try
            {
                Controls.Add(m_objTickerPlantPanelSymblSearch.SymbolSearchListView);
                Point SymbolSearchListViewLocation = m_objTickerPlantPanelSymblSearch.SymbolSearchListView.Location;
                m_objTickerPlantPanelSymblSearch.SymbolSearchListView.Location = new Point(SymbolSearchListViewLocation.X + 3, SymbolSearchListViewLocation.Y + 23);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SELECT_CHART, "ShiftDropDownToThis()", ex.Message, (short)CErrorType.eEXCEPTION);
            }
        }

        #endregion Symbol Search Related Function
    }
}
