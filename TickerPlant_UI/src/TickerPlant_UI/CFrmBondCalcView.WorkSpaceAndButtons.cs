/*
 * Loads saved bond workspace entries into the calculator's data table and wires up the form's
 * buttons. FillDataTableFromWorkSpace drains m_objArrayListWorkspaceKey: each entry is split into
 * a pipe-delimited bond record and a bond key, turned into one appended row, and, when a
 * price/yield flag is present, queued as a calculation task on m_objSingleTonThread by row index.
 * For SB records it also keeps the shared LTP, LTY, scrip-count and m_ArrKeys tables, which later
 * drive broadcast subscription and unsubscription. The button handlers rebuild a selected row,
 * refresh or search by parsing pipe-delimited keys into segment, instrument type, token, symbol or
 * ISIN, toggle linking, and print the displayed values.
 */
using System;
using System.Data;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Global;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_UI.Properties;

namespace TickerPlant_UI
{    
    public partial class CFrmBondCalcView : frmUIBaseAsync, IGeneralUIWindow
    {
        #region Method
        /// <summary>
        /// Fields are read by position from the pipe-delimited record: 0 instrument type, 1
        /// instrument condition, 2 day-convention code, 3 price or yield, 6 coupon rate, 7 face
        /// value, 8/9/10 issue/settlement/redemption dates, 11/12 last/next coupon dates, 13 ISIN,
        /// 18 P/Y flag, 19 schedule code, 20/21 step date/rate, 22 option type, 23–28 exchange,
        /// description, issuer, redemption, coupon type, coupon frequency. Fields past the record's
        /// length are simply left unset in the row.
        /// </summary>
        private void FillDataTableFromWorkSpace()
        {
            try
            {
                // With an empty workspace list only the window-title step at the end runs.
                if (m_objArrayListWorkspaceKey.Count > 0)
                {
                    for (int nWorkSpaceKeyArrayList = 0; nWorkSpaceKeyArrayList < m_objArrayListWorkspaceKey.Count; nWorkSpaceKeyArrayList++)
                    {
                        // Each entry has its own try, so a bad entry is logged and the loop moves
                        // on; an exception before InsertAt means no row is added for that entry.
                        try
                        {
                            string[] m_strKeys;
                            string strWorkSpaceData;
                            strWorkSpaceData = Convert.ToString(m_objArrayListWorkspaceKey[nWorkSpaceKeyArrayList]);
                            m_strKeys = strWorkSpaceData.Split(new string[] { TERMINAL_BOND_KEYS_SEPARATOR_CONSTANTS }, StringSplitOptions.None);
                            // Exactly two parts are required, bond record then bond key; an entry
                            // with no separator or with extra separators is skipped without
                            // logging.
                            if (m_strKeys.Length != 2)
                            {
                                continue;
                            }
                            string strBondKey;
                            string strWorkSpaceBondData;
                            strWorkSpaceBondData = m_strKeys[0];
                            strBondKey = Convert.ToString(m_strKeys[1]);
                            string strInstrumentType = "";
                            double dLTP = 0;
                            double dLTY = 0;
                            int nDayConvention = 0;
                            DateTime dtFirstAccrual = new DateTime();
                            DateTime dtPresentAccrual = new DateTime();
                            // Day and month are both 01, so this parses to 1 January 1900 whether
                            // the culture reads day or month first; it is used below as the "no
                            // date" value for coupon dates.
                            DateTime defaultDate = DateTime.Parse("01/01/1900");
                            string strLTPOrLTYKey = "";
                            bool bIsBondKeyExist = false;
                            DataRow infoDataRow = m_objDataTable.NewRow();
                            string[] words = strWorkSpaceBondData.Split('|');
                            if (words.Length > 0)
                            {
                                strInstrumentType = words[0];
                            }
                            // With no handler attached bIsBondKeyExist stays false, and the row is
                            // marked BM/NLA further down.
                            if (null != GetEventIsBondScheduleKeyExistEvnt)
                            {
                                GetEventIsBondScheduleKeyExistEvnt(strBondKey, ref bIsBondKeyExist);
                            }
                            // Only SB records update the LTP/LTY tables and the subscription
                            // bookkeeping; other types just get a status and values for the row.
                            if (strInstrumentType == "SB")
                            {
                                if (words.Length > 18)
                                {
                                    strLTPOrLTYKey = Convert.ToString(words[18]);
                                    // Field 18 is blanked in words so that the KeyForIndex string
                                    // rebuilt from words below carries no P/Y flag for SB records.
                                    words[18] = "";
                                }
                                if (strLTPOrLTYKey.Trim() != "")
                                {
                                    // The first flag seen for a bond key is kept; a later entry
                                    // for the same key with a different flag does not replace it.
                                    if (!(m_objLTPorLTYStringHashTable.ContainsKey(strBondKey)))
                                    {
                                        m_objLTPorLTYStringHashTable[strBondKey] = strLTPOrLTYKey;
                                    }
                                    if (strLTPOrLTYKey == "P")
                                    {
                                        // Field 3 is read with no length check; a record shorter
                                        // than four fields throws here and the inner catch skips
                                        // the entry. The value is replaced by "~" in words, so the
                                        // stored KeyForIndex holds "~" instead of the price and
                                        // the live value is looked up from m_objLTPHashTable by
                                        // bond key.
                                        dLTP = Convert.ToDouble(words[3]);
                                        words[3] = "~";
                                        infoDataRow[TERMINAL_COLUMN_CUSTOM] = "UMP";
                                        if (!(m_objLTPHashTable.ContainsKey(strBondKey)))
                                        {
                                            m_objLTPHashTable.Add(strBondKey, dLTP);
                                        }
                                        else
                                        {
                                            m_objLTPHashTable[strBondKey] = dLTP;
                                        }
                                    }
                                    else if (strLTPOrLTYKey == "Y")
                                    {
                                        dLTY = Convert.ToDouble(words[3]);
                                        words[3] = "~";
                                        infoDataRow[TERMINAL_COLUMN_CUSTOM] = "UMY";
                                        if (m_objLTYHashTable.ContainsKey(strBondKey))
                                        {
                                            m_objLTYHashTable[strBondKey] = dLTY;
                                        }
                                        else
                                        {
                                            m_objLTYHashTable.Add(strBondKey, dLTY);
                                        }
                                    }
                                }
                                else
                                {
                                    // A nonblank flag other than P or Y sets no status here; a
                                    // blank flag defaults to UMP.
                                    infoDataRow[TERMINAL_COLUMN_CUSTOM] = "UMP";
                                }
                                if (bIsBondKeyExist)
                                {
                                    // A key already in m_ArrKeys only raises its scrip count, e.g.
                                    // a count of 1 becomes 2 for a second workspace entry with the
                                    // same bond key.
                                    if (m_ArrKeys.Contains(strBondKey))
                                    {
                                        int m_nTempScripCount;
                                        m_nTempScripCount = Convert.ToInt32(m_objScripCountHashTable[strBondKey]);
                                        m_objScripCountHashTable[strBondKey] = (m_nTempScripCount + 1);
                                    }
                                    else
                                    {
                                        // SendEventDelBCastRequestEvnt is called with the keys gathered so far, then the
                                        // list is cleared, so m_ArrKeys holds at most one key per
                                        // pass here; duplicates are detected only against that one
                                        // key.
                                        if (m_ArrKeys.Count > 0)
                                        {
                                            SendEventDelBCastRequestEvnt(m_ArrKeys, 1);
                                            m_ArrKeys.Clear();
                                        }
                                        m_ArrKeys.Add(strBondKey);
                                        m_objScripCountHashTable.Add(strBondKey, 1);
                                        // LTP and LTY are seeded with 0 only when absent, so a
                                        // value just stored from field 3 above is not overwritten.
                                        if (!(m_objLTPHashTable.ContainsKey(strBondKey)))
                                        {
                                            m_objLTPHashTable.Add(strBondKey, 0);
                                        }
                                        if (!(m_objLTYHashTable.ContainsKey(strBondKey)))
                                        {
                                            m_objLTYHashTable.Add(strBondKey, 0);
                                        }
                                    }
                                }
                                else
                                {
                                    // BM/NLA overwrites any UMP/UMY set above, and the bond is
                                    // neither counted nor added to m_ArrKeys.
                                    infoDataRow[TERMINAL_COLUMN_CUSTOM] = "BM/NLA"; // Bond Matured/No Longer Available status
                                }
                            }
                            else
                            {
                                // Non-SB records keep field 3 and field 18 in words, so their
                                // KeyForIndex string still holds the price/yield and the flag;
                                // dLTP and dLTY are read but not stored in any table.
                                if (words.Length > 18)
                                {
                                    strLTPOrLTYKey = Convert.ToString(words[18]);
                                }
                                if (strLTPOrLTYKey == "P")
                                {
                                    infoDataRow[TERMINAL_COLUMN_CUSTOM] = "UCP";
                                    if (words.Length > 3)
                                    {
                                        dLTP = Convert.ToDouble(words[3]);
                                    }
                                }
                                else if (strLTPOrLTYKey == "Y")
                                {
                                    infoDataRow[TERMINAL_COLUMN_CUSTOM] = "UCY";
                                    if (words.Length > 3)
                                    {
                                        dLTY = Convert.ToDouble(words[3]);
                                    }
                                }
                                // A missing bond key overrides UCP/UCY with BM/NLA, the same as
                                // the SB branch.
                                if (!(bIsBondKeyExist))
                                {
                                    infoDataRow[TERMINAL_COLUMN_CUSTOM] = "BM/NLA"; // Bond Matured/No Longer Available status
                                }
                            }
                            string strDayConvention;
                            if (words.Length > 2)
                            {
                                // A code missing from m_objDayConventionHashTable leaves the
                                // day-convention column empty and m_strDayCountConv unchanged; a
                                // non-numeric field 2 throws and skips the entry.
                                nDayConvention = Convert.ToInt32(words[2]);
                                if (m_objDayConventionHashTable.ContainsKey(nDayConvention))
                                {
                                    strDayConvention = Convert.ToString(m_objDayConventionHashTable[nDayConvention]);
                                    infoDataRow[TERMINAL_COLUMN_DAY_CONV] = strDayConvention;
                                    // This and the other m_str/m_dt members set in this loop are
                                    // overwritten by each entry, so after the loop they hold the
                                    // last processed entry's values.
                                    m_strDayCountConv = strDayConvention;
                                }
                            }
                            if (words.Length > 25)
                            {
                                infoDataRow[TERMINAL_COLUMN_ISS_TYPE] = words[25];
                                m_strIssuerType = words[25];
                            }
                            if (words.Length > 26)
                            {
                                infoDataRow[TERMINAL_COLUMN_REDEM_TYPE] = words[26];
                                m_strRedemptionType = words[26];
                            }
                            if (words.Length > 27)
                            {
                                infoDataRow[TERMINAL_COLUMN_CPN_TYPE] = words[27];
                                m_strCouponType = words[27];
                            }
                            if (words.Length > 23)
                            {
                                infoDataRow[TERMINAL_COLUMN_SEXCHANGE] = words[23];
                                m_strExchangeName = words[23];
                            }
                            if (words.Length > 24)
                            {
                                infoDataRow[TERMINAL_COLUMN_BOND_DESC] = words[24];
                            }
                            if (words.Length > 13)
                            {
                                // "~" in field 13 means no ISIN; the column and m_strISIN are left
                                // as they were.
                                if (words[13] != "~")
                                {
                                    infoDataRow["sISIN"] = words[13];
                                    m_strISIN = words[13];
                                }
                            }
                            string strInstCondition = "";
                            if (words.Length > 1)
                            {
                                strInstCondition = words[1];
                            }
                            if (words.Length > 7)
                            {
                                // A zero or blank face value leaves the column null, and the same
                                // zero check applies to coupon rate and step rate below.
                                if (words[7] != "" && Convert.ToDouble(words[7]) != 0)
                                {
                                    infoDataRow[TERMINAL_COLUMN_FACE_VAL] = Convert.ToDouble(words[7]);
                                }
                            }
                            if (words.Length > 8)
                            {
                                if (words[8] != "")
                                {
                                    infoDataRow[TERMINAL_COLUMN_ISS_DT] = Convert.ToDateTime(words[8]);
                                    m_dtIssueDate = Convert.ToDateTime(words[8]);
                                }
                            }
                            if (words.Length > 9)
                            {
                                if (words[9] != "")
                                {
                                    infoDataRow[TERMINAL_COLUMN_SETT_DATE] = Convert.ToDateTime(words[9]);
                                }
                            }
                            if (words.Length > 10)
                            {
                                if (words[10] != "")
                                {
                                    infoDataRow[TERMINAL_COLUMN_REDEM_DT] = Convert.ToDateTime(words[10]);
                                }
                            }
                            // Coupon dates, frequency and rate are filled only for these
                            // coupon-bearing conditions; TB and zero-coupon records leave those
                            // columns empty.
                            if (strInstCondition == "FIXED BULLET" || strInstCondition == "FIXED PERP" || strInstCondition == "STEP CPN BULLET" || strInstCondition == "STEP CPN PERP" || strInstCondition == "FIXED SINKABLE" || strInstCondition == "STEP CPN SINKABLE" || strInstCondition == "FLOATING BULLET")
                            {
                                if (words.Length > 11)
                                {
                                    if (words[11] != "")
                                    {
                                        dtFirstAccrual = Convert.ToDateTime(words[11]);
                                        // A coupon date equal to 1 January 1900 is treated as
                                        // absent, so neither the column nor m_dtLastIPDate is set.
                                        if ((System.DateTime.Compare(dtFirstAccrual.Date, defaultDate.Date) != 0))
                                        {
                                            infoDataRow[TERMINAL_COLUMN_LC_DT] = Convert.ToDateTime(words[11]);
                                            m_dtLastIPDate = Convert.ToDateTime(words[11]);
                                        }
                                    }
                                }
                                if (words.Length > 12)
                                {
                                    if (words[12] != "")
                                    {
                                        dtPresentAccrual = Convert.ToDateTime(words[12]);
                                        if ((System.DateTime.Compare((dtPresentAccrual).Date, defaultDate.Date) != 0))
                                        {
                                            infoDataRow[TERMINAL_COLUMN_NC_DT] = Convert.ToDateTime(words[12]);
                                            m_dtNextIPDate = Convert.ToDateTime(words[12]);
                                        }
                                    }
                                }
                                if (words.Length > 28)
                                {
                                    if (words[28] != "")
                                    {
                                        infoDataRow[TERMINAL_COLUMN_CPN_FREQ] = words[28]; ;
                                    }
                                }
                                if (words.Length > 6)
                                {
                                    if (words[6] != "" && Convert.ToDouble(words[6]) != 0)
                                    {
                                        infoDataRow[TERMINAL_COLUMN_CPN_RATE] = Convert.ToDouble(words[6]);
                                        m_nCouponRate = Convert.ToDouble(words[6]);
                                        // m_nTPNTCode is the code the schedule button passes to
                                        // GetEventBondScheduleInfoEvnt; it is set only when a
                                        // nonzero coupon rate is present.
                                        m_nTPNTCode = Convert.ToInt32(words[19]);
                                    }
                                }
                            }
                            // Step date and step rate are added only for step-coupon conditions,
                            // on top of the coupon fields filled above.
                            if (strInstCondition == "STEP CPN BULLET" || strInstCondition == "STEP CPN PERP" || strInstCondition == "STEP CPN SINKABLE")
                            {
                                if (words.Length > 20)
                                {
                                    if (words[20] != "")
                                    {
                                        infoDataRow[TERMINAL_COLUMN_STEP_DATE] = Convert.ToDateTime(words[20]);
                                    }
                                }
                                if (words.Length > 21)
                                {
                                    if (words[21] != "")
                                    {
                                        if (Convert.ToDouble(words[21]) != 0)
                                        {
                                            infoDataRow[TERMINAL_COLUMN_STEP_RATE] = Convert.ToDouble(words[21]);
                                        }
                                    }
                                }
                            }
                            if (words.Length > 22)
                            {
                                infoDataRow["sOptionType"] = words[22];
                                m_strOptionType = words[22];
                            }
                            strWorkSpaceBondData = "";
                            // Rejoins the fields with '|' so that the changes made to words are
                            // included. Leading empty fields are dropped instead of kept: ["", "",
                            // "X", "", "Y"] becomes "X||Y", since the result is replaced while it
                            // is still empty.
                            for (int nIndex = 0; nIndex < words.Length; nIndex++)
                            {
                                if (strWorkSpaceBondData == "")
                                {
                                    strWorkSpaceBondData = words[nIndex];
                                }
                                else
                                {
                                    strWorkSpaceBondData = strWorkSpaceBondData + '|' + words[nIndex];
                                }
                            }
                            infoDataRow["Key"] = strBondKey;
                            infoDataRow["KeyForIndex"] = strWorkSpaceBondData;

                            // Inserting at Rows.Count appends, so nIndexNumber is the new row's
                            // index, and each calculation task uses it to find the row to fill.
                            int nIndexNumber = m_objDataTable.Rows.Count;
                            m_objDataTable.Rows.InsertAt(infoDataRow, nIndexNumber);
                            // A calculation task is queued only when the record carries a P/Y
                            // flag; a condition not matched below gets a row but no calculation.
                            if (strLTPOrLTYKey.Trim() != "")
                            {
                                if (strInstCondition == "TB")
                                {
                                    m_objThreadCallback = CalculationForTBillBondBullet;
                                    m_objSingleTonThread.AddTaskToThreadProcess(this.m_objThreadCallback, this, nIndexNumber, strBondKey, strWorkSpaceBondData, true);
                                }
                                else if (strInstCondition == "ZERO COUPON BULLET")
                                {
                                    m_objThreadCallback = CalculationForZeroCouponBondBullet;
                                    m_objSingleTonThread.AddTaskToThreadProcess(this.m_objThreadCallback, this, nIndexNumber, strBondKey, strWorkSpaceBondData, true);
                                }
                                else if (strInstCondition == "ZERO COUPON SINKABLE")
                                {
                                    m_objThreadCallback = CalculationForZeroCouponBondSinkable;
                                    m_objSingleTonThread.AddTaskToThreadProcess(this.m_objThreadCallback, this, nIndexNumber, strBondKey, strWorkSpaceBondData, true);
                                }
                                else if (strInstCondition == "FIXED SINKABLE")
                                {
                                    m_objThreadCallback = CalculationForFixRateSinkableBond;
                                    m_objSingleTonThread.AddTaskToThreadProcess(this.m_objThreadCallback, this, nIndexNumber, strBondKey, strWorkSpaceBondData, true);
                                }
                                else if (strInstCondition == "STEP CPN SINKABLE")
                                {
                                    m_objThreadCallback = CalculationForSinkableStepRateBond;
                                    m_objSingleTonThread.AddTaskToThreadProcess(this.m_objThreadCallback, this, nIndexNumber, strBondKey, strWorkSpaceBondData, true);
                                }
                                else if (strInstCondition == "FIXED BULLET" || strInstCondition == "FIXED PERP" || strInstCondition == "FLOATING BULLET")
                                {
                                    // The Excel-aware calculation is chosen whenever
                                    // CUIFunctions.GetExcelApplicationType returns a non-null
                                    // type; otherwise the plain fixed-rate calculation runs.
                                    officeType = CUIFunctions.GetExcelApplicationType();
                                    if (officeType != null)
                                    {
                                        m_objThreadCallback = CalculationForFixRateBulletBondForExcel;
                                    }
                                    else
                                    {
                                        m_objThreadCallback = CalculationForFixRateBulletBond;
                                    }
                                    m_objSingleTonThread.AddTaskToThreadProcess(this.m_objThreadCallback, this, nIndexNumber, strBondKey, strWorkSpaceBondData, true);
                                }
                                else if (strInstCondition == "STEP CPN BULLET" || strInstCondition == "STEP CPN PERP")
                                {
                                    
                                    m_objThreadCallback = CalculationForStepRateBond;
                                    m_objSingleTonThread.AddTaskToThreadProcess(this.m_objThreadCallback, this, nIndexNumber, strBondKey, strWorkSpaceBondData, true);
                                }


                            }
                        }
                        catch (Exception e)
                        {
                            // Logs the entry's failure and continues with the next workspace
                            // entry.
                            CErrorLog.WriteLog(m_strFormName, "FillDataTableFromWorkSpace1()", e.Message, 3);
                        }
                    }
                    // The list is cleared once all entries are handled, so a later call does not
                    // append the same rows again.
                    m_objArrayListWorkspaceKey.Clear();
                    // Calculation, settlement-date and refresh controls are enabled only once the
                    // table holds at least one row, including rows that were already there before
                    // this call.
                    if (m_objDataTable.Rows.Count > 0)
                    {
                        m_btnCalculate.Enabled = true;
                        m_TPDateTimePickerSettDate.Enabled = true;
                        m_btnRefresh.Enabled = true;
                        m_bIsCalculative = true;
                    }
                    // Subscribes the SB keys gathered in this pass, normally the last one left
                    // after the earlier flushes, but only when IsHashKeyExist says a request is
                    // needed.
                    if (m_ArrKeys.Count > 0)
                    {
                        // GetEventBCastRequestEvnt refreshes m_objArrayListKeyCheck, which IsHashKeyExist uses to decide
                        // whether a subscription request is needed.
                        if (null != GetEventBCastRequestEvnt)
                        {
                            m_objArrayListKeyCheck = GetEventBCastRequestEvnt();
                        }
                        bool bistoReqest;
                        bistoReqest = IsHashKeyExist(m_ArrKeys);
                        if (bistoReqest)
                        {
                            for (int nTempIndex = 0; nTempIndex < m_ArrKeys.Count; nTempIndex++)
                            {
                                string strSubscribeStringValue;
                                strSubscribeStringValue = Convert.ToString(m_ArrKeys[nTempIndex]);
                                SendEventBCastRequestEvnt(this, strSubscribeStringValue);
                            }
                        }
                    }
                }
                if (m_objDataTable.Rows.Count > 0)
                {
                    // A non-empty m_strDescr suppresses one title update and is then cleared, so
                    // the next load builds the title again. Otherwise Tag and Text come from the
                    // first row, e.g. exchange "EX", description "D", redemption "R", coupon "C"
                    // give "EX - D/R/C".
                    if (m_strDescr == "")
                    {
                        this.Tag = (m_objDataTable.Rows[0][TERMINAL_COLUMN_SEXCHANGE].ToString()) + " - " + (m_objDataTable.Rows[0][TERMINAL_COLUMN_BOND_DESC].ToString()) + "/" + (m_objDataTable.Rows[0][TERMINAL_COLUMN_REDEM_TYPE].ToString()) + "/" + (m_objDataTable.Rows[0][TERMINAL_COLUMN_CPN_TYPE].ToString());
                        this.Text = (m_objDataTable.Rows[0][TERMINAL_COLUMN_SEXCHANGE].ToString()) + " - " + (m_objDataTable.Rows[0][TERMINAL_COLUMN_BOND_DESC].ToString()) + "/" + (m_objDataTable.Rows[0][TERMINAL_COLUMN_REDEM_TYPE].ToString()) + "/" + (m_objDataTable.Rows[0][TERMINAL_COLUMN_CPN_TYPE].ToString());
                    }
                    else
                    {
                        m_strDescr = string.Empty;
                    }
                }

            }
            catch (Exception e)
            {
                // Failures outside the per-entry try, such as in enabling controls or building the
                // title, are logged here and end the load.
                CErrorLog.WriteLog(m_strFormName, "FillDataTableFromWorkSpace()", e.Message, 3);
            }
        }
        #endregion Method
        #region ButtonClick
        /// <summary>
        /// Replaces the row at m_nRowNumber with a newly entered row at the same index and reruns
        /// the output for it; -1 means no row is selected and nothing happens.
        /// </summary>
        private void m_btnModify_Click(object sender, EventArgs e)
        {
            try
            {
                int nSelectedRow = m_nRowNumber;

                if (nSelectedRow != -1)
                {
                    if (m_objDataTable.Rows.Count > 0)
                    {
                        // A matured or no-longer-available bond cannot be modified while
                        // auto-update is checked; the user is told and the row is left as it is.
                        if (Convert.ToString(m_objDataTable.Rows[nSelectedRow][TERMINAL_COLUMN_CUSTOM]) == "BM/NLA" && m_CheckBoxAutoUpdate.Checked == true)
                        {
                            CTopMostMessageBox.Show(SBM_NLA_STRING, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                    DataRow infoDataRow = m_objDataTable.NewRow();
                    // Input is collected before anything is deleted, so a -1 result leaves the
                    // table unchanged.
                    if (-1 == CallFunctionForInput(ref infoDataRow, 3))
                    {
                        return;
                    }

                    //Delete selected row and insert new row with same index
                    DeleteRowInGridView();
                    // The old row is deleted first, so inserting at nSelectedRow puts the new row
                    // back in the same position and the rows below keep their indexes.
                    m_objDataTable.Rows.InsertAt(infoDataRow, nSelectedRow);
                    DataTable dtTable = new DataTable();
                    dtTable = m_objDataTable.Copy();
                    m_btnRefresh.Enabled = true;
                    // The output is recalculated for the same index that now holds the new row.
                    CallFunctionForOutput(nSelectedRow);
                }
            }
            catch (Exception e1)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnModify_Click()", e1.Message, 3);
            }
        }
        /// <summary>
        /// The schedule window opens only if a handler is attached; GetEventBondScheduleInfoEvnt fills the data set using the
        /// schedule code from the last loaded coupon bond.
        /// </summary>
        private void m_btnScheduleDateInfo_Click(object sender, EventArgs e)
        {
            if (null != EventScheduleDateInfoformShowEvnt)
            {
                DataSet m_objScheduleDataSet = new DataSet();
                if (null != GetEventBondScheduleInfoEvnt)
                {
                    GetEventBondScheduleInfoEvnt(m_nTPNTCode, ref m_objScheduleDataSet);
                }
                // If the handler sets the data set to null through the ref argument, the schedule
                // window is not shown; with no info handler an empty data set is shown.
                if ((null != m_objScheduleDataSet))
                {
                    EventScheduleDateInfoformShowEvnt(this, m_objScheduleDataSet);
                }
            }

        }
        #region SetScheduleDate Function
        public void SetScheduleDate(string f_strScheduleDate)
        {
            try
            {
                System.DateTime test = DateTime.Parse(f_strScheduleDate, CultureInfo.InvariantCulture);
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "SetScheduleDate()", e.Message, 3);
            }
        }
        #endregion
        private void m_btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // m_strActualKeyInfo is pipe-delimited: field 0 is the segment, 1 the instrument
                // type, 3 the symbol (or ISIN for segment 24) and 6 the symbol for segment 24. An
                // empty key does nothing.
                if (m_strActualKeyInfo.Length > 0)
                {
                    string[] m_strSendKey;
                    m_strSendKey = m_strActualKeyInfo.Split('|');
                    int nSegmentID = Convert.ToInt32(m_strSendKey[0]);
                    int nInstType = Convert.ToInt32(m_strSendKey[1]);
                    // For example "26|2|123|ABC" sets m_strSymbol to "ABC". Segments 4, 24 and 26
                    // with other instrument types keep the current symbol and still request.
                    switch (nSegmentID)
                    {
                        case 4:
                            switch (nInstType)
                            {
                                case 4:
                                    m_strSymbol = Convert.ToString(m_strSendKey[3]);
                                    break;
                                case 5:
                                    m_strSymbol = Convert.ToString(m_strSendKey[3]);
                                    break;
                            }
                            break;
                        case 26:
                            if (nInstType == 2)
                            {
                                m_strSymbol = Convert.ToString(m_strSendKey[3]);
                            }
                            break;
                        case 24:
                            if (nInstType == 1)
                            {
                                m_strISIN = Convert.ToString(m_strSendKey[3]);
                                m_strSymbol = Convert.ToString(m_strSendKey[6]);
                            }
                            break;
                        // Any other segment returns before the segment, type and key members are
                        // changed, so no request is sent.
                        default:
                            return;
                    }
                    m_nSegmentId = nSegmentID;
                    m_nInstrumentType = nInstType;
                    m_strKeyInfo = m_strActualKeyInfo;
                    if (m_strKeyInfo != "")
                    {
                        // The request is sent only after the segment, type and key members are
                        // updated, since FormAndProcessRequest(2) is called with only a mode.
                        FormAndProcessRequest(2);
                    }
                }
            }
            catch (Exception e1)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnRefresh_Click()", e1.Message, 3);
            }
        }
        /// <summary>
        /// Runs the search window with a copy of the subscribed keys and sends one
        /// sensitivity-analysis request for each key it returns, one after another.
        /// </summary>
        private void m_btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                m_dtTable.Clear();
                m_objKeyArray.Clear();
                // A copy of m_ArrKeys is passed, so changes made by the search window do not alter
                // m_ArrKeys itself.
                foreach (string m_objkey in m_ArrKeys)
                {
                    m_objKeyArray.Add(m_objkey);
                }
                // m_eventGetBondViewSearchWindow may change the key list; the loop below uses the list it returns.
                m_eventGetBondViewSearchWindow(0, ref m_objKeyArray);
                m_bIsBondSearch = true;
                // m_nTempCount is reset here and reported after the loop as the number of
                // unsupported bonds, so only the calls made inside the loop add to it.
                m_nTempCount = 0;
                foreach (string m_strKeyOfForm in m_objKeyArray)
                {
                    string[] m_strKeyInfo1;
                    string m_strRequestString;
                    m_strKeyInfo1 = m_strKeyOfForm.Split('|');
                    m_nSegmentId = Convert.ToInt32(m_strKeyInfo1[0]);
                    m_nInstrumentType = Convert.ToInt32(m_strKeyInfo1[1]);
                    // Segment 24 keys carry the ISIN in field 3 and the symbol in field 6;
                    // segments 26 and 4 carry a numeric token in field 2 and the symbol in field
                    // 3. For any other segment these members keep the previous key's values.
                    if (m_nSegmentId == 24)
                    {
                        m_strISIN = m_strKeyInfo1[3];
                        m_strSymbol = m_strKeyInfo1[6];
                        m_strKeyInfo = m_strKeyOfForm;
                    }
                    if (m_nSegmentId == 26)
                    {
                        m_nToken = Convert.ToInt32(m_strKeyInfo1[2]);
                        m_strSymbol = m_strKeyInfo1[3];
                        m_strKeyInfo = m_strKeyOfForm;
                    }
                    if (m_nSegmentId == 4)
                    {
                        m_nToken = Convert.ToInt32(m_strKeyInfo1[2]);
                        m_strSymbol = m_strKeyInfo1[3];
                        m_strKeyInfo = m_strKeyOfForm;
                    }
                    m_strRequestString = "";
                    m_stRequestStructure = new tagInfoFeedRequestStructure();
                    m_stRequestStructure.l_btUserId = null;
                    m_stRequestStructure.l_btUserKey = null;
                    m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_BOND_SENSITIVE_ANALYSIS_INFO);
                    m_stRequestStructure.l_nSegmentId = m_nSegmentId;
                    m_stRequestStructure.l_nInstrumentType = m_nInstrumentType;
                    // A -1 result leaves the whole handler, so later keys are not requested,
                    // m_bIsBondSearch stays true and no unsupported-bond count is shown.
                    if (-1 == FillFilterCriteria(ref m_strRequestString, 1))
                    {
                        return;
                    }
                    m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(m_strRequestString);
                    // A filter containing "@NSE" forces segment 26 and instrument type 2 in the
                    // request, whatever segment the key had.
                    if (m_strRequestString.Contains("@NSE"))
                    {
                        m_stRequestStructure.l_nSegmentId = 26;
                        m_stRequestStructure.l_nInstrumentType = 2;
                    }
                    // Each request fills m_objDataSet through the ref argument, and
                    // CallBackOnMainThread handles it before the next key overwrites it.
                    RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                    CallBackOnMainThread();
                }
                m_bIsBondSearch = false;
                // The message appears only when at least one bond was counted as unsupported
                // during the loop.
                if (m_nTempCount > 0)
                {
                    CTopMostMessageBox.Show(m_nTempCount + " Bond(s) are not supported.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception e1)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnSearch_Click()", e1.Message, 3);
            }
        }

        #region Link Button
        /// <summary>
        /// Event will fire when Link/UnLink button will Click.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        public void m_ButtonLinkUnlink_Click(object sender, EventArgs e)
        {
            // IsLink decides the direction: false links the form and true unlinks it, and the
            // button then shows the opposite action.
            if (false == IsLink)
            {
                IsLink = true;
                AttachLinkEvent(this);
                // The image and tooltip show the action the next click will perform, so a linked
                // form shows Unlink.
                this.m_ButtonLinkUnlink.BackgroundImage = Resources.Unlink;
                this.m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                m_objToolTip.SetToolTip(this.m_ButtonLinkUnlink, "Unlink");
            }
            else
            {
                // This test always passes in the else branch, because IsLink is a bool that is not
                // false here.
                if (true == IsLink)
                {
                    IsLink = false;
                    AttachUnLinkEvent(this);
                    this.m_ButtonLinkUnlink.BackgroundImage = Resources.Link;
                    this.m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(this.m_ButtonLinkUnlink, "Link");
                }
            }
        }
        #endregion

        #region Addittional                       
        /// <summary>
        /// Builds a two-column HTML table from the current text of the form's labels, text boxes
        /// and pickers, with primary and yield info on the left and calculated values on the right,
        /// and sends it to the printer through a WebBrowser created for the purpose.
        /// </summary>
        private void CaptureScreen()
        {
            WebBrowser webBrowser1 = new WebBrowser();
            StringBuilder sbHtml = new StringBuilder();
            sbHtml.Append("<html><body><div align='center' width='50%'>");
            sbHtml.Append("<table border='1' width='100%'>");
            sbHtml.Append("<tr><td colspan='4'><b> Bond Name:" + this.Text + "</b></td></tr>");
            sbHtml.Append("<tr><td colspan='2' style='text-align:center;width:50%'><b>Primary Info</b></td><td colspan='2' style='text-align:center;width:50%'><b>Calculated Values</b></td></tr>");
            sbHtml.Append("<tr><td style='text-align:left;' ><b>Price:</b></td><td style='text-align:right;'>" + m_TPTextBoxLTP.Text + "</td><td style='text-align:left;'><b>Duration:</b></td><td style='text-align:right;'>" + m_LabelDuration.Text + "</td></tr>");
            sbHtml.Append("<tr><td style='text-align:left;'><b>Coupon(%):</b> </td><td style='text-align:right;'>" + m_LabelCouponRate.Text + "</td><td style='text-align:left;'><b>Mod Duration:</b></td><td style='text-align:right;'>" + m_LabelModDuration.Text + "</td></tr>");
            sbHtml.Append("<tr><td style='text-align:left;'><b>ISIN:</b></td><td style='text-align:right;'>" + m_labelISIN.Text + "</td><td style='text-align:left;'><b>Convexity:</b></td><td style='text-align:right;'>" + m_LabelConvexity.Text + "</td></tr>");
            sbHtml.Append("<tr><td style='text-align:left;' ><b>Payment Frequency:</b></td><td style='text-align:right;'>" + m_LabelPaymentFrequency.Text + "</td><td style='text-align:left;' ><b>PVBP:</b></td><td style='text-align:right;'>" + m_LabelPVBP.Text + "</td></tr>");
            sbHtml.Append("<tr><td style='text-align:left;'><b>Day Convention:</b></td><td style='text-align:right;'>" + m_TPComboBoxDayConvention.Text + "</td><td style='text-align:left;'><b>PVBP Up:</b></td><td style='text-align:right;'>" + m_LabelPVBPUp.Text + "</td></tr>");
            sbHtml.Append("<tr><td style='text-align:left;'><b>Settlement Date:</b></td><td style='text-align:right;'>" + m_TPDateTimePickerSettDate.Text + "</td><td style='text-align:left;'><b>PVBP Down:</b></td><td style='text-align:right;'>" + m_LabelPVBPDown.Text + "</td></tr>");
            sbHtml.Append("<tr><td style='text-align:left;'><b>Maturity Date:</b></td><td style='text-align:right;'>" + m_TPDateTimePickerMatDate.Text + "</td><td style='text-align:left;'><b>Accrued Days:</b></td><td style='text-align:right;'>" + m_LabelAccrueddays.Text + "</td></tr>");
            sbHtml.Append("<tr><td colspan='2'><b>Yield Info.</b></td><td style='text-align:left;'><b>Accrued Amount:</b></td><td style='text-align:right;'>" + m_LabelAccruedAmt.Text + "</td></tr>");
            sbHtml.Append("<tr><td style='text-align:left;'><b>Current Yield:</b></td><td style='text-align:right;'>" + m_LabelCurrentYield.Text + "</td><td style='text-align:left;'><b>Total Principal:</b></td><td style='text-align:right;'>" + m_LabelTotalPrincipal.Text + "</td></tr>");
            sbHtml.Append("<tr><td style='text-align:left;'><b>YTM:</b></td><td style='text-align:right;'>" + m_TPtextBoxYTMValue.Text + "</td><td style='text-align:left;'><b>Last Coupon Date:</b></td><td style='text-align:right;'>" + m_LabelLastCouponDate.Text + "</td></tr>");
            sbHtml.Append("<tr><td style='text-align:left;'><b>Ann Eq Yield:</b></td><td style='text-align:right;'>" + m_LabelAnnualEqYield.Text + "</td><td style='text-align:left;'><b>Next Coupon Date:</b></td><td style='text-align:right;'>" + m_LabelNextCouponDate.Text + "</td></tr>");
            sbHtml.Append("<tr><td colspan='2'></td><td style='text-align:left;' ><b>Face Value:</b></td><td style='text-align:right;'>" + m_LabelFaceValue.Text + "</td></tr>");
            sbHtml.Append("</table></div></body></html>");
            // Field values are inserted as they appear on screen, so the printout matches the
            // displayed formatting.
            webBrowser1.DocumentText = sbHtml.ToString();
            webBrowser1.Document.Write(sbHtml.ToString());
            webBrowser1.Print();            
        }


        /// <summary>
        /// Draws m_objMemoryImage unscaled at the top-left corner of the printed page.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            e.Graphics.DrawImage(m_objMemoryImage, 0, 0);
        }

        private void m_TPButtonPrint_Click(object sender, EventArgs e)
        {
            CaptureScreen();
        }
        #endregion

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's components are disposed only on an explicit Dispose, not during
            // finalization; base.Dispose always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
