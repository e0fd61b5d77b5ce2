/*
 * Builds and sends fixed-layout broadcast control and delete requests for three query studies
 * (Williams, PivotPoint and Swing), each driven by a pipe-separated key string. Each control
 * method checks a user privilege and registers the key with m_objStrategyBCastMonitor unless a
 * reconnect is under way. It then parses the key into numeric fields, picks a request number (the
 * next value of m_nQMIndexCode or the one already stored for the key), and fills a message holding
 * one profile record. It converts the message to network form, sends it when the connection is
 * open, and records the key in the query index hash. Each delete method asks the monitor to remove
 * the key's condition instance and, only on a nonzero status, sends the same layout with the
 * stored request number and a delete message code. All methods return 0 on success or when nothing
 * has to be sent, and -1 after logging a failure or exception.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.Resources;
using System.Runtime.InteropServices;
using System.Security.Principal;
using TickerPlant_Common;
using TickerPlant_QueryModule;
using TickerPlant_Global;
using TickerPlant_UI;

namespace BriroDor 
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form 
	{
        #region Process QM Control Broadcast Request Function For Williams
        /// <summary>
        /// Returns 0 when the request was sent, when the privilege check fails, or when the monitor
        /// sets a nonzero status; returns -1 after logging. Key fields by index: 0 segment, 1
        /// instrument type, 2 contract type, 3 study, 4 data duration, 5 moving-average type, 6
        /// period, 7 Williams period, 8 overbought/sold, 9 z percent (double), 10 condition, 11
        /// query indicator, 12 number of bars. A key with fewer than 13 fields throws
        /// IndexOutOfRangeException, which the catch turns into -1.
        /// </summary>
        private short ProcessQMCntrlBCastReqWilliams(string f_strKey)
        {
            try
            {
                // A zero answer from the privilege check means not permitted; the method returns 0
                // and sends nothing, the same value a successful send returns.
                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(19, 14) == 0)
                {
                    return 0;
                }
                short nSegmentId = 0;
				short nInstrumentType = 0;
				short nStudyType = 0;
 				short nMovAvgType = 0;
				short nDataDurationPeriod = 0;
				short nPeriod = 0;
				short nWilliamsPeriod = 0;
				short nOverBoughtSold = 0;
				double dZScorePercent = 0;
				short nConditionType = 0;
				short nQueryIndicatorType = 0; 
                short nAUMQMIndexCode = 0;

                
                short nErrorStatus = 0;
                // nNoOfBars starts at 1, but it is only read inside the send block, after field 12
                // of the key has replaced it.
                short nNoOfBars = 1;
                short nLHMSIndicator = 0;

                // strKeyValue is used both as the key for every monitor call and as the source of
                // the parsed fields, so the monitor entries and the message always describe the
                // same string.
                string strKeyValue = f_strKey;

                nErrorStatus = 0;                    
                // When m_bIsQueryReconnectingReq is true the add step is skipped and nErrorStatus
                // keeps its 0, so the request is rebuilt and sent again for the key without
                // touching the condition instances.
                if (false == m_bIsQueryReconnectingReq)
                {
                    // CheckAndAddCondInstances reports in two ways: a -1 return is a hard failure
                    // that ends the method, while the nErrorStatus it writes decides below whether
                    // a message is sent at all.
                    if (-1 == m_objStrategyBCastMonitor.CheckAndAddCondInstances(strKeyValue, ref nErrorStatus))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqWilliams()", 
                            " CheckAndAddCondInstances() Failed.", 1);
                        return -1;
                    }
                }
                // Only a status of 0 leads to a send; any other status skips this whole block, and
                // the method still returns 0.
                if (0 == nErrorStatus)
                {
                    string[] objStrKeyValue = new string[20];
                    // Split keeps empty fields, so "1||2" yields three entries. Convert.ToInt16 on
                    // an empty entry throws FormatException, and a value outside -32768..32767
                    // throws OverflowException; both reach the catch and give -1.
                    objStrKeyValue = strKeyValue.Split('|');                    
                    // Example key "1|2|0|5|3|1|14|14|80|1.5|2|1|1" gives segment 1, instrument
                    // type 2, contract type 0, study 5, duration 3, moving-average type 1, period
                    // 14, Williams period 14, overbought/sold 80, z percent 1.5, condition 2,
                    // query indicator 1 and 1 bar.
                    nSegmentId = Convert.ToInt16(objStrKeyValue[0]);
                    nInstrumentType = Convert.ToInt16(objStrKeyValue[1]);
                    nLHMSIndicator = Convert.ToInt16(objStrKeyValue[2]);
                    nStudyType = Convert.ToInt16(objStrKeyValue[3]);     
                    nDataDurationPeriod = Convert.ToInt16(objStrKeyValue[4]); 
                    nMovAvgType= Convert.ToInt16(objStrKeyValue[5]);                   
                    nPeriod = Convert.ToInt16(objStrKeyValue[6]);                                                
                    nWilliamsPeriod = Convert.ToInt16(objStrKeyValue[7]);                   
                    nOverBoughtSold = Convert.ToInt16(objStrKeyValue[8]);                   
                    dZScorePercent = Convert.ToDouble(objStrKeyValue[9]);
                    nConditionType = Convert.ToInt16(objStrKeyValue[10]);                   
                    nQueryIndicatorType = Convert.ToInt16(objStrKeyValue[11]);
                    nNoOfBars = Convert.ToInt16(objStrKeyValue[12]);

                    // A key not yet in the query index takes the next value of the shared counter
                    // m_nQMIndexCode, while an indexed key reuses its stored number, so repeating
                    // a control request keeps its UniqueRequestNo. Example: with m_nQMIndexCode at
                    // 7, a new key gets 8 and the counter stays at 8.
                    if (m_objStrategyBCastMonitor.IsQueryIndexExist(strKeyValue) == 0)
                    {
                        // The counter is a short; unless overflow checking is enabled, the cast
                        // turns 32767 + 1 into -32768.
                        nAUMQMIndexCode = m_nQMIndexCode = (short) (m_nQMIndexCode + 1);
                    }
                    else
                    {  
                        nAUMQMIndexCode = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKeyValue);
                    }

                    tagInfoFeedWilliamsCntrlBCastReqMsg stInfoFeedCntrlBCastReqMsg = new tagInfoFeedWilliamsCntrlBCastReqMsg();
                    tagInfoFeedWilliamsProfileReq stInfoFeedWilliamsProfileReq = new tagInfoFeedWilliamsProfileReq();

                    // The record array always gets 50 slots, which is the count MsgLength
                    // subtracts below, but only slot 0 is filled.
                    stInfoFeedCntrlBCastReqMsg.WilliamsProfileReq = new tagInfoFeedWilliamsProfileReq[50];
                    stInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    stInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = nSegmentId;
                    stInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = nInstrumentType;
                    // Message code 10222 marks the Williams control request; the delete method
                    // sends the same layout with 10223.
                    stInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10222;
                    stInfoFeedCntrlBCastReqMsg.NoOfRecords = 1;
                    // MsgLength is the marshaled size of the whole message minus all 50 record
                    // slots plus the NoOfRecords records in use: the fixed part plus one record.
                    // Example: if the message marshals to 3100 bytes and one record to 60, the
                    // length is 3100 - 3000 + 60 = 160. It must be set before the buffer below is
                    // allocated, because that buffer takes its size from it.
                    stInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength =  Marshal.SizeOf((object)stInfoFeedCntrlBCastReqMsg) - 
                                                                                (50 * Marshal.SizeOf((object)stInfoFeedWilliamsProfileReq)) +
                                                                                 (stInfoFeedCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf((object)stInfoFeedWilliamsProfileReq));

                    
                    // UserId gets one ASCII byte per character of m_strUserId; characters outside
                    // ASCII are encoded as "?".
                    stInfoFeedCntrlBCastReqMsg.UserId = Encoding.ASCII.GetBytes(m_strUserId);

                    // The profile record carries the parsed key fields plus the request number
                    // chosen above; ContractType takes field 2 of the key.
                    stInfoFeedWilliamsProfileReq.QueryIndicator = nQueryIndicatorType;
                    stInfoFeedWilliamsProfileReq.RequestedSegmentId = nSegmentId;
                    stInfoFeedWilliamsProfileReq.RequestedInstrumentType = nInstrumentType;
                    stInfoFeedWilliamsProfileReq.ContractType = nLHMSIndicator;
                    stInfoFeedWilliamsProfileReq.StudyType = nStudyType;
                    stInfoFeedWilliamsProfileReq.MovAvgType = nMovAvgType;
                    stInfoFeedWilliamsProfileReq.DataDurationPeriod = nDataDurationPeriod;
                    stInfoFeedWilliamsProfileReq.Period = nPeriod;                    
                    stInfoFeedWilliamsProfileReq.WilliamsPeriod = nWilliamsPeriod;                  
                    stInfoFeedWilliamsProfileReq.OverBoughtSold = nOverBoughtSold;                   
                    stInfoFeedWilliamsProfileReq.zPercent = dZScorePercent;
					stInfoFeedWilliamsProfileReq.ConditionType = nConditionType;
					stInfoFeedWilliamsProfileReq.UniqueRequestNo = nAUMQMIndexCode;
                    stInfoFeedWilliamsProfileReq.NoOfBars = nNoOfBars;
                    
                    // Slot 0 is the only record counted by NoOfRecords, and it is stored only
                    // after every field has been set.
                    stInfoFeedCntrlBCastReqMsg.WilliamsProfileReq[0] = stInfoFeedWilliamsProfileReq;


                    // The buffer is sized to MsgLength, the fixed part plus one record, and
                    // ConvertHostMsgToNetworkMsg fills it through ref.
                    byte[] pstrNetworkMsg = new byte[stInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                    if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(stInfoFeedCntrlBCastReqMsg, ref pstrNetworkMsg))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqWilliams()", 
                                                "ConvertHostMsgToNetworkMsg() Failed.", 1);
                        return -1;
                    }

                    int nDestinationId = 100;

                    // A closed connection is not treated as an error: the send is skipped, and the
                    // key is still added to the query index hash below.
                    if(1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                    {
                        if (-1 == SendMessageToCommCliInterface(nDestinationId, pstrNetworkMsg, pstrNetworkMsg.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqWilliams()", 
                                                    "SendMessageToCommCliInterface() Failed.", 1);

                            return -1;
                        }
                    }

                    // Runs only after the message was built and, if the connection was open, sent.
                    // It is passed m_nQMIndexCode, the counter's current value; a -1 from it ends
                    // the method with -1.
                    if ( -1 == m_objStrategyBCastMonitor.CheckAndAddQueryIndexHash(strKeyValue, m_nQMIndexCode))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqWilliams()", 
                            " CheckAndAddQueryIndexHash() Failed.", 1);
                        return -1;
                    }
                }

            }
            catch(Exception e)
            {
                // Any parse, index or conversion exception from the steps above ends here; only
                // its message is logged.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqWilliams()", e.Message, 1);
                return -1;
            }
            // Reached after a send, after a skipped send on a closed connection, and when a
            // nonzero status skipped the block.
            return 0;
        }
        #endregion

        #region Process QM Delete Broadcast Request Function For Williams
        /// <summary>
        /// Sends the Williams delete message (code 10223) with the request number already stored
        /// for the key, parsing the same 13-field key as ProcessQMCntrlBCastReqWilliams. Unlike the
        /// control path it has no privilege check and does not read m_bIsQueryReconnectingReq. It
        /// also leaves m_nQMIndexCode and the query index hash unchanged.
        /// </summary>
        private short ProcessQMDeleteBCastReqWilliams(string f_strKey)
        {
            short nSegmentId;
			short nInstrumentType;
			short nStudyType;
 		    short nMovAvgType;
			short nDataDurationPeriod;
			short nPeriod;
			short nWilliamsPeriod;
			short nOverBoughtSold;
			double dZScorePercent;
			short nConditionType;
			short nQueryIndicatorType; 
            short nAUMQMIndexCode;

            short nErrorStatus;
            string strKeyValue;
            short nNoOfBars;
            short nLHMSIndicator;

            try
            {
               
                nSegmentId  = 0;
                nInstrumentType = 0;                    
                nStudyType = 0;                    
                nMovAvgType = 0;             
                nDataDurationPeriod = 0;
                nPeriod = 0;
                nWilliamsPeriod = 0;
                nOverBoughtSold = 0;
                dZScorePercent = 0;
                nConditionType = 0;
                nQueryIndicatorType = 0; 
                nAUMQMIndexCode = 0;
                nNoOfBars = 1;
                nLHMSIndicator = 0;
                strKeyValue = f_strKey;

                nErrorStatus = 0;                    
                // A -1 from CheckAndDeleteCondInstances is a hard failure; otherwise the
                // nErrorStatus it writes decides whether a delete message goes out.
                if (-1 == m_objStrategyBCastMonitor.CheckAndDeleteCondInstances(strKeyValue, ref nErrorStatus))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqWilliams()", 
                        " CheckAndDeleteCondInstances() Failed.", 1);
                    return -1;
                }
                // A status of 0 returns at once with nothing sent, and any nonzero status goes on
                // to build the message; this is the reverse of the control path's test.
                if (0 == nErrorStatus)
                {
                    return 0;
                }
                
                // The stored request number is read before the key is parsed, so the delete
                // carries the request number the monitor holds for this key; no new number is
                // taken from m_nQMIndexCode.
                nAUMQMIndexCode = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKeyValue);
                string[] objStrKeyValue = new string[20];
                // Same field order as the control request; a key that is too short or not numeric
                // throws, and the catch logs it and returns -1.
                objStrKeyValue = strKeyValue.Split('|');                    
                nSegmentId = Convert.ToInt16(objStrKeyValue[0]);
                nInstrumentType = Convert.ToInt16(objStrKeyValue[1]);
                nLHMSIndicator = Convert.ToInt16(objStrKeyValue[2]);
                nStudyType = Convert.ToInt16(objStrKeyValue[3]);     
                nDataDurationPeriod = Convert.ToInt16(objStrKeyValue[4]); 
                nMovAvgType = Convert.ToInt16(objStrKeyValue[5]);                   
                nPeriod = Convert.ToInt16(objStrKeyValue[6]);                                                
                nWilliamsPeriod = Convert.ToInt16(objStrKeyValue[7]);                   
                nOverBoughtSold = Convert.ToInt16(objStrKeyValue[8]);                  
                dZScorePercent = Convert.ToDouble(objStrKeyValue[9]);
                nConditionType = Convert.ToInt16(objStrKeyValue[10]);                   
                nQueryIndicatorType = Convert.ToInt16(objStrKeyValue[11]);
                nNoOfBars = Convert.ToInt16(objStrKeyValue[12]);


                tagInfoFeedWilliamsCntrlBCastReqMsg stInfoFeedCntrlBCastReqMsg = new tagInfoFeedWilliamsCntrlBCastReqMsg();
                tagInfoFeedWilliamsProfileReq stInfoFeedWilliamsProfileReq = new tagInfoFeedWilliamsProfileReq();

                stInfoFeedCntrlBCastReqMsg.WilliamsProfileReq = new tagInfoFeedWilliamsProfileReq[50];
                stInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                stInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = nSegmentId;
                stInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = nInstrumentType;
                // Apart from this message code, the header and record are filled exactly as in the
                // control request.
                stInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10223;
                stInfoFeedCntrlBCastReqMsg.NoOfRecords = 1;
                // Same length rule as the control message: the fixed part plus one of the 50
                // record slots.
                stInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength =  Marshal.SizeOf((object)stInfoFeedCntrlBCastReqMsg) - 
                                                                            (50 * Marshal.SizeOf((object)stInfoFeedWilliamsProfileReq)) +
                                                                                (stInfoFeedCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf((object)stInfoFeedWilliamsProfileReq));

                stInfoFeedCntrlBCastReqMsg.UserId = Encoding.ASCII.GetBytes(m_strUserId);
                

                stInfoFeedWilliamsProfileReq.QueryIndicator = nQueryIndicatorType;
                stInfoFeedWilliamsProfileReq.RequestedSegmentId = nSegmentId;
                stInfoFeedWilliamsProfileReq.RequestedInstrumentType = nInstrumentType;
                stInfoFeedWilliamsProfileReq.ContractType = nLHMSIndicator;
                stInfoFeedWilliamsProfileReq.StudyType = nStudyType;
                stInfoFeedWilliamsProfileReq.MovAvgType = nMovAvgType;
                stInfoFeedWilliamsProfileReq.DataDurationPeriod = nDataDurationPeriod;
                stInfoFeedWilliamsProfileReq.Period = nPeriod;                    
                stInfoFeedWilliamsProfileReq.WilliamsPeriod = nWilliamsPeriod;                  
                stInfoFeedWilliamsProfileReq.OverBoughtSold = nOverBoughtSold;                   
                stInfoFeedWilliamsProfileReq.zPercent = dZScorePercent;
                stInfoFeedWilliamsProfileReq.ConditionType = nConditionType;
                stInfoFeedWilliamsProfileReq.UniqueRequestNo = nAUMQMIndexCode;
                stInfoFeedWilliamsProfileReq.NoOfBars = nNoOfBars;

                stInfoFeedCntrlBCastReqMsg.WilliamsProfileReq[0] = stInfoFeedWilliamsProfileReq;

                

                // Sized from MsgLength, so it holds the fixed part and the single record.
                byte[] pstrNetworkMsg = new byte[stInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(stInfoFeedCntrlBCastReqMsg, ref pstrNetworkMsg))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqWilliams()", 
                        "ConvertHostMsgToNetworkMsg() Failed.", 1);
                    return -1;
                }

                int nDestinationId = 100;

                // With the connection closed the delete is not sent, nothing is logged, and the
                // method still returns 0.
                if(1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                {
                    if (-1 == SendMessageToCommCliInterface(nDestinationId, pstrNetworkMsg, pstrNetworkMsg.Length))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqWilliams()", 
                                                "SendMessageToCommCliInterface() Failed.", 1);

                        return -1;
                    }
                }
               
            }
            catch(Exception e)
            {
                // Exceptions from parsing or building the message are logged by message only and
                // turned into -1.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqWilliams()", e.Message, 1);
                return -1;
            }
            return 0;
        }
        #endregion

        #region Process QM Control Broadcast Request Function For PivotPoint
        /// <summary>
        /// Same flow as the Williams control request, with a 10-field key: 0 segment, 1 instrument
        /// type, 2 contract type, 3 study, 4 data duration, 5 field type, 6 formula type, 7 z
        /// percent (double), 8 condition, 9 query indicator. The PivotPoint record has no NoOfBars
        /// or moving-average field, and the message code is 10236.
        /// </summary>
        private short ProcessQMCntrlBCastReqPivotPoint(string f_strKey)
        {
            try
            {
                // Same privilege pair as the other control requests; without it the method returns
                // 0 and sends nothing.
                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(19, 14) == 0)
                {
                    return 0;
                }
                short nSegmentId = 0;
				short nInstrumentType = 0;
				short nStudyType = 0;
				short nDataDurationPeriod = 0;
				short nFieldType = 0;
				short nFormulaType = 0;
				double dZScorePercent = 0;
				short nConditionType = 0;
                short nQueryIndicatorType = 0; 
                short nAUMQMIndexCode = 0;

                
                short nErrorStatus = 0;
                short nLHMSIndicator = 0;

                string strKeyValue = f_strKey;

                nErrorStatus = 0;                    
                // During a reconnect the add step is skipped, nErrorStatus stays 0, and the
                // request is sent again.
                if (false == m_bIsQueryReconnectingReq)
                {
                    if (-1 == m_objStrategyBCastMonitor.CheckAndAddCondInstances(strKeyValue, ref nErrorStatus))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqPivotPoint()", 
                            " CheckAndAddCondInstances() Failed.", 1);
                        return -1;
                    }
                }
                if (0 == nErrorStatus)
                {
                    string[] objStrKeyValue = new string[20];
                    // Fields after index 9 are ignored, and fewer than 10 fields throws into the
                    // catch. Example: "1|2|0|7|3|4|1|0.5|2|1" gives field type 4, formula type 1
                    // and z percent 0.5.
                    objStrKeyValue = strKeyValue.Split('|');                    
                    nSegmentId = Convert.ToInt16(objStrKeyValue[0]);
                    nInstrumentType = Convert.ToInt16(objStrKeyValue[1]);
                    nLHMSIndicator = Convert.ToInt16(objStrKeyValue[2]);
                    nStudyType = Convert.ToInt16(objStrKeyValue[3]);     
                    nDataDurationPeriod = Convert.ToInt16(objStrKeyValue[4]); 
                    nFieldType= Convert.ToInt16(objStrKeyValue[5]);                   
                    nFormulaType = Convert.ToInt16(objStrKeyValue[6]);                                                
                    // Parsed as a double with the current culture's decimal separator.
                    dZScorePercent = Convert.ToDouble(objStrKeyValue[7]);                   
                    nConditionType = Convert.ToInt16(objStrKeyValue[8]);                   
                    nQueryIndicatorType = Convert.ToInt16(objStrKeyValue[9]);

                    
                    // As in the Williams path, a new key takes the next counter value and an
                    // indexed key keeps its stored number.
                    if (m_objStrategyBCastMonitor.IsQueryIndexExist(strKeyValue) == 0)
                    {
                        nAUMQMIndexCode = m_nQMIndexCode = (short) (m_nQMIndexCode + 1);
                    }
                    else
                    {  
                        nAUMQMIndexCode = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKeyValue);
                    }

                    tagInfoFeedPivotPointCntrlBCastReqMsg stInfoFeedCntrlBCastReqMsg = new tagInfoFeedPivotPointCntrlBCastReqMsg();
                    tagInfoFeedPivotPointProfileReq stInfoFeedPivotPointProfileReq = new tagInfoFeedPivotPointProfileReq();

                    stInfoFeedCntrlBCastReqMsg.PivotPointProfileReq = new tagInfoFeedPivotPointProfileReq[50];
                    stInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    stInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = nSegmentId;
                    stInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = nInstrumentType;
                    stInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10236;
                    stInfoFeedCntrlBCastReqMsg.NoOfRecords = 1;
                    // The fixed part plus one record, computed here from the PivotPoint record
                    // size, so the Williams rule applies with a different record length.
                    stInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength =  Marshal.SizeOf((object)stInfoFeedCntrlBCastReqMsg) - 
                                                                                (50 * Marshal.SizeOf((object)stInfoFeedPivotPointProfileReq)) +
                                                                                 (stInfoFeedCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf((object)stInfoFeedPivotPointProfileReq));

                    
                    stInfoFeedCntrlBCastReqMsg.UserId = Encoding.ASCII.GetBytes(m_strUserId);

                    stInfoFeedPivotPointProfileReq.QueryIndicator = nQueryIndicatorType;
                    stInfoFeedPivotPointProfileReq.RequestedSegmentId = nSegmentId;
                    stInfoFeedPivotPointProfileReq.RequestedInstrumentType = nInstrumentType;
                    stInfoFeedPivotPointProfileReq.ContractType = nLHMSIndicator;
                    stInfoFeedPivotPointProfileReq.StudyType = nStudyType;
                    stInfoFeedPivotPointProfileReq.DataDurationPeriod = nDataDurationPeriod;
                    stInfoFeedPivotPointProfileReq.FieldType = nFieldType;     
                    stInfoFeedPivotPointProfileReq.FormulaType = nFormulaType;                    
                    stInfoFeedPivotPointProfileReq.zPercent = dZScorePercent;
					stInfoFeedPivotPointProfileReq.ConditionType = nConditionType;
					// UniqueRequestNo ties this record to the request number chosen for the key
					// above.
					stInfoFeedPivotPointProfileReq.UniqueRequestNo = nAUMQMIndexCode;
                    
                    stInfoFeedCntrlBCastReqMsg.PivotPointProfileReq[0] = stInfoFeedPivotPointProfileReq;


                    // The network buffer holds exactly MsgLength bytes.
                    byte[] pstrNetworkMsg = new byte[stInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                    if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(stInfoFeedCntrlBCastReqMsg, ref pstrNetworkMsg))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqPivotPoint()", 
                                                "ConvertHostMsgToNetworkMsg() Failed.", 1);
                        return -1;
                    }

                    int nDestinationId = 100;

                    // A closed connection skips the send without error; the key is still
                    // registered below.
                    if(1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                    {
                        if (-1 == SendMessageToCommCliInterface(nDestinationId, pstrNetworkMsg, pstrNetworkMsg.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqPivotPoint()", 
                                                    "SendMessageToCommCliInterface() Failed.", 1);

                            return -1;
                        }
                    }

                    // Registers the key with the counter's current value once the message has been
                    // handled; -1 here is the only failure after a send.
                    if ( -1 == m_objStrategyBCastMonitor.CheckAndAddQueryIndexHash(strKeyValue, m_nQMIndexCode))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqPivotPoint()", 
                            " CheckAndAddQueryIndexHash() Failed.", 1);
                        return -1;
                    }
                }

            }
            catch(Exception e)
            {
                // Catches the same parse, index and conversion exceptions as the other methods.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqPivotPoint()", e.Message, 1);
                return -1;
            }
            return 0;
        }
        #endregion

        #region Process QM Delete Broadcast Request Function For PivotPoint
        /// <summary>
        /// Sends the PivotPoint delete message (code 10237) when CheckAndDeleteCondInstances
        /// reports a nonzero status for the key. It parses the same 10-field key as the control
        /// request and reuses the stored request number; there is no privilege check.
        /// </summary>
        private short ProcessQMDeleteBCastReqPivotPoint(string f_strKey)
        {
            short nSegmentId;
			short nInstrumentType;
			short nStudyType;
			short nDataDurationPeriod;
			short nFieldType;
			short nFormulaType;
			double dZScorePercent;
			short nConditionType;
            short nQueryIndicatorType;
            short nAUMQMIndexCode;

            short nErrorStatus;
            string strKeyValue;
            short nLHMSIndicator;

            try
            {
               
                nSegmentId  = 0;
                nInstrumentType = 0;                    
                nStudyType = 0;                    
                nDataDurationPeriod = 0;
                nFieldType = 0;
                nFormulaType = 0;
                dZScorePercent = 0;
                nConditionType = 0;
                nQueryIndicatorType = 0; 
                nAUMQMIndexCode = 0;
                nLHMSIndicator = 0;
                strKeyValue = f_strKey;

                nErrorStatus = 0;
                // A -1 return is a hard failure; otherwise nErrorStatus decides whether to
                // continue.
                if (-1 == m_objStrategyBCastMonitor.CheckAndDeleteCondInstances(strKeyValue, ref nErrorStatus))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqPivotPoint()", 
                        " CheckAndDeleteCondInstances() Failed.", 1);
                    return -1;
                }
                // A status of 0 means nothing is sent, and the method returns 0.
                if (0 == nErrorStatus)
                {
                    return 0;
                }

                // Taken before parsing so the delete names the same request number the monitor
                // holds for this key.
                nAUMQMIndexCode = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKeyValue);
                string[] objStrKeyValue = new string[20];
                // Same 10-field layout as the PivotPoint control key; a shorter or non-numeric key
                // ends in the catch.
                objStrKeyValue = strKeyValue.Split('|');                    
                nSegmentId = Convert.ToInt16(objStrKeyValue[0]);
                nInstrumentType = Convert.ToInt16(objStrKeyValue[1]);
                nLHMSIndicator = Convert.ToInt16(objStrKeyValue[2]);
                nStudyType = Convert.ToInt16(objStrKeyValue[3]);     
                nDataDurationPeriod = Convert.ToInt16(objStrKeyValue[4]); 
                nFieldType= Convert.ToInt16(objStrKeyValue[5]);                   
                nFormulaType = Convert.ToInt16(objStrKeyValue[6]);                                                
                dZScorePercent = Convert.ToDouble(objStrKeyValue[7]);                   
                nConditionType = Convert.ToInt16(objStrKeyValue[8]);                   
                nQueryIndicatorType = Convert.ToInt16(objStrKeyValue[9]);

                
                    tagInfoFeedPivotPointCntrlBCastReqMsg stInfoFeedCntrlBCastReqMsg = new tagInfoFeedPivotPointCntrlBCastReqMsg();
                    tagInfoFeedPivotPointProfileReq stInfoFeedPivotPointProfileReq = new tagInfoFeedPivotPointProfileReq();

                    stInfoFeedCntrlBCastReqMsg.PivotPointProfileReq = new tagInfoFeedPivotPointProfileReq[50];
                    stInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    stInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = nSegmentId;
                    stInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = nInstrumentType;
                    // Only the message code separates this from the PivotPoint control message.
                    stInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10237;
                    stInfoFeedCntrlBCastReqMsg.NoOfRecords = 1;
                    // The fixed part plus one PivotPoint record out of the 50 slots.
                    stInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength =  Marshal.SizeOf((object)stInfoFeedCntrlBCastReqMsg) - 
                                                                                (50 * Marshal.SizeOf((object)stInfoFeedPivotPointProfileReq)) +
                                                                                    (stInfoFeedCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf((object)stInfoFeedPivotPointProfileReq));

                    
                    stInfoFeedCntrlBCastReqMsg.UserId = Encoding.ASCII.GetBytes(m_strUserId);
                    

                    stInfoFeedPivotPointProfileReq.QueryIndicator = nQueryIndicatorType;
                    stInfoFeedPivotPointProfileReq.RequestedSegmentId = nSegmentId;
                    stInfoFeedPivotPointProfileReq.RequestedInstrumentType = nInstrumentType;
                    stInfoFeedPivotPointProfileReq.ContractType = nLHMSIndicator;
                    stInfoFeedPivotPointProfileReq.StudyType = nStudyType;
                    stInfoFeedPivotPointProfileReq.DataDurationPeriod = nDataDurationPeriod;
                    stInfoFeedPivotPointProfileReq.FieldType = nFieldType;     
                    stInfoFeedPivotPointProfileReq.FormulaType = nFormulaType;                    
                    stInfoFeedPivotPointProfileReq.zPercent = dZScorePercent;
                    stInfoFeedPivotPointProfileReq.ConditionType = nConditionType;
					stInfoFeedPivotPointProfileReq.UniqueRequestNo = nAUMQMIndexCode;
                    
                    stInfoFeedCntrlBCastReqMsg.PivotPointProfileReq[0] = stInfoFeedPivotPointProfileReq;

                    
                    byte[] pstrNetworkMsg = new byte[stInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                    if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(stInfoFeedCntrlBCastReqMsg, ref pstrNetworkMsg))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqPivotPoint()", 
                            "ConvertHostMsgToNetworkMsg() Failed.", 1);
                        return -1;
                    }

                    int nDestinationId = 100;

                    // With the connection closed nothing is sent and 0 is returned.
                    if(1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                    {
                        if (-1 == SendMessageToCommCliInterface(nDestinationId, pstrNetworkMsg, pstrNetworkMsg.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqPivotPoint()", 
                                                    "SendMessageToCommCliInterface() Failed.", 1);

                            return -1;
                        }
                    }
               
            }
            catch(Exception e)
            {
                // Logs the exception message and returns -1.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqPivotPoint()", e.Message, 1);
                return -1;
            }
            return 0;
        }
        #endregion

        #region Process QM Control Broadcast Request Function For Swing
        /// <summary>
        /// Same flow as the other control requests, with an 11-field key: 0 segment, 1 instrument
        /// type, 2 contract type, 3 study, 4 data duration, 5 field type, 6 swing percent and 7 z
        /// percent (both double), 8 condition, 9 query indicator, 10 number of bars. The message
        /// code is 10252.
        /// </summary>
        private short ProcessQMCntrlBCastReqSwing(string f_strKey)
        {
            try
            {
                // Same privilege pair as the Williams and PivotPoint requests; a zero answer
                // returns 0 without sending.
                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(19, 14) == 0)
                {
                    return 0;
                }
                short nSegmentId = 0;
				short nInstrumentType = 0;
				short nStudyType = 0;
		    	short nDataDurationPeriod = 0;
				short nFieldType = 0;
				double dSwingPercent = 0;
				double dZScorePercent = 0;
				short nConditionType = 0;
				// Defaults to 1 but is only used after field 10 has replaced it.
				short nNoOfBars = 1;
                short nQueryIndicatorType = 0; 
                short nAUMQMIndexCode = 0;

                short nErrorStatus = 0;
                short nLHMSIndicator = 0;

                string strKeyValue = f_strKey;

                nErrorStatus = 0;                    
                // During a reconnect the add step is skipped and the request is sent again with
                // status 0.
                if (false == m_bIsQueryReconnectingReq)
                {
                    if (-1 == m_objStrategyBCastMonitor.CheckAndAddCondInstances(strKeyValue, ref nErrorStatus))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqSwing()", 
                            " CheckAndAddCondInstances() Failed.", 1);
                        return -1;
                    }
                }
                if (0 == nErrorStatus)
                {
                    string[] objStrKeyValue = new string[20];
                    // Example: "1|2|0|9|3|4|2.5|1.5|2|1|3" gives field type 4, swing percent 2.5,
                    // z percent 1.5, condition 2, query indicator 1 and 3 bars; fewer than 11
                    // fields throws into the catch.
                    objStrKeyValue = strKeyValue.Split('|');                    
                    nSegmentId = Convert.ToInt16(objStrKeyValue[0]);
                    nInstrumentType = Convert.ToInt16(objStrKeyValue[1]);
                    nLHMSIndicator = Convert.ToInt16(objStrKeyValue[2]);
                    nStudyType = Convert.ToInt16(objStrKeyValue[3]);     
                    nDataDurationPeriod = Convert.ToInt16(objStrKeyValue[4]); 
                    nFieldType= Convert.ToInt16(objStrKeyValue[5]);                   
                    // Both percents parse as double with the current culture's decimal separator.
                    dSwingPercent = Convert.ToDouble(objStrKeyValue[6]);                   
                    dZScorePercent = Convert.ToDouble(objStrKeyValue[7]);
                    nConditionType = Convert.ToInt16(objStrKeyValue[8]);                   
                    nQueryIndicatorType = Convert.ToInt16(objStrKeyValue[9]);
                    nNoOfBars = Convert.ToInt16(objStrKeyValue[10]);

                    
                    // A new key takes the next counter value and an indexed key keeps its stored
                    // number, as in the other control paths.
                    if (m_objStrategyBCastMonitor.IsQueryIndexExist(strKeyValue) == 0)
                    {
                        nAUMQMIndexCode = m_nQMIndexCode = (short) (m_nQMIndexCode + 1);
                    }
                    else
                    {  
                        nAUMQMIndexCode = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKeyValue);
                    }

                    tagInfoFeedSwingCntrlBCastReqMsg stInfoFeedCntrlBCastReqMsg = new tagInfoFeedSwingCntrlBCastReqMsg();
                    tagInfoFeedSwingProfileReq stInfoFeedSwingProfileReq = new tagInfoFeedSwingProfileReq();

                    stInfoFeedCntrlBCastReqMsg.SwingProfileReq = new tagInfoFeedSwingProfileReq[50];
                    stInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    stInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = nSegmentId;
                    stInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = nInstrumentType;
                    stInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10252;
                    stInfoFeedCntrlBCastReqMsg.NoOfRecords = 1;
                    // The fixed part plus one Swing record; the 50 comes from the size of the
                    // record array allocated above.
                    stInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength =  Marshal.SizeOf((object)stInfoFeedCntrlBCastReqMsg) - 
                                                                                (50 * Marshal.SizeOf((object)stInfoFeedSwingProfileReq)) +
                                                                                 (stInfoFeedCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf((object)stInfoFeedSwingProfileReq));

                    
                    stInfoFeedCntrlBCastReqMsg.UserId = Encoding.ASCII.GetBytes(m_strUserId);

                    stInfoFeedSwingProfileReq.QueryIndicator = nQueryIndicatorType;
                    stInfoFeedSwingProfileReq.RequestedSegmentId = nSegmentId;
                    stInfoFeedSwingProfileReq.RequestedInstrumentType = nInstrumentType;
                    stInfoFeedSwingProfileReq.ContractType = nLHMSIndicator;
                    stInfoFeedSwingProfileReq.StudyType = nStudyType;
                    stInfoFeedSwingProfileReq.DataDurationPeriod = nDataDurationPeriod;
                    stInfoFeedSwingProfileReq.FieldType = nFieldType;     
                    stInfoFeedSwingProfileReq.SwingPercent = dSwingPercent;                  
                    stInfoFeedSwingProfileReq.zPercent = dZScorePercent;
					stInfoFeedSwingProfileReq.ConditionType = nConditionType;
                    // Unlike PivotPoint, the Swing record carries NoOfBars, taken from field 10.
                    stInfoFeedSwingProfileReq.NoOfBars = nNoOfBars;
					stInfoFeedSwingProfileReq.UniqueRequestNo = nAUMQMIndexCode;
					
                    
                    stInfoFeedCntrlBCastReqMsg.SwingProfileReq[0] = stInfoFeedSwingProfileReq;


                    byte[] pstrNetworkMsg = new byte[stInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                    if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(stInfoFeedCntrlBCastReqMsg, ref pstrNetworkMsg))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqSwing()", 
                                                "ConvertHostMsgToNetworkMsg() Failed.", 1);
                        return -1;
                    }

                    int nDestinationId = 100;

                    // A closed connection skips the send without error; the key is still
                    // registered below.
                    if(1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                    {
                        if (-1 == SendMessageToCommCliInterface(nDestinationId, pstrNetworkMsg, pstrNetworkMsg.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqSwing()", 
                                                    "SendMessageToCommCliInterface() Failed.", 1);

                            return -1;
                        }
                    }

                    // Registers the key with the counter's current value; a -1 here ends the
                    // method with -1.
                    if ( -1 == m_objStrategyBCastMonitor.CheckAndAddQueryIndexHash(strKeyValue, m_nQMIndexCode))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqSwing()", 
                            " CheckAndAddQueryIndexHash() Failed.", 1);
                        return -1;
                    }
                }
            }
            catch(Exception e)
            {
                // Any exception from parsing or building the Swing message is logged by message
                // only and returned as -1.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqSwing()", e.Message, 1);
                return -1;
            }
            return 0;
        }
        #endregion
    }
}
