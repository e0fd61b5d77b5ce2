/*
 * Prepares bond-calculator input rows from the form's controls and recalculates outputs for those
 * rows when live feed ticks arrive. AddInputParameters copies the entered bond terms into a
 * DataRow and builds a pipe-separated KeyForIndex string. It reports the input as a duplicate when
 * a row with the same Key and KeyForIndex already exists. ProcessMessage decodes NSE, FIMMDA and
 * CCIL touchline messages for keys held in m_ArrKeys and keeps the last price and yield per key in
 * hash tables. It calls CalculateOutputParametersOnOnlineValue only when a value is first seen or
 * changes; that method finds auto-updated rows for the key, reads the bond type from KeyForIndex
 * and queues the matching calculation on m_objSingleTonThread.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using System.Text;

using FennoRel;
using TickerPlant_Common;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_FIMMDA;
using System.Web.Services;
using TickerPlant_CCIL;

namespace TickerPlant_UI
{
    public partial class CFrmBondCalculator : frmUIBaseAsync, IGeneralUIWindow
    {
        #region "Functions"

        /// <summary>
        /// AddInputParameters
        /// </summary>
        private short AddInputParameters(string f_strBondType, ref DataRow l_objDataRow)
        {
            // Writes the form's bond terms into l_objDataRow and builds strKeyForIndex, a '|'
            // separated string of the same inputs in a fixed field order. It then searches
            // m_objDataTable for a row with the same Key and KeyForIndex. It returns -1 when such
            // a row exists, after selecting it in the grid, and also -1 when any step throws. It
            // returns 0 otherwise; this method never adds l_objDataRow to m_objDataTable itself.
            string strKeyForIndex = "";
            string strBondStatus = "", strSettDate = "", strFaceValue = "", strRedeemDate = "";
            string strLastIPDate = "", strNextIPDate = "", strReqyield = "", strNTCode = "";
            string strStepDate = "", strStepRate = "", strOptionType = "", strDayConvention = "";
            string strYTM = "", strLtp = "";
            string strLtpOrYTM = "";
            int nDayConvention = 0;
            // Placeholder written into the key when a field has no value, such as an empty ISIN or
            // a disabled required-yield box, so that later fields keep their positions.
            string strSEVariable = "~";
            DateTime dtDefaultDate = DateTime.Parse("1-1-1980");
            string strCFDate = "";

            try
            {
                l_objDataRow[TERMINAL_COLUMN_SEXCHANGE] = m_strExchangeName;
                // Auto-update mode: the row's custom column becomes "UMP", one of the two markers
                // CalculateOutputParametersOnOnlineValue accepts, so the row is recalculated on
                // feed ticks. strLtp, strYTM and strLtpOrYTM stay empty in this mode.
                if (m_CheckBoxAutoUpdate.Checked)
                {
                    strBondStatus = "SB";
                    l_objDataRow[TERMINAL_COLUMN_CUSTOM] = "UMP";
                }
                else
                {
                    // Manual mode: a typed price wins over a typed yield. Example: LTP "0" and YTM
                    // "7.2" gives a zero price, so the yield branch runs, strLtpOrYTM becomes "Y"
                    // and the NYTM column gets 7.2. Text of "." is skipped without conversion, but
                    // other non-numeric text throws and the method returns -1.
                    strBondStatus = "CB";
                    strLtp = m_TPTextBoxLTP.Text;
                    strYTM = m_TPtextBoxYTMValue.Text;

                    if (strLtp.Trim() != "" && strLtp.Trim() != "." && Convert.ToDouble(strLtp) != 0)
                    {
                        strLtpOrYTM = "P";
                        l_objDataRow[TERMINAL_COLUMN_NPRICE] = Convert.ToDouble(strLtp);
                    }
                    else if (strYTM.Trim() != "" && strYTM.Trim() != ".")
                    {
                        strLtpOrYTM = "Y";
                        // Yield mode is chosen even for a zero yield; only the NYTM column is left
                        // unset in that case.
                        if (Convert.ToDouble(strYTM) != 0)
                            l_objDataRow[TERMINAL_COLUMN_NYTM] = Convert.ToDouble(strYTM);
                    }
                }

                // The bond status opens the key and the bond type is appended right after it. The
                // type must stay the second field, because CalculateOutputParametersOnOnlineValue
                // reads index 1 of the split key to choose the calculation.
                strKeyForIndex = strBondStatus;
                l_objDataRow[TERMINAL_COLUMN_ISS_TYPE] = m_strSecurityType;
                l_objDataRow[TERMINAL_COLUMN_REDEM_TYPE] = m_strRedemptionType;
                l_objDataRow[TERMINAL_COLUMN_CPN_TYPE] = m_strCouponType;

                // The TB security type is checked before the coupon and redemption combination. If
                // no listed combination matches, no type field is added. The day convention then
                // becomes the second field, and no online calculation branch will match the row.
                if (m_strSecurityType == "TB")
                    strKeyForIndex += '|' + "TB";

                else if ((m_strCouponType + " " + m_strRedemptionType) == "ZERO COUPON BULLET")
                    strKeyForIndex += '|' + "ZERO COUPON BULLET";

                else if ((m_strCouponType + " " + m_strRedemptionType) == "ZERO COUPON SINKABLE")
                    strKeyForIndex += '|' + "ZERO COUPON SINKABLE";

                else if ((m_strCouponType + " " + m_strRedemptionType) == "FIXED BULLET")
                    strKeyForIndex += '|' + "FIXED BULLET";

                else if ((m_strCouponType + " " + m_strRedemptionType) == "STEP CPN BULLET")
                    strKeyForIndex += '|' + "STEP CPN BULLET";

                else if ((m_strCouponType + " " + m_strRedemptionType) == "FIXED PERP")
                    strKeyForIndex += '|' + "FIXED PERP";

                else if ((m_strCouponType + " " + m_strRedemptionType) == "STEP CPN PERP")
                    strKeyForIndex += '|' + "STEP CPN PERP";

                else if ((m_strCouponType + " " + m_strRedemptionType) == "STEP CPN SINKABLE")
                    strKeyForIndex += '|' + "STEP CPN SINKABLE";

                else if ((m_strCouponType + " " + m_strRedemptionType) == "FIXED SINKABLE")
                    strKeyForIndex += '|' + "FIXED SINKABLE";

                else if ((m_strCouponType + " " + m_strRedemptionType) == "FLOATING BULLET")
                    strKeyForIndex += '|' + "FLOATING BULLET";

                // The row stores the combo's display text, while the key uses SelectedValue
                // converted to int; a null SelectedValue converts to 0.
                strDayConvention = m_TPComboBoxDayConvention.Text;
                l_objDataRow[TERMINAL_COLUMN_DAY_CONV] = strDayConvention;
                nDayConvention = Convert.ToInt32(m_TPComboBoxDayConvention.SelectedValue);
                strKeyForIndex += '|' + nDayConvention.ToString();

                // Only yield mode puts the yield here. Price mode, and auto mode where strLtp is
                // "", use the price slot, so auto mode yields "~". Numbers are parsed and
                // re-printed, so "7.50" and "7.5" give the same key text.
                if (strLtpOrYTM == "Y")
                {
                    if (strYTM == "")
                        strKeyForIndex += '|' + "~";
                    else
                        strKeyForIndex += '|' + Convert.ToDouble(strYTM).ToString();
                }
                else
                {
                    if (strLtp == "")
                        strKeyForIndex += '|' + "~";
                    else
                        strKeyForIndex += '|' + Convert.ToDouble(strLtp).ToString();
                }
                // The redemption value goes in as raw text, while the frequency and coupon rate
                // come from fields already set on the form.
                strKeyForIndex += '|' + m_TPTextBoxRedemptionValue.Text;
                strKeyForIndex += '|' + m_nFrequency.ToString();
                strKeyForIndex += '|' + m_nCouponRate.ToString();

                // Face value text must parse as a number; blank or invalid text throws and the
                // method returns -1.
                double nFaceValue = Convert.ToDouble(m_TPTextBoxFaceValue.Text);
                l_objDataRow[TERMINAL_COLUMN_FACE_VAL] = nFaceValue;
                strKeyForIndex += '|' + nFaceValue.ToString();

                // strBondStatus is reused here to hold the issue date text. Key dates use
                // dd-MMM-yyyy, while row columns use TERMINAL_BOND_CALC_DATE_COL_FORMAT, so the
                // two representations may differ.
                strBondStatus = m_dtIssueDate.ToString("dd-MMM-yyyy");
                l_objDataRow[TERMINAL_COLUMN_ISS_DT] = m_dtIssueDate.ToString(TERMINAL_BOND_CALC_DATE_COL_FORMAT);
                strKeyForIndex += '|' + strBondStatus;

                strSettDate = m_TPDateTimePickerSettDate.Value.ToString("dd-MMM-yyyy");

                 l_objDataRow[TERMINAL_COLUMN_SETT_DATE]=m_TPDateTimePickerSettDate.Value.ToString(TERMINAL_BOND_CALC_DATE_COL_FORMAT);
                strKeyForIndex += '|' + strSettDate;

                strRedeemDate = m_TPDateTimePickerRedeemDate.Value.ToString("dd-MMM-yyyy");
                l_objDataRow[TERMINAL_COLUMN_REDEM_DT] = m_TPDateTimePickerRedeemDate.Value.ToString(TERMINAL_BOND_CALC_DATE_COL_FORMAT);
                strKeyForIndex += '|' + strRedeemDate;

                // Last and next coupon dates enter the key for every bond type, even when the
                // matching row columns are not written below.
                strLastIPDate = m_dtLastIPDate.ToString("dd-MMM-yyyy");
                strNextIPDate = m_dtNextIPDate.ToString("dd-MMM-yyyy");

                // Only coupon-bearing types get last and next coupon dates, coupon frequency and
                // coupon rate in the row. For TB and zero-coupon inputs these columns stay
                // untouched and strCFDate stays "", which leaves the final key field empty.
                if (f_strBondType == "FIXED BULLET" || f_strBondType == "FIXED PERP" || f_strBondType == "STEP CPN BULLET" || f_strBondType == "STEP CPN PERP" || f_strBondType == "FIXED SINKABLE" || f_strBondType == "STEP CPN SINKABLE" || f_strBondType == "FLOATING BULLET")
                {
                    l_objDataRow[TERMINAL_COLUMN_LC_DT] = m_dtLastIPDate.ToString(TERMINAL_BOND_CALC_DATE_COL_FORMAT);
                    l_objDataRow[TERMINAL_COLUMN_NC_DT] = m_dtNextIPDate.ToString(TERMINAL_BOND_CALC_DATE_COL_FORMAT);
                    strCFDate = m_strCouponFreq;
                    l_objDataRow[TERMINAL_COLUMN_CPN_FREQ] = m_strCouponFreq;
                    l_objDataRow[TERMINAL_COLUMN_CPN_RATE] = m_nCouponRate;
                }
                strKeyForIndex += '|' + strLastIPDate;
                strKeyForIndex += '|' + strNextIPDate;

                // An empty ISIN is stored as empty in the row but as "~" in the key.
                l_objDataRow["sISIN"] = m_strISIN;
                if (m_strISIN == "")
                    strKeyForIndex += '|' + strSEVariable;
                else
                    strKeyForIndex += '|' + m_strISIN;
               
                l_objDataRow[TERMINAL_COLUMN_BOND_DESC] = m_strIssueDesc;

                // A disabled required-yield box contributes "~". An enabled one contributes its
                // raw text, which may itself be empty.
                if (!m_TPTextBoxReqYld.Enabled)
                {
                    strKeyForIndex += '|' + strSEVariable;
                }
                else
                {
                    strReqyield = m_TPTextBoxReqYld.Text;
                    strKeyForIndex += '|' + strReqyield;
                }

                // strFaceValue is reused to carry the first coupon date, filled only for the
                // coupon-bearing types; other types get an empty field.
                strFaceValue = "";
                if (f_strBondType == "FIXED BULLET" || f_strBondType == "FIXED PERP" || f_strBondType == "STEP CPN BULLET" || f_strBondType == "STEP CPN PERP" || f_strBondType == "FIXED SINKABLE" || f_strBondType == "STEP CPN SINKABLE" || f_strBondType == "FLOATING BULLET")
                {
                    strFaceValue = m_dtFirstCouponDate.ToString("dd-MMM-yyyy");
                }
                strKeyForIndex += '|' + strFaceValue;
                strKeyForIndex += '|' + m_dtMaturityDate.ToString("dd-MMM-yyyy");
                strKeyForIndex += '|' + m_dtFirstSettDate.ToString("dd-MMM-yyyy");
                // The mode marker is "P", "Y" or "" in auto mode. It keeps a number typed as a
                // yield distinct from the same number typed as a price, since both use the same
                // key slot.
                strKeyForIndex += '|' + strLtpOrYTM;
                strKeyForIndex += '|' + m_nTPNTCode.ToString();

                strStepDate = "";
                strStepRate = "";
                strOptionType = m_strOptionType;
                // Step-coupon types alone fill the step date and rate. The row's step rate is
                // rounded to m_nRoundOffConstant places, while the key uses the unrounded
                // m_nStepRate text.
                if (f_strBondType == "STEP CPN BULLET" || f_strBondType == "STEP CPN PERP" || f_strBondType == "STEP CPN SINKABLE")
                {
                    strStepDate = m_dtStepDate.ToString("dd-MMM-yyyy");
                    strStepRate = m_nStepRate.ToString();
                    l_objDataRow[TERMINAL_COLUMN_STEP_DATE] = m_dtStepDate.ToString(TERMINAL_BOND_CALC_DATE_COL_FORMAT);
                    l_objDataRow[TERMINAL_COLUMN_STEP_RATE] = Math.Round(m_nStepRate, m_nRoundOffConstant);
                }
                // Option type is written to the row for every bond type, empty or not.
                l_objDataRow["sOptionType"] = strOptionType;


                // The trailing fields repeat the descriptive attributes. Changing them changes
                // KeyForIndex and so the duplicate check.
                strKeyForIndex += '|' + strStepDate;
                strKeyForIndex += '|' + strStepRate;
                strKeyForIndex += '|' + strOptionType;
                strKeyForIndex += '|' + m_strExchangeName;
                strKeyForIndex += '|' + m_strIssueDesc;
                strKeyForIndex += '|' + m_strSecurityType;
                strKeyForIndex += '|' + m_strRedemptionType;
                strKeyForIndex += '|' + m_strCouponType;
                strKeyForIndex += '|' + strCFDate;

                // NSE keys are rewritten in place to four fields: two fixed leading values, the
                // third original field, and the fourth field cut at '@'. Example: "a|b|77|XYZ@NSE"
                // becomes "4|5|77|XYZ". The field m_strActualKeyInfo itself is replaced, so later
                // calls see the rewritten form.
                if (m_strActualKeyInfo.Contains("@NSE"))
                {
                    String[] strKeyInfoArr = m_strActualKeyInfo.Split('|');
                    string strSegId = "4";
                    string strInstrumentType = "5";
                    string strFTCode = strKeyInfoArr[2];
                    string strISINorSymbol = strKeyInfoArr[3].Split('@')[0];

                    m_strActualKeyInfo = (strSegId + '|' + strInstrumentType + '|' + strFTCode + '|' + strISINorSymbol);
                }
                // Key identifies the instrument on the feed, while KeyForIndex identifies this
                // exact set of inputs. A row is a duplicate only when both match.
                l_objDataRow["Key"] = m_strActualKeyInfo;
                l_objDataRow["KeyForIndex"] = strKeyForIndex;

                // Linear scan of the table. The matching table index is then used as a grid row
                // index, so grid rows are expected to be in the same order as m_objDataTable rows.
                int L_nCounter = 0;
                bool f_bflag = false;
                for (L_nCounter = 0; L_nCounter < m_objDataTable.Rows.Count; L_nCounter++)
                {
                    if (Convert.ToString(m_objDataTable.Rows[L_nCounter]["Key"]) == m_strActualKeyInfo && Convert.ToString(m_objDataTable.Rows[L_nCounter]["KeyForIndex"]) == strKeyForIndex)
                    {
                        f_bflag = true;
                        break;
                    }
                }
                // On a duplicate the existing grid row is selected and the grid gets focus, so the
                // user sees the earlier calculation instead of a new row.
                if (f_bflag)
                {
                    if (m_dgvGridView.Rows.Count >= 0)
                        m_dgvGridView.Rows[L_nCounter].Selected = true;    

                    m_dgvGridView.Focus();    
                    return -1;
                }
                // 0 means no equal row was found and the caller may go on with the new input.
                return 0;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "AddInputParameters()",
                              exp.Message, (short)eLogType.L_ERROR_LOG_TYPE);
                return -1;
            }
        }

        /// <summary>
        /// CalculateOutputParametersOnOnlineValue
        /// </summary>
        /// <param name="f_strKey"></param>
        private void CalculateOutputParametersOnOnlineValue(string f_strKey)
        {
            // For every row of m_objDataTable whose Key equals f_strKey, queues a background
            // calculation on m_objSingleTonThread. The task gets the row index, the feed key, the
            // row's KeyForIndex and false. The method does not wait for the work to finish.
            string strKey = "";
            try
            {
                string strBondStatus = "";
                string[] strTemp = null;
                for (int nCounter = 0; nCounter < m_objDataTable.Rows.Count; nCounter++)
                {
                    if (Convert.ToString(m_objDataTable.Rows[nCounter]["Key"]) == f_strKey)
                    {
                        // Only rows marked "UMY" or "UMP" react to feed values; AddInputParameters
                        // marks auto-update rows "UMP". Manually entered rows are skipped.
                        if (Convert.ToString(m_objDataTable.Rows[nCounter][TERMINAL_COLUMN_CUSTOM]) == "UMY" ||
                            Convert.ToString(m_objDataTable.Rows[nCounter][TERMINAL_COLUMN_CUSTOM]) == "UMP")
                        {
                            try
                            {
                                strKey = Convert.ToString(m_objDataTable.Rows[nCounter]["KeyForIndex"]);
                            }
                            catch (Exception exp)
                            {
                                CErrorLog.WriteLog(m_strFormName, "CalculateOutputParametersOnOnlineValue1()",
                                              exp.Message, (short)eLogType.L_ERROR_LOG_TYPE);
                            }
                            try
                            {
                                strTemp = strKey.Split('|');
                            }
                            catch (Exception exp)
                            {
                                CErrorLog.WriteLog(m_strFormName, "CalculateOutputParametersOnOnlineValue2()",
                                             exp.Message, (short)eLogType.L_ERROR_LOG_TYPE);
                            }

                            // The bond type is the second '|' field of KeyForIndex. Example:
                            // "SB|FIXED BULLET|…" selects "FIXED BULLET". With fewer than two
                            // fields strBondStatus is not assigned here.
                            if (strTemp.Length > 1)
                            {
                                try
                                {
                                    strBondStatus = strTemp[1];
                                }
                                catch (Exception exp)
                                {
                                    CErrorLog.WriteLog(m_strFormName, "CalculateOutputParametersOnOnlineValue3()",
                                         exp.Message, (short)eLogType.L_ERROR_LOG_TYPE);
                                }
                            }

                            // Each branch has its own try, so a failure to queue one row is logged
                            // under a numbered tag and the loop goes on to the next row.
                            if (strBondStatus == "TB")
                            {
                                try
                                {
                                    // The callback is stored in the shared m_objThreadCallback
                                    // field and then passed to the thread queue together with this
                                    // form as the target.
                                    m_objThreadCallback = new ThreadCallback(CalculationForTBillBondBullet);
                                    m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this,
                                                                  new object[] { nCounter, f_strKey, strKey, false });
                                }
                                catch (Exception exp)
                                {
                                    CErrorLog.WriteLog(m_strFormName, "CalculateOutputParametersOnOnlineValue4()",
                                                        exp.Message, (short)eLogType.L_ERROR_LOG_TYPE);
                                }
                            }

                            else if (strBondStatus == "ZERO COUPON BULLET")
                            {
                                try
                                {
                                    m_objThreadCallback = new ThreadCallback(CalculationForZeroCouponBondBullet);
                                    m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this,
                                                          new object[] { nCounter, f_strKey, strKey, false });
                                }
                                catch (Exception exp)
                                {
                                    CErrorLog.WriteLog(m_strFormName, "CalculateOutputParametersOnOnlineValue5()",
                                                        exp.Message, (short)eLogType.L_ERROR_LOG_TYPE);
                                }
                            }

                            else if (strBondStatus == "ZERO COUPON SINKABLE")
                            {
                                try
                                {
                                    m_objThreadCallback = new ThreadCallback(CalculationForZeroCouponBondSinkable);
                                    m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this,
                                                          new object[] { nCounter, f_strKey, strKey, false });
                                }
                                catch (Exception exp)
                                {
                                    CErrorLog.WriteLog(m_strFormName, "CalculateOutputParametersOnOnlineValue6()",
                                                        exp.Message, (short)eLogType.L_ERROR_LOG_TYPE);
                                }
                            }

                            else if (strBondStatus == "FIXED SINKABLE")
                            {
                                try
                                {
                                    m_objThreadCallback = new ThreadCallback(CalculationForFixRateSinkableBond);
                                    m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this,
                                                          new object[] { nCounter, f_strKey, strKey, false });
                                }
                                catch (Exception exp)
                                {
                                    CErrorLog.WriteLog(m_strFormName, "CalculateOutputParametersOnOnlineValue7()",
                                                        exp.Message, (short)eLogType.L_ERROR_LOG_TYPE);
                                }
                            }

                            else if (strBondStatus == "STEP CPN SINKABLE")
                            {
                                try
                                {
                                    m_objThreadCallback = new ThreadCallback(CalculationForSinkableStepRateBond);
                                    m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this,
                                                          new object[] { nCounter, f_strKey, strKey, false });
                                }
                                catch (Exception exp)
                                {
                                    CErrorLog.WriteLog(m_strFormName, "CalculateOutputParametersOnOnlineValue8()",
                                                        exp.Message, (short)eLogType.L_ERROR_LOG_TYPE);
                                }
                            }

                            else if (strBondStatus == "FIXED BULLET" || strBondStatus == "FIXED PERP" || strBondStatus == "FLOATING BULLET")
                            {

                                // Fixed bullet, fixed perpetual and floating bullet share one
                                // calculation. GetExcelApplicationType is called on every
                                // dispatch; a non-null result selects the Excel variant, otherwise
                                // the plain one runs.
                                try
                                {
                                    officeType = CUIFunctions.GetExcelApplicationType();

                                    if (officeType != null)
                                        m_objThreadCallback = new ThreadCallback(CalculationForFixRateBulletBondForExcel);
                                    else
                                        m_objThreadCallback = new ThreadCallback(CalculationForFixRateBulletBond);

                                    m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this,
                                                          new object[] { nCounter, f_strKey, strKey, false });
                                }
                                catch (Exception exp)
                                {
                                    CErrorLog.WriteLog(m_strFormName, "CalculateOutputParametersOnOnlineValue9()",
                                                        exp.Message, (short)eLogType.L_ERROR_LOG_TYPE);
                                }
                            }

                            else if (strBondStatus == "STEP CPN BULLET" || strBondStatus == "STEP CPN PERP")
                            {
                                try
                                {
                                    // Step bullet and step perpetual bonds share this calculation;
                                    // step sinkable bonds use their own branch above.
                                    m_objThreadCallback = new ThreadCallback(CalculationForStepRateBond);
                                    m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this,
                                                          new object[] { nCounter, f_strKey, strKey, false });
                                }
                                catch (Exception exp)
                                {
                                    CErrorLog.WriteLog(m_strFormName, "CalculateOutputParametersOnOnlineValue10()",
                                                        exp.Message, (short)eLogType.L_ERROR_LOG_TYPE);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // An exception outside the inner try blocks ends the scan, so rows after the
                // failing one are not queued for this tick.
                CErrorLog.WriteLog(m_strFormName, "CalculateOutputParametersOnOnlineValue()",
                              exp.Message, (short)eLogType.L_ERROR_LOG_TYPE);
            }
        }

        /// <summary>
        /// IsHashKeyExist
        /// Checks weather the keys are available or not
        /// </summary>
        /// <param name="f_arrayKey"></param>
        /// <returns></returns>
        public bool IsHashKeyExist(ArrayList f_arrayKey)
        {
            // m_objArrayListKeyCheck holds three slots: [0] a limit convertible from its text, [1]
            // a pointer stored as a boxed int, and [2] a Hashtable of keys already counted. A slot
            // of another type throws here, and nothing in this method catches it.
            double nKeyCount = Convert.ToInt32(m_objArrayListKeyCheck[0].ToString());
            double nPtr = (int)m_objArrayListKeyCheck[1];
            Hashtable htKeyValues = new Hashtable();
            htKeyValues = (Hashtable)m_objArrayListKeyCheck[2];

            int nTemper = 0;
            // Quick path: if the pointer plus all incoming keys stays within the limit, it returns
            // true without checking which keys are new. Otherwise only keys absent from the table
            // are counted in nTemper.
            if (nPtr > ((nKeyCount) - (f_arrayKey.Count)))
            {
                foreach (string strKey in f_arrayKey)
                {
                    if (!htKeyValues.Contains(strKey))
                    {
                        nTemper++;
                    }
                }
            }
            else
                return true;

            // Example: limit 100, pointer 98, five keys of which one is new gives 100 - (98 + 1) =
            // 1 and returns true. Three new keys would give -1 and return false.
            if ((nKeyCount - (nPtr + nTemper)) >= 0)
                return true;

            return false;

        }

        /// <summary>
        /// Routes one feed message by segment, then by instrument type, to price and yield handling
        /// for keys this form watches. It returns 0 when the message is handled or ignored,
        /// including unknown segments and instrument types. It returns -1 when the CCIL key cannot
        /// be built or any exception occurs.
        /// </summary>
        public short ProcessMessage(CGeneralMessage f_objGeneralMessage, short f_OnlineFlag)
        {
            int nSegId;
            int nInstrumentType;
            int nMessageCode;
            double nLastTradedPriceValue;
            double nLastTradedYieldValue;
            string sKey;
            try
            {
                nLastTradedPriceValue = 0;
                nLastTradedYieldValue = 0;
                sKey = "";

                nSegId = f_objGeneralMessage.GetSegmentId();
                nInstrumentType = f_objGeneralMessage.GetInstrumentType();
                nMessageCode = f_objGeneralMessage.GetMsgCode();

                string strSymbol;
                int nFTCode;

                // Each case casts the message to its concrete touchline class. A message whose
                // class does not match its segment and instrument codes throws and yields -1.
                switch (nSegId)
                {
                    case (int)CExchangeSegment.SEGMENT_NSE:
                        switch (nInstrumentType)
                        {
                            case (int)eNSEFIMInstrumentType.IFNSEFIMINST_TYPE_WDM:
                                CTickerPlantNSEWDMTouchline objTickerPlantNSEWDMTouchline = (CTickerPlantNSEWDMTouchline)f_objGeneralMessage;
                                strSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantNSEWDMTouchline.m_btSymbol);
                                nFTCode = objTickerPlantNSEWDMTouchline.m_nFTCode;

                                // The key is built from segment, instrument type, FT code and the
                                // trimmed symbol bytes. Messages whose key is not in m_ArrKeys are
                                // dropped.
                                CNSEWDMTouchlineDetail.CreateKey(nSegId, nInstrumentType, nFTCode, Encoding.ASCII.GetBytes(strSymbol), ref sKey);

                                if (m_ArrKeys.Contains(sKey))
                                {
                                    // With f_OnlineFlag 0 the first multiplier seen for the key is
                                    // recorded. With any other flag the recorded multiplier
                                    // overwrites the one in the message object. Later ticks are
                                    // therefore scaled like the first one; with a recorded 0.01, a
                                    // close of 10050 becomes 100.5.
                                    if (f_OnlineFlag == 0)
                                    {
                                        if (!m_objNSEWDMPriceMultiplierHashTable.ContainsKey(sKey))
                                            m_objNSEWDMPriceMultiplierHashTable[sKey] = objTickerPlantNSEWDMTouchline.m_nPriceMultiplier;
                                    }
                                    else if (m_objNSEWDMPriceMultiplierHashTable.ContainsKey(sKey))
                                    {
                                        objTickerPlantNSEWDMTouchline.m_nPriceMultiplier = Convert.ToDouble(m_objNSEWDMPriceMultiplierHashTable[sKey]);
                                    }

                                    // This instrument type uses the close price only; no yield is
                                    // tracked for it.
                                    nLastTradedPriceValue = (objTickerPlantNSEWDMTouchline.m_objTickerPlantNSEWDMOHLC.m_nClosePrice * objTickerPlantNSEWDMTouchline.m_nPriceMultiplier);

                                    // A zero price is ignored. Mode "P" is recorded only if the
                                    // key has no mode yet, and this path does not check an
                                    // existing mode before updating the price.
                                    if (nLastTradedPriceValue != 0)
                                    {
                                        if (!m_objLTPorLTYStringHashTable.ContainsKey(sKey))
                                            m_objLTPorLTYStringHashTable[sKey] = "P";

                                        // Recalculation runs for the first value of a key or when
                                        // the value differs from the stored one; a repeated equal
                                        // price does nothing.
                                        if (m_objLTPHashTable.ContainsKey(sKey))
                                        {
                                            if (nLastTradedPriceValue != Convert.ToDouble(m_objLTPHashTable[sKey]))
                                            {
                                                m_objLTPHashTable[sKey] = nLastTradedPriceValue;
                                                CalculateOutputParametersOnOnlineValue(sKey);
                                            }
                                        }
                                        else
                                        {
                                            m_objLTPHashTable.Add(sKey, nLastTradedPriceValue);
                                            CalculateOutputParametersOnOnlineValue(sKey);
                                        }
                                    }
                                }
                                break;

                            case (int)eNSEFIMInstrumentType.IFNSEFIMINST_TYPE_CORP:
                                CTickerPlantNSECORPBONDTouchline objTickerPlantNSECORPBondTouchline = (CTickerPlantNSECORPBONDTouchline)f_objGeneralMessage;
                                string strISIN = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantNSECORPBondTouchline.m_btFIMSymbol);
                                nFTCode = objTickerPlantNSECORPBondTouchline.m_nFTCode;

                                CNSECORPBONDTouchlineDetail.CreateKey(nSegId, nInstrumentType, nFTCode,
                                    System.Text.Encoding.ASCII.GetBytes(strISIN), ref sKey);
                                if (m_ArrKeys.Contains(sKey))
                                {
                                    // Corporate bond price and yield are both multiplied by the
                                    // multiplier; the price is rounded to 4 places. Example: with
                                    // multiplier 0.01, a yield of 745 becomes 7.45.
                                    nLastTradedPriceValue = Math.Round((objTickerPlantNSECORPBondTouchline.m_nLastTradePrice * objTickerPlantNSECORPBondTouchline.m_nPriceMultiplier), 4);
                                    nLastTradedYieldValue = objTickerPlantNSECORPBondTouchline.m_nLastTradeYield * objTickerPlantNSECORPBondTouchline.m_nPriceMultiplier;

                                    // The first nonzero value decides the key's mode, and later
                                    // ticks update only that side. Example: first tick with price
                                    // 101.2 and yield 7.1 stores "P", so the yield block below is
                                    // skipped. A first tick with price 0 and yield 7.1 stores "Y"
                                    // instead.
                                    if (m_objLTPorLTYStringHashTable.ContainsKey(sKey) == false || Convert.ToString(m_objLTPorLTYStringHashTable[sKey]) == "P")
                                    {
                                        if (nLastTradedPriceValue != 0)
                                        {
                                            if (!m_objLTPorLTYStringHashTable.ContainsKey(sKey))
                                                m_objLTPorLTYStringHashTable[sKey] = "P";

                                            if (m_objLTPHashTable.ContainsKey(sKey))
                                            {
                                                if (nLastTradedPriceValue != Convert.ToDouble(m_objLTPHashTable[sKey]))
                                                {
                                                    m_objLTPHashTable[sKey] = nLastTradedPriceValue;
                                                    CalculateOutputParametersOnOnlineValue(sKey);
                                                }
                                            }
                                            else
                                            {
                                                m_objLTPHashTable.Add(sKey, nLastTradedPriceValue);
                                                CalculateOutputParametersOnOnlineValue(sKey);
                                            }
                                        }
                                    }

                                    // Yield side of the same rule; it runs when no mode is stored
                                    // yet or the stored mode is "Y".
                                    if (m_objLTPorLTYStringHashTable.ContainsKey(sKey) == false || Convert.ToString(m_objLTPorLTYStringHashTable[sKey]) == "Y")
                                    {
                                        if (nLastTradedYieldValue != 0)
                                        {
                                            if (!m_objLTPorLTYStringHashTable.ContainsKey(sKey))
                                                m_objLTPorLTYStringHashTable[sKey] = "Y";

                                            if (m_objLTYHashTable.ContainsKey(sKey))
                                            {
                                                if (nLastTradedYieldValue != Convert.ToDouble(m_objLTYHashTable[sKey]))
                                                {
                                                    m_objLTYHashTable[sKey] = nLastTradedYieldValue;
                                                    CalculateOutputParametersOnOnlineValue(sKey);
                                                }
                                            }
                                            else
                                            {
                                                m_objLTYHashTable.Add(sKey, nLastTradedYieldValue);
                                                CalculateOutputParametersOnOnlineValue(sKey);
                                            }
                                        }
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                        break;

                    // FIMMDA values are scaled by dividing by ten to the power of the multiplier,
                    // unlike the NSE cases which multiply. Example: 10125 with multiplier 2
                    // becomes 101.25.
                    case (int)CExchangeSegment.SEGMENT_FIMMDA:
                        switch (nInstrumentType)
                        {
                            case (int)eBENCHMARKINDEXType.BENCH_MARK_PRICES:
                                CTickerPlantFIMMDATouchline objTickerPlantFIMMDABenchMarkIndexTouchline = (CTickerPlantFIMMDATouchline)f_objGeneralMessage;
                                string sSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantFIMMDABenchMarkIndexTouchline.m_btSymbol);
                                nFTCode = objTickerPlantFIMMDABenchMarkIndexTouchline.m_nFTCode;

                                CFIMMDABenchmarkIndexTouchlineDetail.CreateKey(nSegId, nInstrumentType, nFTCode, Encoding.ASCII.GetBytes(sSymbol), ref sKey);
                                if (m_ArrKeys.Contains(sKey))
                                {
                                    nLastTradedPriceValue = objTickerPlantFIMMDABenchMarkIndexTouchline.m_nLastTradedPrice / (Math.Pow(10, objTickerPlantFIMMDABenchMarkIndexTouchline.m_nPriceMultiplier));
                                    nLastTradedYieldValue = objTickerPlantFIMMDABenchMarkIndexTouchline.m_nLastTradedYield / (Math.Pow(10, objTickerPlantFIMMDABenchMarkIndexTouchline.m_nPriceMultiplier));

                                    // Same price-or-yield mode rule as the NSE corporate case,
                                    // applied to the benchmark price and yield.
                                    if (m_objLTPorLTYStringHashTable.ContainsKey(sKey) == false || Convert.ToString(m_objLTPorLTYStringHashTable[sKey]) == "P")
                                    {
                                        if (nLastTradedPriceValue != 0)
                                        {
                                            if (!m_objLTPorLTYStringHashTable.ContainsKey(sKey))
                                                m_objLTPorLTYStringHashTable[sKey] = "P";

                                            if (m_objLTPHashTable.ContainsKey(sKey))
                                            {
                                                if (nLastTradedPriceValue != Convert.ToDouble(m_objLTPHashTable[sKey]))
                                                {
                                                    m_objLTPHashTable[sKey] = nLastTradedPriceValue;
                                                    CalculateOutputParametersOnOnlineValue(sKey);
                                                }
                                            }
                                            else
                                            {
                                                m_objLTPHashTable.Add(sKey, nLastTradedPriceValue);
                                                CalculateOutputParametersOnOnlineValue(sKey);
                                            }
                                        }
                                    }

                                    if (m_objLTPorLTYStringHashTable.ContainsKey(sKey) == false || Convert.ToString(m_objLTPorLTYStringHashTable[sKey]) == "Y")
                                    {
                                        if (nLastTradedYieldValue != 0)
                                        {
                                            if (!m_objLTPorLTYStringHashTable.ContainsKey(sKey))
                                                m_objLTPorLTYStringHashTable[sKey] = "Y";

                                            if (m_objLTYHashTable.ContainsKey(sKey))
                                            {
                                                if (nLastTradedYieldValue != Convert.ToDouble(m_objLTYHashTable[sKey]))
                                                {
                                                    m_objLTYHashTable[sKey] = nLastTradedYieldValue;
                                                    CalculateOutputParametersOnOnlineValue(sKey);
                                                }
                                            }
                                            else
                                            {
                                                m_objLTYHashTable.Add(sKey, nLastTradedYieldValue);
                                                CalculateOutputParametersOnOnlineValue(sKey);
                                            }
                                        }
                                    }
                                }
                                break;                           
                        }
                        break;

                    // CCIL keys are built from many descriptive byte fields, not only the symbol,
                    // so all of them must match the subscribed key.
                    case (int)CExchangeSegment.SEGMENT_CCIL:
                        switch (nInstrumentType)
                        {                           
                            case (int)eCCILInstrumentType.I_CCIL_RBINDSOM_ID:

                                CTickerPlantCCILRBINDSOMTouchline objTickerPlantCCILTouchline = (CTickerPlantCCILRBINDSOMTouchline)f_objGeneralMessage;

                                string strIssuerName = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantCCILTouchline.m_btInstrumentShortDescription);
                                nFTCode = objTickerPlantCCILTouchline.m_nFTCode;

                                byte[] sISIN = new byte[101];
                                byte[] sInstrumentName = new byte[5];
                                byte[] sSettlemntIndicator = new byte[5];
                                byte[] sInstrumentShortDescription = new byte[21];
                                byte[] sMarketType = new byte[5];
                                byte[] sBookIndicator = new byte[5];
                                byte cSymboltype;
                                DateTime dtExpiryDate;

                                // CreateKey receives the message's own byte arrays for ISIN,
                                // instrument, settlement indicator, description, market type and
                                // book indicator.
                                sISIN = objTickerPlantCCILTouchline.m_btISIN;
                                sInstrumentName = objTickerPlantCCILTouchline.m_btInstrument;
                                sSettlemntIndicator = objTickerPlantCCILTouchline.m_btSettlementIndicator;
                                sInstrumentShortDescription = objTickerPlantCCILTouchline.m_btInstrumentShortDescription;
                                sMarketType = objTickerPlantCCILTouchline.m_btMarketType;
                                sBookIndicator = objTickerPlantCCILTouchline.m_btBookIndicator;
                                cSymboltype = objTickerPlantCCILTouchline.m_btSymbolType;
                                dtExpiryDate = Convert.ToDateTime("01/01/1980");
                                // The maturity value is treated as a count of seconds added to the
                                // fixed base date set on the line before.
                                dtExpiryDate = dtExpiryDate.AddSeconds(objTickerPlantCCILTouchline.m_nMaturityDate);
                                string strExpiryDate = dtExpiryDate.Date.ToString("ddMMMyyyy").ToUpper();

                                CCommonFunctions.RemoveTrailingNullChar(sMarketType);
                                CCommonFunctions.RemoveTrailingNullChar(cSymboltype);

                                // A failed key build stops processing of this message with -1,
                                // before any lookup in m_ArrKeys.
                                if (CCCILRBINDSOMTouchlineInfo.CreateKey(nSegId, nInstrumentType, nFTCode, sISIN, sInstrumentName, sSettlemntIndicator, sInstrumentShortDescription, sMarketType, sBookIndicator, cSymboltype, ref sKey) == -1)
                                    return (-1);

                                if (m_ArrKeys.Contains(sKey))
                                {
                                    // Price and yield are multiplied by the multiplier as in the
                                    // NSE corporate case, but the price is not rounded.
                                    nLastTradedPriceValue = objTickerPlantCCILTouchline.m_nLastTradePrice * objTickerPlantCCILTouchline.m_nPriceMultiplier;
                                    nLastTradedYieldValue = objTickerPlantCCILTouchline.m_nLastTradeYieldRate * objTickerPlantCCILTouchline.m_nPriceMultiplier;

                                    // Same first-nonzero-wins mode rule as the other segments,
                                    // with recalculation only on a first or changed value.
                                    if (m_objLTPorLTYStringHashTable.ContainsKey(sKey) == false || Convert.ToString(m_objLTPorLTYStringHashTable[sKey]) == "P")
                                    {
                                        if (nLastTradedPriceValue != 0)
                                        {
                                            if (!m_objLTPorLTYStringHashTable.ContainsKey(sKey))
                                                m_objLTPorLTYStringHashTable[sKey] = "P";

                                            if (m_objLTPHashTable.ContainsKey(sKey))
                                            {
                                                if (nLastTradedPriceValue != Convert.ToDouble(m_objLTPHashTable[sKey]))
                                                {
                                                    m_objLTPHashTable[sKey] = nLastTradedPriceValue;
                                                    CalculateOutputParametersOnOnlineValue(sKey);
                                                }
                                            }
                                            else
                                            {
                                                m_objLTPHashTable.Add(sKey, nLastTradedPriceValue);
                                                CalculateOutputParametersOnOnlineValue(sKey);
                                            }
                                        }
                                    }

                                    if (m_objLTPorLTYStringHashTable.ContainsKey(sKey) == false || Convert.ToString(m_objLTPorLTYStringHashTable[sKey]) == "Y")
                                    {
                                        if (nLastTradedYieldValue != 0)
                                        {
                                            if (!m_objLTPorLTYStringHashTable.ContainsKey(sKey))
                                                m_objLTPorLTYStringHashTable[sKey] = "Y";

                                            if (m_objLTYHashTable.ContainsKey(sKey))
                                            {
                                                if (nLastTradedYieldValue != Convert.ToDouble(m_objLTYHashTable[sKey]))
                                                {
                                                    m_objLTYHashTable[sKey] = nLastTradedYieldValue;
                                                    CalculateOutputParametersOnOnlineValue(sKey);
                                                }
                                            }
                                            else
                                            {
                                                m_objLTYHashTable.Add(sKey, nLastTradedYieldValue);
                                                CalculateOutputParametersOnOnlineValue(sKey);
                                            }
                                        }
                                    }
                                }

                                break;                            
                        }
                        break;                   
                }
                // 0 is also returned when the key was not subscribed or no value changed.
                return (0);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessMessage()", exp.Message, (short)eLogType.L_ERROR_LOG_TYPE);
                return -1;
            }
        }

        public bool IsKeyExist(string f_strKey)
        {
            // Returns true only when the list is non-empty and contains the key; an empty list
            // gives false.
            if (m_ArrKeys.Count > 0)
            {
                if (m_ArrKeys.Contains(f_strKey))
                {
                    return true;
                }
                return false;
            }
            else
            {
                return false;
            }
        }

        #endregion "Functions"

        #region "TickerPlant_UI Events"

        public void CFrmBondCalculator_FormClosing(object sender, FormClosingEventArgs e)
        {
            // On closing, the whole m_ArrKeys list is passed with the value 1 to
            // m_delSendEventDelBCastRequest. When no keys were collected, nothing is sent.
            if (m_ArrKeys.Count > 0)
            {
                m_delSendEventDelBCastRequest(m_ArrKeys, 1);
            }
        }
        #endregion
    }
}
