/*
 * Backs the bond calculator form: it validates the user's inputs, picks a pricing routine from the
 * security, coupon and redemption type of the loaded scrip, and queues it on the shared single
 * worker thread for a grid row. With auto-update on, the first request for a key only registers a
 * live subscription, and later requests run the calculation once a non-zero price or yield has
 * arrived for that key. The schedule helpers read coupon, call and put dates through
 * m_delGetEventBondScheduleInfo and filter them by sScheduleType. The day-count helpers turn date
 * pairs into period and year lengths under the numbered day conventions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Runtime;
using System.Security;
using Excel = Microsoft.Office.Interop.Excel;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_Global;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_GeneralFeed;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
using ZedGraph;
using TickerPlant_LME;
using TickerPlant_DerivativePricer;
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
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace TickerPlant_UI
{
    public partial class CFrmBondCalculator : frmUIBaseAsync, IGeneralUIWindow
    {
        #region Bond Calculation
        /// <summary>
        /// Function to check validation and if validation is true then go for calculation and show it in GridView.
        /// </summary>
        private void CallFunctionForOutput(int f_nRowNumber)
        {
            // Takes the grid row's KeyForIndex and the current m_strActualKeyInfo, and hands both
            // to whichever calculation callback fits the bond type. Nothing runs on this thread;
            // each branch only queues a task on m_objSingleTonThread and returns. A coupon and
            // redemption combination that matches no branch queues nothing. Any exception,
            // including a row index outside m_objDataTable, is logged at level 3 and swallowed.
            try
            {
                int nRow = f_nRowNumber;
                string str_LocalKeyInfo = Convert.ToString(m_objDataTable.Rows[nRow]["KeyForIndex"]);
                // Keys tagged @NSE are rewritten to a four-part pipe key before any lookup, so the
                // hash tables below are always keyed by the rewritten form.
                if (m_strActualKeyInfo.Contains("@NSE"))
                {
                    string[] strKeyArray = m_strActualKeyInfo.Split('|');
                    string NSE = "4";
                    string CURRENCY = "5";
                    string ExchangeSegmentId = strKeyArray[2];
                    string SCRIP_CODE = strKeyArray[3].Split('@')[0];
                    // Example: "x|y|13|12345@NSE" keeps part 2 ("13") and part 3 up to '@'
                    // ("12345") and becomes "4|5|13|12345". A key with fewer than four parts
                    // throws here and ends in the catch.
                    m_strActualKeyInfo = NSE + '|' + CURRENCY + '|' + ExchangeSegmentId + '|' + SCRIP_CODE;
                }
                // Auto-update mode works per key: the first call subscribes, and later calls
                // calculate only when a price or yield has been received.
                if (m_CheckBoxAutoUpdate.Checked == true)
                {
                    //check for scripcount                    
                    if (m_ArrKeys.Contains(m_strActualKeyInfo))
                    {
                        //increment the scripcount by 1
                        int n = Convert.ToInt32(m_objScripCountHashTable[m_strActualKeyInfo]);
                        // Counts how many times this key has been requested; the count starts at 1
                        // when the key is first registered below.
                        m_objScripCountHashTable[m_strActualKeyInfo] = n + 1;
                        //if LTP String contains LTY then check LTP Or LTY is null
                        if (m_objLTPorLTYStringHashTable.ContainsKey(m_strActualKeyInfo))
                        {
                            // The P or Y flag chooses whether the last traded price or the last
                            // traded yield drives the calculation. If the chosen value is still 0
                            // the call returns without queuing, and a key with no flag at all also
                            // returns.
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
                            return;

                        //if type is TB then calculate for T-Bill
                        if (m_strSecurityType == "TB")
                        {
                            // Each branch below queues the same arguments and differs only in the
                            // callback. The coupon and redemption strings are joined with one
                            // space, so "ZERO COUPON" plus "BULLET" must equal "ZERO COUPON
                            // BULLET" exactly.
                            m_objThreadCallback = new ThreadCallback(CalculationForTBillBondBullet);
                            m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, nRow, m_strActualKeyInfo, str_LocalKeyInfo, false);
                            return;
                        }
                        //if type is Zero Coupon + Bullet then buallet for bond
                        else if (m_strCouponType + ' ' + m_strRedemptionType == "ZERO COUPON BULLET")
                        {
                            m_objThreadCallback = new ThreadCallback(CalculationForZeroCouponBondBullet);
                            m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, nRow, m_strActualKeyInfo, str_LocalKeyInfo, false);
                            return;
                        }
                        //if type is Zero Coupon + Sinkable then sinkable for bond
                        else if (m_strCouponType + ' ' + m_strRedemptionType == "ZERO COUPON SINKABLE")
                        {
                            m_objThreadCallback = new ThreadCallback(CalculationForZeroCouponBondSinkable);
                            m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, nRow, m_strActualKeyInfo, str_LocalKeyInfo, false);
                            return;
                        }
                        //if type is Fixed+Sinkable then sinkable for bond
                        else if (m_strCouponType + ' ' + m_strRedemptionType == "FIXED SINKABLE")
                        {
                            m_objThreadCallback = new ThreadCallback(CalculationForFixRateSinkableBond);
                            m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, nRow, m_strActualKeyInfo, str_LocalKeyInfo, false);
                            return;
                        }
                        //if type is Step+Sinkable then sinkable for bond
                        else if (m_strCouponType + ' ' + m_strRedemptionType == "STEP CPN SINKABLE")
                        {
                            m_objThreadCallback = new ThreadCallback(CalculationForSinkableStepRateBond);
                            m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, nRow, m_strActualKeyInfo, str_LocalKeyInfo, false);
                            return;
                        }
                        //if type is Fixed Coupon + Bullet,Floating+Bullet,Fixed+Perp then buallet for bond
                        else if (m_strCouponType + ' ' + m_strRedemptionType == "FIXED BULLET" || m_strCouponType + ' ' + m_strRedemptionType == "FIXED PERP" || m_strCouponType + ' ' + m_strRedemptionType == "FLOATING BULLET")
                        {

                            // The fixed, perpetual and floating bullet cases use the Excel-backed
                            // routine whenever an Excel application type is found, and the plain
                            // routine otherwise. The result is also kept in the officeType field.
                            officeType = CUIFunctions.GetExcelApplicationType();
                            if (officeType != null)
                            {
                                m_objThreadCallback = new ThreadCallback(CalculationForFixRateBulletBondForExcel);
                            }
                            else
                            {
                                m_objThreadCallback = new ThreadCallback(CalculationForFixRateBulletBond);
                            }
                            m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, nRow, m_strActualKeyInfo, str_LocalKeyInfo, false);

                            return;
                        }
                        //if type is Step+ Bullet/Perp then buallet for bond
                        if (m_strCouponType + ' ' + m_strRedemptionType == "STEP CPN BULLET" || m_strCouponType + ' ' + m_strRedemptionType == "STEP CPN PERP")
                        {
                            m_objThreadCallback = new ThreadCallback(CalculationForStepRateBond);
                            m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, nRow, m_strActualKeyInfo, str_LocalKeyInfo, false);
                            return;
                        }
                    }
                    else//if scrip count doesnot exist then add it with its count as 1
                    {
                        // First request for this key: it is added to m_ArrKeys before the validity
                        // check, so IsHashKeyExist sees the new total, and it is taken out again
                        // if that check fails.
                        m_ArrKeys.Add(m_strActualKeyInfo);
                        if (m_delGetEventBCastRequest != null)
                        {
                            // Refreshes the list of keys already requested for broadcast, when the
                            // delegate is wired, before the key check runs.
                            m_objArrayListKeyCheck = m_delGetEventBCastRequest();
                        }
                        bool isValidKey = IsHashKeyExist(m_ArrKeys);
                        if (isValidKey)//check for validity of keys
                        {
                            //add the keys in hash table for the first time
                            if (m_strActualKeyInfo != "")
                            {
                                // Seeds the count at 1 and both prices at 0. Because of that, the
                                // next call returns early until the feed fills in a non-zero LTP
                                // or LTY for this key.
                                m_objScripCountHashTable.Add(m_strActualKeyInfo, 1);
                                m_objLTPHashTable.Add(m_strActualKeyInfo, 0);
                                m_objLTYHashTable.Add(m_strActualKeyInfo, 0);
                                // Asks for the broadcast subscription. No calculation is queued on
                                // this first call; one only runs on a later call after data has
                                // arrived.
                                m_delSendEventBCastRequest(this, m_strActualKeyInfo);
                            }
                        }
                        else//message box
                        {
                            // When the check fails, the key is removed again so that m_ArrKeys
                            // holds only keys that were really subscribed.
                            CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            m_ArrKeys.Remove(m_strActualKeyInfo);
                        }
                    }
                }
                else//if autoupdate is unchecked then single calculation for LTP or LTP Entered
                {
                    //if type is TB then calculate for T-Bill
                    if (m_strSecurityType == "TB")
                    {
                        // Manual mode skips all subscription bookkeeping and queues a single
                        // calculation at once. It uses the same type-to-callback mapping as the
                        // auto-update branch.
                        m_objThreadCallback = new ThreadCallback(CalculationForTBillBondBullet);
                        m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, nRow, m_strActualKeyInfo, str_LocalKeyInfo, false);
                        return;
                    }
                    //if type is Zero Coupon + Bullet then buallet for bond
                    else if (m_strCouponType + ' ' + m_strRedemptionType == "ZERO COUPON BULLET")
                    {
                        m_objThreadCallback = new ThreadCallback(CalculationForZeroCouponBondBullet);
                        m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, nRow, m_strActualKeyInfo, str_LocalKeyInfo, false);
                        return;
                    }
                    //if type is Zero Coupon + Sinkable then sinkable for bond
                    else if (m_strCouponType + ' ' + m_strRedemptionType == "ZERO COUPON SINKABLE")
                    {
                        m_objThreadCallback = new ThreadCallback(CalculationForZeroCouponBondSinkable);
                        m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, nRow, m_strActualKeyInfo, str_LocalKeyInfo, false);
                        return;
                    }
                    //if type is Fixed+Sinkable then sinkable for bond
                    else if (m_strCouponType + ' ' + m_strRedemptionType == "FIXED SINKABLE")
                    {
                        m_objThreadCallback = new ThreadCallback(CalculationForFixRateSinkableBond);
                        m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, nRow, m_strActualKeyInfo, str_LocalKeyInfo, false);
                        return;
                    }
                    //if type is Step+Sinkable then sinkable for bond
                    else if (m_strCouponType + ' ' + m_strRedemptionType == "STEP CPN SINKABLE")
                    {
                        m_objThreadCallback = new ThreadCallback(CalculationForSinkableStepRateBond);
                        m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, nRow, m_strActualKeyInfo, str_LocalKeyInfo, false);
                        return;
                    }
                    //if type is Fixed Coupon + Bullet,Floating+Bullet,Fixed+Perp then buallet for bond
                    else if (m_strCouponType + ' ' + m_strRedemptionType == "FIXED BULLET" || m_strCouponType + ' ' + m_strRedemptionType == "FIXED PERP" || m_strCouponType + ' ' + m_strRedemptionType == "FLOATING BULLET")
                    {
                        // As in the auto-update branch, the Excel routine is used for these three
                        // bond types only when an Excel application type is found.
                        officeType = CUIFunctions.GetExcelApplicationType();
                        if (officeType != null)
                        {
                            m_objThreadCallback = new ThreadCallback(CalculationForFixRateBulletBondForExcel);
                        }
                        else
                        {
                            m_objThreadCallback = new ThreadCallback(CalculationForFixRateBulletBond);
                        }
                        m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, nRow, m_strActualKeyInfo, str_LocalKeyInfo, false);
                        return;
                    }
                    //if type is Step+ Bullet/Perp then buallet for bond
                    else if (m_strCouponType + ' ' + m_strRedemptionType == "STEP CPN BULLET" || m_strCouponType + ' ' + m_strRedemptionType == "STEP CPN PERP")
                    {
                        m_objThreadCallback = new ThreadCallback(CalculationForStepRateBond);
                        m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, nRow, m_strActualKeyInfo, str_LocalKeyInfo, false);
                        return;
                    }
                }

            }
            catch (Exception ex)
            {
                // All errors here are written to the form's error log at level 3; the caller gets
                // no other signal.
                CErrorLog.WriteLog(m_strFormName, "CallFunctionForOutput()", ex.Message, (short)3);
            }
        }

        /// <summary>
        /// Function to get ScheduleCpnDates from TP
        /// </summary>
        private ArrayList GetScheduleCpnDates(int f_nTPNTCode)
        {
            // Always returns a list, which is empty when the delegate is unset, no table comes
            // back, or the first parse fails.
            ArrayList objCpnDatesArrList = new ArrayList();
            try
            {
                DataSet objCpnDatesDataSet = new DataSet();
                // The delegate fills the DataSet by ref. If the delegate is null, the empty
                // DataSet has no tables and the method returns an empty list.
                if (m_delGetEventBondScheduleInfo != null)
                    m_delGetEventBondScheduleInfo(f_nTPNTCode, ref objCpnDatesDataSet);
                if (objCpnDatesDataSet != null && objCpnDatesDataSet.Tables.Count > 0)
                {
                    DataView dvSchedule = objCpnDatesDataSet.Tables[0].DefaultView;
                    // Keeps only CPN rows. Setting RowFilter on DefaultView changes the default
                    // view of the table the delegate returned.
                    dvSchedule.RowFilter = "[sScheduleType] = 'CPN'";
                    objCpnDatesDataSet = new DataSet();
                    // ToTable copies the filtered rows into a new table, and it replaces the local
                    // DataSet so that index 0 now refers to the coupon rows only.
                    objCpnDatesDataSet.Tables.Add(dvSchedule.ToTable());
                    if (objCpnDatesDataSet.Tables[0].Rows.Count > 0)
                    {
                        for (int nCount = 0; nCount < objCpnDatesDataSet.Tables[0].Rows.Count; nCount++)
                        {
                            // Goes through ConvertToDateTime so that a day-first string the plain
                            // parse rejects is retried with day and month swapped.
                            DateTime dtDate = ConvertToDateTime(objCpnDatesDataSet.Tables[0].Rows[nCount]["dtScheduleDate"].ToString());
                            // Dates are stored as upper-case dd-MMM-yyyy strings, for example
                            // "05-MAR-2025". GetNIPIndex must format its lookup date the same way
                            // for Contains and IndexOf to match.
                            objCpnDatesArrList.Add(dtDate.ToString("dd-MMM-yyyy").ToUpper());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // If a parse fails partway through, the dates added so far are still returned,
                // after the error is logged.
                CErrorLog.WriteLog(m_strFormName, "GetScheduleCpnDates()", ex.Message, (short)3);
            }
            return objCpnDatesArrList;
        }
        /// <summary>
        /// Function to convert f_strDateTime in DateTime and return dta back
        /// </summary>
        private DateTime ConvertToDateTime(string f_strDateTime)
        {
            try
            {
                // Tries the current culture's parse first.
                return Convert.ToDateTime(f_strDateTime);
            }
            catch (Exception)
            {
                string strDate;
                string[] strSplitDateTime = f_strDateTime.Split('-');
                // The fallback swaps the first two dash-separated parts and keeps the first four
                // characters of the third, which drops any time part. For example, "13-05-2024
                // 10:30" is retried as "05-13-2024". If the string has fewer than three parts or
                // the retry also fails, the exception goes up to the caller.
                strDate = strSplitDateTime[1] + "-" + strSplitDateTime[0] + "-" + strSplitDateTime[2].Substring(0, 4);
                return Convert.ToDateTime(strDate);
            }
        }
        /// <summary>
        /// Function to get Valid Schedule Call Date from TP
        /// </summary>
        private DateTime GetValidScheduleCallDate(int f_nTPNTCode, DateTime f_dtSettDate, ref bool f_bIsValidCallDate)
        {
            // 1900-01-01 is the value returned when no call date qualifies. Callers should rely on
            // f_bIsValidCallDate rather than on this date.
            DateTime dtValidCallDate = DateTime.Parse("01-01-1900");
            try
            {
                // The flag is reset first, so it is true only when a qualifying row is found. It
                // stays false if anything throws.
                f_bIsValidCallDate = false;
                DataSet objCpnDatesDataSet = new DataSet();
                if (m_delGetEventBondScheduleInfo != null)
                    m_delGetEventBondScheduleInfo(f_nTPNTCode, ref objCpnDatesDataSet);
                if (objCpnDatesDataSet != null && objCpnDatesDataSet.Tables.Count > 0)
                {
                    DataView dvSchedule = objCpnDatesDataSet.Tables[0].DefaultView;
                    // Only CALL rows are kept; GetValidSchedulePutDate does the same with PUT.
                    dvSchedule.RowFilter = "[sScheduleType] = 'CALL'";
                    objCpnDatesDataSet = new DataSet();
                    objCpnDatesDataSet.Tables.Add(dvSchedule.ToTable());
                    if (objCpnDatesDataSet.Tables[0].Rows.Count > 0)
                    {
                        for (int nCount = 0; nCount < objCpnDatesDataSet.Tables[0].Rows.Count; nCount++)
                        {
                            DateTime dtScheduleDate = Convert.ToDateTime(objCpnDatesDataSet.Tables[0].Rows[nCount]["dtScheduleDate"]);
                            // Takes the first CALL row, in table order, whose date falls strictly
                            // after the settlement date; a call on the settlement day itself does
                            // not count. The result is the earliest such date only if the rows
                            // come back sorted.
                            if (DateTime.Compare(dtScheduleDate.Date, f_dtSettDate.Date) > 0)
                            {
                                dtValidCallDate = dtScheduleDate;
                                f_bIsValidCallDate = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "GetValidScheduleCallDate()", ex.Message, (short)3);
            }
            // Returns either the first qualifying call date with its time part kept, or the 1900
            // default.
            return dtValidCallDate;
        }
        /// <summary>
        /// Function to get Valid Schedule Put Date from TP
        /// </summary>
        private DateTime GetValidSchedulePutDate(int f_nTPNTCode, DateTime f_dtSettDate, ref bool f_bIsValidPutDate)
        {
            // Works the same way as GetValidScheduleCallDate but filters PUT rows. It also returns
            // 1900-01-01 with the flag false when no put date falls after settlement.
            DateTime dtValidPutDate = DateTime.Parse("01-01-1900");
            try
            {
                f_bIsValidPutDate = false;
                DataSet objCpnDatesDataSet = new DataSet();
                if (m_delGetEventBondScheduleInfo != null)
                    m_delGetEventBondScheduleInfo(f_nTPNTCode, ref objCpnDatesDataSet);
                if (objCpnDatesDataSet != null && objCpnDatesDataSet.Tables.Count > 0)
                {
                    DataView dvSchedule = objCpnDatesDataSet.Tables[0].DefaultView;
                    dvSchedule.RowFilter = "[sScheduleType] = 'PUT'";
                    objCpnDatesDataSet = new DataSet();
                    objCpnDatesDataSet.Tables.Add(dvSchedule.ToTable());
                    if (objCpnDatesDataSet.Tables[0].Rows.Count > 0)
                    {
                        for (int nCount = 0; nCount < objCpnDatesDataSet.Tables[0].Rows.Count; nCount++)
                        {
                            DateTime dtScheduleDate = Convert.ToDateTime(objCpnDatesDataSet.Tables[0].Rows[nCount]["dtScheduleDate"]);
                            if (DateTime.Compare(dtScheduleDate.Date, f_dtSettDate.Date) > 0)
                            {
                                dtValidPutDate = dtScheduleDate;
                                f_bIsValidPutDate = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "GetValidSchedulePutDate()", ex.Message, (short)3);
            }
            return dtValidPutDate;
        }
        /// <summary>
        /// Function to check validation before calculation
        /// </summary>
        private short ValidationCheck(int f_nReqType)
        {
            try
            {
                // Returns 0 when every check passes and -1 on the first failure, usually after a
                // message box. Request types 2 and 3 skip the row limit; any other type is refused
                // once the grid already holds exactly 20 rows.
                if (m_bIsCalculative == false)
                {
                    CTopMostMessageBox.Show(SCRIP_NOT_ADDED, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return -1;
                }
                else if (f_nReqType != 3 && f_nReqType != 2 && this.m_dgvGridView.RowCount == 20)
                {
                    CTopMostMessageBox.Show("Max limit Exceeding.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return -1;
                }
                // Price and yield inputs are checked only in manual mode, because auto-update
                // clears and disables both boxes and takes its values from the feed.
                if (m_CheckBoxAutoUpdate.Checked == false)
                {
                    // At least one of LTP or YTM must be usable. A lone "." or "-" counts as
                    // empty.
                    if ((m_TPTextBoxLTP.Text.Trim() == "" || m_TPTextBoxLTP.Text.Trim() == "."))
                    {
                        if (m_TPtextBoxYTMValue.Text.Trim() == "" || m_TPtextBoxYTMValue.Text.Trim() == "." || m_TPtextBoxYTMValue.Text.Trim() == "-")
                        {
                            CTopMostMessageBox.Show(PRICE_VALUE_RANGE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return -1;
                        }
                    }
                    // When LTP is given it wins and YTM is not range-checked. Example: LTP
                    // "0.00005" fails the 0.0001 lower bound, and "1000" is accepted.
                    if (m_TPTextBoxLTP.Text.Trim() != "" && m_TPTextBoxLTP.Text.Trim() != ".")
                    {
                        if (Convert.ToDouble(m_TPTextBoxLTP.Text.Trim()) < 0.0001 || Convert.ToDouble(m_TPTextBoxLTP.Text.Trim()) > 1000)
                        {
                            CTopMostMessageBox.Show(PRICE_VALUE_RANGE_BETWEEN, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return -1;
                        }
                    }
                    else if (m_TPtextBoxYTMValue.Text.Trim() != "" && m_TPtextBoxYTMValue.Text.Trim() != ".")
                    {
                        if (Convert.ToDouble(m_TPtextBoxYTMValue.Text.Trim()) < -999.99 || Convert.ToDouble(m_TPtextBoxYTMValue.Text.Trim()) > 999.99)
                        {
                            CTopMostMessageBox.Show(YTM_VALUE_RANGE_BETWEEN, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return -1;
                        }
                    }
                }

                // Only emptiness is checked for face value; no range is applied here.
                if (m_TPTextBoxFaceValue.Text.Trim() == "" || m_TPTextBoxFaceValue.Text.Trim() == ".")
                {
                    CTopMostMessageBox.Show(FACE_VALUE_RANGE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return -1;
                }
                // An empty day convention fails without any message.
                if (m_TPComboBoxDayConvention.Text.Trim() == "")
                {
                    return -1;
                }

                DateTime dtSettDate = this.m_TPDateTimePickerSettDate.Value;
                DateTime dtRedeemDate = this.m_TPDateTimePickerRedeemDate.Value;

                // The settlement date is validated only when the user has moved it away from
                // m_dtFirstSettDate. The initial value always passes.
                if (DateTime.Compare(m_dtFirstSettDate.Date, dtSettDate.Date) != 0)
                {
                    // A changed settlement date is rejected if it is before the first settlement
                    // date, on or after the redemption date, or if GetValidDateCalculate returns
                    // true for it against m_strHolidayList.
                    if (DateTime.Compare(m_dtFirstSettDate.Date, dtSettDate.Date) > 0 || DateTime.Compare(dtSettDate.Date, dtRedeemDate.Date) >= 0 || GetValidDateCalculate(dtSettDate, m_strHolidayList))
                    {
                        CTopMostMessageBox.Show(SETTLEMENT_DATE_STRING, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return -1;
                    }


                }


                // The redemption date is checked only when it differs from the stored maturity
                // date. It may not come before the first settlement date or after maturity.
                if (DateTime.Compare(dtRedeemDate.Date, m_dtMaturityDate.Date) != 0)
                {
                    if (DateTime.Compare(m_dtFirstSettDate.Date, dtRedeemDate.Date) > 0 || DateTime.Compare(dtRedeemDate.Date, m_dtMaturityDate.Date) > 0)
                    {
                        CTopMostMessageBox.Show(REDEMPTION_DATE_STRING, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return -1;
                    }
                }
                // The redemption value is required and must lie from 0 to 1000 inclusive.
                if (m_TPTextBoxRedemptionValue.Text.Trim() == "")
                {
                    CTopMostMessageBox.Show(REDEMPTION_VALUE_RANGE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return -1;
                }
                else if (Convert.ToDouble(m_TPTextBoxRedemptionValue.Text.Trim()) < 0 || Convert.ToDouble(m_TPTextBoxRedemptionValue.Text.Trim()) > 1000)
                {
                    CTopMostMessageBox.Show(REDEMPTION_VALUE_RANGE_BETWEEN, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return -1;
                }
                // Required yield is checked only when the YTM checkbox is off. When it is on, the
                // box is cleared and disabled, so it is never read here.
                if (m_CheckBoxYTM.Checked == false)
                {
                    if (m_TPTextBoxReqYld.Text.Trim() == "" || m_TPTextBoxReqYld.Text.Trim() == ".")
                    {
                        CTopMostMessageBox.Show(REQYLD_VALUE_RANGE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return -1;
                    }
                    else if (Convert.ToDouble(m_TPTextBoxReqYld.Text.Trim()) < 0 || Convert.ToDouble(m_TPTextBoxReqYld.Text.Trim()) > 1000)
                    {
                        CTopMostMessageBox.Show(REQYLD_VALUE_RANGE_BETWEEN, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return -1;
                    }
                }

                return 0;
            }
            catch (Exception ex)
            {
                // A parse exception anywhere above ends up here and is treated as a failed
                // validation.
                CErrorLog.WriteLog(m_strFormName, "ValidationCheck()", ex.Message, (short)3);
                return -1;
            }
        }
        //Clear button functionality
        private void m_btnClear_Click(object sender, EventArgs e)
        {
            // Clear only delegates to DeleteRowInGridView.
            DeleteRowInGridView();
        }

        private void m_CheckBoxAutoUpdate_CheckedChanged(object sender, EventArgs e)
        {
            // Turning auto-update on blanks and locks LTP and YTM, so manual values cannot mix
            // with feed values. ValidationCheck then skips those fields.
            if (m_CheckBoxAutoUpdate.Checked)
            {
                m_TPTextBoxLTP.Text = "";
                m_TPtextBoxYTMValue.Text = "";
                m_TPTextBoxLTP.Enabled = false;
                m_TPtextBoxYTMValue.Enabled = false;
            }
            else
            {
                m_TPTextBoxLTP.Enabled = true;
                m_TPtextBoxYTMValue.Enabled = true;
            }
        }

        private void m_CheckBoxYTM_CheckedChanged(object sender, EventArgs e)
        {
            // Checking YTM clears and locks the required-yield box, which ValidationCheck then
            // skips.
            if (m_CheckBoxYTM.Checked)
            {
                m_TPTextBoxReqYld.Text = "";
                m_TPTextBoxReqYld.Enabled = false;
            }
            else
            {
                m_TPTextBoxReqYld.Enabled = true;
            }
        }

        private int GetNIPIndex(int l_nTPNTCode, DateTime f_dtDateTime, ref ArrayList f_objCpnDatesArrList)
        {
            // Returns the position of f_dtDateTime in the coupon schedule. The value is also 0
            // when the date is not there, so a missing date looks the same as the first one.
            int nIndex = 0;
            try
            {
                //get whole list of Calculation Date from TP
                f_objCpnDatesArrList = GetScheduleCpnDates(l_nTPNTCode);

                // The lookup key uses the same upper-case dd-MMM-yyyy format that
                // GetScheduleCpnDates writes. The list is also handed back by ref so callers can
                // reuse it without a second schedule request.
                if (f_objCpnDatesArrList.Contains(f_dtDateTime.ToString("dd-MMM-yyyy").ToUpper()))
                {
                    nIndex = f_objCpnDatesArrList.IndexOf(f_dtDateTime.ToString("dd-MMM-yyyy").ToUpper());
                }
                return nIndex;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "GetNIPIndex()", ex.Message, (short)3);
                return nIndex;
            }
        }
        /// <summary>
        /// Function to return no. of days between two dates based on Day Convention
        /// </summary>
        private double GetDaysDifference(DateTime f_dtFromDate, DateTime f_dtToDate, int f_nDaysConv, string f_strDiffType, int f_nCpnFreq)
        {
            // Day conventions 1 to 5 are handled below. Any other code leaves the result at 0.
            double dNoOfDays = 0;
            TimeSpan diffTime;
            int nFromDateYear, nToDateYear;
            int nFromDateMonth, nToDateMonth;
            int nFromDateDay, nToDateDay;
            try
            {
                nFromDateYear = f_dtFromDate.Year;
                nToDateYear = f_dtToDate.Year;
                nFromDateMonth = f_dtFromDate.Month;
                nToDateMonth = f_dtToDate.Month;
                nFromDateDay = f_dtFromDate.Day;
                nToDateDay = f_dtToDate.Day;
                // Convention 1 uses TotalDays, so a time-of-day difference between the two dates
                // gives a fractional count.
                switch (f_nDaysConv)
                {
                    case 1: // Act/Act - Actual No. of days between the two dates
                        diffTime = f_dtToDate - f_dtFromDate;
                        dNoOfDays = diffTime.TotalDays;
                        break;
                    case 3: // Act/365 - Actual No. of days between the two dates
                        // if f_strDiffType = "D" then f_nCpnFreq not used
                        if (f_strDiffType == "D")
                        {
                            diffTime = f_dtToDate - f_dtFromDate;
                            dNoOfDays = diffTime.TotalDays;
                        }
                        else
                        {
                            // For convention 3, any difference type other than "D" gives a fixed
                            // period length rather than a date difference. Example: frequency 2
                            // gives 360/2 = 180. Because of the double cast, a frequency of 0
                            // gives Infinity instead of throwing.
                            dNoOfDays = 360 / ((double)f_nCpnFreq);
                        }
                        break;
                    case 2: //30/360- 30 Days per Month and 360 Days per Year
                        // The 30/360 adjustments run in order, and the February step comes last.
                        // Example: 31-Jan-2024 to 31-Mar-2024: the from-day becomes 30, so the
                        // to-day also becomes 30, giving 30*2 + 0 = 60.
                        if (nFromDateDay == 31)
                        {
                            nFromDateDay = 30;
                        }
                        if (nFromDateDay == 30 && nToDateDay == 31)
                        {
                            nToDateDay = 30;
                        }
                        // Any from-date on 28 or 29 February becomes day 30, in leap and non-leap
                        // years alike. It happens after the 31-day check. Example: 28-Feb-2023 to
                        // 31-Mar-2023 keeps to-day 31 and gives 30*1 + (31-30) = 31.
                        if (nFromDateDay == 28 || nFromDateDay == 29)
                        {
                            if (nFromDateMonth == 2)
                            {
                                nFromDateDay = 30;
                            }
                        }
                        // Whole years count 360 days and whole months count 30; the adjusted day
                        // difference is added on top. A to-date before the from-date gives a
                        // negative result.
                        dNoOfDays = 360 * (nToDateYear - nFromDateYear) + 30 * (nToDateMonth - nFromDateMonth) + (nToDateDay - nFromDateDay);
                        break;
                    case 4: //Act - Actual No. of days between Settlement and Redemption Date and Actual days per year
                        // For convention 4, a difference type other than "D" also gives a fixed
                        // period length. Example: frequency 4 gives 365/4 = 91.25.
                        diffTime = f_dtToDate - f_dtFromDate;
                        // if f_strDiffType = "D" then f_nCpnFreq not used
                        if (f_strDiffType == "D")
                        {
                            dNoOfDays = diffTime.TotalDays;
                        }
                        else
                        {
                            dNoOfDays = 365 / ((double)f_nCpnFreq);
                        }
                        break;
                    case 5: // Normal - 30 Days per month exceot 31 days are considered to 30 days and 360 days per year
                        // Convention 5 caps both day-of-month values at 30 on their own, with no
                        // February rule. Example: 15-Jan to 31-Jan gives 30 - 15 = 15.
                        if (nFromDateDay == 31)
                        {
                            nFromDateDay = 30;
                        }
                        if (nToDateDay == 31)
                        {
                            nToDateDay = 30;
                        }
                        dNoOfDays = 360 * (nToDateYear - nFromDateYear) + 30 * (nToDateMonth - nFromDateMonth) + (nToDateDay - nFromDateDay);
                        break;
                }
                // The result is returned as a double because conventions 1, 3 and 4 can produce
                // fractions.
                return dNoOfDays;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "GetDaysDifference()", ex.Message, (short)3);
                return dNoOfDays;
            }
        }
        /// <summary>
        /// Function to get Bond Deysc Difference as per day convention
        /// </summary>
        private void GetBondDaysDifference(int f_nDaysConv, int f_nCpnFreq, ref double f_nYearDays, ref double f_nCouponDays, DateTime f_dtLastIPDate, DateTime f_dtNextIPDate)
        {
            try
            {
                TimeSpan diffTime;
                string strDate;
                DateTime dtFebDate;
                // Fills both ref outputs: f_nCouponDays, the length of the coupon period from
                // f_dtLastIPDate to f_dtNextIPDate, and f_nYearDays, the year basis. An unknown
                // convention leaves both unchanged.
                switch (f_nDaysConv)
                {
                    case 1: // Act/Act - 365 days for each year
                        diffTime = f_dtNextIPDate - f_dtLastIPDate;
                        f_nCouponDays = diffTime.TotalDays;
                        f_nYearDays = 365;
                        //Leap Year
                        if (f_dtNextIPDate.Year % 4 == 0)
                        {
                            // The 366-day check applies only when the next IP year passes this
                            // divisibility test and 29 February of that year lies on or between
                            // the two IP dates. Example: last IP 15-Dec-2023, next IP 15-Jun-2024:
                            // 2024 % 400 = 24, and 29-Feb-2024 is inside the period, so 366.
                            if (f_dtNextIPDate.Year % 1000 == 0 || f_dtNextIPDate.Year % 400 != 0)
                            {
                                strDate = "29-FEB-" + f_dtNextIPDate.Year.ToString();
                                dtFebDate = DateTime.Parse(strDate);
                                // Only 29 February of the next IP date's year is tested, and both
                                // ends count as inside the period.
                                if (DateTime.Compare(dtFebDate.Date, f_dtLastIPDate.Date) >= 0 && DateTime.Compare(f_dtNextIPDate.Date, dtFebDate.Date) >= 0)
                                {
                                    f_nYearDays = 366;
                                }
                            }
                        }
                        break;
                    case 2: //30/360- 360 Days per Year
                    case 3: // Act/365
                    case 5: // Normal - 360 days per year
                        // Conventions 2, 3 and 5 share one path: the coupon days start as the
                        // actual day count, and the year basis is 360.
                        diffTime = f_dtNextIPDate - f_dtLastIPDate;
                        f_nCouponDays = diffTime.TotalDays;
                        f_nYearDays = 360;
                        //Leap Year
                        if (f_dtNextIPDate.Year % 4 == 0)
                        {
                            // Here the leap-year branch also sets 360, so the year basis stays 360
                            // in every case.
                            if (f_dtNextIPDate.Year % 1000 == 0 || f_dtNextIPDate.Year % 400 != 0)
                            {
                                strDate = "29-FEB-" + f_dtNextIPDate.Year.ToString();
                                dtFebDate = DateTime.Parse(strDate);
                                if (DateTime.Compare(dtFebDate.Date, f_dtLastIPDate.Date) >= 0 && DateTime.Compare(f_dtNextIPDate.Date, dtFebDate.Date) >= 0)
                                {
                                    f_nYearDays = 360;
                                }
                            }
                        }
                        //30/360 Logic
                        int nMonths = Convert.ToInt32(f_nCouponDays / 30);
                        // Convert.ToInt32 rounds half to even. Periods under 180 actual days lose
                        // one day per rounded month. Example: 92 days gives 92/30 = 3.07, which
                        // rounds to 3, so 89.
                        if (f_nCouponDays < 180) // Short First/Last Coupon
                        {
                            f_nCouponDays = f_nCouponDays - nMonths;
                        }
                        else if (f_nCpnFreq == 1)
                        {
                            // Periods of 180 days or more get a fixed length by frequency: 1 gives
                            // 360, 2 gives 180, 3 gives 90 and 4 gives 30. Any other frequency
                            // keeps the actual day count.
                            f_nCouponDays = 360;
                        }
                        else if (f_nCpnFreq == 2)
                        {
                            f_nCouponDays = 180;
                        }
                        else if (f_nCpnFreq == 3)
                        {
                            f_nCouponDays = 90;
                        }
                        else if (f_nCpnFreq == 4)
                        {
                            f_nCouponDays = 30;
                        }
                        break;
                    case 4: //Act - Actual No. of days between NIP Date and Next IP Date and 365 days for each year
                        // Convention 4 uses the actual period length and a 365-day year, raised to
                        // 366 under the same 29 February test as convention 1.
                        diffTime = f_dtNextIPDate - f_dtLastIPDate;
                        f_nCouponDays = diffTime.TotalDays;
                        f_nYearDays = 365;
                        //Leap Year
                        if (f_dtNextIPDate.Year % 4 == 0)
                        {
                            if (f_dtNextIPDate.Year % 1000 == 0 || f_dtNextIPDate.Year % 400 != 0)
                            {
                                strDate = "29-FEB-" + f_dtNextIPDate.Year.ToString();
                                dtFebDate = DateTime.Parse(strDate);
                                if (DateTime.Compare(dtFebDate.Date, f_dtLastIPDate.Date) >= 0 && DateTime.Compare(f_dtNextIPDate.Date, dtFebDate.Date) >= 0)
                                {
                                    f_nYearDays = 366;
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Failures here are logged under the name GetDaysDifference(), and the ref outputs
                // keep whatever values were set before the exception.
                CErrorLog.WriteLog(m_strFormName, "GetDaysDifference()", ex.Message, (short)3);
            }
        }
        #endregion
    }
}
