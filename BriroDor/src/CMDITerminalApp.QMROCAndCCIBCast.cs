/*
 * Builds controlled-broadcast subscribe requests for ROC, CCI and TRIX indicator conditions and
 * sends them to the query server. It also builds remove requests for ROC and CCI. Each request is
 * driven by a pipe-separated condition key. Each add method checks the user's privilege and asks
 * m_objStrategyBCastMonitor whether the condition instance needs a request. Only then does it
 * parse the key, choose a request number, fill a one-record message, convert it to network form,
 * send it over the comm client interface and record the number against the key. The remove methods
 * ask the monitor to drop the instance and send a remove message carrying the number the monitor
 * holds. All methods share the counter m_nQMIndexCode and the monitor's hashes, and return 0 for
 * success or nothing to do, or -1 after logging a failure.
 */
using System;
using System.Text;
using System.Data;
using System.Threading;
using System.Runtime.InteropServices;
using System.Net.Sockets;
using TickerPlant_Common;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Subscribes one ROC condition identified by f_strKey. The key needs at least 14
        /// pipe-separated fields in this order: segment, instrument type, contract type, two
        /// moving-average types, data duration period, period, ROC period, ROC field type, ROC
        /// value, z percent, condition type, query indicator and number of bars. For example,
        /// "1|2|0|1|2|3|14|9|1|2.5|0|1|1|3" gives segment 1, ROC period 9, ROC value 2.5 and 3
        /// bars.
        /// </summary>
        private Int16 ProcessQMCntrlBCastReqROC(string f_strKey)
        {
            try
            {
                //Check user privileges for business rule.
                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)(Rules.ISINFOTRADES), (int)(Strategies.P_576)) == 0)
                {
                    // A user without the privilege gets 0, the same value as a successful send, so
                    // callers cannot tell a skipped subscription from a sent one.
                    return 0;
                }
                // Every field that goes into the message is overwritten from the key before it is
                // read, so these defaults never reach the server.
                Int16 nSegmentId = 0;
                Int16 nInstrumentType = 0;
                Int16 nMovAvgType1 = 0;
                Int16 nMovAvgType2 = 0;
                Int16 nDataDurationPeriod = 0;
                Int16 nPeriod = 0;
                Int16 nRocPeriod = 0;
                Int16 nRocFieldType = 0;
                Double dRocValue = 0;
                Int16 nzPercent = 0;
                Int16 nConditionType = 0;
                Int16 nQueryIndicator = 0;
                Int16 nQueryIndex = 0;
                Int16 nContractType = 0;
                Int16 nNoOfBars = 1;
                Int16 bStatus = 0;
                string strKey = f_strKey;
                bStatus = 0;
                // While m_bIsQueryReconnectingReq is set, the && short-circuits and the monitor is
                // not consulted. bStatus then stays 0, so the request is rebuilt and sent again
                // for every key passed in. Otherwise CheckAndAddCondInstances fills bStatus, and a
                // -1 from the call itself ends the method with -1.
                if (!m_bIsQueryReconnectingReq && -1 == m_objStrategyBCastMonitor.CheckAndAddCondInstances(strKey, ref bStatus))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqROC()", " CheckAndAddCondInstances() Failed.", (Int16)(CErrorLog.ErrorType.LOG_ERROR));
                    return -1;
                }
                // Any non-zero bStatus falls through to the final return 0 without parsing the key
                // or sending anything.
                if (bStatus == 0)
                {
                    //Condition instance not present in Broadcast Monitor(Key not found in Hash) so add it in broadcast monitor and send request to Query server
                    string[] strArray = strKey.Split('|');
                    // Fields are read by fixed position. A key with fewer than 14 fields throws
                    // IndexOutOfRangeException, a non-numeric field throws FormatException and a
                    // value outside the Int16 range throws OverflowException. All three are caught
                    // below and turned into -1.
                    nSegmentId = Convert.ToInt16(strArray[0]);
                    nInstrumentType = Convert.ToInt16(strArray[1]);
                    nContractType = Convert.ToInt16(strArray[2]);
                    nMovAvgType1 = Convert.ToInt16(strArray[3]);
                    nMovAvgType2 = Convert.ToInt16(strArray[4]);
                    nDataDurationPeriod = Convert.ToInt16(strArray[5]);
                    nPeriod = Convert.ToInt16(strArray[6]);
                    nRocPeriod = Convert.ToInt16(strArray[7]);
                    nRocFieldType = Convert.ToInt16(strArray[8]);
                    dRocValue = Convert.ToDouble(strArray[9]);
                    nzPercent = Convert.ToInt16(strArray[10]);
                    nConditionType = Convert.ToInt16(strArray[11]);
                    nQueryIndicator = Convert.ToInt16(strArray[12]);
                    nNoOfBars = Convert.ToInt16(strArray[13]);
                    // A key the monitor already numbers keeps its stored number; only a key
                    // without one advances the shared counter. In the compound assignment below,
                    // the field is incremented first and the new value is assigned, so with
                    // m_nQMIndexCode at 7 the request gets 8 and the field stays 8.
                    if (m_objStrategyBCastMonitor.IsQueryIndexExist(strKey) == 0)
                    {
                        //not present - add request number in hash
                        nQueryIndex = m_nQMIndexCode += 1;
                    }
                    else
                    {
                        //present - use earlier request number
                        nQueryIndex = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);
                    }
                    //create query reqest message
                    TickerPlant_QueryModule.tagInfoFeedROCCntrlBCastReqMsg objInfoFeedROCCntrlBCastReqMsg = new TickerPlant_QueryModule.tagInfoFeedROCCntrlBCastReqMsg();
                    // The profile record is filled on its own and placed in slot 0 of the array
                    // only after all its fields are set.
                    TickerPlant_QueryModule.tagInfoFeedROCProfileReq objInfoFeedROCProfileReq = new TickerPlant_QueryModule.tagInfoFeedROCProfileReq();
                    // The 50 here matches the 50 records subtracted in the length calculation;
                    // only slot 0 is filled and the other 49 stay as allocated.
                    objInfoFeedROCCntrlBCastReqMsg.ROCProfileReq = new TickerPlant_QueryModule.tagInfoFeedROCProfileReq[50];
                    objInfoFeedROCCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    objInfoFeedROCCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = nSegmentId;
                    objInfoFeedROCCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = nInstrumentType;
                    // The add path uses the controlled-broadcast request code; the remove path
                    // builds the same layout with the remove code.
                    objInfoFeedROCCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (int)(CMessageCodes.MessageCodes.INFOFEED_QUERY_ROC_CONTROLLED_BROADCAST_REQUEST);
                    objInfoFeedROCCntrlBCastReqMsg.NoOfRecords = 1;
                    // Length covers only the records actually sent: the full marshalled size,
                    // minus the 50-record array, plus NoOfRecords records. For example, a
                    // 1,900-byte message with 36-byte records gives 1900 − 50×36 + 1×36 = 136.
                    // NoOfRecords must be set before this line because the formula reads it. The
                    // cast to Int16 means the result has to stay below 32,768.
                    objInfoFeedROCCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = (Int16)((Marshal.SizeOf(objInfoFeedROCCntrlBCastReqMsg) - (50 * Marshal.SizeOf(new TickerPlant_QueryModule.tagInfoFeedROCProfileReq()))) + (objInfoFeedROCCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new TickerPlant_QueryModule.tagInfoFeedROCProfileReq())));
                    // ASCII encoding turns any non-ASCII character in m_strUserId into '?', and
                    // the byte array is as long as the string.
                    objInfoFeedROCCntrlBCastReqMsg.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);
                    objInfoFeedROCProfileReq.QueryIndicator = nQueryIndicator;
                    objInfoFeedROCProfileReq.RequestedSegmentId = nSegmentId;
                    objInfoFeedROCProfileReq.RequestedInstrumentType = nInstrumentType;
                    objInfoFeedROCProfileReq.ContractType = nContractType;
                    objInfoFeedROCProfileReq.MovingAvgType1 = nMovAvgType1;
                    objInfoFeedROCProfileReq.MovingAvgType2 = nMovAvgType2;
                    objInfoFeedROCProfileReq.DataDurationPeriod = nDataDurationPeriod;
                    objInfoFeedROCProfileReq.Period = nPeriod;
                    objInfoFeedROCProfileReq.ROCPeriod = nRocPeriod;
                    objInfoFeedROCProfileReq.ROCFieldType = nRocFieldType;
                    objInfoFeedROCProfileReq.ROCValue = dRocValue;
                    objInfoFeedROCProfileReq.zPercent = nzPercent;
                    objInfoFeedROCProfileReq.ConditionType = nConditionType;
                    objInfoFeedROCProfileReq.NoOfBars = nNoOfBars;
                    // UniqueRequestNo carries the number chosen above, either fresh from the
                    // counter or read back from the monitor.
                    objInfoFeedROCProfileReq.UniqueRequestNo = nQueryIndex;
                    objInfoFeedROCCntrlBCastReqMsg.ROCProfileReq[0] = objInfoFeedROCProfileReq;
                    // The buffer is exactly MsgLength bytes, the trimmed size computed above. It
                    // is passed by ref to ConvertHostMsgToNetworkMsg, whose -1 result ends the
                    // method before anything is sent.
                    byte[] Msgbuf = new byte[objInfoFeedROCCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                    if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedROCCntrlBCastReqMsg, ref Msgbuf))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqROC()", "ConvertHostMsgToNetworkMsg() Failed.", (Int16)(CErrorLog.ErrorType.LOG_ERROR));
                        return -1;
                    }
                    int ModuleID = 100;  //Query Server
                    // When GetConnectionOpenStatus does not return 1, the send is skipped without
                    // an error. The method then still records the request number and returns 0.
                    if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                    {
                        if (-1 == SendMessageToCommCliInterface(ModuleID, Msgbuf, Msgbuf.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqROC()", "SendMessageToCommCliInterface() Failed.", (Int16)(CErrorLog.ErrorType.LOG_ERROR));
                            return -1;
                        }
                    }
                    // CheckAndAddQueryIndexHash records the key with the counter's current value,
                    // m_nQMIndexCode, which for a newly numbered key equals the number just sent.
                    // It runs only after the send succeeded or was skipped.
                    if (-1 == m_objStrategyBCastMonitor.CheckAndAddQueryIndexHash(strKey, m_nQMIndexCode))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqROC()", " CheckAndAddQueryIndexHash() Failed.", (Int16)(CErrorLog.ErrorType.LOG_ERROR));
                        return -1;
                    }
                }
            }
            catch (Exception objException)
            {
                // Any exception, including the parse errors above, is logged with its message only
                // and becomes -1.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqROC()", objException.Message, (Int16)(CErrorLog.ErrorType.LOG_ERROR));
                return -1;
            }
            // Reached after a sent request, after a non-zero bStatus, or when the connection was
            // not open.
            return 0;
        }
        /// <summary>
        /// Removes one ROC condition subscription using the same 14-field key layout as
        /// ProcessQMCntrlBCastReqROC, so the remove message repeats the subscription's parameters.
        /// Unlike the add path, it has no privilege check and ignores m_bIsQueryReconnectingReq. It
        /// returns 0 when the remove is sent, when the monitor reports nothing to remove, or when
        /// the connection is not open, and -1 on failure.
        /// </summary>
        private Int16 ProcessQMDeleteBCastReqROC(string f_strKey)
        {
            try
            {
                // Every value used in the message is overwritten from the key or the monitor
                // before it is read.
                Int16 nSegmentId = 0;
                Int16 nInstrumentType = 0;
                Int16 nMovAvgType1 = 0;
                Int16 nMovAvgType2 = 0;
                Int16 nDataDurationPeriod = 0;
                Int16 nPeriod = 0;
                Int16 nRocPeriod = 0;
                Int16 nRocFieldType = 0;
                Double dRocValue = 0;
                Int16 nzPercent = 0;
                Int16 nConditionType = 0;
                Int16 nQueryIndicator = 0;
                Int16 nNoOfBars = 1;
                Int16 nQueryIndex = 0;
                Int16 nContractType = 0;
                string strKey = f_strKey;
                Int16 bStatus = 0;
                // A -1 from CheckAndDeleteCondInstances is a failure; otherwise bStatus decides
                // whether a remove message is built at all.
                if (-1 == m_objStrategyBCastMonitor.CheckAndDeleteCondInstances(strKey, ref bStatus))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqROC()", " CheckAndDeleteCondInstances() Failed.", (Int16)(CErrorLog.ErrorType.LOG_ERROR));
                    return -1;
                }
                // bStatus 0 ends the method with success and no message, so removing a key the
                // monitor does not report is harmless.
                if (bStatus == 0)
                {
                    return 0;
                }
                //Condition instance present in Broadcast Monitor so delete it and send request to Query server
                nQueryIndex = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);
                // The key is parsed by position exactly as in the add path. A different field
                // order here would send a remove whose parameters do not match the subscription. A
                // short or malformed key throws and is turned into -1 by the catch below.
                string[] strArray = strKey.Split('|');
                nSegmentId = Convert.ToInt16(strArray[0]);
                nInstrumentType = Convert.ToInt16(strArray[1]);
                nContractType = Convert.ToInt16(strArray[2]);
                nMovAvgType1 = Convert.ToInt16(strArray[3]);
                nMovAvgType2 = Convert.ToInt16(strArray[4]);
                nDataDurationPeriod = Convert.ToInt16(strArray[5]);
                nPeriod = Convert.ToInt16(strArray[6]);
                nRocPeriod = Convert.ToInt16(strArray[7]);
                nRocFieldType = Convert.ToInt16(strArray[8]);
                // Parsed with the current culture as in the add path, so the same key text gives
                // the same value on the same machine.
                dRocValue = Convert.ToDouble(strArray[9]);
                nzPercent = Convert.ToInt16(strArray[10]);
                nConditionType = Convert.ToInt16(strArray[11]);
                nQueryIndicator = Convert.ToInt16(strArray[12]);
                nNoOfBars = Convert.ToInt16(strArray[13]);
                //create query reqest message
                TickerPlant_QueryModule.tagInfoFeedROCCntrlBCastReqMsg objInfoFeedROCCntrlBCastReqMsg = new TickerPlant_QueryModule.tagInfoFeedROCCntrlBCastReqMsg();
                TickerPlant_QueryModule.tagInfoFeedROCProfileReq objInfoFeedROCProfileReq = new TickerPlant_QueryModule.tagInfoFeedROCProfileReq();
                objInfoFeedROCCntrlBCastReqMsg.ROCProfileReq = new TickerPlant_QueryModule.tagInfoFeedROCProfileReq[50];
                objInfoFeedROCCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                objInfoFeedROCCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = nSegmentId;
                objInfoFeedROCCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = nInstrumentType;
                // Only the message code differs from the add message; the record layout, record
                // count and length rule are the same.
                objInfoFeedROCCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (int)(CMessageCodes.MessageCodes.INFOFEED_QUERY_ROC_CONTROLLED_BROADCAST_REMOVE_REQUEST);
                objInfoFeedROCCntrlBCastReqMsg.NoOfRecords = 1;
                // Same trimmed length as the add path: full size minus 50 records plus the one
                // record sent.
                objInfoFeedROCCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = (Int16)((Marshal.SizeOf(objInfoFeedROCCntrlBCastReqMsg) - (50 * Marshal.SizeOf(new TickerPlant_QueryModule.tagInfoFeedROCProfileReq()))) + (objInfoFeedROCCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new TickerPlant_QueryModule.tagInfoFeedROCProfileReq())));
                objInfoFeedROCCntrlBCastReqMsg.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);
                objInfoFeedROCProfileReq.QueryIndicator = nQueryIndicator;
                objInfoFeedROCProfileReq.RequestedSegmentId = nSegmentId;
                objInfoFeedROCProfileReq.RequestedInstrumentType = nInstrumentType;
                objInfoFeedROCProfileReq.ContractType = nContractType;
                objInfoFeedROCProfileReq.MovingAvgType1 = nMovAvgType1;
                objInfoFeedROCProfileReq.MovingAvgType2 = nMovAvgType2;
                objInfoFeedROCProfileReq.DataDurationPeriod = nDataDurationPeriod;
                objInfoFeedROCProfileReq.Period = nPeriod;
                objInfoFeedROCProfileReq.ROCPeriod = nRocPeriod;
                objInfoFeedROCProfileReq.ROCFieldType = nRocFieldType;
                objInfoFeedROCProfileReq.ROCValue = dRocValue;
                objInfoFeedROCProfileReq.zPercent = nzPercent;
                objInfoFeedROCProfileReq.ConditionType = nConditionType;
                objInfoFeedROCProfileReq.NoOfBars = nNoOfBars;
                // nQueryIndex is the number the monitor holds for this key; removal never draws a
                // new number from m_nQMIndexCode.
                objInfoFeedROCProfileReq.UniqueRequestNo = nQueryIndex;
                objInfoFeedROCCntrlBCastReqMsg.ROCProfileReq[0] = objInfoFeedROCProfileReq;
                // The buffer has exactly the trimmed length computed above and is passed by ref to
                // the converter.
                byte[] Msgbuf = new byte[objInfoFeedROCCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedROCCntrlBCastReqMsg, ref Msgbuf))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqROC()", "ConvertHostMsgToNetworkMsg() Failed.", (Int16)(CErrorLog.ErrorType.LOG_ERROR));
                    return -1;
                }
                // This is the same destination module as the add path. With the connection not
                // open, the remove is skipped and 0 is still returned after the monitor's delete
                // call has run.
                int ModuleID = 100;
                if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                {
                    if (-1 == SendMessageToCommCliInterface(ModuleID, Msgbuf, Msgbuf.Length))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqROC()", "SendMessageToCommCliInterface() Failed.", (Int16)(CErrorLog.ErrorType.LOG_ERROR));
                        return -1;
                    }
                }
            }
            catch (Exception objException)
            {
                // Any exception from parsing, conversion or sending is logged with its message and
                // becomes -1.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqROC()", objException.Message, (Int16)(CErrorLog.ErrorType.LOG_ERROR));
                return -1;
            }
            // Reached after a sent remove or when the connection was not open.
            return 0;
        }
        /// <summary>
        /// Subscribes one CCI condition. Its key has 13 fields instead of 14: after the CCI period
        /// at index 7 comes the OverBoughtSold value at index 8, and there is no double value
        /// field. As a result, z percent, condition type, query indicator and number of bars sit
        /// one position earlier than in ROC and TRIX keys. The privilege check, reconnect handling,
        /// numbering, sending and return values follow ProcessQMCntrlBCastReqROC.
        /// </summary>
        private Int16 ProcessQMCntrlBCastReqCCI(string f_strKey)
        {
            try
            {
                //Check user privileges for business rule.
                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)(Rules.ISINFOTRADES), (int)(Strategies.P_576)) == 0)
                {
                    // As in the ROC path, a missing privilege returns the success value 0 with
                    // nothing sent.
                    return 0;
                }
                Int16 nSegmentId = 0;
                Int16 nInstrumentType = 0;
                Int16 nMovAvgType1 = 0;
                Int16 nMovAvgType2 = 0;
                Int16 nDataDurationPeriod = 0;
                Int16 nPeriod = 0;
                Int16 nCciPeriod = 0;
                Int16 nOverBoughtSold = 0;
                Int16 nzPercent = 0;
                Int16 nConditionType = 0;
                Int16 nContractType = 0;
                Int16 nQueryIndicator = 0;
                Int16 nQueryIndex = 0;
                // Every value used in the message is overwritten from the key before it is read.
                Int16 nNoOfBars = 1;
                Int16 bStatus = 0;
                string strKey = f_strKey;
                bStatus = 0;
                // During reconnection the monitor check is skipped and bStatus stays 0, so the CCI
                // request is always rebuilt and re-sent.
                if (!m_bIsQueryReconnectingReq && -1 == m_objStrategyBCastMonitor.CheckAndAddCondInstances(strKey, ref bStatus))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqCCI()", " CheckAndAddCondInstances() Failed.", (Int16)(CErrorLog.ErrorType.LOG_ERROR));
                    return -1;
                }
                // Any non-zero bStatus skips parsing and sending and ends with 0.
                if (bStatus == 0)
                {
                    //Condition instance not present in Broadcast Monitor(Key not found in Hash) so add it in broadcast monitor and send request to Query server
                    string[] strArray = strKey.Split('|');
                    // Only the first 13 fields are read; extra trailing fields are ignored, and
                    // fewer than 13 throw IndexOutOfRangeException, which the catch turns into -1.
                    nSegmentId = Convert.ToInt16(strArray[0]);
                    nInstrumentType = Convert.ToInt16(strArray[1]);
                    nContractType = Convert.ToInt16(strArray[2]);
                    nMovAvgType1 = Convert.ToInt16(strArray[3]);
                    nMovAvgType2 = Convert.ToInt16(strArray[4]);
                    nDataDurationPeriod = Convert.ToInt16(strArray[5]);
                    nPeriod = Convert.ToInt16(strArray[6]);
                    nCciPeriod = Convert.ToInt16(strArray[7]);
                    // OverBoughtSold is parsed as Int16, so a fractional value such as "2.5" in
                    // this position fails with FormatException.
                    nOverBoughtSold = Convert.ToInt16(strArray[8]);
                    nzPercent = Convert.ToInt16(strArray[9]);
                    nConditionType = Convert.ToInt16(strArray[10]);
                    nQueryIndicator = Convert.ToInt16(strArray[11]);
                    nNoOfBars = Convert.ToInt16(strArray[12]);
                    // As in the ROC path, a key with a stored number keeps it; otherwise the
                    // shared counter is incremented and its new value used.
                    if (m_objStrategyBCastMonitor.IsQueryIndexExist(strKey) == 0)
                    {
                        //not present - add request number in hash
                        nQueryIndex = m_nQMIndexCode += 1;
                    }
                    else
                    {
                        //present - use earlier request number
                        nQueryIndex = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);
                    }
                    //create query reqest message
                    TickerPlant_QueryModule.tagInfoFeedCCICntrlBCastReqMsg objInfoFeedCCICntrlBCastReqMsg = new TickerPlant_QueryModule.tagInfoFeedCCICntrlBCastReqMsg();
                    TickerPlant_QueryModule.tagInfoFeedCCIProfileReq objInfoFeedCCIProfileReq = new TickerPlant_QueryModule.tagInfoFeedCCIProfileReq();
                    // Sized 50 to match the 50 records subtracted in the length calculation; only
                    // slot 0 is filled.
                    objInfoFeedCCICntrlBCastReqMsg.CCIProfileReq = new TickerPlant_QueryModule.tagInfoFeedCCIProfileReq[50];
                    objInfoFeedCCICntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    objInfoFeedCCICntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = nSegmentId;
                    objInfoFeedCCICntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = nInstrumentType;
                    objInfoFeedCCICntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (int)(CMessageCodes.MessageCodes.INFOFEED_QUERY_CCI_CONTROLLED_BROADCAST_REQUEST);
                    objInfoFeedCCICntrlBCastReqMsg.NoOfRecords = 1;
                    // Same trimmed-length rule as ROC, using the CCI record size: full marshalled
                    // size minus 50 CCI records plus NoOfRecords of them.
                    objInfoFeedCCICntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = (Int16)((Marshal.SizeOf(objInfoFeedCCICntrlBCastReqMsg) - (50 * Marshal.SizeOf(new TickerPlant_QueryModule.tagInfoFeedCCIProfileReq()))) + (objInfoFeedCCICntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new TickerPlant_QueryModule.tagInfoFeedCCIProfileReq())));
                    // The user id bytes are ASCII; non-ASCII characters become '?'.
                    objInfoFeedCCICntrlBCastReqMsg.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);
                    objInfoFeedCCIProfileReq.QueryIndicator = nQueryIndicator;
                    objInfoFeedCCIProfileReq.RequestedSegmentId = nSegmentId;
                    objInfoFeedCCIProfileReq.RequestedInstrumentType = nInstrumentType;
                    objInfoFeedCCIProfileReq.ContractType = nContractType;
                    objInfoFeedCCIProfileReq.MovingAvgType1 = nMovAvgType1;
                    objInfoFeedCCIProfileReq.MovingAvgType2 = nMovAvgType2;
                    objInfoFeedCCIProfileReq.DataDurationPeriod = nDataDurationPeriod;
                    objInfoFeedCCIProfileReq.Period = nPeriod;
                    objInfoFeedCCIProfileReq.CCIPeriod = nCciPeriod;
                    objInfoFeedCCIProfileReq.OverBoughtSold = nOverBoughtSold;
                    objInfoFeedCCIProfileReq.zPercent = nzPercent;
                    objInfoFeedCCIProfileReq.ConditionType = nConditionType;
                    objInfoFeedCCIProfileReq.UniqueRequestNo = nQueryIndex;
                    objInfoFeedCCIProfileReq.NoOfBars = nNoOfBars;
                    objInfoFeedCCICntrlBCastReqMsg.CCIProfileReq[0] = objInfoFeedCCIProfileReq;
                    // The buffer has exactly the trimmed length, and a -1 from the converter ends
                    // the method before sending.
                    byte[] Msgbuf = new byte[objInfoFeedCCICntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                    if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedCCICntrlBCastReqMsg, ref Msgbuf))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqCCI()", "ConvertHostMsgToNetworkMsg() Failed.", (Int16)(CErrorLog.ErrorType.LOG_ERROR));
                        return -1;
                    }
                    int ModuleID = 100;  //Query Server
                    // With the connection not open, nothing is sent but the request number is
                    // still recorded and 0 returned.
                    if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                    {
                        if (-1 == SendMessageToCommCliInterface(ModuleID, Msgbuf, Msgbuf.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqCCI()", "SendMessageToCommCliInterface() Failed.", (Int16)(CErrorLog.ErrorType.LOG_ERROR));
                            return -1;
                        }
                    }
                    // Records the key with m_nQMIndexCode's current value, after the send
                    // succeeded or was skipped.
                    if (-1 == m_objStrategyBCastMonitor.CheckAndAddQueryIndexHash(strKey, m_nQMIndexCode))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqCCI()", " CheckAndAddQueryIndexHash() Failed.", (Int16)(CErrorLog.ErrorType.LOG_ERROR));
                        return -1;
                    }
                }
            }
            catch (Exception objException)
            {
                // Parse, conversion and send exceptions all end here as a logged -1.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqCCI()", objException.Message, (Int16)(CErrorLog.ErrorType.LOG_ERROR));
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Removes one CCI condition using the 13-field CCI key layout. It behaves like
        /// ProcessQMDeleteBCastReqROC, with the CCI message types and the CCI remove code, and has
        /// no privilege check.
        /// </summary>
        private Int16 ProcessQMDeleteBCastReqCCI(string f_strKey)
        {
            try
            {
                Int16 nSegmentId = 0;
                Int16 nInstrumentType = 0;
                Int16 nMovAvgType1 = 0;
                Int16 nMovAvgType2 = 0;
                Int16 nDataDurationPeriod = 0;
                Int16 nPeriod = 0;
                Int16 nCciPeriod = 0;
                Int16 nOverBoughtSold = 0;
                Int16 nzPercent = 0;
                Int16 nConditionType = 0;
                Int16 nQueryIndicator = 0;
                Int16 nQueryIndex = 0;
                Int16 nContractType = 0;
                Int16 nNoOfBars = 1;
                string strKey = f_strKey;
                Int16 bStatus = 0;
                // A -1 from CheckAndDeleteCondInstances is a failure; otherwise bStatus decides
                // whether a remove is sent.
                if (-1 == m_objStrategyBCastMonitor.CheckAndDeleteCondInstances(strKey, ref bStatus))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqCCI()", " CheckAndDeleteCondInstances() Failed.", (Int16)(CErrorLog.ErrorType.LOG_ERROR));
                    return -1;
                }
                // bStatus 0 means nothing is sent and the method reports success.
                if (bStatus == 0)
                {
                    return 0;
                }
                //Condition instance present in Broadcast Monitor so delete it and send request to Query server
                nQueryIndex = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);
                // Fields are read at the same positions as in ProcessQMCntrlBCastReqCCI, so the
                // remove repeats the subscription's parameters.
                string[] strArray = strKey.Split('|');
                nSegmentId = Convert.ToInt16(strArray[0]);
                nInstrumentType = Convert.ToInt16(strArray[1]);
                nContractType = Convert.ToInt16(strArray[2]);
                nMovAvgType1 = Convert.ToInt16(strArray[3]);
                nMovAvgType2 = Convert.ToInt16(strArray[4]);
                nDataDurationPeriod = Convert.ToInt16(strArray[5]);
                nPeriod = Convert.ToInt16(strArray[6]);
                nCciPeriod = Convert.ToInt16(strArray[7]);
                nOverBoughtSold = Convert.ToInt16(strArray[8]);
                nzPercent = Convert.ToInt16(strArray[9]);
                nConditionType = Convert.ToInt16(strArray[10]);
                nQueryIndicator = Convert.ToInt16(strArray[11]);
                nNoOfBars = Convert.ToInt16(strArray[12]);
                //create query reqest message
                TickerPlant_QueryModule.tagInfoFeedCCICntrlBCastReqMsg objInfoFeedCCICntrlBCastReqMsg = new TickerPlant_QueryModule.tagInfoFeedCCICntrlBCastReqMsg();
                TickerPlant_QueryModule.tagInfoFeedCCIProfileReq objInfoFeedCCIProfileReq = new TickerPlant_QueryModule.tagInfoFeedCCIProfileReq();
                objInfoFeedCCICntrlBCastReqMsg.CCIProfileReq = new TickerPlant_QueryModule.tagInfoFeedCCIProfileReq[50];
                objInfoFeedCCICntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                objInfoFeedCCICntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = nSegmentId;
                objInfoFeedCCICntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = nInstrumentType;
                // The remove code is the only difference from the CCI add message; layout and
                // length are the same.
                objInfoFeedCCICntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (int)(CMessageCodes.MessageCodes.INFOFEED_QUERY_CCI_CONTROLLED_BROADCAST_REMOVE_REQUEST);
                objInfoFeedCCICntrlBCastReqMsg.NoOfRecords = 1;
                // Trimmed to the header plus the one CCI record actually sent.
                objInfoFeedCCICntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = (Int16)((Marshal.SizeOf(objInfoFeedCCICntrlBCastReqMsg) - (50 * Marshal.SizeOf(new TickerPlant_QueryModule.tagInfoFeedCCIProfileReq()))) + (objInfoFeedCCICntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new TickerPlant_QueryModule.tagInfoFeedCCIProfileReq())));
                objInfoFeedCCICntrlBCastReqMsg.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);
                objInfoFeedCCIProfileReq.QueryIndicator = nQueryIndicator;
                objInfoFeedCCIProfileReq.RequestedSegmentId = nSegmentId;
                objInfoFeedCCIProfileReq.RequestedInstrumentType = nInstrumentType;
                objInfoFeedCCIProfileReq.ContractType = nContractType;
                objInfoFeedCCIProfileReq.MovingAvgType1 = nMovAvgType1;
                objInfoFeedCCIProfileReq.MovingAvgType2 = nMovAvgType2;
                objInfoFeedCCIProfileReq.DataDurationPeriod = nDataDurationPeriod;
                objInfoFeedCCIProfileReq.Period = nPeriod;
                objInfoFeedCCIProfileReq.CCIPeriod = nCciPeriod;
                objInfoFeedCCIProfileReq.OverBoughtSold = nOverBoughtSold;
                objInfoFeedCCIProfileReq.zPercent = nzPercent;
                objInfoFeedCCIProfileReq.ConditionType = nConditionType;
                // The request number comes from the monitor lookup above, not from the counter.
                objInfoFeedCCIProfileReq.UniqueRequestNo = nQueryIndex;
                objInfoFeedCCIProfileReq.NoOfBars = nNoOfBars;
                objInfoFeedCCICntrlBCastReqMsg.CCIProfileReq[0] = objInfoFeedCCIProfileReq;
                // The buffer is exactly MsgLength bytes; conversion failure returns -1 before any
                // send.
                byte[] Msgbuf = new byte[objInfoFeedCCICntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedCCICntrlBCastReqMsg, ref Msgbuf))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqCCI()", "ConvertHostMsgToNetworkMsg() Failed.", (Int16)(CErrorLog.ErrorType.LOG_ERROR));
                    return -1;
                }
                // Same destination as the CCI add path; with the connection not open the remove is
                // skipped and 0 returned.
                int ModuleID = 100;
                if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                {
                    if (-1 == SendMessageToCommCliInterface(ModuleID, Msgbuf, Msgbuf.Length))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqCCI()", "SendMessageToCommCliInterface() Failed.", (Int16)(CErrorLog.ErrorType.LOG_ERROR));
                        return -1;
                    }
                }
            }
            catch (Exception objException)
            {
                // Any exception from parsing, conversion or sending is logged with its message and
                // becomes -1.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqCCI()", objException.Message, (Int16)(CErrorLog.ErrorType.LOG_ERROR));
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Subscribes one TRIX condition with a 14-field key laid out like the ROC key: TRIX
        /// period, TRIX field type and a double TRIX value take indices 7 to 9. For example,
        /// "1|2|0|1|2|3|14|9|1|0.5|0|1|1|3" gives TRIX period 9, TRIX value 0.5 and 3 bars. The
        /// privilege check, reconnect handling, numbering, sending, recording and return values
        /// follow ProcessQMCntrlBCastReqROC.
        /// </summary>
        private Int16 ProcessQMCntrlBCastReqTRIX(string f_strKey)
        {
            try
            {
                //Check user privileges for business rule.
                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)(Rules.ISINFOTRADES), (int)(Strategies.P_576)) == 0)
                {
                    // A missing privilege returns the success value 0 with nothing sent.
                    return 0;
                }
                Int16 nSegmentId = 0;
                Int16 nInstrumentType = 0;
                Int16 nMovAvgType1 = 0;
                Int16 nMovAvgType2 = 0;
                Int16 nDataDurationPeriod = 0;
                Int16 nPeriod = 0;
                Int16 nTrixPeriod = 0;
                Int16 nTrixFieldType = 0;
                Double dTrixValue = 0;
                Int16 nzPercent = 0;
                Int16 nConditionType = 0;
                Int16 nQueryIndicator = 0;
                Int16 nQueryIndex = 0;
                Int16 nContractType = 0;
                Int16 nNoOfBars = 1;
                Int16 bStatus = 0;
                string strKey = f_strKey;
                bStatus = 0;
                // During reconnection the monitor is not consulted and bStatus stays 0, so the
                // TRIX request is always rebuilt and re-sent.
                if (!m_bIsQueryReconnectingReq && -1 == m_objStrategyBCastMonitor.CheckAndAddCondInstances(strKey, ref bStatus))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProessQMCntrlBCastReqTRIX()", " CheckAndAddCondInstances() Failed.", (Int16)(CErrorLog.ErrorType.LOG_ERROR));
                    return -1;
                }
                // Any non-zero bStatus skips parsing and sending and ends with 0.
                if (bStatus == 0)
                {
                    //Condition instance not present in Broadcast Monitor(Key not found in Hash) so add it in broadcast monitor and send request to Query server
                    string[] strArray = strKey.Split('|');
                    // Fields are read by position; fewer than 14 fields, non-numeric text or
                    // out-of-range values throw and become -1 in the catch below.
                    nSegmentId = Convert.ToInt16(strArray[0]);
                    nInstrumentType = Convert.ToInt16(strArray[1]);
                    nContractType = Convert.ToInt16(strArray[2]);
                    nMovAvgType1 = Convert.ToInt16(strArray[3]);
                    nMovAvgType2 = Convert.ToInt16(strArray[4]);
                    nDataDurationPeriod = Convert.ToInt16(strArray[5]);
                    nPeriod = Convert.ToInt16(strArray[6]);
                    nTrixPeriod = Convert.ToInt16(strArray[7]);
                    nTrixFieldType = Convert.ToInt16(strArray[8]);
                    dTrixValue = Convert.ToDouble(strArray[9]);
                    nzPercent = Convert.ToInt16(strArray[10]);
                    nConditionType = Convert.ToInt16(strArray[11]);
                    nQueryIndicator = Convert.ToInt16(strArray[12]);
                    nNoOfBars = Convert.ToInt16(strArray[13]);
                    // A key with a stored number keeps it; otherwise m_nQMIndexCode is incremented
                    // and its new value becomes the request number.
                    if (m_objStrategyBCastMonitor.IsQueryIndexExist(strKey) == 0)
                    {
                        //not present - add request number in hash
                        nQueryIndex = m_nQMIndexCode += 1;
                    }
                    else
                    {
                        //present - use earlier request number
                        nQueryIndex = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);
                    }
                    //create query reqest message
                    TickerPlant_QueryModule.tagInfoFeedTRIXCntrlBCastReqMsg objInfoFeedTRIXCntrlBCastReqMsg = new TickerPlant_QueryModule.tagInfoFeedTRIXCntrlBCastReqMsg();
                    TickerPlant_QueryModule.tagInfoFeedTRIXProfileReq objInfoFeedTRIXProfileReq = new TickerPlant_QueryModule.tagInfoFeedTRIXProfileReq();
                    // Sized 50 to match the 50 records subtracted in the length calculation; only
                    // slot 0 is filled.
                    objInfoFeedTRIXCntrlBCastReqMsg.TRIXProfileReq = new TickerPlant_QueryModule.tagInfoFeedTRIXProfileReq[50];
                    objInfoFeedTRIXCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    objInfoFeedTRIXCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = nSegmentId;
                    objInfoFeedTRIXCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = nInstrumentType;
                    objInfoFeedTRIXCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (int)(CMessageCodes.MessageCodes.INFOFEED_QUERY_TRIX_CONTROLLED_BROADCAST_REQUEST);
                    objInfoFeedTRIXCntrlBCastReqMsg.NoOfRecords = 1;
                    // Same trimmed-length rule, using the TRIX record size: full marshalled size
                    // minus 50 TRIX records plus NoOfRecords of them, cast to Int16.
                    objInfoFeedTRIXCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = (Int16)((Marshal.SizeOf(objInfoFeedTRIXCntrlBCastReqMsg) - (50 * Marshal.SizeOf(new TickerPlant_QueryModule.tagInfoFeedTRIXProfileReq()))) + (objInfoFeedTRIXCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new TickerPlant_QueryModule.tagInfoFeedTRIXProfileReq())));
                    // ASCII encoding maps non-ASCII characters in the user id to '?'.
                    objInfoFeedTRIXCntrlBCastReqMsg.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);
                    objInfoFeedTRIXProfileReq.QueryIndicator = nQueryIndicator;
                    objInfoFeedTRIXProfileReq.RequestedSegmentId = nSegmentId;
                    objInfoFeedTRIXProfileReq.RequestedInstrumentType = nInstrumentType;
                    objInfoFeedTRIXProfileReq.ContractType = nContractType;
                    objInfoFeedTRIXProfileReq.MovingAvgType1 = nMovAvgType1;
                    objInfoFeedTRIXProfileReq.MovingAvgType2 = nMovAvgType2;
                    objInfoFeedTRIXProfileReq.DataDurationPeriod = nDataDurationPeriod;
                    objInfoFeedTRIXProfileReq.Period = nPeriod;
                    objInfoFeedTRIXProfileReq.TRIXPeriod = nTrixPeriod;
                    objInfoFeedTRIXProfileReq.TRIXFieldType = nTrixFieldType;
                    objInfoFeedTRIXProfileReq.TRIXValue = dTrixValue;
                    objInfoFeedTRIXProfileReq.zPercent = nzPercent;
                    objInfoFeedTRIXProfileReq.ConditionType = nConditionType;
                    objInfoFeedTRIXProfileReq.UniqueRequestNo = nQueryIndex;
                    objInfoFeedTRIXProfileReq.NoOfBars = nNoOfBars;
                    objInfoFeedTRIXCntrlBCastReqMsg.TRIXProfileReq[0] = objInfoFeedTRIXProfileReq;
                    // The buffer has exactly the trimmed length; a -1 from the converter ends the
                    // method before sending.
                    byte[] Msgbuf = new byte[objInfoFeedTRIXCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                    if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedTRIXCntrlBCastReqMsg, ref Msgbuf))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProessQMCntrlBCastReqTRIX()", "ConvertHostMsgToNetworkMsg() Failed.", (Int16)(CErrorLog.ErrorType.LOG_ERROR));
                        return -1;
                    }
                    int ModuleID = 100;  //Query Server
                    // With the connection not open, nothing is sent but the request number is
                    // still recorded and 0 returned.
                    if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                    {
                        if (-1 == SendMessageToCommCliInterface(ModuleID, Msgbuf, Msgbuf.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProessQMCntrlBCastReqTRIX()", "SendMessageToCommCliInterface() Failed.", (Int16)(CErrorLog.ErrorType.LOG_ERROR));
                            return -1;
                        }
                    }
                    // Records the key with m_nQMIndexCode's current value, after the send
                    // succeeded or was skipped.
                    if (-1 == m_objStrategyBCastMonitor.CheckAndAddQueryIndexHash(strKey, m_nQMIndexCode))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProessQMCntrlBCastReqTRIX()", " CheckAndAddQueryIndexHash() Failed.", (Int16)(CErrorLog.ErrorType.LOG_ERROR));
                        return -1;
                    }
                }
            }
            catch (Exception objException)
            {
                // Any exception in the TRIX path is logged with its message and becomes -1.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProessQMCntrlBCastReqTRIX()", objException.Message, (Int16)(CErrorLog.ErrorType.LOG_ERROR));
                return -1;
            }
            // Reached after a sent request, a non-zero bStatus, or a skipped send on a closed
            // connection.
            return 0;
        }
    }
}
