/*
 * Validates a request to show data for an instrument key, manages its subscription slot, and sends
 * a data request for it. StartProcessing checks the segment and instrument type against user
 * privileges and the subscription limit, and releases the key the window held before. It then
 * stores the new key, segment, instrument type and message type in the form's fields.
 * FormAndProcessRequest reads those fields and the form's controls to build a pipe-delimited
 * criteria string, wraps it in a request structure and starts the form's async processing. A key
 * may carry a row id ahead of an "@@" separator, and the part after the separator is the hash key.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Collections;

using TickerPlant_Global;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_TPContributors;
using TickerPlant_GeneralFeed;


namespace TickerPlant_UI
{
    public partial class CFrmScripWatch : frmUIBaseAsync, IGeneralUIWindow
    {
        #region StartProcessing

        /// <summary>
        /// Switches on the segment id; unlisted segments return without doing anything.
        /// </summary>
        private void StartProcessing(int f_nSegmentId, int f_nInstrumentType, int f_nMsgType, string f_strKey)
        {
            switch (f_nSegmentId)
            {
                // For segments 2, 5, 8 and 7 the filter dates and checkbox states are copied into
                // properties as strings before the privilege test. They are kept even when the
                // test then rejects the request.
                case 2:
                    FromDateTimeFilter = m_TPDateTimePickerFilterFromDate.Value.ToString();
                    ToDateTimeFilter = m_TPDateTimePickerFilterToDate.Value.ToString();
                    this.CheckBoxFilter = this.m_CheckBoxFilter.CheckState.ToString().ToString();
                    this.GridCheckBoxFilter = this.m_TPCheckBoxGridFilter.CheckState.ToString().ToString();
                    // Only instrument types 1 and 2 are accepted here, and only when the user
                    // holds the privilege for that exact type.
                    if (f_nInstrumentType < 1 || f_nInstrumentType > 2 || CUIFunctions.IsUserPrivilegesAllowed(f_nSegmentId, f_nInstrumentType) == 0)
                        return;
                    break;
                case 5:
                case 8:
                    FromDateTimeFilter = m_TPDateTimePickerFilterFromDate.Value.ToString();
                    ToDateTimeFilter = m_TPDateTimePickerFilterToDate.Value.ToString();
                    this.CheckBoxFilter = this.m_CheckBoxFilter.CheckState.ToString().ToString();
                    this.GridCheckBoxFilter = this.m_TPCheckBoxGridFilter.CheckState.ToString().ToString();
                    // Instrument type 1 is the only type accepted, and the privilege is checked
                    // for type 1.
                    if (f_nInstrumentType != 1 || CUIFunctions.IsUserPrivilegesAllowed(f_nSegmentId, 1) == 0)
                        return;
                    break;
                case 7:
                    FromDateTimeFilter = m_TPDateTimePickerFilterFromDate.Value.ToString();
                    ToDateTimeFilter = m_TPDateTimePickerFilterToDate.Value.ToString();
                    this.CheckBoxFilter = this.m_CheckBoxFilter.CheckState.ToString().ToString();
                    this.GridCheckBoxFilter = this.m_TPCheckBoxGridFilter.CheckState.ToString().ToString();
                    // Accepts instrument types 1 to 3.
                    if (f_nInstrumentType < 1 || f_nInstrumentType > 3 || CUIFunctions.IsUserPrivilegesAllowed(f_nSegmentId, f_nInstrumentType) == 0)
                        return;
                    break;
                case 3:
                case 9:
                case 35:
                    if (f_nInstrumentType != 1 || CUIFunctions.IsUserPrivilegesAllowed(f_nSegmentId, 1) == 0)
                        return;
                    break;
                case 4:
                case 12:
                case 48:
                    if (f_nInstrumentType < 1 || f_nInstrumentType > 2 || CUIFunctions.IsUserPrivilegesAllowed(f_nSegmentId, f_nInstrumentType) == 0)
                        return;
                    break;
                case 17:
                    if (f_nInstrumentType < 1 || f_nInstrumentType > 3 || CUIFunctions.IsUserPrivilegesAllowed(f_nSegmentId, f_nInstrumentType) == 0)
                        return;
                    break;
                case 50:
                    if (f_nInstrumentType < 1 || f_nInstrumentType > 4 || CUIFunctions.IsUserPrivilegesAllowed(f_nSegmentId, f_nInstrumentType) == 0)
                        return;
                    break;
                // Accepts only types 1, 3 and 4, with no contiguous range.
                case 34:
                    switch (f_nInstrumentType)
                    {
                        case 1:
                        case 3:
                        case 4:
                            // The break only leaves the inner switch; the outer break below then
                            // ends case 34.
                            if (CUIFunctions.IsUserPrivilegesAllowed(f_nSegmentId, f_nInstrumentType) != 0)
                                break;
                            else
                                return;
                        default:
                            return;
                    }
                    break;
                case 10:
                    // Unlike the other cases, any type passes except type 2 without privilege. For
                    // example, type 1 on segment 10 is not checked at all.
                    if (f_nInstrumentType == 2 && CUIFunctions.IsUserPrivilegesAllowed(f_nSegmentId, 2) == 0)
                        return;
                    break;
                case 28:
                    if (f_nInstrumentType == 1 && CUIFunctions.IsUserPrivilegesAllowed(f_nSegmentId, 1) == 0)
                        return;
                    break;
                default:
                    return;
            }

            // Form type 1 has its input validated first; a result of -1 abandons the request.
            if (m_nFormType == 1)
            {
                if (Validation() == -1)
                    return;
            }
            ArrayList arrayHashkeys = new ArrayList();
            String strKey = f_strKey;

            // For "15@@abc" only "abc" is counted against the subscription limit; the row id is
            // not part of the hash key.
            if (strKey.Contains("@@"))
                arrayHashkeys.Add(strKey.Split(new string[] { "@@" }, StringSplitOptions.None)[1]);
            else
                arrayHashkeys.Add(strKey);

            if (wp != null)
            {
                // Refreshes the three-slot list that IsHashKeyExist reads: the limit, the current
                // count and the table of subscribed keys.
                m_objArrayListKeyCheck = wp();
            }

            bool bResult = IsHashKeyExist(arrayHashkeys);
            // The limit is checked before the old key is released, so a refused request leaves the
            // current subscription in place.
            if (bResult == false)
            {
                CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // An empty key means the window has no subscription yet, so there is nothing to
            // release.
            if (m_strActualKeyInfo != "")
            {
                //here unsubscription request needs to be sent for this window
                String strHashKey = m_strActualKeyInfo;
                if (m_strActualKeyInfo.Contains("@@"))
                    strHashKey = m_strActualKeyInfo.Split(new string[] { "@@" }, StringSplitOptions.None)[1];

                String[] strHashKeys = new String[1];
                strHashKeys[0] = strHashKey;
                // Releases only the hash part of the previous key, with flag 1.
                wn(strHashKeys, 1);
            }

            m_nSegmentId = f_nSegmentId;
            m_nInstrumentType = f_nInstrumentType;

            m_strActualKeyInfo = f_strKey;

            m_nMsgType = f_nMsgType;
            // For key "a|b" and message type 3 the description becomes "a#b", then two colon
            // symbols, then 3.
            m_stFilterCriteria.m_strDescr = f_strKey.Replace('|', '#') + CFOConstants.STRING_COLON_SYMBOL + CFOConstants.STRING_COLON_SYMBOL + f_nMsgType;

            if (m_strActualKeyInfo != "")
            {
                // Cleared before the request so nothing held for the previous key is carried over
                // to the new one.
                m_strActualKeyInfoForCompare = "";
                m_objPrevCommonFeedDataInfo = new CCommonFeedDataInfo();
                FormAndProcessRequest(); 
            }
        }

        /// <summary>
        /// Returns false only when the keys not already subscribed would push the count past the
        /// limit.
        /// </summary>
        public bool IsHashKeyExist(ArrayList f_arrayKey)
        {
            int nMaxAllowedLimit = Convert.ToInt32(m_objArrayListKeyCheck[0].ToString());
            int nCount = (int)m_objArrayListKeyCheck[1];
            Hashtable hashTableAvailableKeys = new Hashtable();
            hashTableAvailableKeys = (Hashtable)m_objArrayListKeyCheck[2];

            int nCountUnique = 0;
            // When there is room for every key, unique or not, the lookup is skipped. With limit
            // 100, count 98 and one key, 98 > 99 is false, so it returns true.
            if (nCount > (nMaxAllowedLimit - f_arrayKey.Count))
            {
                foreach (string strKey in f_arrayKey)
                {
                    if (!hashTableAvailableKeys.Contains(strKey))
                    {
                        nCountUnique = nCountUnique + 1;
                    }
                }
            }
            else
            {
                return true;
            }

            // With limit 100 and count 100, a key already in the table gives 100 - 100 = 0 and
            // passes. A new key gives -1 and fails.
            if ((nMaxAllowedLimit - (nCount + nCountUnique)) >= 0)
            {
                return true;
            }
            else
                return false;
        }

        public void FormAndProcessRequest()
		{
			try
			{
                // The start time defaults to "000000" unless a start time is registered for the
                // segment.
                m_strStartTime = "000000";
                m_strEndTime = "000000";
                if(CUIFunctions.m_objHashTableChartStartTime.Contains(m_nSegmentId))
                {
                    m_strStartTime = (string)CUIFunctions.m_objHashTableChartStartTime[m_nSegmentId];
                    // The character at index 2 is dropped and "00" is appended, so a value like
                    // "09:15" becomes "091500".
                    m_strStartTime = m_strStartTime.Remove(2,1) + "00";
                }

                m_PanelFront.Visible = true;

				m_nCurrentOI = 0;
                int nNoOfRecords = DEFAULT_NO_OF_RECORDS; 
                int nFilterType = 0;
				// Form type 1 takes its filter type from the duration combo: 1 for minutes, 2
				// otherwise. Other form types send filter type 0.
				if (m_nFormType == 1)
				{
                    m_strDurationString = m_TPComboBoxDuration.Text;
                    m_stFilterCriteria.m_strUnits = m_strDurationString;
					if (m_strDurationString == MINUTES_STRING)
					{
						nFilterType = 1; //minute
                        // A non-numeric duration makes Convert.ToInt32 throw. The catch below logs
                        // it and no request is sent.
                        m_nDurationValue = Convert.ToInt32(m_TPTextBoxDuration.Text);
						m_stFilterCriteria.m_nVolumeTo = m_nDurationValue;
					}
					else 
						nFilterType = 2; //days
				}
				String strREquestedKeyForSending = m_strActualKeyInfo.Replace('|', '#');
                int nRowIdInDataServer = 0;
                // The number before "@@" becomes the data row id and the part after becomes the
                // requested key. Without "@@" the row id stays 0.
                if (m_strActualKeyInfo.Contains("@@"))
                {
                    nRowIdInDataServer = Convert.ToInt32(m_strActualKeyInfo.Split(new string[] { "@@" }, StringSplitOptions.None)[0]);
                    strREquestedKeyForSending = m_strActualKeyInfo.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                }

                // The radio buttons are set to match ContinuousContractType, which is also sent in
                // the criteria below.
                if (ContinuousContractType == 0)
                {
                    m_RadioBtnContractData.Checked = true;
                }
                else
                {
                    m_RadioBtnContinuousData.Checked = true;
                }
				strREquestedKeyForSending = strREquestedKeyForSending.Replace('|', '#');
				int nDelay = CCommonFunctions.GetDelay(m_nSegmentId, m_nInstrumentType);
				String strFilterCriteria = CFOConstants.STRING_PIPE_SYMBOL.ToString();
                // The date window is added only for form type 0 with the grid filter on, and only
                // for the four segment constants listed.
                if ((m_nFormType == 0) && (m_ChkGridFilter == true) && ((this.m_nSegmentId == CNSETypes.CATEGORY_NSE) || (this.m_nSegmentId == CBSETypes.CATEGORY_BSE) || (this.m_nSegmentId == CCDSTypes.CATEGORY_CDS) || (this.m_nSegmentId == CCommonConstants.SEGMENT_ID_NCSNADL)))
                {
                    
                    // A from date after the to date stops the request with a warning, before
                    // anything is sent.
                    if (DateTime.Compare(m_TPDateTimePickerFilterFromDate.Value, m_TPDateTimePickerFilterToDate.Value) > 0)
                    {
                        MessageBox.Show("From Time cannot be greater than To Time", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // Dates are sent as whole seconds since 1 January 1980, cast to int. For
                    // example, 2 January 1980 at 00:00 gives 86400.
                    int nFromDate = ((int)(m_TPDateTimePickerFilterFromDate.Value - new DateTime(1980, 1, 1, 0, 0, 0)).TotalSeconds);
                    int nToDate = ((int)(m_TPDateTimePickerFilterToDate.Value - new DateTime(1980, 1, 1, 0, 0, 0)).TotalSeconds);
                    strFilterCriteria = strFilterCriteria + CFieldName.STARTDATE + ITCHATMessageConstants.VALUE_SEPARATOR_STRING + nFromDate + CFOConstants.STRING_PIPE_SYMBOL + CFieldName.ENDDATE + ITCHATMessageConstants.VALUE_SEPARATOR_STRING + nToDate + CFOConstants.STRING_PIPE_SYMBOL;
                }
				
                // Each field is written as name, separator, value, then a pipe. The string starts
                // with a pipe, so every field sits between pipes.
                strFilterCriteria = strFilterCriteria + CFieldName.KEY + ITCHATMessageConstants.VALUE_SEPARATOR_STRING + m_nSegmentId +CFOConstants.STRING_PIPE_SYMBOL + CFieldName.INSTRUMENT_TYPE + ITCHATMessageConstants.VALUE_SEPARATOR_STRING + m_nInstrumentType + CFOConstants.STRING_PIPE_SYMBOL + 
					CFieldName.DATA1 + ITCHATMessageConstants.VALUE_SEPARATOR_STRING + nNoOfRecords + CFOConstants.STRING_PIPE_SYMBOL + 
					CFieldName.FILTER_TYPE  + ITCHATMessageConstants.VALUE_SEPARATOR_STRING + nFilterType + CFOConstants.STRING_PIPE_SYMBOL + 
					CFieldName.REQUESTED_KEY  + ITCHATMessageConstants.VALUE_SEPARATOR_STRING + strREquestedKeyForSending + CFOConstants.STRING_PIPE_SYMBOL +
					CFieldName.PERIODICITY  + ITCHATMessageConstants.VALUE_SEPARATOR_STRING + CFOConstants.INTEGER_ONE + CFOConstants.STRING_PIPE_SYMBOL +
					CFieldName.TIMEOFFSET + ITCHATMessageConstants.VALUE_SEPARATOR_STRING + CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET + CFOConstants.STRING_PIPE_SYMBOL +
					CFieldName.DELAY + ITCHATMessageConstants.VALUE_SEPARATOR_STRING + nDelay + CFOConstants.STRING_PIPE_SYMBOL + 
					CFieldName.DATAROWID + ITCHATMessageConstants.VALUE_SEPARATOR_STRING + nRowIdInDataServer + CFOConstants.STRING_PIPE_SYMBOL +
                    CFieldName.CONTINUOUSCONTRACT + ITCHATMessageConstants.VALUE_SEPARATOR_STRING + ContinuousContractType +CFOConstants.STRING_PIPE_SYMBOL
                    ;

                // The header segment and instrument type are fixed at 1, and the real values
                // travel inside the ASCII-encoded criteria string.
                m_stRequestStructure = new tagInfoFeedRequestStructure { l_btUserId = null, l_btUserKey = null, l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_DAILY_MINUTE_DATA), l_nSegmentId = 1, l_nInstrumentType = 1, l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strFilterCriteria) };
                // The flag is raised before async processing starts, marking a web request as in
                // progress.
                m_bIsRunningWebServiceReq = true;
                ProcessWebRequest(this, m_stRequestStructure);
			}
			catch (Exception e)
			{
				// Any exception while building or sending the request is only logged; the form is
				// left as it was when the exception occurred.
				CErrorLog.WriteLog("CFrmScripWatch", "FormAndProcessRequest()", e.Message, CTPSysErrors.EXCEPTION_ERROR);
			}
		}

        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // The request itself goes through the base form's async process, and failures to
                // start it are logged rather than thrown.
                StartAsyncProcess();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "ProcessWebRequest()", ex.Message, CTPSysErrors.EXCEPTION_ERROR);
            }
        }

		#endregion
    }
}
