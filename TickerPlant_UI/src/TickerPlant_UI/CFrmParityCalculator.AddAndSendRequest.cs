/*
 * Adds a base contract, future contract and base currency combination to the parity grid,
 * subscribes the broadcast keys it needs, and refreshes prices and parity for every row. It also
 * clears all rows and subscriptions, and records which grid row was entered. AddAndSendRequest
 * first builds a row from online values already cached in m_objOnlineValuesHashTable and
 * m_objOnlineCurrencyValuesHashTable. It drops the request if the same key triple is already
 * present; otherwise it appends the row and rebinds the grid to a copy of m_objDataTable.
 * Subscriptions are reference counted: m_arrKeys and m_arrCurrencyKeys hold keys already
 * requested, and the two count hashtables hold how many requests used each, so
 * SendEventBCastRequestEvnt is raised for a key only on first use. The clear button undoes this by
 * sending each whole key list for deletion and emptying the lists and counts.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using TickerPlant_Common;
using FennoRel;
using System.Data;

namespace TickerPlant_UI
{
    public partial class CFrmParityCalculator : frmUIBase, IGeneralUIWindow
    {
        /// <summary>
        /// Keys may carry a prefix ending in "@@". Lookups, duplicate checks and subscriptions use
        /// only the text after it, while the row stores the full key. An empty f_strCurrencySymbol
        /// means the USDINR source is taken from the radio buttons on the form. Otherwise it names
        /// a cross currency, and "OTHER" means f_strCurrencyValue holds a rate supplied by the
        /// caller.
        /// </summary>
        public void AddAndSendRequest(string f_strBaseKey, string f_strFutureKey, string f_strBaseSymbol, string f_strFutureSymbol, string f_strCurrencyKey, string f_strCurrencySymbol, string f_strCurrencyValue)
        {
            try
            {
                // to display in datatable
                int nCount = 0;
                // Working copies of the three keys, stripped of their prefix below. The f_
                // parameters keep the original form for storage and for the "contains a prefix"
                // tests in the duplicate scan.
                string strKey = f_strBaseKey;
                string strKey1 = f_strFutureKey;
                string strKey2 = f_strCurrencyKey;

                // For Basecontract and Futurecontract price
                DataRow objRow = m_objDataTable.NewRow();
                // Reused for each of the three lookups below; only its rounded copy goes into the
                // row.
                double dbOnlineValue = 0;

                // The row keeps the full keys, prefix included, so every later pass must strip
                // them again before using them for lookups.
                objRow["BaseContract"] = f_strBaseSymbol;
                objRow["BaseContractKey"] = f_strBaseKey;
                objRow["FutureContract"] = f_strFutureSymbol;
                objRow["FutureContractKey"] = f_strFutureKey;

                // Splitting on "@@" and taking element 1 keeps the text between the first and any
                // second "@@". For example, "NSE@@12345" becomes "12345" and "a@@b@@c" becomes
                // "b". A key without "@@" is used unchanged.
                if (strKey.Contains("@@"))
                {
                    strKey = strKey.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                }
                if (strKey1.Contains("@@"))
                {
                    strKey1 = strKey1.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                }
                if (strKey2.Contains("@@"))
                {
                    strKey2 = strKey2.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                }

                // The price columns are prefilled only when a tick is already cached for the key;
                // otherwise the cell stays empty. Values are rounded to 4 places, so 83.123456 is
                // stored as 83.1235.
                if (m_objOnlineValuesHashTable.ContainsKey(strKey))
                {
                    dbOnlineValue = Convert.ToDouble(m_objOnlineValuesHashTable[strKey]);
                    objRow[TERMINAL_COLUMN_BASE_CONTRACT_VALUE] = Math.Round(dbOnlineValue, 4);
                }
                if (m_objOnlineValuesHashTable.ContainsKey(strKey1))
                {
                    dbOnlineValue = Convert.ToDouble(m_objOnlineValuesHashTable[strKey1]);
                    objRow[TERMINAL_COLUMN_FUTURE_CONTRACT_VALUE] = Math.Round(dbOnlineValue, 4);
                }

                // The currency rate comes from a separate hashtable keyed by the stripped currency
                // key. For a manual or "OTHER" rate, the branches below may overwrite it.
                if (m_objOnlineCurrencyValuesHashTable.ContainsKey(strKey2))
                {
                    dbOnlineValue = Convert.ToDouble(m_objOnlineCurrencyValuesHashTable[strKey2]);
                    objRow["BaseCurrencyValue"] = Math.Round(dbOnlineValue, 4);
                }
                // if USDINR is not a cross currency
                if (f_strCurrencySymbol == "")
                {
                    // Selected USDINT Spot rate from BCast.
                    if (m_rdoBtnValuefromBCast.Checked)
                    {
                        // The radio button text doubles as the displayed currency name, and the
                        // stored key is the form's preset broadcast key for that source.
                        objRow["BaseCurrency"] = m_rdoBtnValuefromBCast.Text;
                        objRow[TERMINAL_COLUMN_BASE_CURRENCY_KEY] = m_strBCastKeyforUSDINRSpot;
                    }
                    // Selected USDINR COMP Spot rate from BCast.
                    else if (m_rdobtnUSDINRCOMP.Checked)
                    {
                        objRow["BaseCurrency"] = m_rdobtnUSDINRCOMP.Text;
                        objRow[TERMINAL_COLUMN_BASE_CURRENCY_KEY] = m_strBCastKeyforUSDINRCOMPSpot;
                    }
                    // Selected USDINR MCX-SX Spot rate from BCast.
                    else if (m_rdobtnMCXSX.Checked)
                    {
                        // The MCX-SX source needs the expiry text in the combo box to map to a key
                        // in m_objMCXSXExpiryHashTable. If it does not, neither currency column is
                        // set for this row. The key found is kept in m_strBCastKeyforMCXSX.
                        if (m_objMCXSXExpiryHashTable.ContainsKey(m_TPComboBoxMCXSXExpiry.Text))
                        {
                            m_strBCastKeyforMCXSX = Convert.ToString(m_objMCXSXExpiryHashTable[m_TPComboBoxMCXSXExpiry.Text]);
                            objRow["BaseCurrency"] = m_rdobtnMCXSX.Text + " " + m_TPComboBoxMCXSXExpiry.Text;
                            objRow[TERMINAL_COLUMN_BASE_CURRENCY_KEY] = m_strBCastKeyforMCXSX;
                        }
                    }
                    // Manually entered USDINR spot rate.
                    else if (m_rdoBtnManualUSDINRValue.Checked)
                    {
                        objRow["BaseCurrency"] = "OTHER";
                        objRow[TERMINAL_COLUMN_BASE_CURRENCY_KEY] = "OTHER" + m_TPTextBoxUSDINRValue.Text;
                        if (m_TPTextBoxUSDINRValue.Text != "")
                        {
                            objRow["BaseCurrencyValue"] = Convert.ToDouble(m_TPTextBoxUSDINRValue.Text);
                        }
                    }
                }
                else //USDINR is cross currency
                {
                    // Cross currency rows take their symbol and key from the caller, and the key
                    // is stored with its prefix.
                    objRow["BaseCurrency"] = f_strCurrencySymbol;
                    objRow[TERMINAL_COLUMN_BASE_CURRENCY_KEY] = f_strCurrencyKey;
                    if (f_strCurrencySymbol == "OTHER")  //auto fill value which is added for base currency
                    {
                        objRow["BaseCurrencyValue"] = Convert.ToDouble(f_strCurrencyValue);
                    }
                }
                // Duplicate scan: each existing row's three keys are stripped the same way as the
                // incoming ones and then compared with strKey, strKey1 and strKey2.
                if (m_objDataTable.Rows.Count != 0)
                {
                    for (int nIndex = 0; nIndex < m_objDataTable.Rows.Count; nIndex++)
                    {
                        string strDataTableBaseContractKey = "";
                        string strDataTableCurrencyKey = "";

                        #region Check For Same Currency Key

                        // The Columns.Contains guards let the scan handle a table without that
                        // column; the key then compares as the empty string.
                        if (m_objDataTable.Columns.Contains(TERMINAL_COLUMN_BASE_CURRENCY_KEY))
                        {
                            strDataTableCurrencyKey = Convert.ToString(m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_BASE_CURRENCY_KEY]);
                        }
                        if (strDataTableCurrencyKey.Contains("@@"))
                        {
                            strDataTableCurrencyKey = strDataTableCurrencyKey.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                        }

                        #endregion

                        #region Check for Same BaseContract Key

                        if (m_objDataTable.Columns.Contains("BaseContractKey"))
                        {
                            strDataTableBaseContractKey = m_objDataTable.Rows[nIndex]["BaseContractKey"].ToString();
                        }
                        if (strDataTableBaseContractKey.Contains("@@"))
                        {
                            strDataTableBaseContractKey = strDataTableBaseContractKey.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                        }

                        #endregion

                        #region Check For Same FutureContract Key

                        string strDataTableFutureKey = "";
                        if (m_objDataTable.Columns.Contains("FutureContractKey"))
                        {
                            strDataTableFutureKey = m_objDataTable.Rows[nIndex]["FutureContractKey"].ToString();
                        }
                        if (strDataTableFutureKey.Contains("@@"))
                        {
                            strDataTableFutureKey = strDataTableFutureKey.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                        }

                        #endregion

                        // When a stored key matches only after stripping and the incoming key
                        // carries a prefix, the stored key is replaced by the incoming full key.
                        // This runs for each matching field even when the row is not a full
                        // duplicate. For example, an existing row with the same base contract but
                        // another future still gets its base key rewritten.
                        if (strDataTableBaseContractKey == strKey && f_strBaseKey.Contains("@@"))
                        {
                            m_objDataTable.Rows[nIndex]["BaseContractKey"] = f_strBaseKey;
                        }

                        if (strDataTableFutureKey == strKey1 && f_strFutureKey.Contains("@@"))
                        {
                            m_objDataTable.Rows[nIndex]["FutureContractKey"] = f_strFutureKey;
                        }

                        if (strDataTableCurrencyKey == strKey2 && f_strCurrencyKey.Contains("@@"))
                        {
                            m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_BASE_CURRENCY_KEY] = f_strCurrencyKey;
                        }

                        // If all three stripped keys are equal, the combination is already shown.
                        // The method returns without adding a row, subscribing or changing any
                        // count.
                        if (strDataTableBaseContractKey == strKey && strDataTableFutureKey == strKey1 && strDataTableCurrencyKey == strKey2)
                        {
                            return;
                        }
                    }
                }
                // Inserting at Rows.Count places the new row last, after all rows the scan above
                // has checked.
                m_objDataTable.Rows.InsertAt(objRow, m_objDataTable.Rows.Count);
                // Clear datasource
                m_dgvGridView.DataSource = null;
                //Add a copy of datatable as a datasource
                DataTable dt1 = new DataTable();
                // The grid is bound to a copy, not to m_objDataTable itself. Later edits to
                // m_objDataTable are therefore not visible in the grid until they are copied into
                // the grid cells by hand, which the second loop below does.
                dt1 = m_objDataTable.Copy();
                m_dgvGridView.DataSource = dt1;

                // These hold the latest base tick, future tick and parity while the refresh loops
                // compare them with the previous cell contents.
                double dbTickValue = 0;
                double dbFutureValue = 0;
                double dbBaseValue = 0;

                //base currency subscription
                if (f_strCurrencySymbol == "")
                {
                    // Selected USDINT Spot rate from BCast.
                    if (m_rdoBtnValuefromBCast.Checked)
                    {
                        // On first use of this currency key, m_objArrayListKeyCheck is refreshed
                        // from the GetEventBCastRequestEvnt handler, if one is attached, and
                        // IsHashKeyExist decides whether the key may be subscribed. A true result
                        // registers the key with count 1 and raises the request. A false result
                        // shows the limit warning and returns.
                        if (!m_arrCurrencyKeys.Contains(m_strBCastKeyforUSDINRSpot))
                        {
                            if (GetEventBCastRequestEvnt != null)
                            {
                                m_objArrayListKeyCheck = GetEventBCastRequestEvnt();
                            }
                            bool flag = IsHashKeyExist(m_strBCastKeyforUSDINRSpot);
                            if (flag)
                            {
                                // A newly subscribed USDINR source starts from zero until a value
                                // arrives for it.
                                m_dbOnlineUSDINRValue = 0;
                                m_arrCurrencyKeys.Add(m_strBCastKeyforUSDINRSpot);
                                m_objCurrencyBCastrequestCountHashTable.Add(m_strBCastKeyforUSDINRSpot, 1);
                                SendEventBCastRequestEvnt(this, m_strBCastKeyforUSDINRSpot);
                            }
                            else
                            {
                                // Returning here leaves the row inserted above in the table and
                                // the grid. Neither contract key is subscribed or counted for this
                                // request, and the refresh loops do not run.
                                CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        else
                        {
                            // If the key is already subscribed, only its reference count goes up,
                            // for example from 2 to 3. A key that is listed in m_arrCurrencyKeys
                            // but missing from the count table starts at 1.
                            if (m_objCurrencyBCastrequestCountHashTable.ContainsKey(m_strBCastKeyforUSDINRSpot))
                            {
                                nCount = Convert.ToInt32(m_objCurrencyBCastrequestCountHashTable[m_strBCastKeyforUSDINRSpot]);
                                m_objCurrencyBCastrequestCountHashTable[m_strBCastKeyforUSDINRSpot] = nCount + 1;
                            }
                            else
                            {
                                m_objCurrencyBCastrequestCountHashTable.Add(m_strBCastKeyforUSDINRSpot, 1);
                            }
                        }
                    }
                    // Selected USDINR COMP Spot rate from BCast.
                    else if (m_rdobtnUSDINRCOMP.Checked)
                    {
                        // Same first-use or count-increment pattern as the spot branch, applied to
                        // the COMP spot key.
                        if (!m_arrCurrencyKeys.Contains(m_strBCastKeyforUSDINRCOMPSpot))
                        {
                            if (GetEventBCastRequestEvnt != null)
                            {
                                m_objArrayListKeyCheck = GetEventBCastRequestEvnt();
                            }
                            bool flag = IsHashKeyExist(m_strBCastKeyforUSDINRCOMPSpot);
                            if (flag)
                            {
                                m_dbOnlineUSDINRValue = 0;
                                m_arrCurrencyKeys.Add(m_strBCastKeyforUSDINRCOMPSpot);
                                m_objCurrencyBCastrequestCountHashTable.Add(m_strBCastKeyforUSDINRCOMPSpot, 1);
                                SendEventBCastRequestEvnt(this, m_strBCastKeyforUSDINRCOMPSpot);
                            }
                            else
                            {
                                CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        else
                        {
                            if (m_objCurrencyBCastrequestCountHashTable.ContainsKey(m_strBCastKeyforUSDINRCOMPSpot))
                            {
                                nCount = Convert.ToInt32(m_objCurrencyBCastrequestCountHashTable[m_strBCastKeyforUSDINRCOMPSpot]);
                                m_objCurrencyBCastrequestCountHashTable[m_strBCastKeyforUSDINRCOMPSpot] = nCount + 1;
                            }
                            else
                            {
                                m_objCurrencyBCastrequestCountHashTable.Add(m_strBCastKeyforUSDINRCOMPSpot, 1);
                            }
                        }
                    }
                    else if (m_rdobtnMCXSX.Checked)
                    {
                        // Selected USDINT MCXSX Spot rate from BCast.
                        if (m_objMCXSXExpiryHashTable.ContainsKey(m_TPComboBoxMCXSXExpiry.Text))
                        {
                            // The key for the chosen expiry is read again here. If the expiry is
                            // not in m_objMCXSXExpiryHashTable, nothing is subscribed for the
                            // currency.
                            m_strBCastKeyforMCXSX = Convert.ToString(m_objMCXSXExpiryHashTable[m_TPComboBoxMCXSXExpiry.Text]);
                            if (!m_arrCurrencyKeys.Contains(m_strBCastKeyforMCXSX))
                            {
                                if (GetEventBCastRequestEvnt != null)
                                {
                                    m_objArrayListKeyCheck = GetEventBCastRequestEvnt();
                                }
                                bool flag = IsHashKeyExist(m_strBCastKeyforMCXSX);
                                if (flag)
                                {
                                    m_dbOnlineUSDINRValue = 0;
                                    // Only this branch sets m_bIsOnlineUSDINR; the spot and COMP
                                    // branches leave it unchanged.
                                    m_bIsOnlineUSDINR = true;
                                    m_arrCurrencyKeys.Add(m_strBCastKeyforMCXSX);
                                    m_objCurrencyBCastrequestCountHashTable.Add(m_strBCastKeyforMCXSX, 1);
                                    SendEventBCastRequestEvnt(this, m_strBCastKeyforMCXSX);
                                }
                                else
                                {
                                    CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                            }
                            else
                            {
                                if (m_objCurrencyBCastrequestCountHashTable.ContainsKey(m_strBCastKeyforMCXSX))
                                {
                                    nCount = Convert.ToInt32(m_objCurrencyBCastrequestCountHashTable[m_strBCastKeyforMCXSX]);
                                    m_objCurrencyBCastrequestCountHashTable[m_strBCastKeyforMCXSX] = nCount + 1;
                                }
                                else
                                {
                                    m_objCurrencyBCastrequestCountHashTable.Add(m_strBCastKeyforMCXSX, 1);
                                }
                            }
                        }
                    }
                }
                else //cross currency subscription.
                {
                    // An "OTHER" cross currency has no broadcast key, so nothing is subscribed for
                    // it. Likewise, the manual USDINR radio button has no subscription branch
                    // above.
                    if (f_strCurrencySymbol != "OTHER")
                    {
                        // Cross currencies subscribe the stripped key strKey2, while the row keeps
                        // f_strCurrencyKey with its prefix. Unlike the USDINR branches, this one
                        // does not reset m_dbOnlineUSDINRValue.
                        if (!m_arrCurrencyKeys.Contains(strKey2))
                        {
                            if (GetEventBCastRequestEvnt != null)
                            {
                                m_objArrayListKeyCheck = GetEventBCastRequestEvnt();
                            }
                            bool flag = IsHashKeyExist(strKey2);
                            if (flag)
                            {
                                m_arrCurrencyKeys.Add(strKey2);
                                m_objCurrencyBCastrequestCountHashTable.Add(strKey2, 1);
                                SendEventBCastRequestEvnt(this, strKey2);
                            }
                            else
                            {
                                CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        else
                        {
                            if (m_objCurrencyBCastrequestCountHashTable.ContainsKey(strKey2))
                            {
                                nCount = Convert.ToInt32(m_objCurrencyBCastrequestCountHashTable[strKey2]);
                                m_objCurrencyBCastrequestCountHashTable[strKey2] = nCount + 1;
                            }
                            else
                            {
                                m_objCurrencyBCastrequestCountHashTable.Add(strKey2, 1);
                            }
                        }
                    }
                }

                //Instrument subscription.
                m_objArrayListKeyCheck = new ArrayList();
                // Contract keys use m_arrKeys and m_objBCastrequestCountHashTable, kept apart from
                // the currency list and counts. m_objArrayListKeyCheck was reset just before, so
                // if no GetEventBCastRequestEvnt handler is attached it is empty rather than
                // holding the list fetched for the currency.
                m_strBaseContractBCastKey = strKey;
                if (!m_arrKeys.Contains(m_strBaseContractBCastKey))
                {
                    if (GetEventBCastRequestEvnt != null)
                    {
                        m_objArrayListKeyCheck = GetEventBCastRequestEvnt();
                    }
                    // The same gate as for currencies: if IsHashKeyExist returns false, the limit
                    // warning is shown and no request is raised.
                    bool flag = IsHashKeyExist(m_strBaseContractBCastKey);
                    if (flag)
                    {
                        m_arrKeys.Add(m_strBaseContractBCastKey);
                        m_objBCastrequestCountHashTable.Add(m_strBaseContractBCastKey, 1);
                        SendEventBCastRequestEvnt(this, m_strBaseContractBCastKey);
                    }
                    else
                    {
                        // On refusal, the future contract below is not processed and the refresh
                        // passes are skipped.
                        CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else
                {
                    // An already subscribed base contract only has its count raised; a key missing
                    // from the count table starts at 1.
                    if (m_objBCastrequestCountHashTable.ContainsKey(m_strBaseContractBCastKey))
                    {
                        nCount = Convert.ToInt32(m_objBCastrequestCountHashTable[m_strBaseContractBCastKey]);
                        m_objBCastrequestCountHashTable[m_strBaseContractBCastKey] = nCount + 1;
                    }
                    else
                    {
                        m_objBCastrequestCountHashTable.Add(m_strBaseContractBCastKey, 1);
                    }
                }

                m_objArrayListKeyCheck = new ArrayList();
                // The future key goes through the same steps. If it equals the base key, it is
                // already in m_arrKeys by now, so its count is raised a second time instead of a
                // second request being raised.
                m_strFutureContractBCastKey = strKey1;
                if (!m_arrKeys.Contains(m_strFutureContractBCastKey))
                {
                    if (GetEventBCastRequestEvnt != null)
                    {
                        m_objArrayListKeyCheck = GetEventBCastRequestEvnt();
                    }
                    bool flag = IsHashKeyExist(m_strFutureContractBCastKey);
                    if (flag)
                    {
                        m_arrKeys.Add(m_strFutureContractBCastKey);
                        m_objBCastrequestCountHashTable.Add(m_strFutureContractBCastKey, 1);
                        SendEventBCastRequestEvnt(this, m_strFutureContractBCastKey);
                    }
                    else
                    {
                        CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else
                {
                    if (m_objBCastrequestCountHashTable.ContainsKey(m_strFutureContractBCastKey))
                    {
                        nCount = Convert.ToInt32(m_objBCastrequestCountHashTable[m_strFutureContractBCastKey]);
                        m_objBCastrequestCountHashTable[m_strFutureContractBCastKey] = nCount + 1;
                    }
                    else
                    {
                        m_objBCastrequestCountHashTable.Add(m_strFutureContractBCastKey, 1);
                    }
                }

                //After Subscription the values ref
                string strValue = "";
                // dbValue holds the previous cell value read before each overwrite. The grid pass
                // compares the new value against it to pick a colour.
                double dbValue = 0;
                // This refresh pass covers every row of m_objDataTable, not only the new one, so
                // existing rows also take on the latest cached ticks and rates.
                if (m_objDataTable.Rows.Count != 0)
                {
                    //calculation and display in Datatable
                    for (int nIndex = 0; nIndex < m_objDataTable.Rows.Count; nIndex++)
                    {
                        // For Basecontract Keys
                        string strDataTableBaseContractKey = "";
                        if (m_objDataTable.Columns.Contains("BaseContractKey"))
                        {
                            strDataTableBaseContractKey = Convert.ToString(m_objDataTable.Rows[nIndex]["BaseContractKey"]);
                        }
                        if (strDataTableBaseContractKey.Contains("@@"))
                        {
                            strDataTableBaseContractKey = strDataTableBaseContractKey.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                        }

                        // For Futurecontract Keys
                        string strDataTableFutureKey = "";
                        if (m_objDataTable.Columns.Contains("FutureContractKey"))
                        {
                            strDataTableFutureKey = Convert.ToString(m_objDataTable.Rows[nIndex]["FutureContractKey"]);
                        }
                        if (strDataTableFutureKey.Contains("@@"))
                        {
                            strDataTableFutureKey = strDataTableFutureKey.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                        }

                        // For Basecontract currency Keys
                        string strDataTableCurrencyKey = "";
                        if (m_objDataTable.Columns.Contains(TERMINAL_COLUMN_BASE_CURRENCY_KEY))
                        {
                            strDataTableCurrencyKey = Convert.ToString(m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_BASE_CURRENCY_KEY]);
                        }
                        if (strDataTableCurrencyKey.Contains("@@"))
                        {
                            strDataTableCurrencyKey = strDataTableCurrencyKey.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                        }
                        // check for basecontract tick online values in hashtable.

                        if (m_objOnlineValuesHashTable.ContainsKey(strDataTableBaseContractKey))
                        {
                            strValue = "";
                            // The base price cell is overwritten with the cached tick, rounded to
                            // 4 places, only when the column exists.
                            if (m_objDataTable.Columns.Contains(TERMINAL_COLUMN_BASE_CONTRACT_VALUE))
                            {
                                if (Convert.ToString(m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_BASE_CONTRACT_VALUE]) != "")
                                {
                                    strValue = Convert.ToString(m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_BASE_CONTRACT_VALUE]);
                                    dbValue = Convert.ToDouble(strValue);
                                }
                                dbTickValue = Convert.ToDouble(m_objOnlineValuesHashTable[strDataTableBaseContractKey]);
                                m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_BASE_CONTRACT_VALUE] = Math.Round(dbTickValue, 4);
                            }
                        }
                        // Check for Future contract tick online values in hashtable.
                        if (m_objOnlineValuesHashTable.ContainsKey(strDataTableFutureKey))
                        {
                            strValue = "";
                            if (m_objDataTable.Columns.Contains(TERMINAL_COLUMN_FUTURE_CONTRACT_VALUE))
                            {
                                if (Convert.ToString(m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_FUTURE_CONTRACT_VALUE]) != "")
                                {
                                    strValue = Convert.ToString(m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_FUTURE_CONTRACT_VALUE]);
                                    dbValue = Convert.ToDouble(strValue);
                                }
                                dbFutureValue = Convert.ToDouble(m_objOnlineValuesHashTable[strDataTableFutureKey]);
                                m_objDataTable.Rows[nIndex][TERMINAL_COLUMN_FUTURE_CONTRACT_VALUE] = Math.Round(dbFutureValue, 4);
                            }
                        }
                        // Check for currency tick online values in hashtable.
                        double dbBaseCurrencyValue = 0;
                        // A row whose currency key has no cached rate keeps whatever rate its cell
                        // already holds, such as a manual or "OTHER" value.
                        if (m_objOnlineCurrencyValuesHashTable.ContainsKey(strDataTableCurrencyKey))
                        {
                            strValue = "";

                            if (m_objDataTable.Columns.Contains("BaseCurrencyValue"))
                            {
                                dbBaseCurrencyValue = Convert.ToDouble(m_objOnlineCurrencyValuesHashTable[strDataTableCurrencyKey]);
                                m_objDataTable.Rows[nIndex]["BaseCurrencyValue"] = Math.Round(dbBaseCurrencyValue, 4);
                            }
                        }
                        // Parity is recomputed only when both contracts have cached ticks and the
                        // row's rate cell is not empty. CalculateParity receives the stripped keys
                        // and the rate, and the result is stored rounded to 4 places. This pass
                        // accepts a rate of 0, whereas the grid pass below skips it.
                        if (m_objOnlineValuesHashTable.ContainsKey(strDataTableBaseContractKey) &&
                            m_objOnlineValuesHashTable.ContainsKey(strDataTableFutureKey))
                        {
                            strValue = "";
                            string strBaseCurrencyValue = Convert.ToString(m_objDataTable.Rows[nIndex]["BaseCurrencyValue"]);
                            double dbBaseCurrencyValueCheck = 0;
                            if (strBaseCurrencyValue != "")
                            {
                                dbBaseCurrencyValueCheck = Convert.ToDouble(strBaseCurrencyValue);
                                if (m_objDataTable.Columns.Contains("Parity/DisParity"))
                                {
                                    if (Convert.ToString(m_objDataTable.Rows[nIndex]["Parity/DisParity"]) != "")
                                    {
                                        strValue = Convert.ToString(m_objDataTable.Rows[nIndex]["Parity/DisParity"]);
                                        dbValue = Convert.ToDouble(strValue);
                                    }
                                    dbBaseValue = CalculateParity(strDataTableBaseContractKey,
                                                                    strDataTableFutureKey,
                                                                    dbBaseCurrencyValueCheck
                                                                    );
                                    m_objDataTable.Rows[nIndex]["Parity/DisParity"] = Math.Round(dbBaseValue, 4);
                                }
                            }
                        }
                    }
                }

                // Calculation and display in DataGridView
                if (m_dgvGridView.Rows.Count != 0)
                {
                    // Grid pass: because the grid shows a copy, the same refresh is applied to its
                    // cells, and each updated cell is coloured by comparing the new value with
                    // what it showed before. The loop reads m_objDataTable by the grid row index,
                    // so it relies on grid rows being in the same order as the table rows.
                    for (int nIndex = 0; nIndex < m_dgvGridView.Rows.Count; nIndex++)
                    {
                        // For Basecontract Keys

                        string strDataTableBaseContractKey = "";
                        if (m_dgvGridView.Columns.Contains("BaseContractKey"))
                        {
                            strDataTableBaseContractKey = m_dgvGridView.Rows[nIndex].Cells["BaseContractKey"].Value.ToString();
                        }
                        if (strDataTableBaseContractKey.Contains("@@"))
                        {
                            strDataTableBaseContractKey = strDataTableBaseContractKey.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                        }

                        // For Futurecontract Keys
                        string strDataTableFutureKey = "";
                        if (m_dgvGridView.Columns.Contains("FutureContractKey"))
                        {
                            strDataTableFutureKey = m_dgvGridView.Rows[nIndex].Cells["FutureContractKey"].Value.ToString();
                        }
                        if (strDataTableFutureKey.Contains("@@"))
                        {
                            strDataTableFutureKey = strDataTableFutureKey.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                        }
                        // check for basecontract tick online values in hashtable.
                        if (m_objOnlineValuesHashTable.ContainsKey(strDataTableBaseContractKey))
                        {
                            strValue = "";
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BASE_CONTRACT_VALUE))
                            {
                                // A cell that was empty before receives the new value with no
                                // colour change, since there is nothing to compare against.
                                if (m_dgvGridView.Rows[nIndex].Cells[TERMINAL_COLUMN_BASE_CONTRACT_VALUE].Value.ToString() != "")
                                {
                                    strValue = m_dgvGridView.Rows[nIndex].Cells[TERMINAL_COLUMN_BASE_CONTRACT_VALUE].Value.ToString();
                                    dbValue = Convert.ToDouble(strValue);
                                }
                                dbTickValue = Convert.ToDouble(m_objOnlineValuesHashTable[strDataTableBaseContractKey]);
                                m_dgvGridView.Rows[nIndex].Cells[TERMINAL_COLUMN_BASE_CONTRACT_VALUE].Value = Math.Round(dbTickValue, 4);
                                if (strValue != "")
                                {
                                    // A value higher than before uses m_UpTickColor, lower uses
                                    // m_DownTickColor, and equal resets to m_RowForeColor. For
                                    // example, a previous 100.5 followed by a tick of 100.75 turns
                                    // the cell to the up colour.
                                    if (dbTickValue > dbValue)
                                    {
                                        m_dgvGridView.Rows[nIndex].Cells[TERMINAL_COLUMN_BASE_CONTRACT_VALUE].Style.ForeColor = m_UpTickColor;
                                    }
                                    else if (dbTickValue < dbValue)
                                    {
                                        m_dgvGridView.Rows[nIndex].Cells[TERMINAL_COLUMN_BASE_CONTRACT_VALUE].Style.ForeColor = m_DownTickColor;
                                    }
                                    else if (dbTickValue == dbValue)
                                    {
                                        m_dgvGridView.Rows[nIndex].Cells[TERMINAL_COLUMN_BASE_CONTRACT_VALUE].Style.ForeColor = m_RowForeColor;
                                    }
                                }
                            }
                        }
                        // Check for Future contract tick online values in hashtable.
                        if (m_objOnlineValuesHashTable.ContainsKey(strDataTableFutureKey))
                        {
                            strValue = "";
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_FUTURE_CONTRACT_VALUE))
                            {
                                // Same refresh and colouring for the future price cell, using
                                // dbFutureValue against the previous cell value.
                                if (m_dgvGridView.Rows[nIndex].Cells[TERMINAL_COLUMN_FUTURE_CONTRACT_VALUE].Value.ToString() != "")
                                {
                                    strValue = m_dgvGridView.Rows[nIndex].Cells[TERMINAL_COLUMN_FUTURE_CONTRACT_VALUE].Value.ToString();
                                    dbValue = Convert.ToDouble(strValue);
                                }
                                dbFutureValue = Convert.ToDouble(m_objOnlineValuesHashTable[strDataTableFutureKey]);
                                m_dgvGridView.Rows[nIndex].Cells[TERMINAL_COLUMN_FUTURE_CONTRACT_VALUE].Value = Math.Round(dbFutureValue, 4);
                                if (strValue != "")
                                {
                                    if (dbFutureValue > dbValue)
                                    {
                                        m_dgvGridView.Rows[nIndex].Cells[TERMINAL_COLUMN_FUTURE_CONTRACT_VALUE].Style.ForeColor = m_UpTickColor;
                                    }
                                    else if (dbFutureValue < dbValue)
                                    {
                                        m_dgvGridView.Rows[nIndex].Cells[TERMINAL_COLUMN_FUTURE_CONTRACT_VALUE].Style.ForeColor = m_DownTickColor;
                                    }
                                    else if (dbFutureValue == dbValue)
                                    {
                                        m_dgvGridView.Rows[nIndex].Cells[TERMINAL_COLUMN_FUTURE_CONTRACT_VALUE].Style.ForeColor = m_RowForeColor;
                                    }
                                }
                            }
                        }

                        // The rate is taken from m_objDataTable, which the first pass has just
                        // refreshed, rather than from the grid copy.
                        string strBaseCurrencyValue = Convert.ToString(m_objDataTable.Rows[nIndex]["BaseCurrencyValue"]);
                        double dbBaseCurrencyValueCheck = 0;
                        if (strBaseCurrencyValue != "")
                        {
                            dbBaseCurrencyValueCheck = Convert.ToDouble(strBaseCurrencyValue);
                        }
                        // Here an empty or zero rate skips the parity update and its colouring for
                        // the row. Otherwise the cell gets the new parity, coloured against its
                        // previous value the same way as the prices.
                        if (m_objOnlineValuesHashTable.ContainsKey(strDataTableBaseContractKey) &&
                            m_objOnlineValuesHashTable.ContainsKey(strDataTableFutureKey)
                            && dbBaseCurrencyValueCheck != 0)
                        {
                            strValue = "";
                            if (m_dgvGridView.Columns.Contains("Parity/DisParity"))
                            {
                                if (m_dgvGridView.Rows[nIndex].Cells["Parity/DisParity"].Value.ToString() != "")
                                {
                                    strValue = m_dgvGridView.Rows[nIndex].Cells["Parity/DisParity"].Value.ToString();
                                    dbValue = Convert.ToDouble(strValue);
                                }
                                dbBaseValue = CalculateParity(strDataTableBaseContractKey,
                                                                strDataTableFutureKey,
                                                                dbBaseCurrencyValueCheck
                                                                );
                                m_dgvGridView.Rows[nIndex].Cells["Parity/DisParity"].Value = Math.Round(dbBaseValue, 4);
                                if (strValue != "")
                                {
                                    if (dbBaseValue > dbValue)
                                    {
                                        m_dgvGridView.Rows[nIndex].Cells["Parity/DisParity"].Style.ForeColor = m_UpTickColor;
                                    }
                                    else if (dbBaseValue < dbValue)
                                    {
                                        m_dgvGridView.Rows[nIndex].Cells["Parity/DisParity"].Style.ForeColor = m_DownTickColor;
                                    }
                                    else if (dbBaseValue == dbValue)
                                    {
                                        m_dgvGridView.Rows[nIndex].Cells["Parity/DisParity"].Style.ForeColor = m_RowForeColor;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, such as a failed number conversion, is logged with the form name
                // and ends the call. Changes already made to the table, the key lists or the
                // counts stay in place.
                CErrorLog.WriteLog(m_strFormName, "AddAndSendRequest()", e.Message, 3);
            }
        }

        /// <summary>
        /// Empties the table and rebinds the grid to an empty copy, which keeps the column layout.
        /// It then drops every subscription with one delete call per list, regardless of the
        /// reference counts.
        /// </summary>
        private void m_btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                //To clear datagridView(all rows and header)
                m_objDataTable.Rows.Clear();
                DataTable dt = new DataTable();
                dt = m_objDataTable.Copy();
                m_dgvGridView.DataSource = dt;
                if (m_arrKeys.Count != 0)
                {
                    //delete all subscription.
                    SendEventDelBCastRequestEvnt(m_arrKeys, 1);
                    // The list is passed to the delete call before it is cleared. Its count table
                    // is cleared with it, so the next AddAndSendRequest treats every key as new
                    // and raises a fresh request.
                    m_arrKeys.Clear();
                    m_objBCastrequestCountHashTable.Clear();
                }
                if (m_arrCurrencyKeys.Count != 0)
                {
                    //delete all subscription.
                    SendEventDelBCastRequestEvnt(m_arrCurrencyKeys, 1);
                    // Currency keys are deleted and forgotten the same way, independently of the
                    // contract keys; each list is skipped when already empty.
                    m_arrCurrencyKeys.Clear();
                    m_objCurrencyBCastrequestCountHashTable.Clear();
                }
            }
            catch (Exception ex)
            {
                // Failures are logged under this handler's name and leave whatever was cleared so
                // far.
                CErrorLog.WriteLog(m_strFormName, "m_btnClear_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Records e.RowIndex, the grid row the user last entered, in m_nRowNumber.
        /// </summary>
        private void m_dgvGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            m_nRowNumber = e.RowIndex;
        }
    }
}
