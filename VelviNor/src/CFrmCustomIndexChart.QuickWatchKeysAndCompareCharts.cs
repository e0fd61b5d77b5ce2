/*
 * Converts a feed record into one numeric chart value, chosen by data type and scaled per segment.
 * It also registers series picked through the data chooser dialog into m_objScripDetailsHashTable,
 * which holds at most 10 entries keyed by a cleaned, upper-cased title with a data-type suffix.
 * GetChartKeys writes that table out as '#'-separated records and LoadCompareChartsKeys reads them
 * back from m_strCompareKeys. The toolbar handlers float or dock the form, show or hide the title
 * and label panel, and then resize the "Chart" element in the embedded browser using the toolbar
 * height, m_nLabelHeight and m_nSymbolSearchPanelHeight.
 */
using System;
using System.Windows.Forms;
using TickerPlant_UI;
using TickerPlant_Common;
using System.Collections;
using System.Drawing;
using System.Security.Permissions;

namespace VelviNor
{
    public partial class CFrmCustomIndexChart : Form, IGeneralUIWindow, IChartToolbar
    {
        /// <summary>
        /// Writes into f_nCommonData the value for data type f_nType taken from the feed record.
        /// Type 1 and any unlisted type leave the caller's value unchanged. Types 3 and 4 read the
        /// first best bid or ask level, 2, 5 and 6 read yields, and 7 reads the average traded
        /// price. Any exception, for example from an empty best buy/sell array, is logged and the
        /// value stays as last assigned.
        /// </summary>
        private void GetLTPFromDataInfo(int f_nType, CCommonFeedDataInfo f_objCommonFeedDataInfo, ref double f_nCommonData)
        {
            try
            {
                // Copy of the incoming value, written back unchanged for type 1.
                double nCommonData1 = f_nCommonData;
                // Decimal places for segment 49 pricing, derived from the price multiplier.
                int nPriceMul = 0;
                switch (f_nType)
                {
                    // Type 1 changes nothing and the caller's existing value passes through.
                    case 1:
                        f_nCommonData = nCommonData1;
                        break;
                    // Bid rate. Most segments scale by the record's price multiplier. The default
                    // case treats the raw rate as hundredths.
                    case 3:
                        switch (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId)
                        {
                            case 5:
                            case 8:
                            case 13:
                            case 12:
                            case 7:
                            case 17:
                            case 35:
                            case 34:
                            case 30:
                            case 24:
                            case 41:
                            case 26:
                            case 45:
                                // Scaled bid rounded to 4 decimals. For example, a buy rate of
                                // 123450 with multiplier 0.0001 gives 12.345.
                                f_nCommonData = Math.Round((double)f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nBuyRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                // Segment 24 with instrument type 8 always reports a zero bid,
                                // even though the scaled value was just computed.
                                if (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 24 && f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType == 8)
                                {
                                    f_nCommonData = 0;
                                }
                                break;
                            // Segment 47 uses the 4-decimal path unless the instrument type is 5,
                            // which uses the multiplier-derived precision of segment 49.
                            case 47:
                                if (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType != 5)
                                {
                                    goto case 8;
                                }
                                else
                                {
                                    goto case 49;
                                }
                            case 49:
                                // Rounding digits are minus the truncated log10 of the multiplier.
                                // Multiplier 0.0001 gives 4, 0.05 gives 1 (log10 ≈ -1.30 truncates
                                // to -1), and 1 gives 0. A multiplier above 1 gives a negative
                                // count, which Math.Round rejects with an exception that the catch
                                // block logs.
                                nPriceMul = -((int)Math.Log10(f_objCommonFeedDataInfo.m_nPriceMultiplier));
                                if (nPriceMul == 0)
                                {
                                    // Multiplier 1 (zero digits) returns the raw bid rate with no
                                    // scaling or rounding.
                                    f_nCommonData = f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nBuyRate;
                                }
                                else
                                {
                                    f_nCommonData = Math.Round((double)f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nBuyRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, nPriceMul);
                                }
                                break;
                            // These segments share the 4-decimal scaled path of segment 8.
                            case 46:
                            case 48:
                            case 50:
                            case 52:
                            case 10:
                            case 54:
                            case 55:
                            case 56:
                            case 28:
                            case 36:
                            case 57:
                            case 59:
                                goto case 8;
                            default:
                                // Unlisted segments hold the rate in hundredths. For example,
                                // 12345 becomes 123.45.
                                f_nCommonData = Math.Round(((double)f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nBuyRate / (double)100), 2);
                                break;
                        }
                        break;
                    // Ask rate, with the same segment rules as the bid branch above but reading
                    // m_nSellRate.
                    case 4:
                        switch (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId)
                        {
                            case 5:
                            case 8:
                            case 13:
                            case 12:
                            case 7:
                            case 17:
                            case 35:
                            case 34:
                            case 30:
                            case 24:
                            case 41:
                            case 26:
                            case 45:
                                f_nCommonData = Math.Round((double)f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nSellRate
                                    * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);

                                // Segment 24 with instrument type 8 reports a zero ask, as in the
                                // bid branch.
                                if (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 24 && f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType == 8)
                                {
                                    f_nCommonData = 0;
                                }
                                break;
                            case 47:
                                if (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType != 5)
                                {
                                    goto case 8;
                                }
                                else
                                {
                                    goto case 49;
                                }
                            case 49:
                                // Same precision rule as the bid branch: multiplier 0.01 gives 2
                                // decimals.
                                nPriceMul = -((int)Math.Log10(f_objCommonFeedDataInfo.m_nPriceMultiplier));
                                if (nPriceMul == 0)
                                {
                                    f_nCommonData = f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nSellRate;

                                }
                                else
                                {
                                    f_nCommonData = Math.Round((double)f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nSellRate
                                    * f_objCommonFeedDataInfo.m_nPriceMultiplier, nPriceMul);
                                }
                                break;
                            case 46:
                            case 48:
                            case 50:
                            case 52:
                            case 10:
                            case 54:
                            case 55:
                            case 56:
                            case 28:
                            case 36:
                            case 57:
                            case 59:
                                goto case 8;
                            default:
                                // Unlisted segments hold the ask in hundredths, rounded to 2
                                // decimals.
                                f_nCommonData = Math.Round(((double)f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nSellRate / (double)100), 2);
                                break;
                        }
                        break;
                    // Last traded yield. Only segments 24, 26, 41 and 47 have one, and every other
                    // segment yields 0.
                    case 2:
                        switch (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId)
                        {
                            case 24:
                            case 26:
                            case 41:
                            case 47:
                                // For segment 24 with instrument type 1, the symbol type text
                                // decides the source: "Y" uses the close rate, anything else uses
                                // the last traded yield.
                                if (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 24 && f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType == 1)
                                {
                                    // Converts the symbol type bytes to text, dropping trailing
                                    // null characters, so it can be compared with "Y".
                                    String f_strBankHoliday = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolType);
                                    if (f_strBankHoliday == "Y")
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
                                    f_nCommonData = f_objCommonFeedDataInfo.m_nLastTradedYieldRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                }
                                break;
                            default:
                                // Segments without yields report 0 instead of keeping the caller's
                                // value.
                                f_nCommonData = 0;
                                break;
                        }
                        break;
                    // Bid yield scaled by the price multiplier, and 0 outside the four yield
                    // segments.
                    case 5:
                        switch (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId)
                        {
                            case 24:
                            case 26:
                            case 41:
                            case 47:
                                f_nCommonData = f_objCommonFeedDataInfo.m_nBidYield * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                break;
                            default:
                                f_nCommonData = 0;
                                break;
                        }
                        break;
                    // Ask yield scaled by the price multiplier, and 0 outside the four yield
                    // segments.
                    case 6:
                        switch (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId)
                        {
                            case 24:
                            case 26:
                            case 41:
                            case 47:
                                f_nCommonData = f_objCommonFeedDataInfo.m_nAskYield * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                break;
                            default:
                                f_nCommonData = 0;
                                break;
                        }
                        break;
                    // Average traded price. A zero ATP leaves the caller's value unchanged instead
                    // of plotting zero.
                    case 7:
                        if (f_objCommonFeedDataInfo.m_nAverageTradedPrice != 0)
                        {
                            switch (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId)
                            {
                                case 5:
                                case 8:
                                case 57:
                                    // Segments 5, 8 and 57 scale by the multiplier and round to 4
                                    // decimals.
                                    f_nCommonData = Math.Round(
                                        (double)f_objCommonFeedDataInfo.m_nAverageTradedPrice * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                    break;
                                default:
                                    // Other segments treat ATP as hundredths, so 9950 becomes
                                    // 99.5.
                                    f_nCommonData = Math.Round(
                                        ((double)f_objCommonFeedDataInfo.m_nAverageTradedPrice / (double)100), 2);
                                    break;
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CUSTOM_CHART, "GetLTPFromDataInfo", ex.Message, (short)CErrorLog.LOG_TYPE.NORMAL);
            }
        }

        #region Open new ScatterChart from QuickWatch
        /// <summary>
        /// Adds one series, chosen through the data chooser dialog, to m_objScripDetailsHashTable
        /// and always returns 0. In ticker mode it rebuilds the spread formula for data types 8 to
        /// 12 and adds no new entry.
        /// </summary>
        public short OpenChartFromQuickWatch(string f_strKeyInfo, string f_strChartKey, string f_strChartTitle,
                                                int f_nSegmentId)
        {
            if (CFrmDataChoser.IsTicker) // For Ticker Functionality
            {
                // Ticker mode starts from an empty table. If both fields already refer to the same
                // Hashtable, this Clear also empties the ticker table, and the replacement below
                // is skipped because that table's count is 0.
                m_objScripDetailsHashTable.Clear();
                if (m_objScripTickerHasTable != null && m_objScripTickerHasTable.Count > 0 && m_objScripDetailsHashTable.Count == 0) // reset for Ticker Functionality
                {
                    // Assigns the ticker table's reference, so later adds and removes through
                    // either field affect the same Hashtable.
                    m_objScripDetailsHashTable = m_objScripTickerHasTable;
                }
            }
            // Caps the chart at 10 series. At 10 or more, only the message box below is shown.
            if (m_objScripDetailsHashTable.Count < 10)
            {
                CFrmDataChoser f_objCFrmDataChoser = new CFrmDataChoser();
                f_objCFrmDataChoser.StartPosition = FormStartPosition.CenterParent;
                // Nothing is added if the dialog is cancelled.
                if (DialogResult.OK == f_objCFrmDataChoser.ShowDialog(this))
                {
                    CScripDetails f_objScripDetails = new CScripDetails();
                    f_objScripDetails.m_nContractType = 0;
                    f_objScripDetails.m_nTypeOfData = m_nTypeOfData;
                    f_objScripDetails.m_strChartKey = f_strChartKey;
                    f_objScripDetails.m_strKey = f_strKeyInfo;
                    string strChartType = "";
                    // The suffix appended to the title keeps, for example, the bid and ask series
                    // of one instrument as separate table keys.
                    switch (m_nTypeOfData)
                    {
                        case 1:
                            strChartType = "LTP";
                            break;
                        case 4:
                            strChartType = "ASK";
                            break;
                        case 3:
                            strChartType = "BID";
                            break;
                        case 2:
                            strChartType = "LTY";
                            break;
                        case 5:
                            strChartType = "BID YIELD";
                            break;
                        case 6:
                            strChartType = "ASK YIELD";
                            break;
                        case 7:
                            strChartType = "ATP";
                            break;
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                            // Chooses the formula of the selected column (Col1 to Col5) from the
                            // spread symbol's details. Any other column name gives an empty
                            // formula.
                            switch (m_strColumnName)
                            {
                                case "Col1": m_strTickerFormula = ((Tickerplant_SpreadSymbol.SpreadSymbolDetails)(m_objSpreadTickerSymbolHasTable[m_strSpreadTickerSymbol])).Formula1; break;
                                case "Col2": m_strTickerFormula = ((Tickerplant_SpreadSymbol.SpreadSymbolDetails)(m_objSpreadTickerSymbolHasTable[m_strSpreadTickerSymbol])).Formula2; break;
                                case "Col3": m_strTickerFormula = ((Tickerplant_SpreadSymbol.SpreadSymbolDetails)(m_objSpreadTickerSymbolHasTable[m_strSpreadTickerSymbol])).Formula3; break;
                                case "Col4": m_strTickerFormula = ((Tickerplant_SpreadSymbol.SpreadSymbolDetails)(m_objSpreadTickerSymbolHasTable[m_strSpreadTickerSymbol])).Formula4; break;
                                case "Col5": m_strTickerFormula = ((Tickerplant_SpreadSymbol.SpreadSymbolDetails)(m_objSpreadTickerSymbolHasTable[m_strSpreadTickerSymbol])).Formula5; break;
                                default: m_strTickerFormula = ""; break;
                            }
                            // Work is done only when the column's formula differs from the one in
                            // use, so reopening the same column changes nothing.
                            if (m_strFormula != m_strTickerFormula)
                            {
                                int nCount = 0;
                                m_strFormula = m_strTickerFormula;
                                m_objScripDetailsHashTable = m_objScripTickerHasTable;
                                if (m_objScripDetailsHashTable.Count > 0)
                                {
                                    // Counts ticker-table entries whose upper-cased title occurs
                                    // in the formula text. The count is passed to
                                    // SetFormulabeforeChartTerminate and ParseFormula.
                                    IDictionaryEnumerator objEnum = m_objScripDetailsHashTable.GetEnumerator();
                                    while (objEnum.MoveNext())
                                    {
                                        CScripDetails f_objScripDetails1 = (CScripDetails)objEnum.Value;
                                        if (m_strFormula.Contains(f_objScripDetails1.m_strChartTitle.ToUpper()))
                                        {
                                            nCount++;
                                        }
                                    }
                                }
                                // An empty formula calls SendDeleteBCast here and again below, and
                                // skips ParseFormula.
                                if (m_strTickerFormula == "")
                                {
                                    m_strFormula = m_strTickerFormula;
                                    SendDeleteBCast();
                                }
                                else
                                {
                                    m_objScripDetailsHashTable = m_objScripTickerHasTable;
                                    m_strFormula = m_strTickerFormula;
                                }
                                // Order used here: record the formula and its series count, send
                                // the delete broadcast, then parse the new formula.
                                SetFormulabeforeChartTerminate(m_strTickerFormula, nCount);
                                SendDeleteBCast();

                                if (m_strFormula != "")
                                {
                                    ParseFormula(m_strFormula, nCount);
                                }
                                // Leaves the working table pointing at the ticker table after the
                                // formula change.
                                m_objScripDetailsHashTable = m_objScripTickerHasTable;
                            }
                            break;
                    }
                    // Only non-ticker mode adds an entry, keyed by the cleaned title.
                    if (!CFrmDataChoser.IsTicker)// For Ticker Functionality
                    {
                        // Strips operator characters and parentheses, then collapses double spaces
                        // in one pass, so three spaces become two. Example: "abc (x)-y" for type 3
                        // becomes "ABC XY BID". The cleaned title is the text matched against
                        // formulas by the Contains check above.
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
                        f_objScripDetails.m_strChartTitle = f_strChartTitle + " " + strChartType;

                        // A title already present returns without adding. Hashtable.Add would
                        // throw on a duplicate key.
                        if (m_objScripDetailsHashTable.Contains(f_objScripDetails.m_strChartTitle))
                        {
                            return 0;
                        }
                        m_objScripDetailsHashTable.Add(f_objScripDetails.m_strChartTitle, f_objScripDetails);
                    }
                }
            }
            else
            {
                CTopMostMessageBox.Show("Maximum limit exceeded.", "Custom Chart", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return 0;
        }
        #endregion

        #region Open new ScatterChart from QuickWatch With ContractType
        /// <summary>
        /// Same as the overload above, but stores the given contract type and has no ticker or
        /// spread-formula handling. For data types 8 to 12 the suffix stays empty, so the key ends
        /// with a bare trailing space.
        /// </summary>
        public short OpenChartFromQuickWatch(string f_strKeyInfo, string f_strChartKey, string f_strChartTitle,
                                                int f_nSegmentId, int f_nContractType)
        {
            // The 10-series limit is shared with the other overload.
            if (m_objScripDetailsHashTable.Count < 10)
            {
                //To avoid Open New chart on double click on up/down Indices Change in Spot Page
                if (f_strKeyInfo.StartsWith("4" + "|" + "8"))//NSEUPDOWN
                {
                    return 0;
                }

                // The dialog is shown before the entry is built. Cancelling adds nothing.
                CFrmDataChoser f_objCFrmDataChoser = new CFrmDataChoser();
                f_objCFrmDataChoser.StartPosition = FormStartPosition.CenterParent;
                if (DialogResult.OK == f_objCFrmDataChoser.ShowDialog(this))
                {
                    CScripDetails f_objScripDetails = new CScripDetails();
                    f_objScripDetails.m_nContractType = f_nContractType;
                    f_objScripDetails.m_nTypeOfData = m_nTypeOfData;
                    f_objScripDetails.m_strChartKey = f_strChartKey;
                    f_objScripDetails.m_strKey = f_strKeyInfo;
                    string strChartType = "";
                    switch (m_nTypeOfData)
                    {
                        case 1:
                            strChartType = "LTP";
                            break;
                        case 4:
                            strChartType = "ASK";
                            break;
                        case 3:
                            strChartType = "BID";
                            break;
                        case 2:
                            strChartType = "LTY";
                            break;
                        case 5:
                            strChartType = "BID YIELD";
                            break;
                        case 6:
                            strChartType = "ASK YIELD";
                            break;
                        case 7:
                            strChartType = "ATP";
                            break;
                    }
                    // Same title cleaning as the other overload, so both build identical keys for
                    // the same title and data type.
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
                    f_objScripDetails.m_strChartTitle = f_strChartTitle + " " + strChartType;
                    // Duplicate titles are skipped, returning 0 as on success.
                    if (m_objScripDetailsHashTable.Contains(f_objScripDetails.m_strChartTitle))
                    {
                        return 0;
                    }
                    m_objScripDetailsHashTable.Add(f_objScripDetails.m_strChartTitle, f_objScripDetails);
                }
            }
            else
            {
                CTopMostMessageBox.Show("Maximum limit exceeded.", "Custom Chart", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return 0;
        }
        #endregion

        /// <summary>
        /// Raised by ActivateCustomChart with this form as the only argument.
        /// </summary>
        public event CUtilityFunctions.MyVoidDelegate ce;
        /// <summary>
        /// Raises ce when at least one handler is attached, and does nothing otherwise.
        /// </summary>
        public void ActivateCustomChart()
        {
            if (ce != null)
            {
                ce(this);
            }
        }

        #region IChartToolbar Members

        /// <summary>
        /// Adds the key as both key and value, but only when the table already holds at least one
        /// key, so adds into an empty table are ignored. Adding an existing key makes Hashtable.Add
        /// throw.
        /// </summary>
        public void AddKey(string f_strKey)
        {
            if (m_objChartHashTable.Count > 0)
            {
                m_objChartHashTable.Add(f_strKey, f_strKey);
            }
        }
        /// <summary>
        /// Number of keys held by m_objChartHashTable.
        /// </summary>
        public int GetHashCount()
        {
            return m_objChartHashTable.Count;
        }

        /// <summary>
        /// Removes the key from the chart table and its cached feed data. An empty chart table
        /// skips both removals.
        /// </summary>
        public void RemoveKey(string f_strKey)
        {
            if (m_objChartHashTable.Count > 0)
            {
                m_objChartHashTable.Remove(f_strKey);

                if (m_objFeedDataHashTable.Contains(f_strKey))
                {
                    m_objFeedDataHashTable.Remove(f_strKey);
                }
            }
        }
        /// <summary>
        /// Empties the chart key table. An empty table is left as is.
        /// </summary>
        public void ClearHash()
        {
            if (m_objChartHashTable.Count > 0)
            {
                m_objChartHashTable.Clear();
            }
        }

        #endregion

        /// <summary>
        /// When the form becomes visible and the browser document has an active element, the form's
        /// window handle is passed to the chart script's setWindowHandler member.
        /// </summary>
        private void CFrmCustomIndexChart_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                if (m_objWebBrowserChart != null && m_objWebBrowserChart.Document != null
                    && m_objWebBrowserChart.Document.ActiveElement != null)
                {
                    m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("setWindowHandler", GetHandle);
                }
            }
        }
        /// <summary>
        /// Adds the chart panel and the label panel back to the form. ResumeLayout(false) skips the
        /// immediate layout pass.
        /// </summary>
        public void AddPanel()
        {
            this.SuspendLayout();
            this.Controls.Add(m_panelForChart);
            this.Controls.Add(m_PanelLabel);
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Detaches both panels inside one suspended layout, mirroring AddPanel.
        /// </summary>
        public void RemovePanel()
        {
            this.SuspendLayout();
            this.Controls.Remove(m_panelForChart);
            this.Controls.Remove(m_PanelLabel);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Checked floats the form: it saves the docked size and location, detaches the panels,
        /// clears MdiParent so the form becomes top-level, notifies m_FloatWindowHandler, and
        /// re-adds the panels. Unchecked restores the saved bounds. Both paths then pass the new
        /// window handle to the chart script.
        /// </summary>
        private void m_ToolStripButtonFloat_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripButtonFloat.Checked)
            {
                // Saved before leaving the MDI parent so that docking back can restore these
                // bounds.
                m_objDockSize = this.Size;
                m_objDockLocation = this.Location;
                RemovePanel();
                MdiParent = null;
                m_bIsFloat = true;
                // Called without a null check, unlike m_UnFloatWindowHandler below.
                m_FloatWindowHandler(this);
                AddPanel();
                m_ToolStripButtonFloat.ToolTipText = "Dock";
                if (m_objWebBrowserChart != null)
                {
                    m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("setWindowHandler", GetHandle);
                }
            }
            else
            {
                // Location is set before and after the unfloat handler, so any move made while
                // re-parenting is overwritten by the saved docked location.
                this.Location = m_objDockLocation;
                m_bIsFloat = false;
                RemovePanel();
                if (m_UnFloatWindowHandler != null)
                {
                    m_UnFloatWindowHandler(this);
                }
                AddPanel();
                this.Location = m_objDockLocation;
                this.Size = m_objDockSize;
                m_ToolStripButtonFloat.ToolTipText = "Float";
                if (m_objWebBrowserChart != null)
                {
                    m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("setWindowHandler", GetHandle);
                }
            }
        }

        /// <summary>
        /// Shows or hides the caption and control box. The size is captured first and reassigned at
        /// the end, so the form keeps its size through the change.
        /// </summary>
        private void m_ToolStripButtonTitle_CheckedChanged(object sender, EventArgs e)
        {
            m_objWindowTitleSize = this.Size;
            if (m_ToolStripButtonTitle.Checked)
            {
                m_bIsTitileVisible = true;
                if (this.WindowState == FormWindowState.Maximized)
                {
                    // When maximized, the chart is resized: width is the form width minus 8, and
                    // height is the client height minus toolbar, label, search panel and 5. For
                    // example, 600 − (25 + 30 + 0 + 5) = 540.
                    if (m_objWebBrowserChart != null && null != m_objWebBrowserChart.Document
                            && m_objWebBrowserChart.Document.GetElementById("Chart") != null)
                    {
                        m_objWebBrowserChart.Document.GetElementById("Chart").SetAttribute("width", (this.Width - 8).ToString());
                        m_objWebBrowserChart.Document.GetElementById("Chart").SetAttribute("height",
                                    (this.ClientRectangle.Height - (m_ToolStripChart.Height + m_nLabelHeight + m_nSymbolSearchPanelHeight + 5)).ToString());                    
                    }
                }
                this.ControlBox = true;
                // The caption comes from Tag, so Tag must be set before the title is shown.
                this.Text = this.Tag.ToString();
                m_ToolStripButtonTitle.ToolTipText = "Hide Title";
            }
            else
            {
                m_bIsTitileVisible = false;
                this.Text = "";
                this.ControlBox = false;
                m_ToolStripButtonTitle.ToolTipText = "Show Title";
            }
            this.Size = m_objWindowTitleSize;
        }

        private void CFrmCustomIndexChart_DragDrop(object sender, DragEventArgs e)
        {
        }

        /// <summary>
        /// Any drag entering the form is shown as a move. The drop handler above does nothing.
        /// </summary>
        private void CFrmCustomIndexChart_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        #region IGeneralUIWindow Members

        /// <summary>
        /// Returns one record per table entry as "chartKey;title;contractType;typeOfData", joined
        /// with '#'. An example is "K1;ABC LTP;0;1#K2;XY BID;2;3". The order follows Hashtable
        /// enumeration, not insertion. An empty table yields "".
        /// </summary>
        public void GetChartKeys(ref string f_strChartKeys)
        {
            f_strChartKeys = "";
            IDictionaryEnumerator m_objDictEnum = m_objScripDetailsHashTable.GetEnumerator();
            while (m_objDictEnum.MoveNext())
            {
                CScripDetails f_objScripDetails = (CScripDetails)m_objDictEnum.Value;
                int nContractType = f_objScripDetails.m_nContractType;
                int nTypeOfData = f_objScripDetails.m_nTypeOfData;
                string f_strChartKey = f_objScripDetails.m_strChartKey;
                string f_strChartTitle = f_objScripDetails.m_strChartTitle;

                if (f_strChartKeys == "")
                {
                    f_strChartKeys = f_strChartKey + ";" + f_strChartTitle + ";" + nContractType.ToString() + ";" + nTypeOfData.ToString();
                }
                else
                {
                    f_strChartKeys += '#' + f_strChartKey + ";" + f_strChartTitle + ";" + nContractType.ToString() + ";" + nTypeOfData.ToString();
                }
            }
        }

        /// <summary>
        /// Parses '#'-separated records from the argument and requests each series through
        /// m_SentAddReqForChartHandler. It clears m_strCompareKeys at the end even though it reads
        /// only the argument.
        /// </summary>
        public void LoadCompareCharts(string f_strCompareKeys)
        {
            if (f_strCompareKeys != "")
            {
                string[] f_strChartKeys = f_strCompareKeys.Split(new char[] { '#' });
                for (int i = 0; i < f_strChartKeys.Length; i++)
                {
                    // Every record must have at least two ';' fields, because field 1 is read
                    // without a length check.
                    string[] f_strKeyAndTitle = f_strChartKeys[i].Split(new char[] { ';' });
                    // Records whose first field is already a key of the details table are skipped.
                    if (!m_objScripDetailsHashTable.Contains(f_strKeyAndTitle[0]))
                    {
                        int nContractType = 0;
                        if (f_strKeyAndTitle.Length > 2)
                        {
                            // Contract type defaults to 0 when the record has no third field.
                            // Convert.ToInt32 throws on non-numeric text.
                            nContractType = Convert.ToInt32(f_strKeyAndTitle[2]);
                        }
                        string f_strKey = f_strKeyAndTitle[0];
                        string f_strChartTitle = f_strKeyAndTitle[1];
                        // Title and contract type are cached per key only while m_strChartKey is
                        // non-empty. Existing cache entries are kept.
                        if (m_strChartKey != "")
                        {
                            if (!m_objChartTitleHashTable.Contains(f_strKey))
                            {
                                m_objChartTitleHashTable.Add(f_strKey, f_strKeyAndTitle[1]);
                            }
                            if (!m_objContractTypeHashTable.Contains(f_strKey))
                            {
                                m_objContractTypeHashTable.Add(f_strKey, nContractType);
                            }
                        }
                        if (m_SentAddReqForChartHandler != null)
                        {
                            m_SentAddReqForChartHandler(this, f_strKey, f_strKeyAndTitle[1]);
                        }
                    }
                }
            }
            m_strCompareKeys = "";
        }
        /// <summary>
        /// Rebuilds the details table from m_strCompareKeys in the format written by GetChartKeys,
        /// then clears the string so it is applied only once.
        /// </summary>
        public void LoadCompareChartsKeys()
        {
            if (m_strCompareKeys != "")
            {
                string[] f_strChartKeys = m_strCompareKeys.Split(new char[] { '#' });
                for (int i = 0; i < f_strChartKeys.Length; i++)
                {
                    string[] f_strKeyAndTitle = f_strChartKeys[i].Split(new char[] { ';' });
                    // Skips records with fewer than two fields and records whose raw title field
                    // is already a table key.
                    if (f_strKeyAndTitle.Length > 1 && !m_objScripDetailsHashTable.Contains(f_strKeyAndTitle[1]))
                    {
                        int nContractType = 0;
                        if (f_strKeyAndTitle.Length > 2)
                        {
                            // Missing fields default to contract type 0 and data type 1, so a
                            // record like "K1;ABC" loads as type 1.
                            nContractType = Convert.ToInt32(f_strKeyAndTitle[2]);
                        }
                        int nTypeOfData = 1;
                        if (f_strKeyAndTitle.Length > 3)
                        {
                            nTypeOfData = Convert.ToInt32(f_strKeyAndTitle[3]);
                        }
                        string f_strKey = f_strKeyAndTitle[0];
                        // The stored key is the upper-cased title with double spaces collapsed
                        // once. The duplicate check above uses the unnormalized text.
                        string f_strChartTitle = f_strKeyAndTitle[1].ToUpper().Replace("  ", " ");
                        // Maps the saved chart key to the key stored in m_strKey, which is the
                        // same pairing that the OpenChartFromQuickWatch overloads store.
                        string f_strAppKey = GetKeyFromChartKey(f_strKey);
                        // Create CScripDetails Obj to intialize Hash table

                        CScripDetails f_objScripDetails = new CScripDetails();
                        f_objScripDetails.m_strChartTitle = f_strChartTitle;
                        f_objScripDetails.m_strChartKey = f_strKey;
                        f_objScripDetails.m_strKey = f_strAppKey;
                        f_objScripDetails.m_nContractType = nContractType;
                        f_objScripDetails.m_nTypeOfData = nTypeOfData;
                        m_objScripDetailsHashTable.Add(f_strChartTitle, f_objScripDetails);
                    }
                }
            }
            m_strCompareKeys = "";
        }

        /// <summary>
        /// Return moves focus to the chart panel. Any other key first clears the placeholder
        /// heading so typing starts from an empty box.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                m_panelForChart.Focus();
            }
            else
            {
                if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.Text = "";
                }
            }
        }

        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            // Keeps m_strLabel in step with every edit, including the clearing of the placeholder.
            m_strLabel = m_TxtBoxLabel.Text;
        }

        /// <summary>
        /// Clicking selects the placeholder text (compared after trimming) so it can be typed over,
        /// and switches to menu colours while editing.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
            {
                m_TxtBoxLabel.SelectAll();
            }
            m_TxtBoxLabel.BackColor = SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
        }

        /// <summary>
        /// Leaving the box switches back to highlight colours.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            m_TxtBoxLabel.BackColor = SystemColors.Highlight;
            m_TxtBoxLabel.ForeColor = SystemColors.HighlightText;
        }

        /// <summary>
        /// Shows or hides the label panel. m_nLabelHeight is set to the panel height or 0, and that
        /// value enters the chart height, so hiding the label gives the chart that space. The chart
        /// is resized only when its element exists.
        /// </summary>
        private void m_ToolStripButtonLabel_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripButtonLabel.Checked)
            {
                m_PanelLabel.Visible = true;
                m_nLabelHeight = m_PanelLabel.Height;
                m_bIsLabelVisible = true;
            }
            else
            {
                m_nLabelHeight = 0;
                m_PanelLabel.Visible = false;
                m_bIsLabelVisible = false;
            }
            if (m_objWebBrowserChart != null && null != m_objWebBrowserChart.Document
                            && m_objWebBrowserChart.Document.GetElementById("Chart") != null)
            {
                m_objWebBrowserChart.Document.GetElementById("Chart").SetAttribute("width", (this.Width - 8).ToString());
                m_objWebBrowserChart.Document.GetElementById("Chart").SetAttribute("height",
                            (this.ClientRectangle.Height - (m_ToolStripChart.Height + m_nLabelHeight + m_nSymbolSearchPanelHeight + 5)).ToString());
            }
        }

        #endregion

    }
}
