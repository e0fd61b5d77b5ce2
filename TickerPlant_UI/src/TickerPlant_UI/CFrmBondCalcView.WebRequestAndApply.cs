/*
 * Builds a bond sensitivity-analysis request from the form's segment, instrument and symbol, runs
 * it through the base form's asynchronous process, and turns the reply into screen values and a
 * calculation row. FormAndProcessRequest fills m_stRequestStructure and starts the process.
 * ProcessFunctionAsync hands that structure to RaiseBaseEvent, and CallBackOnMainThread reads
 * m_objDataSet under the same lock. The reply's first table gives the bond's terms, while a second
 * and third give day conventions and holidays, which stay in m_objDayConventionHashTable and
 * m_strHolidayList across replies. Holiday-aware date stepping picks the settlement date, and
 * OnApplyClick then builds an input row and passes its row number to CallFunctionForOutput.
 */
#region Namespace Mentioned
using System;
using System.Data;
using System.Web.Services;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using System.Configuration;
using TickerPlant_Global;
using TickerPlant_Common;
using FennoRel;
#endregion

namespace TickerPlant_UI
{
    #region Calculation Bond pricing
    public partial class CFrmBondCalcView : frmUIBaseAsync, IGeneralUIWindow
    {
        #region FormAndProcessRequest
        /// <summary>
        /// Forms the Request Structure and Calls the DataService to process the request
        /// </summary>
        public void FormAndProcessRequest(int f_nReqParameter)
        {
            // The structure is rebuilt on every call and stored in m_stRequestStructure, which
            // ProcessFunctionAsync passes on, so a new request replaces the previous one. User id
            // and key are left null here.
            try
            {
                //Declaring Structure
                m_stRequestStructure = new tagInfoFeedRequestStructure();

                //Setting Structure Elements
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_BOND_SENSITIVE_ANALYSIS_INFO);
                // Segment and instrument start as the form's own values; the filter check below
                // can override both.
                m_stRequestStructure.l_nSegmentId = m_nSegmentId;
                m_stRequestStructure.l_nInstrumentType = m_nInstrumentType;

                //Form the FilterCriteria
                string l_strFilterCriteria = "";
                // A -1 means the filter builder logged an exception, and the method returns before
                // the running flag is set, so no request goes out. An unmatched segment or
                // instrument gives an empty filter and 0, and the request is still sent with no
                // criteria.
                if (-1 == FillFilterCriteria(ref l_strFilterCriteria, f_nReqParameter))
                    return;
                // Any filter containing "@NSE" is sent under the NSE_CD segment and its
                // non-government bond instrument instead of the form's own values. This includes
                // the BSE_CD_NSECD_BOND_SYMBOL case, where FillFilterCriteria appends the suffix.
                if (l_strFilterCriteria.Contains("@NSE"))
                {
                    m_stRequestStructure.l_nSegmentId = (int)CGlobalVariables.g_enmSegments.NSE_CD;
                    m_stRequestStructure.l_nInstrumentType = (int)CGlobalVariables.g_enmInstruments.NSE_CD_DEBT_INSTRUMENTS_NON_GOVT_BOND;
                }

                // Encoding.ASCII turns each non-ASCII character into '?', so the symbol reaches
                // the service unchanged only if it is plain ASCII.
                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilterCriteria);

                // The flag stays true until the finally block of CallBackOnMainThread clears it,
                // whether the reply was filled, empty or failed.
                m_bIsRunningWebServiceReq = true;
                // ProcessWebRequest only starts the base asynchronous process; the request travels
                // in m_stRequestStructure rather than through these arguments.
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception l_Exception)
            {
                // Errors are logged with severity 3 and not rethrown, so the caller is not told
                // that no request was started.
                CErrorLog.WriteLog((string)m_strFormName, "FormAndProcessRequest()", l_Exception.Message, (short)3);
            }
        }
        #endregion

        #region ProcessWebRequest
        /// <summary>
        /// This Method sends a web Service Request.
        /// Sends a request asynchronously
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // Any exception raised while starting is logged and swallowed here, and the
                // running flag set by the caller stays true.
                StartAsyncProcess();
            }
            catch (Exception l_Exception)
            {
                CErrorLog.WriteLog((string)m_strFormName, "ProcessWebRequest()",
                    l_Exception.Message, (short)3);
            }
        }
        #endregion

        #region FilterCriteria
        /// <summary>
        /// Forming the filter criteria
        /// to send Web Service request
        /// </summary>
        private short FillFilterCriteria(ref string f_strFilter, int f_nReqParameter)
        {
            try
            {
                // Every branch builds a string of pipe-framed pairs: a leading pipe, then each
                // field code as an integer from WebServiceConstant.FIELD, "=", the value and a
                // closing pipe.
                string strFilterCriteria = "";
                // Only three segments produce criteria, and within each only the listed
                // instruments; any other pair leaves the string empty.
                switch( (CGlobalVariables.g_enmSegments)m_nSegmentId)
                {
                    case CGlobalVariables.g_enmSegments.BSE_CD:

                        switch( (CGlobalVariables.g_enmInstruments)m_nInstrumentType)
                        {
                            case CGlobalVariables.g_enmInstruments.BSE_CD_BSECD_BOND_SYMBOL:
                            
                                // For symbol ABC and request parameter 1 this yields a pipe, the
                                // SYMBOL code, "=ABC", a pipe, the REQUEST_TYPE code, "=1" and a
                                // closing pipe.
                                strFilterCriteria = strFilterCriteria + ((Char)('|')).ToString() + (int)WebServiceConstant.FIELD.SYMBOL + "=" + m_strSymbol + '|' + (int)WebServiceConstant.FIELD.REQUEST_TYPE + "=" + f_nReqParameter + '|';
                                break;
                            case CGlobalVariables.g_enmInstruments.BSE_CD_NSECD_BOND_SYMBOL:
                                // The suffix is added only when it is missing, so the symbol never
                                // carries "@NSE" twice. FormAndProcessRequest then sees it and
                                // switches the segment to NSE_CD.
                                if (m_strSymbol.Contains("@NSE"))
                                {
                                    strFilterCriteria = strFilterCriteria + ((Char)('|')).ToString() + (int)WebServiceConstant.FIELD.SYMBOL + "=" + m_strSymbol + '|' + (int)WebServiceConstant.FIELD.REQUEST_TYPE + "=" + f_nReqParameter + '|';
                                }
                                else
                                {
                                    strFilterCriteria = strFilterCriteria + ((Char)('|')).ToString() + (int)WebServiceConstant.FIELD.SYMBOL + "=" + m_strSymbol + "@NSE" + '|' + (int)WebServiceConstant.FIELD.REQUEST_TYPE + "=" + f_nReqParameter + '|';
                                }
                                break;
                        }

                        break;
                    case CGlobalVariables.g_enmSegments.NSE_CD:
                        switch ((CGlobalVariables.g_enmInstruments)m_nInstrumentType)
                        {
                            case CGlobalVariables.g_enmInstruments.NSE_CD_DEBT_INSTRUMENTS_NON_GOVT_BOND:
                                strFilterCriteria = strFilterCriteria + ((Char)('|')).ToString() + (int)WebServiceConstant.FIELD.SYMBOL + "=" + m_strSymbol + '|' + (int)WebServiceConstant.FIELD.REQUEST_TYPE + "=" + f_nReqParameter + '|';
                                break;
                        }
                        break;
                    case CGlobalVariables.g_enmSegments.CCIL_BOND_CD:
                        switch ((CGlobalVariables.g_enmInstruments)m_nInstrumentType)
                        {
                            case CGlobalVariables.g_enmInstruments.CCIL_BOND_CD_BOND:
                                // CCIL bonds send three pairs: ISIN_NUMBER carries m_strSymbol,
                                // EXCHANGE_SYMBOL carries m_strISIN, and the request type comes
                                // last.
                                strFilterCriteria = strFilterCriteria + ((Char)('|')).ToString() + (int)WebServiceConstant.FIELD.ISIN_NUMBER + "=" + m_strSymbol + '|' + (int)WebServiceConstant.FIELD.EXCHANGE_SYMBOL + "=" + m_strISIN + '|' + (int)WebServiceConstant.FIELD.REQUEST_TYPE + "=" + f_nReqParameter + '|';
                                break;
                        }

                        break;
                }
                // The ref value is written only after the switch completes, so on an exception it
                // keeps whatever the caller passed in.
                f_strFilter = strFilterCriteria;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillFilterCriteria()", Ex.Message, (short)3);
                // -1 tells FormAndProcessRequest to abandon the request.
                return -1;
            }
            return 0;
        }
        #endregion


        #region ProcessFunctionAsync
        /// <summary>
        /// Calling the webServices function Asynchronously
        /// to receive the data
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            // CallBackOnMainThread takes the same lock, so the reply is not read while
            // RaiseBaseEvent, which receives the DataSet by reference, is running.
            lock(m_objDataSet)
            {
                // RaiseBaseEvent gets the structure built by FormAndProcessRequest and can replace
                // m_objDataSet through the ref argument.
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
            }
        }
        #endregion

        #region CallBackOnMainThread
        /// <summary>
        /// Callback method for asynchronous webservice method
        /// ProcessFunctionAsync()
        /// This methods fills data into the data structures and the screen controls
        /// </summary>
        public override void CallBackOnMainThread()
        {
            // Every outcome, including an exception, reaches the finally block that clears the
            // running flag.
            try
            {
                lock (m_objDataSet)
                {
                    // A DataSet with no tables is ignored without a message; only an empty first
                    // table is treated as an unsupported scrip.
                    if (m_objDataSet != null && m_objDataSet.Tables.Count > 0)
                    {
                        if (m_objDataSet.Tables[0].Rows.Count != 0)
                        {
                            // nRequestType comes from the first row. A value of 0 only refreshes
                            // the workspace table, and any other value loads the bond terms and
                            // runs the apply step.
                            int nReqType = Convert.ToInt32(m_objDataSet.Tables[0].Rows[0]["nRequestType"]);

                            //For DayConvention
                            if (m_objDataSet.Tables.Count > 2)
                            {
                                // Day conventions load only when the reply has at least three
                                // tables and the combo is still empty. The combo therefore keeps
                                // the first reply's list, and later replies do not change it.
                                if (m_objDataSet.Tables[1].Rows.Count != 0 && m_TPComboBoxDayConvention.Items.Count == 0)
                                {
                                    int l_nDayConventionCode;
                                    String l_strDayConventiondesc;

                                    // The combo shows the sDayConvention text and yields
                                    // nDayConventionCode as SelectedValue, which later lines set
                                    // from the bond's own code.
                                    m_TPComboBoxDayConvention.DisplayMember = "sDayConvention";
                                    m_TPComboBoxDayConvention.ValueMember = "nDayConventionCode";
                                    m_TPComboBoxDayConvention.DataSource = m_objDataSet.Tables[1].DefaultView;
                                    m_TPComboBoxDayConvention.SelectedIndex = 0;
                                    for (int nIndex = 0; nIndex < m_objDataSet.Tables[1].Rows.Count; nIndex++)
                                    {
                                        l_nDayConventionCode = Convert.ToInt32(m_objDataSet.Tables[1].Rows[nIndex]["nDayConventionCode"]);
                                        l_strDayConventiondesc = Convert.ToString(m_objDataSet.Tables[1].Rows[nIndex]["sDayConvention"]);
                                        // The hashtable is keyed by code, so a code already
                                        // present keeps its first description and a duplicate row
                                        // is skipped instead of throwing on Add.
                                        if (!m_objDayConventionHashTable.ContainsKey(l_nDayConventionCode))
                                        {
                                            m_objDayConventionHashTable.Add(l_nDayConventionCode, l_strDayConventiondesc);
                                        }
                                    }
                                }

                                // Like the combo, the holiday list is built only once, while the
                                // StringBuilder is still empty.
                                if (m_objDataSet.Tables[2].Rows.Count != 0 && m_strHolidayList.ToString() == "")
                                {
                                    string l_strHolidayValue = "";
                                    for (int nIndex = 0; nIndex < m_objDataSet.Tables[2].Rows.Count; nIndex++)
                                    {
                                        // Each date is rewritten in upper-case DD-MMM-YYYY form
                                        // and followed by a pipe. The empty piece after the last
                                        // pipe is skipped by the blank check in the date helpers.
                                        l_strHolidayValue = GetDates(m_objDataSet.Tables[2].Rows[nIndex]["dtBondHolidayDate"].ToString());
                                        m_strHolidayList.Append(l_strHolidayValue + '|');
                                    }
                                }
                            }

                            // Request type 0 stops after refreshing the workspace table, and
                            // screen fields, dates and the title keep their earlier values.
                            if (nReqType == 0)
                            {
                                FillDataTableFromWorkSpace();
                            }
                            else
                            {
                                // Other request types refresh the workspace table first and then
                                // load the bond terms below.
                                FillDataTableFromWorkSpace();

                                // If the column is missing, the first convention is selected; if
                                // the code is DBNull, the current selection is kept.
                                if (m_objDataSet.Tables[0].Columns.Contains("nDayConventionCode"))
                                {
                                    if (m_objDataSet.Tables[0].Rows[0]["nDayConventionCode"] != DBNull.Value)
                                        m_TPComboBoxDayConvention.SelectedValue = Convert.ToInt32(m_objDataSet.Tables[0].Rows[0]["nDayConventionCode"]);
                                }
                                else
                                {
                                    m_TPComboBoxDayConvention.SelectedIndex = 0;
                                }
                                int tempTime = 0;
                                if(m_eventGetTimeStamp != null)
                                {
                                    m_eventGetTimeStamp(ref tempTime);
                                }
                                
                                // The base date is 01/01/1980, and the returned value is added to
                                // it as seconds. When m_eventGetTimeStamp is null, tempTime stays 0, so the
                                // settlement base is 01/01/1980 itself. Day and month are equal in
                                // this literal, so the result is the same whichever order the
                                // culture reads them in.
                                DateTime dt = DateTime.Parse("01/01/1980");
                                DateTime dt2 = dt.AddSeconds(tempTime);
                                // dtSettDate starts at the timestamp and is stepped forward below.
                                DateTime dtSettDate = dt2;
                                
                                if (m_objDataSet.Tables[0].Columns.Contains("nSettlementDateCount"))
                                {
                                    // Each step adds a day and lets GetValidDate skip weekends and
                                    // listed holidays, so the count is in business days. From a
                                    // Friday timestamp with a count of 2, the first step lands on
                                    // Saturday and moves to Monday, and the second gives Tuesday
                                    // if neither is listed. If the column is missing, settlement
                                    // stays at the timestamp.
                                    int nDateCount = Convert.ToInt32(m_objDataSet.Tables[0].Rows[0]["nSettlementDateCount"]);
                                    for (int nIndex = 0; nIndex < nDateCount; nIndex++)
                                    {
                                        dtSettDate = GetValidDate(dtSettDate.AddDays(1), m_strHolidayList);
                                    }
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("sOptionType"))
                                {
                                    // Below, the option type is matched for CALL and PUT after
                                    // upper-casing.
                                    m_strOptionType = Convert.ToString(m_objDataSet.Tables[0].Rows[0]["sOptionType"]).Trim();
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NTPNTCODE))
                                {
                                    // An empty code keeps the earlier m_nTPNTCode, which keys the
                                    // call, put and coupon schedule lookups.
                                    string l_strValue = Convert.ToString(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NTPNTCODE]).Trim();
                                    if (l_strValue != "")
                                        m_nTPNTCode = Convert.ToInt32(l_strValue);
                                }

                                // Maturity defaults to the same base date as dt. With no maturity
                                // value and no call or put chosen, the end date equals dt and the
                                // settlement picker is left alone.
                                m_dtMaturityDate = DateTime.Parse("01/01/1980");
                                if (m_objDataSet.Tables[0].Columns.Contains("MaturityDate"))
                                {
                                    // DBNull converts to an empty string, so the first test also
                                    // screens out database nulls before the conversion.
                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[0]["MaturityDate"]) != "" && m_objDataSet.Tables[0].Rows[0]["MaturityDate"] != null)
                                        m_dtMaturityDate = Convert.ToDateTime(m_objDataSet.Tables[0].Rows[0]["MaturityDate"]);
                                }

                                m_TPDateTimePickerMatDate.Value = m_dtMaturityDate;

                                DateTime dtCallDate;
                                DateTime dtPutDate;
                                DateTime dtEndDate;

                                bool bCallExists = false;
                                bool bPutExists = false;

                                // For a bond with both options, the end date is the earlier of the
                                // call and put dates found from the settlement date, if that date
                                // is not after maturity; otherwise it is maturity. With a call in
                                // March, a put in June and maturity in December, the call wins;
                                // swap the call and put months and the put wins.
                                if (m_strOptionType.ToUpper().Contains("CALL") && m_strOptionType.ToUpper().Contains("PUT"))
                                {
                                    dtCallDate = GetValidScheduleCallDate(m_nTPNTCode, dtSettDate, ref bCallExists);
                                    dtPutDate = GetValidSchedulePutDate(m_nTPNTCode, dtSettDate, ref bPutExists);
                                    if (bCallExists == true && bPutExists != false)
                                    {
                                        // When the call and put fall on the same day, this first
                                        // test wins and the call date is used.
                                        if (DateTime.Compare(dtCallDate.Date, dtPutDate.Date) <= 0 && DateTime.Compare(dtCallDate.Date, m_dtMaturityDate.Date) <= 0)
                                            dtEndDate = dtCallDate;
                                        else if (DateTime.Compare(dtCallDate.Date, dtPutDate.Date) >= 0 && DateTime.Compare(dtPutDate.Date, m_dtMaturityDate.Date) <= 0)
                                            dtEndDate = dtPutDate;
                                        else
                                            dtEndDate = m_dtMaturityDate;
                                    }
                                    else if (bCallExists == true)
                                    {
                                        if (DateTime.Compare(dtCallDate.Date, m_dtMaturityDate.Date) <= 0)
                                            dtEndDate = dtCallDate;
                                        else
                                            dtEndDate = m_dtMaturityDate;
                                    }
                                    else if (bPutExists == true)
                                    {
                                        if (DateTime.Compare(dtPutDate.Date, m_dtMaturityDate.Date) <= 0)
                                            dtEndDate = dtPutDate;
                                        else
                                            dtEndDate = m_dtMaturityDate;
                                    }
                                    else
                                        dtEndDate = m_dtMaturityDate;
                                }
                                else if (m_strOptionType.ToUpper().Contains("CALL"))
                                {
                                    // Only the call schedule is consulted here; a call after
                                    // maturity, or no call at all, gives maturity.
                                    dtCallDate = GetValidScheduleCallDate(m_nTPNTCode, dtSettDate, ref bCallExists);
                                    if (bCallExists == true)
                                    {
                                        if (DateTime.Compare(dtCallDate.Date, m_dtMaturityDate.Date) <= 0)
                                            dtEndDate = dtCallDate;
                                        else
                                            dtEndDate = m_dtMaturityDate;
                                    }
                                    else
                                        dtEndDate = m_dtMaturityDate;
                                }
                                else if (m_strOptionType.ToUpper().Contains("PUT"))
                                {
                                    // A put-only bond follows the same rule with the put schedule.
                                    dtPutDate = GetValidSchedulePutDate(m_nTPNTCode, dtSettDate, ref bPutExists);
                                    if (bPutExists == true)
                                    {
                                        if (DateTime.Compare(dtPutDate.Date, m_dtMaturityDate.Date) <= 0)
                                            dtEndDate = dtPutDate;
                                        else
                                            dtEndDate = m_dtMaturityDate;
                                    }
                                    else
                                        dtEndDate = m_dtMaturityDate;
                                }
                                else
                                    dtEndDate = m_dtMaturityDate;
                                
                                // Settlement is adjusted only when the end date differs from the
                                // base date; otherwise the picker keeps its value.
                                if (DateTime.Compare(dtEndDate.Date, dt.Date) != 0)
                                {
                                    // Settlement stays as computed when it falls before the end
                                    // date. Otherwise it is pulled back to the last business day
                                    // before the end date.
                                    if (DateTime.Compare(dtEndDate.Date, dtSettDate.Date) > 0)
                                        m_TPDateTimePickerSettDate.Value = dtSettDate;
                                    else
                                    {
                                        // GetValidDscDate walks backward from the day before the
                                        // end date, past weekends and holidays; an end date on a
                                        // Monday gives Friday unless Friday is listed.
                                        dtSettDate = GetValidDscDate(dtEndDate.AddDays(-1), m_strHolidayList);
                                        m_TPDateTimePickerSettDate.Value = dtSettDate;
                                    }
                                }

                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_FACE_VAL))
                                {
                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_FACE_VAL]) != "" && m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_FACE_VAL] != null)
                                    {
                                        // The value is shown as the double's default string, so a
                                        // reply value of 100.00 displays as 100.
                                        double l_nFaceValue = Convert.ToDouble(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_FACE_VAL]);
                                        m_LabelFaceValue.Text = Convert.ToString(l_nFaceValue);
                                    }
                                }

                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_REDEM_AMT))
                                {
                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_REDEM_AMT]) != "" && m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_REDEM_AMT] != null)
                                    {
                                        double l_nRedermAmt = Convert.ToDouble(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_REDEM_AMT]);
                                    }
                                }

                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXCHANGE))
                                {
                                    // The exchange name feeds the screen title and the NSE
                                    // issue-description rule below.
                                    m_strExchangeName = Convert.ToString(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_SEXCHANGE]).Trim();
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_BOND_DESC))
                                {
                                    // For NSE the check runs on the issue description still held
                                    // from an earlier reply: a trailing "FIM" is cut off and the
                                    // column is not read. In every other case the column value
                                    // replaces the description.
                                    if (m_strExchangeName == "NSE" && m_strIssueDesc.EndsWith("FIM"))
                                        m_strIssueDesc = m_strIssueDesc.Substring(0, m_strIssueDesc.Length - 3);
                                    else
                                        m_strIssueDesc = Convert.ToString(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_BOND_DESC]).Trim();
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_REDEM_TYPE))
                                {
                                    m_strRedemptionType = Convert.ToString(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_REDEM_TYPE]).Trim();
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CPN_TYPE))
                                {
                                    m_strCouponType = Convert.ToString(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_CPN_TYPE]).Trim();
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CPN_FREQ))
                                {
                                    m_strCouponFreq = Convert.ToString(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_CPN_FREQ]).Trim();
                                    m_LabelPaymentFrequency.Text = m_strCouponFreq;
                                }

                                // Each optional date is reset to DateTime.MinValue before its
                                // column is read, so a missing or blank column never leaves the
                                // previous bond's date behind.
                                m_dtFirstSettDate = new DateTime();
                                if (m_objDataSet.Tables[0].Columns.Contains("FirstSettlementDate"))
                                {
                                    string l_strValue = Convert.ToString(m_objDataSet.Tables[0].Rows[0]["FirstSettlementDate"]).Trim();
                                    if (l_strValue != "")
                                        m_dtFirstSettDate = DateTime.Parse(l_strValue);
                                }

                                m_dtFirstAccruedDate = new DateTime();
                                if (m_objDataSet.Tables[0].Columns.Contains("FirstAccruedDate"))
                                {
                                    string l_strValue = Convert.ToString(m_objDataSet.Tables[0].Rows[0]["FirstAccruedDate"]).Trim();
                                    if (l_strValue != "")
                                        m_dtFirstAccruedDate = DateTime.Parse(l_strValue);
                                }

                                // The first coupon date anchors the interest-payment search in
                                // CallFunctionForInput. At MinValue, no settlement date is before
                                // it, so that branch never fires.
                                m_dtFirstCouponDate = new DateTime();
                                if (m_objDataSet.Tables[0].Columns.Contains("FirstCouponDate"))
                                {
                                    string l_strValue = Convert.ToString(m_objDataSet.Tables[0].Rows[0]["FirstCouponDate"]).Trim();
                                    if (l_strValue != "")
                                        m_dtFirstCouponDate = DateTime.Parse(l_strValue);
                                }

                                m_dtIssueDate = new DateTime();
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_ISS_DT))
                                {
                                    string l_strValue = Convert.ToString(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_ISS_DT]).Trim();
                                    if (l_strValue != "")
                                        m_dtIssueDate = DateTime.Parse(l_strValue);
                                }

                                // Frequency resets to 0 and is the payments-per-year divisor in
                                // CallFunctionForInput, where 12 / m_nFrequency gives months per
                                // period, for example 6 for a value of 2. A 0 there throws
                                // DivideByZeroException, which that method logs and reports as -1.
                                m_nFrequency = 0;
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CPN_FREQ_CODE))
                                {
                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_CPN_FREQ_CODE]) != "" && m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_CPN_FREQ_CODE] != null)
                                        m_nFrequency = Convert.ToInt32(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_CPN_FREQ_CODE]);
                                }

                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_ISS_TYPE))
                                {
                                    m_strSecurityType = Convert.ToString(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_ISS_TYPE]).Trim();
                                }

                                if (m_objDataSet.Tables[0].Columns.Contains("sISIN"))
                                {
                                    // On the next CCIL request, this ISIN is sent as the
                                    // EXCHANGE_SYMBOL value.
                                    m_strISIN = Convert.ToString(m_objDataSet.Tables[0].Rows[0]["sISIN"]).Trim();
                                }

                                m_nCouponRate = 0.0;
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CPN_RATE) && Convert.ToString(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_CPN_RATE]).Trim() != "")
                                {
                                    m_nCouponRate = Convert.ToDouble(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_CPN_RATE]);
                                }
                                // A rate of 7.5 displays as "7.5%", and a missing or blank column
                                // shows "0%".
                                m_LabelCouponRate.Text = m_nCouponRate.ToString() + "%";
                                m_labelISIN.Text = m_strISIN;

                                m_dtStepDate = new DateTime();
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_STEP_DATE))
                                {
                                    string l_strValue = Convert.ToString(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_STEP_DATE]).Trim();
                                    if (l_strValue != "")
                                        m_dtStepDate = DateTime.Parse(l_strValue);
                                }

                                m_nStepRate = 0.0;
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_STEP_RATE) && Convert.ToString(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_STEP_RATE]).Trim() != "")
                                {
                                    m_nStepRate = Convert.ToDouble(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_STEP_RATE]);
                                }

                                m_CheckBoxAutoUpdate.Checked = true;

                                string l_strTitle = "";
                                //To Change the Screen Title
                                if (m_strSecurityType == "TB")
                                {
                                    // TB titles use only exchange, issue and redemption. Other
                                    // titles depend on the coupon and redemption pair, and a pair
                                    // not listed leaves the title empty. For FIXED with BULLET on
                                    // NSE, the title is "NSE - ", the issue, "/BULLET/FIXED/" and
                                    // the frequency.
                                    l_strTitle = m_strExchangeName + " - " + m_strIssueDesc + "/" + m_strRedemptionType;
                                }
                                else if (m_strCouponType + " " + m_strRedemptionType == "ZERO COUPON BULLET")
                                {
                                    // Zero-coupon bullet titles are the only ones without the
                                    // exchange name.
                                    l_strTitle = m_strIssueDesc + "/" + m_strRedemptionType + "/" + m_strCouponType;
                                }
                                else if (m_strCouponType + " " + m_strRedemptionType == "ZERO COUPON SINKABLE")
                                {
                                    l_strTitle = m_strExchangeName + " - " + m_strIssueDesc + "/" + m_strRedemptionType + "/" + m_strCouponType;
                                }
                                else if (m_strCouponType + " " + m_strRedemptionType == "FIXED BULLET" || m_strCouponType + " " + m_strRedemptionType == "FIXED PERP" || (m_strCouponType + " " + m_strRedemptionType == "FIXED SINKABLE"))
                                {
                                    l_strTitle = m_strExchangeName + " - " + m_strIssueDesc + "/" + m_strRedemptionType + "/" + m_strCouponType + "/" + m_strCouponFreq;
                                }
                                else if (m_strCouponType + " " + m_strRedemptionType == "STEP CPN BULLET" || m_strCouponType + " " + m_strRedemptionType == "STEP CPN PERP" || m_strCouponType + " " + m_strRedemptionType == "STEP CPN SINKABLE" || m_strCouponType + " " + m_strRedemptionType == "FLOATING BULLET")
                                {
                                    l_strTitle = m_strExchangeName + " - " + m_strIssueDesc + "/" + m_strRedemptionType + "/" + m_strCouponType + "/" + m_strCouponFreq;
                                }
                                // Records the key that loaded successfully; an empty reply
                                // restores m_strKeyInfo from it.
                                m_strActualKeyInfo = m_strKeyInfo;
                                m_bIsCalculative = true;
                                m_btnCalculate.Enabled = true;
                                m_TPDateTimePickerSettDate.Enabled = true;
                                // Tag and Text share the same title string.
                                Tag = l_strTitle;
                                Text = l_strTitle;

                                // The apply step gets the reply's request type, so a STRING_QUERY
                                // reply replaces the row at m_nRowNumber rather than adding one.
                                OnApplyClick(nReqType);
                            }
                        }
                        else
                        {
                            // No rows means the symbol is not supported, and the key reverts to
                            // the last one that loaded.
                            m_strKeyInfo = m_strActualKeyInfo;
                            // The message is suppressed during profile addition and bond search; a
                            // bond search counts the miss in m_nTempCount instead.
                            if (!m_bIsProfileAddition && !m_bIsBondSearch)
                                CTopMostMessageBox.Show(SCRIP_NOT_SUPPORTED_STRING, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            if (m_bIsBondSearch)
                                m_nTempCount++;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", Ex.Message, (short)3);
            }
            finally
            {
                // Runs for every outcome so that another request can start.
                m_bIsRunningWebServiceReq = false;
                // A profile addition lasts for one reply: its flag is cleared and m_objAREvent is
                // set, so anything waiting on that event can continue.
                if (m_bIsProfileAddition)
                {
                    m_bIsProfileAddition = false;
                    m_objAREvent.Set();
                }
            }

        }
        #endregion


        

        /// <summary>
        /// Returns the latest date on or before f_objDate that is neither a weekend day nor in the
        /// pipe-separated holiday list, testing the date and recursing one day back each time. A
        /// Sunday start with Friday listed steps through Sunday, Saturday and Friday and returns
        /// Thursday.
        /// </summary>
        private DateTime GetValidDscDate(DateTime f_objDate, StringBuilder f_strHolidayList)
        {
            // The weekend test runs before the list is read, so an empty list still rejects
            // Saturday and Sunday.
            bool bIsHoliday = f_objDate.DayOfWeek == DayOfWeek.Sunday || f_objDate.DayOfWeek == DayOfWeek.Saturday;

            try
            {
                string l_strHolidayList = "";
                l_strHolidayList = f_strHolidayList.ToString();
                string[] l_arrHolidayList = l_strHolidayList.Split('|');

                DateTime dtHoliday = new DateTime();

                for (int nIndex = 0; nIndex < l_arrHolidayList.Length; nIndex++)
                {
                    // Blank pieces, such as the one after the final pipe, are skipped; a list of
                    // only blanks leaves the weekend result in place.
                    if (l_arrHolidayList[nIndex].Trim() != "")
                    {
                        dtHoliday = DateTime.Parse(l_arrHolidayList[nIndex]);
                        // The scan stops at the first matching holiday; a weekday that matches no
                        // entry ends as not a holiday.
                        if ((DateTime.Compare(f_objDate.Date, dtHoliday.Date) == 0) || f_objDate.DayOfWeek == DayOfWeek.Sunday || f_objDate.DayOfWeek == DayOfWeek.Saturday)
                        {
                            bIsHoliday = true;
                            break;
                        }
                        else
                            bIsHoliday = false;
                    }
                }
            }
            catch (Exception Ex)
            {
                // An unparsable entry stops the scan, and the result reached so far is kept, so
                // the date can still be accepted.
                CErrorLog.WriteLog(m_strFormName, "GetValidDscDate()", Ex.Message, (short)3);
            }

            // Each recursion moves one day, so a long run of consecutive listed days makes a
            // matching depth of calls.
            if (bIsHoliday)
                return GetValidDscDate(f_objDate.AddDays(-1), f_strHolidayList);
            else
                return f_objDate;
        }

        /// <summary>
        /// Parses with the current culture and rewrites the date as upper-case day, abbreviated
        /// month and four-digit year, the form the date helpers parse back from m_strHolidayList.
        /// An unparsable value throws into CallBackOnMainThread's catch.
        /// </summary>
        private string GetDates(string f_strDateText)
        {
            f_strDateText = Convert.ToDateTime(f_strDateText).ToString("dd-MMM-yyyy").ToUpper();
            return f_strDateText;
        }


        /// <summary>
        /// The forward twin of GetValidDscDate: it returns the first weekday on or after f_objDate
        /// that is not in the holiday list, recursing one day ahead. It steps the settlement date
        /// by business days.
        /// </summary>
        private DateTime GetValidDate(DateTime f_objDate, StringBuilder f_strHolidayList)
        {
            bool bIsHoliday = f_objDate.DayOfWeek == DayOfWeek.Sunday || f_objDate.DayOfWeek == DayOfWeek.Saturday;

            try
            {
                string l_strHolidayList = "";
                l_strHolidayList = f_strHolidayList.ToString();
                // The pieces come from splitting on the pipe that ends each stored holiday.
                string[] l_arrHolidayList = l_strHolidayList.Split('|');

                DateTime dtHoliday = new DateTime();

                for (int nIndex = 0; nIndex < l_arrHolidayList.Length; nIndex++)
                {
                    if (l_arrHolidayList[nIndex].Trim() != "")
                    {
                        dtHoliday = DateTime.Parse(l_arrHolidayList[nIndex]);
                        // The weekend test is also made before the loop, so with an empty
                        // holiday list a Saturday or Sunday is still skipped.
                        if ((DateTime.Compare(f_objDate.Date, dtHoliday.Date) == 0) || f_objDate.DayOfWeek == DayOfWeek.Sunday || f_objDate.DayOfWeek == DayOfWeek.Saturday)
                        {
                            bIsHoliday = true;
                            break;
                        }
                        else
                            bIsHoliday = false;
                    }
                }
            }
            catch (Exception Ex)
            {
                // As in the backward version, a parse failure keeps the result reached so far.
                CErrorLog.WriteLog(m_strFormName, "GetValidDate()", Ex.Message, (short)3);
            }
            // With Friday listed and a Friday start, Friday, Saturday and Sunday are skipped and
            // Monday is returned.
            if (bIsHoliday)
                return GetValidDate(f_objDate.AddDays(1), f_strHolidayList);
            else
                return f_objDate;
        }


        /// <summary>
        /// Applies the same holiday and weekend test, but only reports the result and never moves
        /// the date. A parse failure reports false unless the date is a weekend day.
        /// </summary>
        private bool GetValidDateCalculate(DateTime f_objDateCalculate, StringBuilder f_strHolidayList)
        {
            // Weekend days are flagged before the list is read, so an empty list still reports
            // them as holidays.
            bool bIsHoliday = f_objDateCalculate.DayOfWeek == DayOfWeek.Sunday || f_objDateCalculate.DayOfWeek == DayOfWeek.Saturday;

            try
            {
                string l_strHolidayList = "";
                l_strHolidayList = f_strHolidayList.ToString();
                string[] l_arrHolidayList = l_strHolidayList.Split('|');

                DateTime dtHoliday = new DateTime();

                for (int nIndex = 0; nIndex < l_arrHolidayList.Length; nIndex++)
                {
                    if (l_arrHolidayList[nIndex].Trim() != "")
                    {
                        dtHoliday = DateTime.Parse(l_arrHolidayList[nIndex]);
                        if ((DateTime.Compare(f_objDateCalculate.Date, dtHoliday.Date) == 0) || f_objDateCalculate.DayOfWeek == DayOfWeek.Sunday || f_objDateCalculate.DayOfWeek == DayOfWeek.Saturday)
                        {
                            bIsHoliday = true;
                            break;
                        }
                        else
                            bIsHoliday = false;
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "GetValidDateCalculate()", Ex.Message, (short)3);
            }
            if (bIsHoliday)
                return bIsHoliday;
            else
                return bIsHoliday;
        }

        /// <summary>
        /// The Apply button runs the same step the reply handler runs, fixed to request type 1, and
        /// logs any exception.
        /// </summary>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                OnApplyClick(1);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnApply_Click()", Ex.Message, (short)3);
            }
        }

        /// <summary>
        /// Builds one input row from the current screen and bond terms, makes it the only row of
        /// m_objDataTable, and asks CallFunctionForOutput to calculate it.
        /// </summary>
        private void OnApplyClick(int f_nReqType)
        {
            try
            {
                // NewRow gives a row with the table's schema that is not yet in the table; it is
                // added only below.
                DataRow l_objDataRow = m_objDataTable.NewRow();

                // If validation or input fails, the table and the Refresh button are left
                // unchanged.
                if (-1 == CallFunctionForInput(ref l_objDataRow, f_nReqType))
                    return;

                // For a STRING_QUERY request, the target is m_nRowNumber and the grid row is
                // removed first. Otherwise it is the table's row count, which is never negative.
                int l_nRow = m_objDataTable.Rows.Count;
                if (f_nReqType == (int)WebServiceConstant.RequestType.STRING_QUERY)
                {
                    l_nRow = m_nRowNumber;
                    DeleteRowInGridView();
                }

                // Any row number of 0 or more clears the table and puts the new row first. Only a
                // negative m_nRowNumber from a STRING_QUERY skips the insert, and the negative
                // number is passed on.
                if (l_nRow > -1)
                {
                    m_objDataTable.Rows.Clear();
                    m_objDataTable.Rows.InsertAt(l_objDataRow, 0);
                    // The new row is row 0, the number the calculation and its completion look for.
                    l_nRow = 0;
                }

                DataTable l_dataTableTemp = new DataTable();
                l_dataTableTemp = m_objDataTable.Copy();

                //Enable Refresh Button
                m_btnRefresh.Enabled = true;

                // The calculation works on the row number settled above.
                CallFunctionForOutput(l_nRow);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "OnApplyClick()", Ex.Message, (short)3);
            }
        }

        /// <summary>
        /// Returns 0 when validation passes and AddInputParameters fills the row, and -1 otherwise.
        /// For coupon-paying types it first finds the last and next interest-payment dates around
        /// the settlement date from the scheduled coupon dates.
        /// </summary>
        private Int16 CallFunctionForInput(ref DataRow l_objDataRow, int f_nReqType)
        {
            try
            {
                if (-1 == ValidationCheck(f_nReqType))
                    return -1;

                string l_strCalcType = "";
                ArrayList l_objCouponDatesArrayList;

                // Both dates start at a 1900 value. If either still holds it after the scan,
                // settlement has no bracketing coupon dates and the method returns -1.
                m_dtLastIPDate = DateTime.Parse("01/01/1900");
                m_dtNextIPDate = DateTime.Parse("01/01/1900");
                // Seven coupon and redemption pairs use the coupon schedule. Any other pair, such
                // as a zero coupon, skips it and passes an empty calc type.
                if (m_strCouponType + " " + m_strRedemptionType == "FIXED BULLET" || m_strCouponType + " " + m_strRedemptionType == "FIXED PERP" || m_strCouponType + " " + m_strRedemptionType == "STEP CPN BULLET" || m_strCouponType + " " + m_strRedemptionType == "STEP CPN PERP" || m_strCouponType + " " + m_strRedemptionType == "FIXED SINKABLE" || m_strCouponType + " " + m_strRedemptionType == "STEP CPN SINKABLE" || m_strCouponType + " " + m_strRedemptionType == "FLOATING BULLET")
                {
                    l_objCouponDatesArrayList = GetScheduleCpnDates(m_nTPNTCode);
                    // An empty schedule ends input with -1.
                    if (l_objCouponDatesArrayList.Count == 0)
                        return -1;

                    bool bFlag = false;
                    DateTime dtSettlementDate = m_TPDateTimePickerSettDate.Value;
                    DateTime dtLastIPDate = DateTime.Parse("01/01/1900");
                    DateTime dtNextIPDate = DateTime.Parse("01/01/1900");
                    for (int nIndex = 0; nIndex < l_objCouponDatesArrayList.Count; nIndex++)
                    {
                        DateTime dtCouponDate = Convert.ToDateTime(l_objCouponDatesArrayList[nIndex]);

                        // Once bFlag is set, the remaining dates are passed over, so the first
                        // bracketing pair found is kept.
                        if (bFlag == false)
                        {
                            // When settlement is before the first coupon date, the last date is
                            // set one period earlier: with frequency 2 and a first coupon in July,
                            // it is January of that year.
                            if (DateTime.Compare(dtSettlementDate.Date, m_dtFirstCouponDate.Date) < 0)
                            {
                                m_dtLastIPDate = m_dtFirstCouponDate.AddMonths((-1) * (12 / m_nFrequency));
                                m_dtNextIPDate = m_dtFirstCouponDate;
                                bFlag = true;
                            }
                            else if (DateTime.Compare(dtSettlementDate.Date, dtCouponDate.Date) < 0)
                            {
                                // A settlement before the first scheduled date sets only the next
                                // date and leaves the flag clear, so a later index can still
                                // overwrite both. With coupons in January and July and settlement
                                // in March, index 0 fails the test, and index 1 sets last to
                                // January and next to July.
                                if (nIndex != 0)
                                {
                                    m_dtLastIPDate = Convert.ToDateTime(l_objCouponDatesArrayList[nIndex - 1]);
                                    bFlag = true;
                                }
                                m_dtNextIPDate = dtCouponDate;
                            }
                        }
                    }


                    // In the first coupon period, the last date is moved up to the issue date when
                    // the period start found above falls before issue.
                    if (DateTime.Compare(m_dtNextIPDate.Date, m_dtFirstCouponDate.Date) == 0 && DateTime.Compare(m_dtLastIPDate.Date, m_dtIssueDate.Date) < 0)
                    {
                        m_dtLastIPDate = m_dtIssueDate;
                    }
                    // The 1900 check catches a settlement on or after the final scheduled date,
                    // and a schedule whose dates never bracket settlement.
                    if (DateTime.Compare(m_dtLastIPDate.Date, dtLastIPDate.Date) == 0 || DateTime.Compare(m_dtNextIPDate.Date, dtNextIPDate.Date) == 0)
                    {
                        return -1;
                    }

                    // The calc type copies the pair text and is passed with the row to
                    // AddInputParameters.
                    if (m_strCouponType + " " + m_strRedemptionType == "FIXED BULLET")
                    {
                        l_strCalcType = "FIXED BULLET";
                    }
                    else if (m_strCouponType + " " + m_strRedemptionType == "STEP CPN BULLET")
                    {
                        l_strCalcType = "STEP CPN BULLET";
                    }
                    else if (m_strCouponType + " " + m_strRedemptionType == "FIXED PERP")
                    {
                        l_strCalcType = "FIXED PERP";
                    }
                    else if (m_strCouponType + " " + m_strRedemptionType == "STEP CPN PERP")
                    {
                        l_strCalcType = "STEP CPN PERP";
                    }
                    else if (m_strCouponType + " " + m_strRedemptionType == "FIXED SINKABLE")
                    {
                        l_strCalcType = "FIXED SINKABLE";
                    }
                    else if (m_strCouponType + " " + m_strRedemptionType == "STEP CPN SINKABLE")
                    {
                        l_strCalcType = "STEP CPN SINKABLE";
                    }
                    else if (m_strCouponType + " " + m_strRedemptionType == "FLOATING BULLET")
                    {
                        l_strCalcType = "FLOATING BULLET";
                    }
                }

                if (-1 == AddInputParameters(l_strCalcType, ref l_objDataRow))
                {
                    return -1;
                }
                return 0;
            }
            catch (Exception l_Exception)
            {
                // Exceptions, including a zero frequency, are logged and reported as -1.
                CErrorLog.WriteLog(m_strFormName, "CallFunctionForInput()", l_Exception.Message, (short)3);
                return -1;
            }
        }
    }
    #endregion
}
