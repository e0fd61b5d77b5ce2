/*
 * Chooses and queues the bond calculation for the selected instrument, keeps a single live price
 * subscription when auto update is on, and checks user inputs before a calculation. The state
 * shared across calls is m_strActualKeyInfo plus the key-indexed tables m_ArrKeys,
 * m_objScripCountHashTable, m_objLTPHashTable, m_objLTYHashTable and m_objLTPorLTYStringHashTable.
 * Calculations do not run inline: a ThreadCallback is handed to m_objSingleTonThread with a fixed
 * argument array. The schedule helpers each fetch the bond schedule through
 * GetEventBondScheduleInfoEvnt and filter it by schedule type. The day-count helpers turn a
 * convention code into day counts. Errors are logged through CErrLog and swallowed, so every
 * method here returns its initial or partial value on failure.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using CErrLog = TickerPlant_Common.CErrorLog;
using CTopMsgBox = TickerPlant_Common.CTopMostMessageBox;

namespace TickerPlant_UI
{
    public partial class CFrmBondCalcView : frmUIBaseAsync, IGeneralUIWindow
    {
        #region foreach all instruments
        /// <summary>
        /// Routes the current instrument to one calculation routine, or first subscribes its key
        /// when auto update is on and the key is new. f_nRowNumber is only passed through to the
        /// queued task as the record number.
        /// </summary>
        private void CallFunctionForOutput(int f_nRowNumber)
        {
            #region Local Variables Declaration
            int l_nRecNo = f_nRowNumber;
            string l_strSecurityCode = string.Empty;
            string[] l_arrStr;
            #endregion
            try
            {
               

                // The security code always comes from the first row of m_objDataTable, whatever
                // row number was passed in. It stays empty when the table is null or has no rows.
                if (m_objDataTable != null && m_objDataTable.Rows.Count > 0)
                    l_strSecurityCode = Convert.ToString(m_objDataTable.Rows[0]["KeyForIndex"]);

                // Rewrites the key in place, so later calls see the rewritten form. That form has
                // no "@NSE", so it is not rewritten twice. For example "a|b|c|d@NSE" becomes
                // "4|5|c|d". A key with fewer than four '|' fields throws here, and the catch only
                // logs it.
                if (m_strActualKeyInfo.Contains("@NSE"))
                {
                    string[] strarray = m_strActualKeyInfo.Split('|');

                    string strfinal = "4".ToString() + '|'.ToString() + "5".ToString() + '|'.ToString() + strarray[2].ToString() + '|'.ToString() + strarray[3].Split('@')[0];
                
                m_strActualKeyInfo = strfinal;
                }

                // With auto update on, an already subscribed key is calculated from streamed
                // values. A new key is only subscribed and not calculated in this call.
                if (m_CheckBoxAutoUpdate.Checked)
                {
                    if (m_ArrKeys.Contains(m_strActualKeyInfo))
                    {
                        // Counts how many times this subscribed key has reached this point. A
                        // missing entry converts to 0, so the count becomes 1.
                        int l_nCount = Convert.ToInt32(m_objScripCountHashTable[m_strActualKeyInfo]);
                        m_objScripCountHashTable[m_strActualKeyInfo] = l_nCount + 1;
                    

                       
                        // Nothing is calculated until a price/yield selector exists for the key.
                        // When it is "P" and the stored last price is 0, or it is "Y" and the
                        // stored last yield is 0, nothing is calculated either. Any other selector
                        // value falls through to the dispatch.
                        if (m_objLTPorLTYStringHashTable.ContainsKey(m_strActualKeyInfo))
                        {
                            if (Convert.ToString(m_objLTPorLTYStringHashTable[m_strActualKeyInfo]) == "P")
                            {
                                if (m_objLTPHashTable.ContainsKey(m_strActualKeyInfo) && Convert.ToDouble(m_objLTPHashTable[m_strActualKeyInfo]) == 0)
                                    return;
                            }
                            else if (Convert.ToString(m_objLTPorLTYStringHashTable[m_strActualKeyInfo]) == "Y")
                            {
                                if (m_objLTYHashTable.ContainsKey(m_strActualKeyInfo) && Convert.ToDouble(m_objLTYHashTable[m_strActualKeyInfo]) == 0)
                                    return;
                            }
                        }
                        else
                        {
                            return;
                        }






                        // Dispatch order matters: security type "TB" wins regardless of coupon
                        // fields. The others compare the string built from coupon type, a space,
                        // and redemption type, so only the joined text counts. A combination
                        // matching none of the branches queues nothing. Every task receives the
                        // same array: record number, key, security code, false.
                        // m_objThreadCallback is one shared field, overwritten on each dispatch.
                        if (m_strSecurityType == "TB")
                        {
                            m_objThreadCallback = new ThreadCallback(CalculationForTBillBondBullet);
                            m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, new Object[] { l_nRecNo, m_strActualKeyInfo, l_strSecurityCode,false });
                        }
                        else
                            if (m_strCouponType + " " + m_strRedemptionType == "ZERO COUPON BULLET")
                            {
                                m_objThreadCallback = new ThreadCallback(CalculationForZeroCouponBondBullet);
                                m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, new Object[] { l_nRecNo, m_strActualKeyInfo, l_strSecurityCode, false });

                            }
                            else
                                if (m_strCouponType + " " + m_strRedemptionType == "ZERO COUPON SINKABLE")
                                {
                                    m_objThreadCallback = new ThreadCallback(CalculationForZeroCouponBondSinkable);
                                    m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, new Object[] { l_nRecNo, m_strActualKeyInfo, l_strSecurityCode, false });

                                }
                                else
                                    if (m_strCouponType + " " + m_strRedemptionType == "FIXED SINKABLE")
                                    {
                                        m_objThreadCallback = new ThreadCallback(CalculationForFixRateSinkableBond);
                                        m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, new Object[] { l_nRecNo, m_strActualKeyInfo, l_strSecurityCode, false });

                                    }
                                    else
                                        if (m_strCouponType + " " + m_strRedemptionType == "STEP CPN SINKABLE")
                                        {
                                            m_objThreadCallback = new ThreadCallback(CalculationForSinkableStepRateBond);
                                            m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, new Object[] { l_nRecNo, m_strActualKeyInfo, l_strSecurityCode, false });

                                        }
                                        else
                                            if (m_strCouponType + " " + m_strRedemptionType == "FIXED BULLET" || m_strCouponType + " " + m_strRedemptionType == "FIXED PERP" || m_strCouponType + " " + m_strRedemptionType == "FLOATING BULLET")
                                            {
                                                // A non-null result from GetExcelApplicationType
                                                // selects the ForExcel variant. Otherwise the plain
                                                // fixed-rate bullet routine is used. The check runs
                                                // on every call.
                                                officeType = CUIFunctions.GetExcelApplicationType();

                                                if ((officeType != null))
                                                {
                                                    m_objThreadCallback = new ThreadCallback(CalculationForFixRateBulletBondForExcel);
                                                }
                                                else
                                                {
                                                    m_objThreadCallback = new ThreadCallback(CalculationForFixRateBulletBond);
                                                }
                                                m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, new Object[] { l_nRecNo, m_strActualKeyInfo, l_strSecurityCode, false });

                                            }
                                            else
                                                if (m_strCouponType + " " + m_strRedemptionType == "STEP CPN BULLET" || m_strCouponType + " " + m_strRedemptionType == "STEP CPN PERP")
                                                {
                                                    m_objThreadCallback = new ThreadCallback(CalculationForStepRateBond);
                                                    m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, new Object[] { l_nRecNo, m_strActualKeyInfo, l_strSecurityCode, false });

                                                }
                                               
                    }
                    else
                    {

                        // An 11-field key loses its field at index 2 and is rejoined as 10 fields.
                        // For example "f0|f1|f2|f3|…|f10" becomes "f0|f1|f3|…|f10". Keys of any
                        // other length are kept as they are. The rewritten key is stored, so the
                        // next call's m_ArrKeys.Contains check compares the same form.
                        l_arrStr = m_strActualKeyInfo.Split('|');
                        if (l_arrStr.Length == 11)
                        {
                            m_strActualKeyInfo = string.Empty;
                            for (int l_nIndex = 0; l_nIndex < l_arrStr.Length; l_nIndex++)
                            {
                                if ((l_nIndex != 2))
                                {
                                    if ((l_nIndex == 0))
                                    {
                                        m_strActualKeyInfo = l_arrStr[l_nIndex].ToString();
                                    }
                                    else
                                    {
                                        m_strActualKeyInfo = m_strActualKeyInfo + "|" + l_arrStr[l_nIndex].ToString();
                                    }
                                }
                            }
                        }

                        // Only one key is subscribed at a time. Existing keys are passed to SendEventDelBCastRequestEvnt
                        // with 1 and then cleared before the new key is added.
                        if (m_ArrKeys.Count > 0)
                        {
                            SendEventDelBCastRequestEvnt(m_ArrKeys, 1);
                            m_ArrKeys.Clear();
                        }
                        m_ArrKeys.Add(m_strActualKeyInfo);
                        // The result is only stored in m_objArrayListKeyCheck. The subscription
                        // decision below comes from IsHashKeyExist.
                        if (GetEventBCastRequestEvnt != null)
                            m_objArrayListKeyCheck = GetEventBCastRequestEvnt();

                        // On success the key is seeded with count 1 and zero price and yield, then
                        // requested. No calculation is queued here. A later call for the key takes
                        // the subscribed branch, which returns while m_objLTPorLTYStringHashTable
                        // has no entry for it or the selected value is still 0.
                        bool flag_val = IsHashKeyExist(m_ArrKeys);
                        
                        if (flag_val)
                        {
                            if (m_strActualKeyInfo != "")
                            {
                                // Hashtable.Add throws on a duplicate key. The catch below would
                                // then log it, and SendEventBCastRequestEvnt would not be called for this key.
                                m_objScripCountHashTable.Add(m_strActualKeyInfo, 1);

                                m_objLTPHashTable.Add(m_strActualKeyInfo, 0);
                                m_objLTYHashTable.Add(m_strActualKeyInfo, 0);

                                SendEventBCastRequestEvnt(this, m_strActualKeyInfo);
                            }
                        }
                        else
                        {
                            // The rejected key is taken out of m_ArrKeys, but keys already removed
                            // and sent for deletion above stay removed.
                            CTopMsgBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            m_ArrKeys.Remove(m_strActualKeyInfo);
                        }
                    }
                }
                else
                {                   
                    // With auto update off, the same dispatch runs on every call, with no
                    // subscription, counting or zero-value checks. It uses the key as possibly
                    // rewritten by the "@NSE" step.
                    if (m_strSecurityType == "TB")
                    {
                        m_objThreadCallback = new ThreadCallback(CalculationForTBillBondBullet);
                        m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, new Object[] { l_nRecNo, m_strActualKeyInfo, l_strSecurityCode, false });

                    }
                    else
                        if (m_strCouponType + " " + m_strRedemptionType == "ZERO COUPON BULLET")
                        {
                            m_objThreadCallback = new ThreadCallback(CalculationForZeroCouponBondBullet);
                            m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, new Object[] { l_nRecNo, m_strActualKeyInfo, l_strSecurityCode, false });

                        }
                        else
                            if (m_strCouponType + " " + m_strRedemptionType == "ZERO COUPON SINKABLE")
                            {
                                m_objThreadCallback = new ThreadCallback(CalculationForZeroCouponBondSinkable);
                                m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, new Object[] { l_nRecNo, m_strActualKeyInfo, l_strSecurityCode, false });

                            }
                            else
                                if (m_strCouponType + " " + m_strRedemptionType == "FIXED SINKABLE")
                                {
                                    m_objThreadCallback = new ThreadCallback(CalculationForFixRateSinkableBond);
                                    m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, new Object[] { l_nRecNo, m_strActualKeyInfo, l_strSecurityCode, false });

                                }
                                else
                                    if (m_strCouponType + " " + m_strRedemptionType == "STEP CPN SINKABLE")
                                    {
                                        m_objThreadCallback = new ThreadCallback(CalculationForSinkableStepRateBond);
                                        m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, new Object[] { l_nRecNo, m_strActualKeyInfo, l_strSecurityCode, false });

                                    }
                                    else
                                        if (m_strCouponType + " " + m_strRedemptionType == "FIXED BULLET" || m_strCouponType + " " + m_strRedemptionType == "FIXED PERP" || m_strCouponType + " " + m_strRedemptionType == "FLOATING BULLET")
                                        {
                                            officeType = CUIFunctions.GetExcelApplicationType();

                                            if ((officeType != null))
                                            {
                                                m_objThreadCallback = new ThreadCallback(CalculationForFixRateBulletBondForExcel);
                                            }
                                            else
                                            {
                                                m_objThreadCallback = new ThreadCallback(CalculationForFixRateBulletBond);
                                            }
                                           
                                            m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, new Object[] { l_nRecNo, m_strActualKeyInfo, l_strSecurityCode, false });

                                        }
                                        else
                                            if (m_strCouponType + " " + m_strRedemptionType == "STEP CPN BULLET" || m_strCouponType + " " + m_strRedemptionType == "STEP CPN PERP")
                                            {
                                                m_objThreadCallback = new ThreadCallback(CalculationForStepRateBond);
                                                m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, new Object[] { l_nRecNo, m_strActualKeyInfo, l_strSecurityCode, false });

                                            }                    

                }
            }
            catch (Exception l_objException)
            {
                // Any failure in routing or subscribing ends here. It is logged at level 3 and not
                // rethrown, so the caller cannot tell whether a task was queued.
                CErrLog.WriteLog(m_strFormName, "CallFunctionForOutput()", l_objException.Message, 3);
            }
        }

    

        #endregion

        
         #region Calculation function for all struncture bond
        /// <summary>
        /// Returns the CPN schedule dates as upper-case "dd-MMM-yyyy" strings, so callers can match
        /// them by string equality. An unset GetEventBondScheduleInfoEvnt or an empty schedule gives an empty list. An error
        /// part way through returns the dates collected up to that point.
        /// </summary>
        private ArrayList GetScheduleCpnDates(int f_nTPNTCode)
        {
            // Created before the try, so a failure still returns whatever dates were appended so
            // far.
            ArrayList l_objLTPArrayList = new ArrayList();
            try
            {
                DataSet l_objDataSet = new DataSet();
                if (GetEventBondScheduleInfoEvnt != null)
                    GetEventBondScheduleInfoEvnt(f_nTPNTCode, ref l_objDataSet);
                if (l_objDataSet != null && l_objDataSet.Tables.Count > 0)
                {
                    DataView dataview = l_objDataSet.Tables[0].DefaultView;
                    // The filter keeps only CPN rows, in the order of the source table, since no
                    // sort is set. ToTable copies them into a fresh DataSet, leaving the fetched
                    // table's rows untouched.
                    dataview.RowFilter = "[sScheduleType] = 'CPN'";
                    l_objDataSet = new DataSet();
                    l_objDataSet.Tables.Add(dataview.ToTable());
                    if (l_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        for (int l_nLoop = 0; l_nLoop < l_objDataSet.Tables[0].Rows.Count; l_nLoop++)
                        {
                            // ConvertToDateTime is used rather than Convert.ToDateTime alone, so a
                            // text date in swapped day/month order can still be read.
                            DateTime l_dtConvertDTime = ConvertToDateTime(l_objDataSet.Tables[0].Rows[l_nLoop]["dtScheduleDate"].ToString());

                            l_objLTPArrayList.Add(l_dtConvertDTime.ToString("dd-MMM-yyyy").ToUpper());

                        }
                    }
                }
            }
            catch (Exception l_objException)
            {
                CErrLog.WriteLog(m_strFormName, "GetScheduleCpnDates()", l_objException.Message, 3);
            }
            return l_objLTPArrayList;
        }

 

        /// <summary>
        /// First tries a culture-based Convert.ToDateTime. On failure it swaps the first two '-'
        /// parts and keeps the first four characters of the third. For example "25-12-2024
        /// 00:00:00" becomes "12-25-2024". Text with fewer than three parts, or a short third part,
        /// throws out of the catch to the caller.
        /// </summary>
        private DateTime ConvertToDateTime(string f_strDateTime)
        {
            try
            {
                return Convert.ToDateTime(f_strDateTime);
            }
            catch (Exception)
            {
                string l_strdate;
                string[] l_strsplit = f_strDateTime.Split('-');
                l_strdate=l_strsplit[1]+"-"+l_strsplit[0]+"-"+l_strsplit[2].Substring(0,4);
                return Convert.ToDateTime(l_strdate);
            }
        }


        /// <summary>
        /// Returns the first CALL row, in table order, whose date part is strictly after the
        /// settlement date part. This is not necessarily the earliest such date. The ref flag tells
        /// the caller whether one was found. Without one the result is 01-01-1900 with the flag
        /// false, and an exception also leaves the flag false.
        /// </summary>
        private DateTime GetValidScheduleCallDate(int f_nTPNTCode, DateTime f_dtSettDate, ref bool f_bIsValidCallDate )
        {
            DateTime l_dtMaturity = DateTime.Parse("01-01-1900");

            try
            {
                f_bIsValidCallDate = false;
                DataSet l_objDataSet = new DataSet();
                if (GetEventBondScheduleInfoEvnt != null)
                     GetEventBondScheduleInfoEvnt(f_nTPNTCode, ref l_objDataSet);
                if (l_objDataSet != null && l_objDataSet.Tables.Count > 0)
                {
                    DataView dataview = l_objDataSet.Tables[0].DefaultView;
                    dataview.RowFilter = "[sScheduleType] = 'CALL'";
                    l_objDataSet = new DataSet();
                    l_objDataSet.Tables.Add(dataview.ToTable());
                    if (l_objDataSet.Tables[0].Rows.Count > 0)                  
                    {
                        for (int l_nLoop = 0; l_nLoop < l_objDataSet.Tables[0].Rows.Count; l_nLoop++)
                        {
                            DateTime l_dtConvertDTime = Convert.ToDateTime(l_objDataSet.Tables[0].Rows[l_nLoop]["dtScheduleDate"]);
                            // A call date equal to the settlement date is not accepted, because
                            // only a compare result greater than 0 counts.
                            if (DateTime.Compare(l_dtConvertDTime.Date, f_dtSettDate.Date) > 0)
                            {
                                l_dtMaturity = l_dtConvertDTime;
                                f_bIsValidCallDate = true;
                                break;
                            }

                        }
                    }
                }
            
            }
            catch (Exception l_objException)
            {
                CErrLog.WriteLog(m_strFormName, "GetValidScheduleCallDate()", l_objException.Message, 3);
            }

            return l_dtMaturity;
        }

        /// <summary>
        /// Returns the first PUT row, in table order, whose date part is strictly after the
        /// settlement date part. It uses the same rules as the call-date lookup: 01-01-1900 with
        /// the flag false when none qualifies or an error occurs.
        /// </summary>
        private DateTime GetValidSchedulePutDate(int f_nTPNTCode, DateTime f_dtSettDate, ref bool f_bIsValidPutDate)
        {
            DateTime l_dtMaturity = DateTime.Parse("01-01-1900");

            try
            {
                f_bIsValidPutDate = false;
                DataSet l_objDataSet = new DataSet();
                if (GetEventBondScheduleInfoEvnt != null)
                    GetEventBondScheduleInfoEvnt(f_nTPNTCode, ref l_objDataSet);
                if (l_objDataSet != null && l_objDataSet.Tables.Count > 0)
                {
                    DataView dataview = l_objDataSet.Tables[0].DefaultView;
                    dataview.RowFilter = "[sScheduleType] = 'PUT'";
                    l_objDataSet = new DataSet();
                    l_objDataSet.Tables.Add(dataview.ToTable());
                    if (l_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        for (int l_nLoop = 0; l_nLoop < l_objDataSet.Tables[0].Rows.Count; l_nLoop++)
                        {
                            DateTime l_dtConvertDTime = Convert.ToDateTime(l_objDataSet.Tables[0].Rows[l_nLoop]["dtScheduleDate"]);
                            if (DateTime.Compare(l_dtConvertDTime.Date, f_dtSettDate.Date) > 0)
                            {
                                l_dtMaturity = l_dtConvertDTime;
                                f_bIsValidPutDate = true;
                                break;
                            }
                        }
                    }
                }

            }
            catch (Exception l_objException)
            {
                CErrLog.WriteLog(m_strFormName, "GetValidSchedulePutDate()", l_objException.Message, 3);
            }

            return l_dtMaturity;
        }

        /// <summary>
        /// Returns 0 when all checks pass and -1 otherwise. Most failures show a message box first.
        /// A blank day convention, or an exception such as a non-numeric price, returns -1 with no
        /// message, the exception being only logged.
        /// </summary>
        private Int16 ValidationCheck(int f_nReqType)
        {
            Int16 l_nValResult = -1;
            try
            {
                // Fails first when no scrip is loaded for calculation, before any input is read.
                if (!m_bIsCalculative)
                {
                    CTopMsgBox.Show(SCRIP_NOT_ADDED, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return l_nValResult;
                }

                // Manual inputs are checked only with auto update off. At least one of price or
                // yield must hold more than "" or "."; for yield, a lone "-" is also refused.
                if (m_CheckBoxAutoUpdate.Checked == false)
                {
                    if (m_TPTextBoxLTP.Text.Trim() == "" || m_TPTextBoxLTP.Text.Trim() == ".")
                    {
                        if (m_TPtextBoxYTMValue.Text.Trim() == "" || m_TPtextBoxYTMValue.Text.Trim() == "." || m_TPtextBoxYTMValue.Text.Trim() == "-")
                        {

                            CTopMsgBox.Show(PRICE_VALUE_RANGE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return l_nValResult;

                        }
                    }


                    // A given price takes precedence and must lie in [0.0001, 1000]. The yield is
                    // then not checked at all. Only when the price is blank is the yield held to
                    // [-999.99, 999.99].
                    if (m_TPTextBoxLTP.Text.Trim() != "" && m_TPTextBoxLTP.Text.Trim() != ".")
                    {
                        if (Convert.ToDouble(m_TPTextBoxLTP.Text.Trim()) < 0.0001 || Convert.ToDouble(m_TPTextBoxLTP.Text.Trim()) > 1000)
                        {
                            CTopMsgBox.Show(PRICE_VALUE_RANGE_BETWEEN, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return l_nValResult;
                        }
                    }
                    else if (m_TPtextBoxYTMValue.Text.Trim() != "" && m_TPtextBoxYTMValue.Text.Trim() != ".")
                    {
                        if (Convert.ToDouble(m_TPtextBoxYTMValue.Text.Trim()) < -999.99 || Convert.ToDouble(m_TPtextBoxYTMValue.Text.Trim()) > 999.99)
                        {
                            CTopMsgBox.Show(YTM_VALUE_RANGE_BETWEEN, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return l_nValResult;
                        }
                    }
                }

                // An empty day convention fails silently.
                if ((m_TPComboBoxDayConvention.Text.Trim() == ""))
                {
                    return l_nValResult;
                }

                DateTime l_dtSettlementDate = m_TPDateTimePickerSettDate.Value;

                // A settlement date equal to m_dtFirstSettDate skips both checks. Any other date
                // fails if it is earlier than m_dtFirstSettDate, or if GetValidDateCalculate
                // returns true for it against m_strHolidayList.
                if (DateTime.Compare(m_dtFirstSettDate.Date, l_dtSettlementDate.Date) != 0)
                {
                    if (DateTime.Compare(m_dtFirstSettDate.Date, l_dtSettlementDate.Date) > 0 || GetValidDateCalculate(l_dtSettlementDate, m_strHolidayList))
                    {
                        CTopMsgBox.Show(SETTLEMENT_DATE_STRING, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return l_nValResult;
                    }
                }
                l_nValResult = 0;
            }
            catch (Exception l_objException)
            {
                CErrLog.WriteLog(m_strFormName, "ValidationCheck()", l_objException.Message, 3);
            }
            return l_nValResult;
        }

    

        #endregion
        


    

        private void m_btnClear_Click(object sender, EventArgs e)
        {
            DeleteRowInGridView();
        }

        /// <summary>
        /// Checking the box disables manual price and yield entry before applying. So the apply
        /// runs with auto update already set, and ValidationCheck skips the manual-input checks.
        /// Unchecking only re-enables the inputs.
        /// </summary>
        private void m_CheckBoxAutoUpdate_CheckedChanged(object sender, EventArgs e)
        {
            if (m_CheckBoxAutoUpdate.Checked)
            {
                m_TPTextBoxLTP.Enabled = false;
                m_TPtextBoxYTMValue.Enabled = false;
                // Apply is called directly with null sender and args, so it must not depend on
                // them.
                m_BtnApply_Click(null, null);
            }
            else
            {
                m_TPTextBoxLTP.Enabled = true;
                m_TPtextBoxYTMValue.Enabled = true;
            }
        }
      



        /// <summary>
        /// Replaces the ref list with the CPN dates and returns the position of the given date,
        /// compared as upper-case "dd-MMM-yyyy" text so time of day is ignored. A date not in the
        /// schedule also returns 0, the same as a match on the first coupon date.
        /// </summary>
        private int GetNIPIndex(int l_nTPNTCode, DateTime f_dtDateTime, ref ArrayList f_objCpnDatesArrList)
        {
            int l_nNIPIndex = 0;
            try
            {
                f_objCpnDatesArrList = GetScheduleCpnDates(l_nTPNTCode);

                if (f_objCpnDatesArrList.Contains(f_dtDateTime.ToString("dd-MMM-yyyy").ToUpper()))
                    l_nNIPIndex = f_objCpnDatesArrList.IndexOf(f_dtDateTime.ToString("dd-MMM-yyyy").ToUpper());

                return l_nNIPIndex;
            }
            catch (Exception l_objException)
            {
                CErrLog.WriteLog(m_strFormName, "GetNIPIndex()", l_objException.Message, 3);
                return l_nNIPIndex;
            }
        }
        /// <summary>
        /// Counts days between two dates under convention code f_nDaysConv. f_strDiffType "D" asks
        /// for actual days under codes 3 and 4. A convention code outside 1–5 returns 0.
        /// </summary>
        private double GetDaysDifference(DateTime f_dtFromDate, DateTime f_dtToDate, int f_nDaysConv, string f_strDiffType, int f_nCpnFreq)
        {
            double l_nDays = 0.0;
            TimeSpan l_TimeDifference;
            int l_FromDateMonth, l_ToDateMonth, l_FromDateDay, l_ToDateDay, l_FromDateYear, l_ToDateYear;

            try
            {
                l_FromDateYear = f_dtFromDate.Year;
                l_ToDateYear = f_dtToDate.Year;

                l_FromDateMonth = f_dtFromDate.Month;
                l_ToDateMonth = f_dtToDate.Month;

                l_FromDateDay = f_dtFromDate.Day;
                l_ToDateDay = f_dtToDate.Day;

                switch (f_nDaysConv)
                {

                    // Actual elapsed days. TotalDays is fractional when the two values carry
                    // different times of day.
                    case 1:
                        l_TimeDifference = f_dtToDate - f_dtFromDate;
                        l_nDays = l_TimeDifference.TotalDays;
                        break;

                    case 3:


                        if (f_strDiffType == "D")
                        {
                            l_TimeDifference = f_dtToDate - f_dtFromDate;
                            l_nDays = l_TimeDifference.TotalDays;

                        }
                        else
                        {
                            // A whole period under code 3 is 360 divided by the coupon frequency,
                            // for example 360 / 2 = 180. The division is in double, so a frequency
                            // of 0 gives infinity rather than an exception.
                            l_nDays = 360 / (f_nCpnFreq * 1.0);
                        }
                        break;

                    // Adjusts days in a fixed order: from-day 31 becomes 30, then to-day 31
                    // becomes 30 only if from-day is now 30, then a from-date of 28 or 29 February
                    // becomes 30. Because the February step comes last, 29-Feb-2024 to 31-Mar-2024
                    // keeps to-day 31: 30 × 1 + (31 − 30) = 31. And 31-Jan-2024 to 31-Mar-2024
                    // gives 30 × 2 + 0 = 60.
                    case 2:

                        if (l_FromDateDay == 31)
                        {
                            l_FromDateDay = 30;
                        }

                        if (l_FromDateDay == 30 && l_ToDateDay == 31)
                        {
                            l_ToDateDay = 30;
                        }

                        if (((l_FromDateDay == 28) || (l_FromDateDay == 29)))
                        {
                            if (l_FromDateMonth == 2)
                            {
                                l_FromDateDay = 30;
                            }
                        }


                        // Each year counts 360 and each month 30, plus the adjusted day
                        // difference. It can be negative when the to-date is earlier.
                        l_nDays = (360 * (l_ToDateYear - l_FromDateYear) + 30 * (l_ToDateMonth - l_FromDateMonth) + (l_ToDateDay - l_FromDateDay));
                        break;

                    case 4:

                        l_TimeDifference = f_dtToDate - f_dtFromDate;

                        if (f_strDiffType == "D")
                        {
                            l_nDays = l_TimeDifference.TotalDays;

                        }
                        else
                        {
                            // A whole period under code 4 is 365 divided by the frequency, for
                            // example 365 / 4 = 91.25. A frequency of 0 gives infinity.
                            l_nDays = 365 / (f_nCpnFreq * 1.0);
                        }
                        break;

                    // Both 31st days become 30 independently, with no February adjustment. For
                    // example 15-Jan to 31-Mar of one year gives 30 × 2 + (30 − 15) = 75.
                    case 5:

                        if (l_FromDateDay == 31)
                        {
                            l_FromDateDay = 30;
                        }

                        if (l_ToDateDay == 31)
                        {
                            l_ToDateDay = 30;
                        }


                        l_nDays = (360 * (l_ToDateYear - l_FromDateYear) + 30 * (l_ToDateMonth - l_FromDateMonth) + (l_ToDateDay - l_FromDateDay));
                        break;
                }
                return l_nDays;
            }
            catch (Exception l_objException)
            {
                CErrLog.WriteLog(m_strFormName, "GetDaysDifference()", l_objException.Message, 3);
                return l_nDays;
            }
        }
        /// <summary>
        /// Fills the ref year basis and coupon-period length for the period between the last and
        /// next interest dates. Under code 1 or 4 the coupon days stay actual. A convention code
        /// outside 1–5 leaves both ref values as passed in.
        /// </summary>
        private void GetBondDaysDifference(int f_nDaysConv, int f_nCpnFreq, ref double f_nYearDays, ref double f_nCouponDays, DateTime f_dtLastIPDate, DateTime f_dtNextIPDate)
        {
            TimeSpan l_TimeDifference;
            try
            {
                switch (f_nDaysConv)
                {

                    case 1:
                        l_TimeDifference = f_dtNextIPDate - f_dtLastIPDate;
                        f_nCouponDays = l_TimeDifference.TotalDays;
                        f_nYearDays = 365;

                        // For a year of the next date that passes both divisibility tests, such as
                        // 2024, the basis becomes 366 when 29 February of that year lies within
                        // [last, next] inclusive. For example last 01-Jan-2024 and next
                        // 01-Jul-2024 give 366; a period ending 28-Feb-2024 stays 365.
                        if (f_dtNextIPDate.Year % 4 == 0)
                        {
                            if ((f_dtNextIPDate.Year % 1000 == 0) || (f_dtNextIPDate.Year % 400 != 0))
                            {
                                string l_strFeb29th = "29-FEB-" + f_dtNextIPDate.Year.ToString();
                                DateTime l_dtFeb29th = DateTime.Parse(l_strFeb29th);
                                if (DateTime.Compare(l_dtFeb29th.Date, f_dtLastIPDate.Date) >= 0 && DateTime.Compare(f_dtNextIPDate.Date, l_dtFeb29th.Date) >= 0)
                                {
                                    f_nYearDays = 366;
                                }
                            }
                        }
                        break;
                    case 2:
                    case 3:
                    case 5:

                        l_TimeDifference = f_dtNextIPDate - f_dtLastIPDate;
                        f_nCouponDays = l_TimeDifference.TotalDays;
                        f_nYearDays = 360;

                        if (f_dtNextIPDate.Year % 4 == 0)
                        {
                            if ((f_dtNextIPDate.Year % 1000 == 0) || (f_dtNextIPDate.Year % 400 != 0))
                            {
                                string l_strFeb29th = "29-FEB-" + f_dtNextIPDate.Year.ToString();
                                DateTime l_dtFeb29th = DateTime.Parse(l_strFeb29th);
                                if (DateTime.Compare(l_dtFeb29th.Date, f_dtLastIPDate.Date) >= 0 && DateTime.Compare(f_dtNextIPDate.Date, l_dtFeb29th.Date) >= 0)
                                {
                                    f_nYearDays = 360;
                                }
                            }
                        }

                        // Under codes 2, 3 and 5 the basis is 360 in every case. Periods under 180
                        // actual days lose one day per 30, rounded by Convert.ToInt32: 151 days
                        // gives 151 / 30 ≈ 5.03, rounded to 5, so 146. Longer periods take a fixed
                        // length by frequency 1–4 (360, 180, 90, 30). Any other frequency keeps
                        // the actual days.
                        double l_nCnt = Convert.ToInt32(f_nCouponDays / 30);

                        if (f_nCouponDays < 180)
                            f_nCouponDays = (f_nCouponDays - l_nCnt);
                        else if (f_nCpnFreq == 1)
                            f_nCouponDays = (360);
                        else if (f_nCpnFreq == 2)
                            f_nCouponDays = (180);
                        else if (f_nCpnFreq == 3)
                            f_nCouponDays = (90);
                        else if (f_nCpnFreq == 4)
                            f_nCouponDays = (30);

                        break;

                    case 4:
                        l_TimeDifference = f_dtNextIPDate - f_dtLastIPDate;
                        f_nCouponDays = l_TimeDifference.TotalDays;
                        f_nYearDays = 365;

                        if (f_dtNextIPDate.Year % 4 == 0)
                        {
                            if ((f_dtNextIPDate.Year % 1000 == 0) || (f_dtNextIPDate.Year % 400 != 0))
                            {
                                string l_strFeb29th = "29-FEB-" + f_dtNextIPDate.Year.ToString();
                                DateTime l_dtFeb29th = DateTime.Parse(l_strFeb29th);
                                if (DateTime.Compare(l_dtFeb29th.Date, f_dtLastIPDate.Date) >= 0 && DateTime.Compare(f_dtNextIPDate.Date, l_dtFeb29th.Date) >= 0)
                                {
                                    f_nYearDays = 366;
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception l_objException)
            {
                CErrLog.WriteLog(m_strFormName, "GetDaysDifference()", l_objException.Message, 3);
            }
        }
     
    }
}
