/*
 * Manages the rows of the option calculator grid and the live-feed subscriptions behind them.
 * AddRecordsInGridView checks a row's input key, chooses an underlying broadcast mode, appends a
 * DataRow and records that row in several tables keyed by row number, then raises the
 * add-broadcast event. m_BtnDelete_Click undoes one row: it rebuilds the row's key from its cells,
 * sends unsubscribe events, removes the row and shifts every later row number down by one.
 * CFrmOptionCalculator_FormClosing unsubscribes and clears all rows at once, and m_BtnClear_Click
 * calls it before resetting the inputs. The row-keyed tables, m_ArrEquityForUnderLying,
 * m_nRequestCount and the workspace list must stay in step with the grid rows for delete and close
 * to send the right keys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using TickerPlant_Common;
using System.Security.Principal;
using Microsoft.Win32;
using TickerPlant_NCDEX;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_GeneralFeed;
using TickerPlant_MCX;
using TickerPlant_CCIL;
using ZedGraph;
using TickerPlant_LME;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_ICE;
using TickerPlant_ACE;
using TickerPlant_ICEX;
using TickerPlant_SMX;
using TickerPlant_DGCX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_BSEINX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_CSE;
using TickerPlant_NSEL;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_MoneyMarket;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_DowJonesNews;


namespace TickerPlant_UI
{
    public partial class CFrmOptionCalculator : frmUIBase, IGeneralUIWindow
    {
        #region Methods

        /// <summary>
        /// Adds one option row for the current form inputs. f_strInputParameterKey is the
        /// duplicate-check key, and the two '|'-separated keys carry the segment id as their first
        /// field. A repeated input key, or a failed privilege or delay check, ends the method
        /// early. Any exception is logged and swallowed, so the lookup tables may already have
        /// changed when an add stops partway.
        /// </summary>
        private void AddRecordsInGridView(string f_strInputParameterKey, string f_strKeyFAOInfo, string f_strKeyEqInfo)
        {
            try
            {
                // Inner table of one FAO key: input key to broadcast mode. A new empty table is
                // used when the FAO key has no entry yet.
                Hashtable objHashTableEqFAOBroadCastKey = new Hashtable();
                int nSegmentID = 0;
                string[] arrKeyValue = null;

                // for obtaining segment id from key
                if (f_strKeyFAOInfo != "")
                {
                    // When both keys are non-empty, the equity key is parsed second, so its
                    // segment id wins. arrKeyValue then holds that key's fields, which the MCX
                    // mapping below indexes at [3] or [8].
                    arrKeyValue = f_strKeyFAOInfo.Split('|');
                    nSegmentID = Convert.ToInt32(arrKeyValue[0]);
                }

                if (f_strKeyEqInfo != "")
                {
                    arrKeyValue = f_strKeyEqInfo.Split('|');
                    nSegmentID = Convert.ToInt32(arrKeyValue[0]);
                }

                // Segment 35 is folded into 17, so it goes through the same privilege and delay
                // checks in the switch below.
                if (nSegmentID == 35)
                {
                    nSegmentID = 17;
                }

                // Snapshots the option type and strike into fields, which the description, the
                // strike column and the option-type column all read.
                m_strOptionTypeForKey = OptionType;
                m_nStrikePriceForKey = DisplayStrikePrice;

                // A second add with the same input key shows the validation message and stops
                // before any row or request is recorded. Delete removes this entry again so the
                // same parameters can be re-added.
                if (!m_objHashTableValidateInput.Contains(f_strInputParameterKey))
                {
                    m_objHashTableValidateInput.Add(f_strInputParameterKey, f_strKeyFAOInfo);
                }
                else
                {
                    CTopMostMessageBox.Show(INFOFEED_VALIDATE_INPUT_PARAMETER, m_strFormTitle, MessageBoxButtons.OK);
                    return;
                }

                // The row is built here but added to the table only after the checks below, so an
                // early return leaves the grid unchanged.
                DataRow objDataRow = m_dtOptionCalculator.NewRow();
                objDataRow[TERMINAL_COLUMN_SEXCHANGE] = Segment;
                // For example, a strike of 1500 and option type CE make the description end in
                // "1500 CE", after the description and expiry text.
                objDataRow["sDescription"] = Description + " " + m_strExpiryDateForKey + " " + Convert.ToString(m_nStrikePriceForKey) + " " + m_strOptionTypeForKey;

                // Mode 1 means only the underlying is requested, because the user supplied an
                // underlying price.
                int nUncderlyingBroadCast = 1;

                // Based upon the underlying price received and some conditions, we make an underlying 
                // tick broadcast request/ underlying tick and derivative tick broadcast request
                if (UnderLyingPrice != 0)
                {
                    // With a typed underlying price the mode is 1, the price goes straight into
                    // the spot column, and the request count grows by one. Delete treats mode 1 as
                    // UniqueStaticRequest and unsubscribes only one key.
                    m_bIsUnderLying = 1;
                    objDataRow[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE] = UnderLyingPrice.ToString();

                    // Each input key is registered once. The inner table for an FAO key is shared
                    // by every row with that FAO key, so several rows can hang off one FAO
                    // subscription.
                    if (!m_objHashTableUnderlyingRequest.Contains(f_strInputParameterKey))
                    {
                        if (m_objHashKeyMethod.Contains(f_strKeyFAOInfo))
                        {
                            objHashTableEqFAOBroadCastKey = (Hashtable)m_objHashKeyMethod[f_strKeyFAOInfo];
                        }

                        // Hashtable.Add throws on a duplicate key; the outer Contains check keeps
                        // this input key from reaching it twice.
                        objHashTableEqFAOBroadCastKey.Add(f_strInputParameterKey, nUncderlyingBroadCast);
                        m_nRequestCount += 1;

                        if (m_objHashKeyMethod.Contains(f_strKeyFAOInfo))
                        {
                            m_objHashKeyMethod[f_strKeyFAOInfo] = objHashTableEqFAOBroadCastKey;
                        }
                        else
                        {
                            m_objHashKeyMethod.Add(f_strKeyFAOInfo, objHashTableEqFAOBroadCastKey);
                        }

                        m_objHashTableUnderlyingRequest.Add(f_strInputParameterKey, nUncderlyingBroadCast);
                    }
                }
                else
                {
                    // With no typed price the row depends on live feeds, so the user's privilege
                    // and delay state are checked for the segment. Segments not listed here pass
                    // without checks.
                    switch (nSegmentID)
                    {
                        case 34:
                            if (CUIFunctions.IsUserPrivilegesAllowed(34, 4) == 0)
                            {
                                return;
                            }
                            // A delay flag of 1 aborts the add silently, with no message to the
                            // user.
                            if (1 == CCommonFunctions.IsDelayExists(34, 4))
                            {
                                return;
                            }
                            break;
                        case 17:
                            if (CUIFunctions.IsUserPrivilegesAllowed(17, 1) == 0)
                            {
                                return;
                            }
                            if (1 == CCommonFunctions.IsDelayExists(17, 1))
                            {
                                return;
                            }
                            break;
                        case 4:
                            // The futures checkbox decides which privilege is needed, (4,2) or
                            // (4,1). Only the futures branch tells the user why the add was
                            // refused.
                            if (((CheckBox)m_chkBoxFutures).Checked)
                            {
                                if (CUIFunctions.IsUserPrivilegesAllowed(4, 2) == 0)
                                {
                                    CTopMostMessageBox.Show(INFOFEED_UNDERLYING_INPUT_PARAMETER, m_strFormTitle, MessageBoxButtons.OK);
                                    return;
                                }
                            }
                            else
                            {
                                if (CUIFunctions.IsUserPrivilegesAllowed(4, 1) == 0)
                                {
                                    return;
                                }
                            }
                            if (1 == CCommonFunctions.IsDelayExists(4, 1))
                            {
                                return;
                            }
                            break;
                        case 2:
                            if (CUIFunctions.IsUserPrivilegesAllowed(2, 1) == 0)
                            {
                                return;
                            }
                            // The delay check's return value is not used here, so segment 2
                            // continues whatever the result.
                            CCommonFunctions.IsDelayExists(2, 1);
                            break;
                        case 9:
                            if (CUIFunctions.IsUserPrivilegesAllowed(9, 1) == 0)
                            {
                                return;
                            }
                            if (1 == CCommonFunctions.IsDelayExists(9, 1))
                            {
                                return;
                            }
                            break;
                    }

                    
                    // Mode 2 covers futures and segments 2 and 9; mode 1 covers a checked
                    // underlying box; otherwise 0. For example, segment 9 with both boxes
                    // unchecked still gets mode 2.
                    if (((CheckBox)m_chkBoxFutures).Checked || nSegmentID == 2 || nSegmentID == 9)
                    {
                        m_bIsUnderLying = 2;
                    }
                    else if (((CheckBox)m_chkBoxUnderlying).Checked)
                    {
                        m_bIsUnderLying = 1;
                    }
                    else
                    {
                        m_bIsUnderLying = 0;
                    }

                    // The spot column stays blank here, since no typed price exists for this row.
                    objDataRow[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE] = "";
                    if (!m_objHashTableUnderlyingRequest.Contains(f_strInputParameterKey))
                    {
                        if (m_objHashKeyMethod.Contains(f_strKeyFAOInfo))
                        {
                            objHashTableEqFAOBroadCastKey = (Hashtable)m_objHashKeyMethod[f_strKeyFAOInfo];
                        }

                        objHashTableEqFAOBroadCastKey.Add(f_strInputParameterKey, m_bIsUnderLying);
                        // Adds two requests for every mode set in this branch. Delete subtracts
                        // two for any mode other than 1, which keeps m_nRequestCount balanced.
                        m_nRequestCount += 2;

                        if (m_objHashKeyMethod.Contains(f_strKeyFAOInfo))
                        {
                            m_objHashKeyMethod[f_strKeyFAOInfo] = objHashTableEqFAOBroadCastKey;
                        }
                        else
                        {
                            m_objHashKeyMethod.Add(f_strKeyFAOInfo, objHashTableEqFAOBroadCastKey);
                        }

                        m_objHashTableUnderlyingRequest.Add(f_strInputParameterKey, m_bIsUnderLying);
                    }
                }

                // Appended in row order. Delete removes it by row index, and closing consumes it
                // from the front, so its positions have to follow the grid rows.
                m_ArrEquityForUnderLying.Add(m_bIsUnderLying);

                // The result columns start empty. Only the input parameters and dates are filled
                // at add time.
                objDataRow[TERMINAL_COLUMN_NSTRIKE_PRICE] = Convert.ToString(m_nStrikePriceForKey); 
                objDataRow["sOptionType"] = m_strOptionTypeForKey;

                objDataRow[TERMINAL_COLUMN_NAME_SAIO] = "";
                objDataRow[TERMINAL_COLUMN_NAME_NPAYOFF] = "";
                objDataRow[TERMINAL_COLUMN_NAME_NTHEORETICAL_PRICE] = "";
                objDataRow[TERMINAL_COLUMN_NAME_NMARKET_PRICE] = "";
                objDataRow[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY] = "";
                objDataRow[TERMINAL_COLUMN_NAME_NDELTA] = "";
                objDataRow[TERMINAL_COLUMN_NAME_NGAMMA] = "";
                objDataRow[TERMINAL_COLUMN_NAME_NVEGA] = "";
                objDataRow[TERMINAL_COLUMN_NAME_NTHETA] = "";
                objDataRow[TERMINAL_COLUMN_NAME_NRHO] = "";
                objDataRow[TERMINAL_COLUMN_NAME_SCALCULATIONDATE] = "";
                objDataRow[TERMINAL_COLUMN_NAME_SSETTLEMENT_DATE] = m_strSettlementDateforKey;
                // The expiry column stores the expiry text with " 23:59" appended as the time of
                // day.
                objDataRow[TERMINAL_COLUMN_NAME_SEXPDATE] = m_strExpiryDateForKey + " " + "23:59";
                objDataRow[TERMINAL_COLUMN_NAME_NDAYS] = "";
                objDataRow[TERMINAL_COLUMN_NAME_NVOLATILITY_PERCENT] = m_strVolatilityPercentForKey;
                objDataRow[TERMINAL_COLUMN_NAME_NRATE_PERCENT] = m_strInterestRatePercentForKey;
                objDataRow[TERMINAL_COLUMN_NAME_NDIVIDEND_YIELD_PERCENT] = m_strDividendYieldPercentForKey;

                // The combo's full method name is stored as its short code. Delete maps the code
                // back to 1, 2 or 3 to rebuild the validation key. If nothing matches, the column
                // keeps its default, which reads back as an empty string.
                if (((ComboBox)m_ComboCalculationMethod).Text == INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES_FULL_NAME)
                {
                    objDataRow[TERMINAL_COLUMN_DISPLAY_NAME_OPTION_CALC_METHOD_NAME] = INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES;
                }
                else if (((ComboBox)m_ComboCalculationMethod).Text == INFOFEED_CALCULATION_METHOD_COX_ROSS_RUBINSTEIN_FULL_NAME)
                {
                    objDataRow[TERMINAL_COLUMN_DISPLAY_NAME_OPTION_CALC_METHOD_NAME] = INFOFEED_CALCULATION_METHOD_COX_ROSS_RUBINSTEIN;
                }
                else if (((ComboBox)m_ComboCalculationMethod).Text == INFOFEED_CALCULATION_METHOD_GERMAN_KOHLHAGEN_FULL_NAME)
                {
                    objDataRow[TERMINAL_COLUMN_DISPLAY_NAME_OPTION_CALC_METHOD_NAME] = INFOFEED_CALCULATION_METHOD_GERMAN_KOHLHAGEN;
                }

                // m_nRowCount is raised after the add, so it equals the new row's index when it
                // starts from -1, the value closing resets it to. The tables below use it as their
                // row key.
                m_dtOptionCalculator.Rows.Add(objDataRow);
                m_nRowCount++;
                m_dgvGridView.DataSource = m_dtOptionCalculator;

                // Only the first row with a given FAO key records its paired equity key. Delete
                // reads this pair to find the second key to unsubscribe.
                if (!m_objHashTableEqFAOBroadCastKey.ContainsKey(f_strKeyFAOInfo))
                {
                    m_objHashTableEqFAOBroadCastKey.Add(f_strKeyFAOInfo, f_strKeyEqInfo);
                }

                int nTemp = 0;
                // Stores the row's FT code, with FTCODE_MININIFTY replaced by FTCODE_NIFTY. nTemp
                // is also passed to the broadcast event. If the row key already exists, nTemp
                // stays 0.
                if (!m_objHashTableRowIDFTCOde.Contains(m_nRowCount))
                {
                    if (FTCode == FTCODE_MININIFTY)
                    {
                        nTemp = FTCODE_NIFTY;
                    }
                    else
                    {
                        nTemp = FTCode;
                    }

                    m_objHashTableRowIDFTCOde.Add(m_nRowCount, nTemp);
                }

                // Segment 2 stores "ft|IdentifierOfUnderlying|ft|field3" and segment 9 stores
                // "ft|field8", both taken from the last parsed key's fields.
                if (nSegmentID == 2 || nSegmentID == 9)
                {

                    if (nSegmentID == 2)
                    {
                        if (!m_objHashTableRowIDFTCodeMCX.Contains(m_nRowCount))
                        {
                            m_objHashTableRowIDFTCodeMCX.Add(m_nRowCount, nTemp + "|" + IdentifierOfUnderlying + "|" + nTemp + "|" + arrKeyValue[3]);
                        }
                    }
                    else
                    {
                        m_objHashTableRowIDFTCodeMCX.Add(m_nRowCount, nTemp + "|" + arrKeyValue[8]);
                    }
                }

                // Maps the row number to its FAO key. Delete reads this entry to find the first
                // key to unsubscribe.
                if (!m_objHashTableRowIDFAOKey.Contains(f_strKeyFAOInfo))
                {
                    m_objHashTableRowIDFAOKey.Add(m_nRowCount, f_strKeyFAOInfo);
                }

                // Records a workspace entry only when a workspace is not being loaded. For row 0
                // with no typed price the entry reads "0~eq~fao~input~FALSE|0". Delete rewrites
                // the leading row numbers when rows shift.
                if (!CheckWorkSpaceLoad)
                {
                    if (m_bIsUnderLying == 1)
                    {
                        m_objArrLstKeyCollForWorkSpace.Add(m_nRowCount.ToString() + '~' + f_strKeyEqInfo + '~' + f_strKeyFAOInfo + '~' + f_strInputParameterKey + '~' + "TRUE".ToUpper() + '|' + UnderLyingPrice);
                    }
                    else
                    {
                        m_objArrLstKeyCollForWorkSpace.Add(m_nRowCount.ToString() + '~' + f_strKeyEqInfo + '~' + f_strKeyFAOInfo + '~' + f_strInputParameterKey + '~' + "FALSE".ToUpper() + '|' + UnderLyingPrice);
                    }
                }

                #region Broadcast add request for OptionChain

                // The event is raised only when something has subscribed to it, and it passes
                // nTemp as the FT code.
                if (SendEventBCastRequestEvnt != null)
                {
                    SendEventBCastRequestEvnt(this, nSegmentID, ExpiryDate, Description, Instrument, OptionType, MessageCode, Series, StrikePrice, nTemp, f_strKeyFAOInfo, f_strKeyEqInfo);
                }

                #endregion Broadcast add request for OptionChain

            }
            catch (Exception e)
            {
                // Errors are only logged, so the caller cannot tell that the add failed.
                CErrorLog.WriteLog("CFrmOptionCalculator", "AddRecordsInGridView()", e.Message, (short)DataDecoders.MessageLogLevels.ERRORLOG);
            }
        }

        /// <summary>
        /// Deletes the selected row. It retires the row's underlying request, adjusts
        /// m_nRequestCount, sends one or two unsubscribe keys, removes the row's table entries and
        /// the row itself, then renumbers later rows. With no selection, SelectedRows[0] throws,
        /// and the exception is caught and logged.
        /// </summary>
        private void m_BtnDelete_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Matches the mode 1 that AddRecordsInGridView stores when an underlying price was
                // typed.
                const int UniqueStaticRequest = 1;
                int nTotalTickRequest = 2;
                int nBroadcastIndexIdentifier = 0;
                string strFAOKey = "";
                string strVolatilityPercent = "";
                string strInterestRate = "";
                string strDividendYeild = "";
                string strCalculationMethod = "";
                string strUnderlyingSettlementDate = "";

                // The grid index is used directly as the key into the row-keyed tables. This works
                // because the renumbering at the end keeps those keys dense from 0 in grid order.
                int CurrentRow = m_dgvGridView.SelectedRows[0].Index;

                strFAOKey = (string)m_objHashTableRowIDFAOKey[CurrentRow];

                if (m_dgvGridView.RowCount > 0 && m_dgvGridView.Rows[CurrentRow].Cells[TERMINAL_COLUMN_NAME_SCALCULATIONDATE].Value.ToString() != "")
                {
                    string strCalculationDateTime = m_dgvGridView.Rows[CurrentRow].Cells[TERMINAL_COLUMN_NAME_SCALCULATIONDATE].Value.ToString();
                }

                // Empty cells leave these values as "". That rebuilds the same
                // "fao|vol|rate|div|settle|method" text the row was added with, for example
                // "fao|20|6|0|settle|1".
                if (m_dgvGridView.RowCount > 0 && m_dgvGridView.Rows[CurrentRow].Cells[TERMINAL_COLUMN_NAME_NVOLATILITY_PERCENT].Value.ToString() != "")
                {
                    strVolatilityPercent = m_dgvGridView.Rows[CurrentRow].Cells[TERMINAL_COLUMN_NAME_NVOLATILITY_PERCENT].Value.ToString();
                }

                if (m_dgvGridView.RowCount > 0 && m_dgvGridView.Rows[CurrentRow].Cells[TERMINAL_COLUMN_NAME_NRATE_PERCENT].Value.ToString() != "")
                {
                    strInterestRate = m_dgvGridView.Rows[CurrentRow].Cells[TERMINAL_COLUMN_NAME_NRATE_PERCENT].Value.ToString();
                }

                if (m_dgvGridView.RowCount > 0 && m_dgvGridView.Rows[CurrentRow].Cells[TERMINAL_COLUMN_NAME_NDIVIDEND_YIELD_PERCENT].Value.ToString() != "")
                {
                    strDividendYeild = m_dgvGridView.Rows[CurrentRow].Cells[TERMINAL_COLUMN_NAME_NDIVIDEND_YIELD_PERCENT].Value.ToString();
                }

                if (m_dgvGridView.RowCount > 0 && m_dgvGridView.Rows[CurrentRow].Cells[TERMINAL_COLUMN_DISPLAY_NAME_OPTION_CALC_METHOD_NAME].Value.ToString() != "")
                {
                    strCalculationMethod = m_dgvGridView.Rows[CurrentRow].Cells[TERMINAL_COLUMN_DISPLAY_NAME_OPTION_CALC_METHOD_NAME].Value.ToString();
                }

                if (m_dgvGridView.RowCount > 0 && m_dgvGridView.Rows[CurrentRow].Cells[TERMINAL_COLUMN_NAME_SSETTLEMENT_DATE].Value.ToString() != "")
                {
                    strUnderlyingSettlementDate = m_dgvGridView.Rows[CurrentRow].Cells[TERMINAL_COLUMN_NAME_SSETTLEMENT_DATE].Value.ToString();
                }

                // Maps the stored short code back to a number. Unrecognised text falls back to 1,
                // the Black-Scholes value.
                int nCalculationMethod = 1;
                if (strCalculationMethod == INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES)
                {
                    nCalculationMethod = 1;
                }
                else if (strCalculationMethod == INFOFEED_CALCULATION_METHOD_COX_ROSS_RUBINSTEIN)
                {
                    nCalculationMethod = 2;
                }
                else if (strCalculationMethod == INFOFEED_CALCULATION_METHOD_GERMAN_KOHLHAGEN)
                {
                    nCalculationMethod = 3;
                }

                // The lookup hits only when this text equals the input key given to
                // AddRecordsInGridView for the row. On a miss, nBroadcastIndexIdentifier stays 0
                // and the row is treated as a two-key request.
                string strValidationKey = strFAOKey + '|' + strVolatilityPercent + '|' + strInterestRate + '|' + strDividendYeild + '|' + strUnderlyingSettlementDate + '|' + nCalculationMethod;

                // Reads the row's mode and removes it from the FAO key's inner table. The outer
                // entry is dropped only when the inner table is empty, so other rows on the same
                // FAO key keep theirs.
                if (m_objHashTableUnderlyingRequest.Contains(strValidationKey))
                {
                    Hashtable objHashTableEqFAOBroadCastKey = (Hashtable)m_objHashKeyMethod[strFAOKey];
                    nBroadcastIndexIdentifier = (int)objHashTableEqFAOBroadCastKey[strValidationKey];

                    objHashTableEqFAOBroadCastKey.Remove(strValidationKey);

                    /* if only item is there in the Hahstable being removed, we are removing the item with key - 
                     * strFAOKey as it is no longer valid, but this will remove all the underlying feeds
                     * corresponding to this key across multiple row index, or else if there are more items in hashtable,
                     * we are assigning back the hashtable as it may have the same keys for other row(s) & ignoring
                     * removel event. This logic is important to check whether to make a complete unregister request or not.
                     */
                    if (objHashTableEqFAOBroadCastKey.Count > 0)
                    {
                        m_objHashKeyMethod[strFAOKey] = objHashTableEqFAOBroadCastKey;
                    }
                    else
                    {
                        m_objHashKeyMethod.Remove(strFAOKey);
                    }

                    m_objHashTableUnderlyingRequest.Remove(strValidationKey);
                    // Keeps the mode list aligned with the grid by removing the entry at the
                    // deleted row's index.
                    m_ArrEquityForUnderLying.RemoveAt(CurrentRow);
                }

                // Mode 1 frees one request. Any other value, including 0 after a missed lookup,
                // frees two. For example, a mode 2 row sends two keys and lowers the count by 2.
                if (nBroadcastIndexIdentifier == UniqueStaticRequest) // if unique request, we make one non FAO broadcast request i.e for only equity underlying index.
                {
                    nTotalTickRequest = 1;
                    m_nRequestCount -= 1;
                }
                else //  if non unique request, we make two broadcast request. FAO & Underlying.
                {
                    m_nRequestCount -= 2;
                }

                // All three arrays have the key count as their length, so the FO and non-FO arrays
                // keep null slots for keys that go to the other list.
                string[] arrBroadcastRequestKey = new string[nTotalTickRequest];
                string[] arrFOBroadcastRequestKey = new string[nTotalTickRequest];
                string[] arrNFOBroadcastRequestKey = new string[nTotalTickRequest];

                // Returns without sending any unsubscribe when no row is selected.
                if (((DataGridView)m_dgvGridView).SelectedRows.Count == 0 || ((DataGridView)m_dgvGridView).SelectedRows[0].Index == -1)
                {
                    return;
                }

                // Slot 0 gets the row's FAO key. Slot 1 gets the equity key paired with it, but
                // only for a two-key request.
                if (m_objHashTableRowIDFAOKey.Contains(CurrentRow))
                {
                    arrBroadcastRequestKey[0] = (string)m_objHashTableRowIDFAOKey[CurrentRow];

                    if (nBroadcastIndexIdentifier != UniqueStaticRequest)
                    {
                        arrBroadcastRequestKey[1] = (string)m_objHashTableEqFAOBroadCastKey[arrBroadcastRequestKey[0]];
                    }
                }

                int CountOneRecords = 0;
                int CountArrOfTwoRecords = 0;

                // Sorts keys by field count. "a|b|c|d" has 4 fields and goes to the FO delete
                // event; "a|b|c" has 3 and goes to the indices delete event.
                foreach (string key in arrBroadcastRequestKey)
                {
                    string[] test = key.Split('|');
                    if (test.Length > 3)
                    {
                        arrFOBroadcastRequestKey[CountOneRecords++] = key;
                    }
                    else
                    {
                        arrNFOBroadcastRequestKey[CountArrOfTwoRecords++] = key;
                    }
                }

                // Each array's length equals nTotalTickRequest, which is 1 or 2, so both events
                // are raised; unfilled slots stay null.
                if (arrFOBroadcastRequestKey.Length > 0)
                {
                    SendEventDelBCastRequestEvnt(arrFOBroadcastRequestKey, 1);
                }
                if (arrNFOBroadcastRequestKey.Length > 0)
                {
                    SendEventDelBCastForIndicesRequestEvnt(arrNFOBroadcastRequestKey, 1);
                }


                // Removes the deleted row's entries before the tables are rebuilt with shifted
                // indexes below.
                if (m_objHashTableRowIDFTCOde.Contains(CurrentRow))
                {
                    m_objHashTableRowIDFTCOde.Remove(CurrentRow);
                }
                if (m_objHashTableRowIDFTCodeMCX.Contains(CurrentRow))
                {
                    m_objHashTableRowIDFTCodeMCX.Remove(CurrentRow);
                }
                if (m_objHashTableRowIDFAOKey.Contains(CurrentRow))
                {
                    m_objHashTableRowIDFAOKey.Remove(CurrentRow);
                }
                // Drops the FAO-to-equity pair only once no remaining row maps to that FAO key.
                // The current row was removed just above, so it no longer counts.
                if (m_objHashTableEqFAOBroadCastKey.ContainsKey(arrBroadcastRequestKey[0]) && !m_objHashTableRowIDFAOKey.ContainsValue(arrBroadcastRequestKey[0]))
                {
                    m_objHashTableEqFAOBroadCastKey.Remove(arrBroadcastRequestKey[0]);
                }
                if (m_dgvGridView.RowCount > 0 && m_dgvGridView.Rows[CurrentRow].Cells[TERMINAL_COLUMN_NAME_SCALCULATIONDATE].Value.ToString() != "")
                {
                    string strCalculationDateTime = m_dgvGridView.Rows[CurrentRow].Cells[TERMINAL_COLUMN_NAME_SCALCULATIONDATE].Value.ToString();
                }

                if (m_dgvGridView.RowCount > 0 && m_dgvGridView.Rows[CurrentRow].Cells[TERMINAL_COLUMN_NAME_NVOLATILITY_PERCENT].Value.ToString() != "")
                {
                    strVolatilityPercent = m_dgvGridView.Rows[CurrentRow].Cells[TERMINAL_COLUMN_NAME_NVOLATILITY_PERCENT].Value.ToString();
                }

                if (m_dgvGridView.RowCount > 0 && m_dgvGridView.Rows[CurrentRow].Cells[TERMINAL_COLUMN_NAME_NRATE_PERCENT].Value.ToString() != "")
                {
                    strInterestRate = m_dgvGridView.Rows[CurrentRow].Cells[TERMINAL_COLUMN_NAME_NRATE_PERCENT].Value.ToString();
                }

                if (m_dgvGridView.RowCount > 0 && m_dgvGridView.Rows[CurrentRow].Cells[TERMINAL_COLUMN_NAME_NDIVIDEND_YIELD_PERCENT].Value.ToString() != "")
                {
                    strDividendYeild = m_dgvGridView.Rows[CurrentRow].Cells[TERMINAL_COLUMN_NAME_NDIVIDEND_YIELD_PERCENT].Value.ToString();
                }

                if (m_dgvGridView.RowCount > 0 && m_dgvGridView.Rows[CurrentRow].Cells[TERMINAL_COLUMN_DISPLAY_NAME_OPTION_CALC_METHOD_NAME].Value.ToString() != "")
                {
                    strCalculationMethod = m_dgvGridView.Rows[CurrentRow].Cells[TERMINAL_COLUMN_DISPLAY_NAME_OPTION_CALC_METHOD_NAME].Value.ToString();
                }

                if (m_dgvGridView.RowCount > 0 && m_dgvGridView.Rows[CurrentRow].Cells[TERMINAL_COLUMN_NAME_SSETTLEMENT_DATE].Value.ToString() != "")
                {
                    strUnderlyingSettlementDate = m_dgvGridView.Rows[CurrentRow].Cells[TERMINAL_COLUMN_NAME_SSETTLEMENT_DATE].Value.ToString();
                }

                nCalculationMethod = 1;
                if (strCalculationMethod == INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES)
                {
                    nCalculationMethod = 1;
                }
                else if (strCalculationMethod == INFOFEED_CALCULATION_METHOD_COX_ROSS_RUBINSTEIN)
                {
                    nCalculationMethod = 2;
                }
                else if (strCalculationMethod == INFOFEED_CALCULATION_METHOD_GERMAN_KOHLHAGEN)
                {
                    nCalculationMethod = 3;
                }

                // Rebuilds the validation key from the row-map FAO key and removes it, so the same
                // parameters can be added again.
                strValidationKey = arrBroadcastRequestKey[0] + '|' + strVolatilityPercent + '|' + strInterestRate + '|' + strDividendYeild + '|' + strUnderlyingSettlementDate + '|' + nCalculationMethod;

                if (m_objHashTableValidateInput.Contains(strValidationKey))
                {
                    m_objHashTableValidateInput.Remove(strValidationKey);
                }

                // The grid is bound to this table, so RowCount drops by one. The rebuild loop
                // below relies on the reduced count.
                m_dtOptionCalculator.Rows.RemoveAt(CurrentRow);
                m_nRowCount--;

                m_objArrLstKeyCollForWorkSpace.RemoveAt(CurrentRow);

                // Moves every later workspace entry down one row number. For example, after
                // deleting row 1 from rows 0, 1 and 2, the entry "2~…" becomes "1~…".
                if (m_objArrLstKeyCollForWorkSpace.Count > 0)
                {
                    ArrayList objArrLstTemp = new ArrayList();
                    foreach (string strValue in m_objArrLstKeyCollForWorkSpace)
                    {
                        string[] strIndividualRequest = strValue.Split('~');
                        int nIntialIdentifier = Convert.ToInt32(strIndividualRequest[0]);

                        if (nIntialIdentifier > CurrentRow)
                        {
                            int nReplacedValue = nIntialIdentifier - 1;
                            string strNewValue = strValue.Replace(nIntialIdentifier + "~", nReplacedValue + "~");
                            objArrLstTemp.Add(strNewValue);
                        }
                        else
                        {
                            objArrLstTemp.Add(strValue);
                        }
                    }

                    m_objArrLstKeyCollForWorkSpace.Clear();
                    m_objArrLstKeyCollForWorkSpace = (ArrayList)objArrLstTemp.Clone();
                }

                // Rebuilds the row-keyed tables: indexes below the deleted row keep their values,
                // and from that row on each index takes the value of i+1. With rows 0 to 3 and row
                // 1 deleted, the new 1 and 2 hold the old 2 and 3.
                Hashtable objHashTableTemp = new Hashtable();
                Hashtable objHashTemp = new Hashtable();
                Hashtable objHashTableTempMCX = new Hashtable();


                IDictionaryEnumerator FTCodeEnumerator = m_objHashTableRowIDFTCOde.GetEnumerator();

                for (int i = 0; i < m_dgvGridView.RowCount; i++)
                {
                    if (i < CurrentRow)
                    {
                        objHashTableTemp.Add(i, m_objHashTableRowIDFTCOde[i]);
                        objHashTemp.Add(i, m_objHashTableRowIDFAOKey[i]);
                        objHashTableTempMCX.Add(i, m_objHashTableRowIDFTCodeMCX[i]);
                    }
                    else if (i >= CurrentRow)
                    {
                        objHashTableTemp.Add(i, m_objHashTableRowIDFTCOde[i + 1]);
                        objHashTemp.Add(i, m_objHashTableRowIDFAOKey[i + 1]);

                        // MCX entries exist only for segments 2 and 9, so a shifted entry is
                        // copied only when the source index has one.
                        if(m_objHashTableRowIDFTCodeMCX.ContainsKey(i+1))
                            objHashTableTempMCX.Add(i, m_objHashTableRowIDFTCodeMCX[i + 1]);
                    }
                }

                // Swaps in the rebuilt tables, so later lookups by grid index hit the right rows.
                m_objHashTableRowIDFTCOde = objHashTableTemp;
                m_objHashTableRowIDFAOKey = objHashTemp;
                m_objHashTableRowIDFTCodeMCX = objHashTableTempMCX;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "m_BtnDelete_Click()", ex.Message, (short)DataDecoders.MessageLogLevels.ERRORLOG);
            }
        }


        /// <summary>
        /// Unsubscribes every row's keys and clears all shared row state. m_BtnClear_Click also
        /// calls it directly with null event arguments.
        /// </summary>
        public void CFrmOptionCalculator_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                IDictionaryEnumerator IDictionaryEnumerator;
                int nCounterForArrBroadcast = 0;
                int nCounterForNFOBroadcast = 0;
                // Sized by m_nRequestCount, which adds 1 or 2 per row. It receives each row's FAO
                // key and, where present, its paired FO underlying key.
                int nBroadcastLength = m_nRequestCount;
                string[] arrBroadcastRequestKey = new string[nBroadcastLength];

                // Holds the non-FO underlying keys, each stored once, with at most one slot per
                // row in the FT code table.
                string[] arrBroadcastRequestKeyNFO = new string[m_objHashTableRowIDFTCOde.Count];

                m_nRequestCount = 0;                
                int rowCount = 0;

                IDictionaryEnumerator = m_objHashTableRowIDFAOKey.GetEnumerator();

                // Visits each row's FAO key. rowCount stays 0, so each visit with an equity pair
                // takes and removes the front entry of m_ArrEquityForUnderLying.
                while (IDictionaryEnumerator.MoveNext())
                {
                    arrBroadcastRequestKey[nCounterForArrBroadcast++] = (string)IDictionaryEnumerator.Value;

                    if (m_objHashTableEqFAOBroadCastKey.Contains((string)IDictionaryEnumerator.Value))
                    {
                        int bIsMCX = 0;
                        bIsMCX = (int)m_ArrEquityForUnderLying[rowCount];
                        m_ArrEquityForUnderLying.RemoveAt(rowCount);

                        // Mode 1 rows were subscribed to one key only, so their paired key is not
                        // sent.
                        if (bIsMCX != 1) //it is not equity underlying
                        {
                            string strNSEEquityIndexKey = (string)m_objHashTableEqFAOBroadCastKey[(string)IDictionaryEnumerator.Value];
                            string[] arrNSEEquityIndexKey = strNSEEquityIndexKey.Split('|');

                            // A paired key with more than three fields goes with the FO deletes.
                            // Shorter keys go to the indices list, and the linear search keeps one
                            // unsubscribe per shared index key.
                            if (arrNSEEquityIndexKey.Length > 3) // it is underlying of FO
                            {
                                arrBroadcastRequestKey[nCounterForArrBroadcast++] = (string)m_objHashTableEqFAOBroadCastKey[(string)IDictionaryEnumerator.Value];
                            }
                            else
                            {
                                int bIsEquityIndex = 0;

                                for (int nCount = 0; nCount < arrBroadcastRequestKeyNFO.Length; nCount++)
                                {
                                    if (arrBroadcastRequestKeyNFO[nCount] == strNSEEquityIndexKey)
                                    {
                                        bIsEquityIndex = 1;
                                        break;
                                    }
                                }

                                if (bIsEquityIndex == 0)
                                {
                                    arrBroadcastRequestKeyNFO[nCounterForNFOBroadcast++] = strNSEEquityIndexKey;                                                                        
                                }
                            }
                        }
                    }
                }

                // The request tables are cleared only after every key has been collected from
                // them.
                m_objHashTableUnderlyingRequest.Clear();
                m_nRequestCount = 0;
                m_ArrEquityForUnderLying.Clear();

                m_objHashKeyMethod.Clear();

                // Both arrays can hold null slots when fewer keys were found than their sizes
                // allow.
                if (arrBroadcastRequestKey.Length > 0)
                {
                    SendEventDelBCastRequestEvnt(arrBroadcastRequestKey, 1);
                }
                if (arrBroadcastRequestKeyNFO.Length > 0)
                {
                    SendEventDelBCastForIndicesRequestEvnt(arrBroadcastRequestKeyNFO, 1);
                }

                // After the rows are cleared, m_nRowCount is reset to -1 so the next add numbers
                // its row as 0.
                m_dtOptionCalculator.Rows.Clear();      //Removes all the rows from the Grid(Memory)

                m_objArrLstKeyCollForWorkSpace.Clear();
                m_nRowCount = -1;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "CFrmOptionCalculator_FormClosing()", ex.Message, (short)DataDecoders.MessageLogLevels.ERRORLOG);
            }
        }

        //Clear The form
        private void m_BtnClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs the closing unsubscribe logic only when rows exist, so an empty grid sends
                // no delete events.
                if (((DataGridView)m_dgvGridView).RowCount > 0)
                {
                    CFrmOptionCalculator_FormClosing(sender, null);
                }

                // Clears the row tables and the duplicate-check table so earlier input keys can be
                // added again.
                m_objHashTableRowIDFTCOde.Clear();
                m_objHashTableRowIDFAOKey.Clear();
                m_objHashTableValidateInput.Clear();
                m_objArrLstKeyCollForWorkSpace.Clear();

                ((Control)m_TxtBoxExpDate).Text = "";
                ((Control)m_TxtboxMarketPrice).Text = "";
                ((Control)m_TxtBoxSpotPrice).Text = "";
                ((Control)m_TxtBoxStrikePrice).Text = "";
                ((Control)m_TxtBoxVolatilityPercent).Text = "";
                ((Control)m_TxtBoxDaysUntilExpiration).Text = "";
                ((Control)m_TxtboxDividendYieldPercent).Text = "0";
                ((Control)m_TxtBoxInterestRatePercent).Text = "0";
                ((Control)m_TextBoxSettlementDate).Text = "";
                ((CheckBox)m_ChkBoxImpliedVolatility).Checked = true;

                // The instrument and option type are reset to null after the input boxes are
                // cleared.
                Instrument = null;
                OptionType = null;

                // Restores the plain title, which the print handlers read from Tag.
                this.Tag = m_strFormTitle;
                this.Text = m_strFormTitle;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "m_BtnClear_Click()", ex.Message, (short)DataDecoders.MessageLogLevels.ERRORLOG);
            }
        }

        #region CheckedChanged Event Of ChkBox_ImpliedVolatility
        /// <summary>
        /// When checked, the volatility box is emptied and disabled. Unchecking re-enables it but
        /// does not restore earlier text.
        /// </summary>
        private void m_ChkBoxImpliedVolatility_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (((CheckBox)m_ChkBoxImpliedVolatility).Checked)
                {
                    ((Control)m_TxtBoxVolatilityPercent).Text = "";
                    ((Control)m_TxtBoxVolatilityPercent).Enabled = false;
                }
                else
                {
                    ((Control)m_TxtBoxVolatilityPercent).Enabled = true;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "m_ChkBoxImpliedVolatility_CheckedChanged()", ex.Message, (short)DataDecoders.MessageLogLevels.ERRORLOG);
            }
        }
        #endregion CheckedChanged Event Of ChkBox_ImpliedVolatility

        #region "Printing functions"

        /// <summary>
        /// Uses the form's Tag as both the print title and the print text. If Tag is null, ToString
        /// throws, and the exception is logged.
        /// </summary>
        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            try
            {
                String PrintText = this.Tag.ToString();
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), PrintText);
                Print();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "m_ToolStripMenuItemPint_Click()", ex.Message, (short)DataDecoders.MessageLogLevels.ERRORLOG);
            }
        }
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // Refreshes the form before building the preview.
                this.Refresh();
                String PrintText = this.Tag.ToString();
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), PrintText);
                PrintPreview();              
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "m_ToolStripMenuItemPrintPreview_Click()", ex.Message, (short)DataDecoders.MessageLogLevels.ERRORLOG);
            }
        }

        #endregion "Printing functions"

        /// <summary>
        /// Pressing Escape closes the form.
        /// </summary>
        private void CFrmOptionCalculator_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void m_ToolStripMenuItemSelectField_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// With the RTD utility enabled, the row keys are collected and the Excel delegate is
        /// started asynchronously, with ExcelInvokeEnd as the completion callback. Otherwise the
        /// grid is exported as CSV text.
        /// </summary>
        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                if (CUIFunctions.UseTPExcelRTDUtil)
                {
                    ArrayList arrUIKey = new ArrayList();
                    GetExcelKeyArray(ref arrUIKey);

                    m_objDelegateOpenExcelOPRCCalc.BeginInvoke(m_strFormTitle, m_dgvGridView, arrUIKey, new AsyncCallback(ExcelInvokeEnd), 0);
                }
                else
                {
                    OpenExcelForCsvvString(m_dgvGridView, this, m_strFormTitle, m_strFormTitle, "");
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "m_ToolStripMenuItemExportExcel_Click()", ex.Message, (short)DataDecoders.MessageLogLevels.ERRORLOG);
            }
        }
        #endregion Methods
    }
}
