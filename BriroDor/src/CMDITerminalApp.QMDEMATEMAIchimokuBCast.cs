/*
 * Builds and sends broadcast subscribe and unsubscribe requests for DEMA, TEMA and Ichimoku query
 * conditions, each described by a pipe-delimited key string of numeric fields. Each control method
 * checks a user privilege and registers the key with m_objStrategyBCastMonitor unless a reconnect
 * is in progress. Only when the monitor reports index 0 does it parse the key, choose a request
 * number, fill a one-record message, convert it to network bytes, send it on channel 100 if the
 * connection is open, and then record the key in the monitor's query index. Each delete method
 * unregisters the key and sends the matching delete message only when the monitor reports a
 * nonzero instance count. Every method returns 0 for success or an intentional skip and -1 after
 * logging a failure, and the control methods share m_nQMIndexCode as the counter for new request
 * numbers.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

using TickerPlant_QueryModule;
using TickerPlant_Common;
using TickerPlant_Global;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sends a DEMA control request (message code 10286) for the key, or does nothing if the
        /// monitor already tracks it. A failed registration, conversion, send or index update
        /// returns -1, and so does any exception caught below.
        /// </summary>
        private Int16 ProcessQMCntrlBCastReqDEMA(String f_strKey)
        {
            try
            {
                // A refused privilege returns 0, the same value as a successful send, so a caller
                // cannot tell a skipped request from one that went out.
                if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(19, 14)== 0)
                {
                    return 0;
                }

                Int16 nSegmentId;
                Int16 nInstrumentType;
                Int16 nContractType;
                Int16 nDEMAType1;
                Int16 nDEMAType2;
                Int16 nDataDurationPeriod;
                Int16 nPeriod1;
                Int16 nPeriod2;
                Int16 nxOfPeriod1;
                Int16 nxOfPeriod2;
                Int16 nFieldType1;
                Int16 nFieldType2;
                Int16 nConditionType;
                Int16 nUniqueRequestNo;
                Int16 nNoOfBars;
                Int16 nQueryIndicator;

                Int16 nCondIndex;

                // This default never reaches the message, because the value parsed from key field
                // 14 replaces it before the record is filled.
                nNoOfBars = 1;//Change this according to the no of bars required ya.

                String strKey = f_strKey;
                // Starting at 0 matters during a reconnect: registration is skipped then, the
                // index stays 0, and the request is rebuilt and re-sent for every key passed in.
                nCondIndex = 0;

                if (m_bIsQueryReconnectingReq == false)
                {
                    // The monitor writes the condition index through the ref argument. Any nonzero
                    // index skips the whole block below, so no message is built and the method
                    // returns 0.
                    if (m_objStrategyBCastMonitor.CheckAndAddCondInstances(strKey, ref nCondIndex) == -1)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                  "ProcessQMCntrlBCastReqDEMA()",
                                  " CheckAndAddCondInstances() Failed.",
                                  1);
                        return -1;

                    }
                }

                // Only index 0 leads to parsing, messaging and query-index bookkeeping, so later
                // registrations of the same key cost no network traffic.
                if (nCondIndex == 0)
                {

                    // The key needs at least 15 fields. With fewer, indexing throws
                    // IndexOutOfRangeException, and a non-numeric field or one outside
                    // -32768..32767 makes Convert.ToInt16 throw. The catch block turns all of
                    // these into -1.
                    String[] strKeyInfo = strKey.Split('|');

                    // Fields are positional. For the key "1|2|3|4|5|6|7|8|9|10|11|12|13|14|15",
                    // segment is 1, instrument type 2, contract type 3, the two DEMA types 4 and
                    // 5, duration 6, periods 7 and 8, the x values 9 and 10, field types 11 and
                    // 12, condition 13, query indicator 14 and bar count 15.
                    nSegmentId = Convert.ToInt16(strKeyInfo[0]);
                    nInstrumentType = Convert.ToInt16(strKeyInfo[1]);
                    nContractType = Convert.ToInt16(strKeyInfo[2]);
                    nDEMAType1 = Convert.ToInt16(strKeyInfo[3]);
                    nDEMAType2 = Convert.ToInt16(strKeyInfo[4]);
                    nDataDurationPeriod = Convert.ToInt16(strKeyInfo[5]);
                    nPeriod1 = Convert.ToInt16(strKeyInfo[6]);
                    nPeriod2 = Convert.ToInt16(strKeyInfo[7]);
                    nxOfPeriod1 = Convert.ToInt16(strKeyInfo[8]);
                    nxOfPeriod2 = Convert.ToInt16(strKeyInfo[9]);
                    nFieldType1 = Convert.ToInt16(strKeyInfo[10]);
                    nFieldType2 = Convert.ToInt16(strKeyInfo[11]);
                    nConditionType = Convert.ToInt16(strKeyInfo[12]);
                    nQueryIndicator = Convert.ToInt16(strKeyInfo[13]);
                    nNoOfBars = Convert.ToInt16(strKeyInfo[14]);

                    // A key not yet in the monitor's query index gets a fresh number from the
                    // shared counter. A known key reuses its stored number, so the server sees the
                    // same request number on every re-send.
                    if (m_objStrategyBCastMonitor.IsQueryIndexExist(strKey) == 0)
                    {
                        // This increments the shared counter and uses the result. Starting from 0
                        // the first new key gets 1 and the next gets 2. In an unchecked context
                        // the Int16 cast wraps 32767 to -32768.
                        nUniqueRequestNo = m_nQMIndexCode = (Int16)(m_nQMIndexCode + 1);
                    }
                    else
                    {
                        nUniqueRequestNo = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);
                    }

                    tagInfoFeedDEMACntrlBCastReqMsg objInfoFeedMsg = new tagInfoFeedDEMACntrlBCastReqMsg();
                    tagInfoFeedDEMAProfileReq objDEMAProfileReq = new tagInfoFeedDEMAProfileReq();

                    // The record array is allocated with 50 slots to match the 50 record slots
                    // that the length formula below assumes Marshal.SizeOf counts. Only slot 0 is
                    // filled.
                    objInfoFeedMsg.DEMAProfileReq = new tagInfoFeedDEMAProfileReq[50];
                    objInfoFeedMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();


                    objInfoFeedMsg.InfoFeedMsgHeader.SegmentId = nSegmentId;
                    objInfoFeedMsg.InfoFeedMsgHeader.InstrumentType = nInstrumentType;
                    // Each request kind in this file carries its own message code. DEMA uses 10286
                    // to subscribe and 10287 to delete.
                    objInfoFeedMsg.InfoFeedMsgHeader.MsgCode = 10286;

                    // NoOfRecords drives both the length formula and the count of records the
                    // message claims. It stays 1 because only slot 0 is populated.
                    objInfoFeedMsg.NoOfRecords = 1;

                    // The wire length is the full marshalled size minus the 50 record slots plus
                    // the records actually used. If the message marshals to 40 + 50×24 bytes, this
                    // gives 1240 - 1200 + 24 = 64. The result must fit in Int16.
                    objInfoFeedMsg.InfoFeedMsgHeader.MsgLength = (Int16)(Marshal.SizeOf(objInfoFeedMsg) - 
                                                                        (50 * Marshal.SizeOf(new tagInfoFeedDEMAProfileReq())) +
                                                                        (objInfoFeedMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedDEMAProfileReq())));

                    // ASCII encoding yields one byte per character of m_strUserId and replaces any
                    // non-ASCII character with '?'.
                    objInfoFeedMsg.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);

                    // The record repeats the segment and instrument type from the header as
                    // RequestedSegmentId and RequestedInstrumentType, alongside every parsed key
                    // field.
                    objDEMAProfileReq.QueryIndicator = nQueryIndicator;
                    objDEMAProfileReq.RequestedSegmentId = nSegmentId;
                    objDEMAProfileReq.RequestedInstrumentType = nInstrumentType;
                    objDEMAProfileReq.ContractType = nContractType;
                    objDEMAProfileReq.DEMAType1 = nDEMAType1;
                    objDEMAProfileReq.DEMAType2 = nDEMAType2;
                    objDEMAProfileReq.DataDurationPeriod = nDataDurationPeriod;
                    objDEMAProfileReq.Period1 = nPeriod1;
                    objDEMAProfileReq.Period2 = nPeriod2;
                    objDEMAProfileReq.xOfPeriod1 = nxOfPeriod1;
                    objDEMAProfileReq.xOfPeriod2 = nxOfPeriod2;
                    objDEMAProfileReq.FieldType1 = nFieldType1;
                    objDEMAProfileReq.FieldType2 = nFieldType2;
                    objDEMAProfileReq.ConditionType = nConditionType;
                    objDEMAProfileReq.NoOfBars = nNoOfBars;
                    // The request number set here is the one the monitor stores for this key, and
                    // the delete method later sends it back.
                    objDEMAProfileReq.UniqueRequestNo = nUniqueRequestNo;


                    // The record is a struct, so it is copied into the slot here. Changes to
                    // objDEMAProfileReq after this line would not reach the message.
                    objInfoFeedMsg.DEMAProfileReq[0] = objDEMAProfileReq;

                    // The buffer is sized to the computed length, so the converter writes only the
                    // header, fixed fields and one record, not all 50 slots.
                    byte[] objMsgBuffer = new byte[objInfoFeedMsg.InfoFeedMsgHeader.MsgLength];

                    // The converter fills objMsgBuffer through the ref argument. On -1 nothing has
                    // been sent and the query index is left unchanged.
                    if (m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedMsg, ref objMsgBuffer) == -1)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                  "ProcessQMCntrlBCastReqDEMA()",
                                  "ConvertHostMsgToNetworkMsg() Failed.",
                                  1);

                        return -1;
                    }

                    // All requests in this file go to channel 100 as the first argument of
                    // SendMessageToCommCliInterface.
                    int nSocketToChannelSender = 100;

                    // With the connection not open, the send is skipped without an error and
                    // execution still goes on to record the key in the query index.
                    if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == 1)
                    {
                        if (SendMessageToCommCliInterface(nSocketToChannelSender, objMsgBuffer, objMsgBuffer.Length) == -1)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                      "ProcessQMCntrlBCastReqDEMA()",
                                      "SendMessageToCommCliInterface() Failed.",
                                      1);

                            return -1;
                        }
                    }
                    
                    // This runs after the send, so -1 here means the request may already have gone
                    // out. It passes the shared counter m_nQMIndexCode, which equals
                    // nUniqueRequestNo only when a fresh number was just allocated above.
                    if (m_objStrategyBCastMonitor.CheckAndAddQueryIndexHash(strKey, m_nQMIndexCode) == -1)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                  "ProcessQMCntrlBCastReqDEMA()",
                                  " CheckAndAddQueryIndexHash() Failed.",
                                  1);
                        return -1;
                    }
                }

            }
            catch (Exception e)
            {
                // Any exception, including a parse failure on a malformed key, is logged with its
                // message and reported as -1.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                          "ProcessQMCntrlBCastReqDEMA()",
                          e.Message,
                          1);

                return -1;
            }


            // 0 is reached on a sent request, on a nonzero condition index, and on a closed
            // connection.
            return 0;
        }

        /// <summary>
        /// Unregisters one use of a DEMA key and, while the monitor still reports instances, sends
        /// a delete request (code 10287) carrying the key's stored request number. It has no
        /// privilege check and no reconnect check.
        /// </summary>
        private Int16 ProcessQMDeleteBCastReqDEMA(String f_strKey)
        {
            Int16 nSegmentId;
            Int16 nInstrumentType;
            Int16 nContractType;
            Int16 nDEMAType1;
            Int16 nDEMAType2;
            Int16 nDataDurationPeriod;
            Int16 nPeriod1;
            Int16 nPeriod2;
            Int16 nxOfPeriod1;
            Int16 nxOfPeriod2;
            Int16 nFieldType1;
            Int16 nFieldType2;
            Int16 nConditionType;
            Int16 nUniqueRequestNo;
            Int16 nNoOfBars;
            Int16 nQueryIndicator;


            try
            {
                // As in the control path, this default is replaced by key field 14 before the
                // record is filled.
                nNoOfBars = 1;//Change this according to the no of bars required ya.

                nSegmentId = 0;
                nInstrumentType = 0;
                nContractType = 0;
                nDEMAType1 = 0;
                nDEMAType2 = 0;
                nDataDurationPeriod = 0;
                nPeriod1 = 0;
                nPeriod2 = 0;
                nxOfPeriod1 = 0;
                nxOfPeriod2 = 0;
                nFieldType1 = 0;
                nFieldType2 = 0;
                nConditionType = 0;
                nUniqueRequestNo = 0;
                nQueryIndicator = 0;

                String strKey = f_strKey;
                // The monitor writes the remaining instance count here. Only a nonzero value leads
                // to a delete message.
                Int16 nInstances = 0;

                // Unregistration happens first, so a later parse or send failure still leaves the
                // instance removed in the monitor.
                if (m_objStrategyBCastMonitor.CheckAndDeleteCondInstances(strKey, ref nInstances) == -1)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                  "ProcessQMDeleteBCastReqDEMA()",
                                  " CheckAndDeleteCondInstances() Failed.",
                                  1);
                    return -1;
                }

                // A count of 0 returns success with no network traffic.
                if (nInstances == 0)
                {
                    return 0;
                }

                // The stored number is looked up before parsing, so the key must be the same
                // string that the control path registered.
                nUniqueRequestNo = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);

                // The key layout is the same 15-field layout the control path parses. Too few
                // fields or a non-numeric field throws, and the catch block returns -1.
                String[] strKeyInfo = strKey.Split('|');
                nSegmentId = Convert.ToInt16(strKeyInfo[0]);
                nInstrumentType = Convert.ToInt16(strKeyInfo[1]);

                nContractType = Convert.ToInt16(strKeyInfo[2]);
                nDEMAType1 = Convert.ToInt16(strKeyInfo[3]);
                nDEMAType2 = Convert.ToInt16(strKeyInfo[4]);
                nDataDurationPeriod = Convert.ToInt16(strKeyInfo[5]);
                nPeriod1 = Convert.ToInt16(strKeyInfo[6]);
                nPeriod2 = Convert.ToInt16(strKeyInfo[7]);
                nxOfPeriod1 = Convert.ToInt16(strKeyInfo[8]);
                nxOfPeriod2 = Convert.ToInt16(strKeyInfo[9]);
                nFieldType1 = Convert.ToInt16(strKeyInfo[10]);
                nFieldType2 = Convert.ToInt16(strKeyInfo[11]);
                nConditionType = Convert.ToInt16(strKeyInfo[12]);
                nQueryIndicator = Convert.ToInt16(strKeyInfo[13]);
                nNoOfBars = Convert.ToInt16(strKeyInfo[14]);

                tagInfoFeedDEMACntrlBCastReqMsg objInfoFeedMsg = new tagInfoFeedDEMACntrlBCastReqMsg();
                tagInfoFeedDEMAProfileReq objDEMAProfileReq = new tagInfoFeedDEMAProfileReq();

                objInfoFeedMsg.DEMAProfileReq = new tagInfoFeedDEMAProfileReq[50];
                objInfoFeedMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();


                objInfoFeedMsg.InfoFeedMsgHeader.SegmentId = nSegmentId;
                objInfoFeedMsg.InfoFeedMsgHeader.InstrumentType = nInstrumentType;
                // The delete code differs from the control code 10286. The record otherwise
                // carries the same fields, so the server can match it to the earlier subscription
                // by UniqueRequestNo.
                objInfoFeedMsg.InfoFeedMsgHeader.MsgCode = 10287;

                objInfoFeedMsg.NoOfRecords = 1;

                // This uses the same one-record length formula as the control path: full
                // marshalled size minus 50 record slots plus one.
                objInfoFeedMsg.InfoFeedMsgHeader.MsgLength = (Int16)(Marshal.SizeOf(objInfoFeedMsg) -
                                                                    (50 * Marshal.SizeOf(new tagInfoFeedDEMAProfileReq())) +
                                                                    (objInfoFeedMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedDEMAProfileReq())));

                // The user id is encoded in the same way as in the subscribe request.
                objInfoFeedMsg.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);

                objDEMAProfileReq.QueryIndicator = nQueryIndicator;
                objDEMAProfileReq.RequestedSegmentId = nSegmentId;
                objDEMAProfileReq.RequestedInstrumentType = nInstrumentType;
                objDEMAProfileReq.ContractType = nContractType;
                objDEMAProfileReq.DEMAType1 = nDEMAType1;
                objDEMAProfileReq.DEMAType2 = nDEMAType2;
                objDEMAProfileReq.DataDurationPeriod = nDataDurationPeriod;
                objDEMAProfileReq.Period1 = nPeriod1;
                objDEMAProfileReq.Period2 = nPeriod2;
                objDEMAProfileReq.xOfPeriod1 = nxOfPeriod1;
                objDEMAProfileReq.xOfPeriod2 = nxOfPeriod2;
                objDEMAProfileReq.FieldType1 = nFieldType1;
                objDEMAProfileReq.FieldType2 = nFieldType2;
                objDEMAProfileReq.ConditionType = nConditionType;
                objDEMAProfileReq.NoOfBars = nNoOfBars;
                objDEMAProfileReq.UniqueRequestNo = nUniqueRequestNo;


                // Only slot 0 is filled, which matches NoOfRecords = 1 and the buffer length
                // computed above.
                objInfoFeedMsg.DEMAProfileReq[0] = objDEMAProfileReq;

                byte[] objMsgBuffer = new byte[objInfoFeedMsg.InfoFeedMsgHeader.MsgLength];

                // A conversion failure returns -1 after the monitor has already dropped the
                // instance.
                if (m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedMsg, ref objMsgBuffer) == -1)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                  "ProcessQMDeleteBCastReqDEMA()",
                                  "ConvertHostMsgToNetworkMsg() Failed.",
                                  1);

                    return -1;
                }

                int nSocketToChannelSender = 100;
                // With the connection not open, the method returns 0 without sending, and unlike
                // the control path it has no query-index step to run afterwards.
                if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == 1)
                {
                    if (SendMessageToCommCliInterface(nSocketToChannelSender, objMsgBuffer, objMsgBuffer.Length) == -1)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                  "ProcessQMDeleteBCastReqDEMA()",
                                  "SendMessageToCommCliInterface() Failed.",
                                  1);

                        return -1;
                    }
                }

            }
            catch (Exception e)
            {
                // Exceptions are logged with this method's name and mapped to -1.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                          "ProcessQMDeleteBCastReqDEMA()",
                          e.Message,
                          1);

                return -1;
            }

            // 0 covers a sent delete, a zero instance count and a closed connection.
            return 0;
        }

        /// <summary>
        /// TEMA counterpart of the DEMA control method. It follows the same privilege,
        /// registration, parse, send and index steps with TEMA message types and message code
        /// 10294.
        /// </summary>
        private Int16 ProcessQMCntrlBCastReqTEMA(String f_strKey)
        {
            try
            {
                // A refused privilege returns 0 before any registration, so the monitor's instance
                // counts are not touched.
                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(19, 14) == 0)
                {
                    return 0;
                }

                Int16 nSegmentId;
                Int16 nInstrumentType;
                Int16 nContractType;
                Int16 nTEMAType1;
                Int16 nTEMAType2;
                Int16 nDataDurationPeriod;
                Int16 nPeriod1;
                Int16 nPeriod2;
                Int16 nxOfPeriod1;
                Int16 nxOfPeriod2;
                Int16 nFieldType1;
                Int16 nFieldType2;
                Int16 nConditionType;
                Int16 nUniqueRequestNo;
                Int16 nNoOfBars;
                Int16 nQueryIndicator;
                Int16 nCondIndex;

                // This default is replaced by key field 14 whenever a message is built.
                nNoOfBars = 1;//Change this according to the no of bars required ya.

                String strKey = f_strKey;
                nCondIndex = 0;

                // During a reconnect the monitor is not consulted and nCondIndex stays 0, so every
                // key is re-sent.
                if (m_bIsQueryReconnectingReq == false)
                {
                    // A nonzero index written back by the monitor means no message is built and
                    // the method returns 0.
                    if (m_objStrategyBCastMonitor.CheckAndAddCondInstances(strKey, ref nCondIndex) == -1)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                  "ProcessQMCntrlBCastReqTEMA()",
                                  " CheckAndAddCondInstances() Failed.",
                                  1);
                        return -1;

                    }
                }

                if (nCondIndex == 0)
                {

                    // The key uses the same 15-field positional layout as DEMA, with fields 3 and
                    // 4 read as the two TEMA types.
                    String[] strKeyInfo = strKey.Split('|');

                    nSegmentId = Convert.ToInt16(strKeyInfo[0]);
                    nInstrumentType = Convert.ToInt16(strKeyInfo[1]);
                    nContractType = Convert.ToInt16(strKeyInfo[2]);
                    nTEMAType1 = Convert.ToInt16(strKeyInfo[3]);
                    nTEMAType2 = Convert.ToInt16(strKeyInfo[4]);
                    nDataDurationPeriod = Convert.ToInt16(strKeyInfo[5]);
                    nPeriod1 = Convert.ToInt16(strKeyInfo[6]);
                    nPeriod2 = Convert.ToInt16(strKeyInfo[7]);
                    nxOfPeriod1 = Convert.ToInt16(strKeyInfo[8]);
                    nxOfPeriod2 = Convert.ToInt16(strKeyInfo[9]);
                    nFieldType1 = Convert.ToInt16(strKeyInfo[10]);
                    nFieldType2 = Convert.ToInt16(strKeyInfo[11]);
                    nConditionType = Convert.ToInt16(strKeyInfo[12]);
                    nQueryIndicator = Convert.ToInt16(strKeyInfo[13]);
                    nNoOfBars = Convert.ToInt16(strKeyInfo[14]);

                    // A new key draws the next value from the shared m_nQMIndexCode counter, the
                    // one the DEMA and Ichimoku requests also use. A known key reuses its stored
                    // number.
                    if (m_objStrategyBCastMonitor.IsQueryIndexExist(strKey) == 0)
                    {
                        // The increment is cast to Int16, so in an unchecked context the counter
                        // wraps after 32767.
                        nUniqueRequestNo = m_nQMIndexCode = (Int16)(m_nQMIndexCode + 1);
                    }
                    else
                    {
                        nUniqueRequestNo = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);
                    }

                    tagInfoFeedTEMACntrlBCastReqMsg objInfoFeedMsg = new tagInfoFeedTEMACntrlBCastReqMsg();
                    tagInfoFeedTEMAProfileReq objTEMAProfileReq = new tagInfoFeedTEMAProfileReq();

                    // Fifty slots match the record count the length formula subtracts. Only slot 0
                    // is filled.
                    objInfoFeedMsg.TEMAProfileReq = new tagInfoFeedTEMAProfileReq[50];
                    objInfoFeedMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();


                    objInfoFeedMsg.InfoFeedMsgHeader.SegmentId = nSegmentId;
                    objInfoFeedMsg.InfoFeedMsgHeader.InstrumentType = nInstrumentType;
                    // TEMA subscribe uses code 10294 and TEMA delete uses 10295.
                    objInfoFeedMsg.InfoFeedMsgHeader.MsgCode = 10294;

                    objInfoFeedMsg.NoOfRecords = 1;

                    // One-record length: if the message marshals to 40 + 50×24 bytes, this gives
                    // 40 + 24 = 64 bytes on the wire.
                    objInfoFeedMsg.InfoFeedMsgHeader.MsgLength = (Int16)(Marshal.SizeOf(objInfoFeedMsg) -
                                                                        (50 * Marshal.SizeOf(new tagInfoFeedTEMAProfileReq())) +
                                                                        (objInfoFeedMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedTEMAProfileReq())));

                    objInfoFeedMsg.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);

                    objTEMAProfileReq.QueryIndicator = nQueryIndicator;
                    objTEMAProfileReq.RequestedSegmentId = nSegmentId;
                    objTEMAProfileReq.RequestedInstrumentType = nInstrumentType;
                    objTEMAProfileReq.ContractType = nContractType;
                    objTEMAProfileReq.TEMAType1 = nTEMAType1;
                    objTEMAProfileReq.TEMAType2 = nTEMAType2;
                    objTEMAProfileReq.DataDurationPeriod = nDataDurationPeriod;
                    objTEMAProfileReq.Period1 = nPeriod1;
                    objTEMAProfileReq.Period2 = nPeriod2;
                    objTEMAProfileReq.xOfPeriod1 = nxOfPeriod1;
                    objTEMAProfileReq.xOfPeriod2 = nxOfPeriod2;
                    objTEMAProfileReq.FieldType1 = nFieldType1;
                    objTEMAProfileReq.FieldType2 = nFieldType2;
                    objTEMAProfileReq.ConditionType = nConditionType;
                    objTEMAProfileReq.NoOfBars = nNoOfBars;
                    objTEMAProfileReq.UniqueRequestNo = nUniqueRequestNo;


                    // The struct record is copied into slot 0 here, so it must be fully filled
                    // before this line.
                    objInfoFeedMsg.TEMAProfileReq[0] = objTEMAProfileReq;

                    // The buffer length equals the header's MsgLength, so the converted bytes and
                    // the declared length agree.
                    byte[] objMsgBuffer = new byte[objInfoFeedMsg.InfoFeedMsgHeader.MsgLength];

                    if (m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedMsg, ref objMsgBuffer) == -1)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                  "ProcessQMCntrlBCastReqTEMA()",
                                  "ConvertHostMsgToNetworkMsg() Failed.",
                                  1);

                        return -1;
                    }

                    int nSocketToChannelSender = 100;

                    // A closed connection skips the send without an error, and the key is still
                    // added to the query index below.
                    if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == 1)
                    {
                        if (SendMessageToCommCliInterface(nSocketToChannelSender, objMsgBuffer, objMsgBuffer.Length) == -1)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                      "ProcessQMCntrlBCastReqTEMA()",
                                      "SendMessageToCommCliInterface() Failed.",
                                      1);

                            return -1;
                        }
                    }

                    // This runs after the send, with the shared counter value rather than the
                    // local request number.
                    if (m_objStrategyBCastMonitor.CheckAndAddQueryIndexHash(strKey, m_nQMIndexCode) == -1)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                  "ProcessQMCntrlBCastReqTEMA()",
                                  " CheckAndAddQueryIndexHash() Failed.",
                                  1);
                        return -1;
                    }
                }

            }
            catch (Exception e)
            {
                // Parse failures and any other exception end up here as a logged -1.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                          "ProcessQMCntrlBCastReqTEMA()",
                          e.Message,
                          1);

                return -1;
            }


            return 0;
        }

        /// <summary>
        /// TEMA counterpart of the DEMA delete method. It unregisters one instance and sends code
        /// 10295 with the stored request number while instances remain.
        /// </summary>
        private Int16 ProcessQMDeleteBCastReqTEMA(String f_strKey)
        {
            Int16 nSegmentId;
            Int16 nInstrumentType;
            Int16 nContractType;
            Int16 nTEMAType1;
            Int16 nTEMAType2;
            Int16 nDataDurationPeriod;
            Int16 nPeriod1;
            Int16 nPeriod2;
            Int16 nxOfPeriod1;
            Int16 nxOfPeriod2;
            Int16 nFieldType1;
            Int16 nFieldType2;
            Int16 nConditionType;
            Int16 nUniqueRequestNo;
            Int16 nNoOfBars;
            Int16 nQueryIndicator;


            try
            {
                nNoOfBars = 1;//Change this according to the no of bars required ya.

                nSegmentId = 0;
                nInstrumentType = 0;
                nContractType = 0;
                nTEMAType1 = 0;
                nTEMAType2 = 0;
                nDataDurationPeriod = 0;
                nPeriod1 = 0;
                nPeriod2 = 0;
                nxOfPeriod1 = 0;
                nxOfPeriod2 = 0;
                nFieldType1 = 0;
                nFieldType2 = 0;
                nConditionType = 0;
                nUniqueRequestNo = 0;
                nQueryIndicator = 0;

                String strKey = f_strKey;
                Int16 nInstances = 0;

                // The remaining instance count comes back through the ref argument, and
                // unregistration is not rolled back if a later step fails.
                if (m_objStrategyBCastMonitor.CheckAndDeleteCondInstances(strKey, ref nInstances) == -1)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                  "ProcessQMDeleteBCastReqTEMA()",
                                  " CheckAndDeleteCondInstances() Failed.",
                                  1);
                    return -1;
                }

                // No delete message goes out while the monitor reports 0 instances.
                if (nInstances == 0)
                {
                    return 0;
                }

                // The number is looked up with the exact key string that the control path stored.
                nUniqueRequestNo = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);

                // The key must have 15 numeric fields in the TEMA order, the same order the
                // control method parses.
                String[] strKeyInfo = strKey.Split('|');
                nSegmentId = Convert.ToInt16(strKeyInfo[0]);
                nInstrumentType = Convert.ToInt16(strKeyInfo[1]);

                nContractType = Convert.ToInt16(strKeyInfo[2]);
                nTEMAType1 = Convert.ToInt16(strKeyInfo[3]);
                nTEMAType2 = Convert.ToInt16(strKeyInfo[4]);
                nDataDurationPeriod = Convert.ToInt16(strKeyInfo[5]);
                nPeriod1 = Convert.ToInt16(strKeyInfo[6]);
                nPeriod2 = Convert.ToInt16(strKeyInfo[7]);
                nxOfPeriod1 = Convert.ToInt16(strKeyInfo[8]);
                nxOfPeriod2 = Convert.ToInt16(strKeyInfo[9]);
                nFieldType1 = Convert.ToInt16(strKeyInfo[10]);
                nFieldType2 = Convert.ToInt16(strKeyInfo[11]);
                nConditionType = Convert.ToInt16(strKeyInfo[12]);
                nQueryIndicator = Convert.ToInt16(strKeyInfo[13]);
                nNoOfBars = Convert.ToInt16(strKeyInfo[14]);

                tagInfoFeedTEMACntrlBCastReqMsg objInfoFeedMsg = new tagInfoFeedTEMACntrlBCastReqMsg();
                tagInfoFeedTEMAProfileReq objTEMAProfileReq = new tagInfoFeedTEMAProfileReq();

                objInfoFeedMsg.TEMAProfileReq = new tagInfoFeedTEMAProfileReq[50];
                objInfoFeedMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();


                objInfoFeedMsg.InfoFeedMsgHeader.SegmentId = nSegmentId;
                objInfoFeedMsg.InfoFeedMsgHeader.InstrumentType = nInstrumentType;
                // The delete code is paired with subscribe code 10294 and matched on the server
                // through UniqueRequestNo.
                objInfoFeedMsg.InfoFeedMsgHeader.MsgCode = 10295;

                objInfoFeedMsg.NoOfRecords = 1;

                // This uses the same one-record length computation as every other request in this
                // file.
                objInfoFeedMsg.InfoFeedMsgHeader.MsgLength = (Int16)(Marshal.SizeOf(objInfoFeedMsg) -
                                                                    (50 * Marshal.SizeOf(new tagInfoFeedTEMAProfileReq())) +
                                                                    (objInfoFeedMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedTEMAProfileReq())));

                objInfoFeedMsg.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);

                objTEMAProfileReq.QueryIndicator = nQueryIndicator;
                objTEMAProfileReq.RequestedSegmentId = nSegmentId;
                objTEMAProfileReq.RequestedInstrumentType = nInstrumentType;
                objTEMAProfileReq.ContractType = nContractType;
                objTEMAProfileReq.TEMAType1 = nTEMAType1;
                objTEMAProfileReq.TEMAType2 = nTEMAType2;
                objTEMAProfileReq.DataDurationPeriod = nDataDurationPeriod;
                objTEMAProfileReq.Period1 = nPeriod1;
                objTEMAProfileReq.Period2 = nPeriod2;
                objTEMAProfileReq.xOfPeriod1 = nxOfPeriod1;
                objTEMAProfileReq.xOfPeriod2 = nxOfPeriod2;
                objTEMAProfileReq.FieldType1 = nFieldType1;
                objTEMAProfileReq.FieldType2 = nFieldType2;
                objTEMAProfileReq.ConditionType = nConditionType;
                objTEMAProfileReq.NoOfBars = nNoOfBars;
                objTEMAProfileReq.UniqueRequestNo = nUniqueRequestNo;


                objInfoFeedMsg.TEMAProfileReq[0] = objTEMAProfileReq;

                byte[] objMsgBuffer = new byte[objInfoFeedMsg.InfoFeedMsgHeader.MsgLength];

                if (m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedMsg, ref objMsgBuffer) == -1)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                  "ProcessQMDeleteBCastReqTEMA()",
                                  "ConvertHostMsgToNetworkMsg() Failed.",
                                  1);

                    return -1;
                }

                int nSocketToChannelSender = 100;
                // A closed connection returns 0 without sending a delete.
                if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == 1)
                {
                    if (SendMessageToCommCliInterface(nSocketToChannelSender, objMsgBuffer, objMsgBuffer.Length) == -1)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                  "ProcessQMDeleteBCastReqTEMA()",
                                  "SendMessageToCommCliInterface() Failed.",
                                  1);

                        return -1;
                    }
                }

            }
            catch (Exception e)
            {
                // Exceptions are logged and mapped to -1.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                          "ProcessQMDeleteBCastReqTEMA()",
                          e.Message,
                          1);

                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Sends an Ichimoku control request (message code 10284) using the same register-then-send
        /// flow as DEMA and TEMA. Its key is wider, with at least 19 fields and extra SATS, SAKS
        /// and Z percent values, and its positions are not in record order.
        /// </summary>
        private Int16 ProcessQMCntrlBCastReqIchimoku(String f_strKey)
        {
            try
            {
                // A refused privilege returns 0, indistinguishable from success.
                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(19, 14) == 0)
                {
                    return 0;
                }

                Int16 nSegmentId;
                Int16 nInstrumentType;
                Int16 nContractType;
                Int16 nIchimokuType1;
                Int16 nIchimokuType2;
                Int16 nDataDurationPeriod;
                Int16 nSATSPeriod;
                Int16 nSAKSPeriod;
                Int16 nPeriod1;
                Int16 nPeriod2;
                Int16 nxOfPeriod1;
                Int16 nxOfPeriod2;
                Int16 nFieldType1;
                Int16 nFieldType2;
                Int16 nZPercentOfPeriod;
                Int16 nConditionType;
                Int16 nUniqueRequestNo;
                Int16 nNoOfBars;
                Int16 nQueryIndicator;
                Int16 nCondIndex;

                // This default is replaced by key field 17 when a message is built.
                nNoOfBars = 1;

                String strKey = f_strKey;
                nCondIndex = 0;

                // During a reconnect registration is skipped and nCondIndex stays 0, so the
                // request is always re-sent.
                if (m_bIsQueryReconnectingReq == false)
                {
                    // Any nonzero condition index returned by the monitor skips message building,
                    // and the method returns 0.
                    if (m_objStrategyBCastMonitor.CheckAndAddCondInstances(strKey, ref nCondIndex) == -1)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                  "ProcessQMCntrlBCastReqMovAvg()",
                                  " CheckAndAddCondInstances() Failed.",
                                  1);
                        return -1;
                    }
                }

                if (nCondIndex == 0)
                {
                    // The key needs at least 19 fields, or indexing throws and the catch returns
                    // -1.
                    String[] strKeyInfo = strKey.Split('|');

                    nSegmentId = Convert.ToInt16(strKeyInfo[0]);
                    nInstrumentType = Convert.ToInt16(strKeyInfo[1]);
                    nContractType = Convert.ToInt16(strKeyInfo[2]);
                    nIchimokuType1 = Convert.ToInt16(strKeyInfo[3]);
                    nIchimokuType2 = Convert.ToInt16(strKeyInfo[4]);
                    nDataDurationPeriod = Convert.ToInt16(strKeyInfo[5]);
                    // Positions are read out of order. For the key
                    // "0|1|2|3|4|5|6|7|8|9|10|11|12|13|14|15|16|17|18", SAKS is 6, Period2 7, SATS
                    // 8, Period1 9, the x values 10 and 11, field types 12 and 13, Z percent 14,
                    // condition 15, bars 17 and query indicator 18.
                    nSATSPeriod = Convert.ToInt16(strKeyInfo[8]);
                    nPeriod1 = Convert.ToInt16(strKeyInfo[9]);
                    nSAKSPeriod = Convert.ToInt16(strKeyInfo[6]);
                    nPeriod2 = Convert.ToInt16(strKeyInfo[7]);
                    nxOfPeriod1 = Convert.ToInt16(strKeyInfo[10]);
                    nxOfPeriod2 = Convert.ToInt16(strKeyInfo[11]);
                    nFieldType1 = Convert.ToInt16(strKeyInfo[12]);
                    nFieldType2 = Convert.ToInt16(strKeyInfo[13]);
                    nZPercentOfPeriod = Convert.ToInt16(strKeyInfo[14]);
                    nConditionType = Convert.ToInt16(strKeyInfo[15]);
                    nNoOfBars = Convert.ToInt16(strKeyInfo[17]);
                    // Whatever field 16 holds is replaced by the allocation or lookup just below,
                    // so the request number always comes from the counter or the monitor.
                    nUniqueRequestNo = Convert.ToInt16(strKeyInfo[16]);
                    nQueryIndicator = Convert.ToInt16(strKeyInfo[18]);

                    // New keys get the next shared counter value. Keys already indexed reuse their
                    // stored number.
                    if (m_objStrategyBCastMonitor.IsQueryIndexExist(strKey) == 0)
                    {
                        // This increments the same m_nQMIndexCode counter used by the DEMA and
                        // TEMA requests, with Int16 wraparound in an unchecked context.
                        nUniqueRequestNo = m_nQMIndexCode = (Int16)(m_nQMIndexCode + 1);
                    }
                    else
                    {
                        nUniqueRequestNo = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);
                    }

                    tagInfoFeedIchimokuCntrlBCastReqMsg objInfoFeedMsg = new tagInfoFeedIchimokuCntrlBCastReqMsg();
                    tagInfoFeedIchimokuProfileReq objIchimokuProfileReq = new tagInfoFeedIchimokuProfileReq();

                    // Fifty record slots match the length formula's assumption. Only slot 0 is
                    // filled.
                    objInfoFeedMsg.IchimokuProfileReq = new tagInfoFeedIchimokuProfileReq[50];
                    objInfoFeedMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();

                    objInfoFeedMsg.InfoFeedMsgHeader.SegmentId = nSegmentId;
                    objInfoFeedMsg.InfoFeedMsgHeader.InstrumentType = nInstrumentType;
                    // Code 10284 identifies the Ichimoku subscribe message.
                    objInfoFeedMsg.InfoFeedMsgHeader.MsgCode = 10284;

                    objInfoFeedMsg.NoOfRecords = 1;

                    // This is the one-record length formula applied to the Ichimoku record size:
                    // full marshalled size minus 50 records plus one.
                    objInfoFeedMsg.InfoFeedMsgHeader.MsgLength = (Int16)(Marshal.SizeOf(objInfoFeedMsg) -
                                                                        (50 * Marshal.SizeOf(new tagInfoFeedIchimokuProfileReq())) +
                                                                        (objInfoFeedMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedIchimokuProfileReq())));

                    // ASCII bytes of the user id go into the message, one byte per character.
                    objInfoFeedMsg.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);

                    // The record is filled from the parsed fields by name rather than by key
                    // position, so the out-of-order reads above decide which period lands where.
                    objIchimokuProfileReq.QueryIndicator = nQueryIndicator;
                    objIchimokuProfileReq.RequestedSegmentId = nSegmentId;
                    objIchimokuProfileReq.RequestedInstrumentType = nInstrumentType;
                    objIchimokuProfileReq.IchimokuType1 = nIchimokuType1;
                    objIchimokuProfileReq.IchimokuType2 = nIchimokuType2;
                    objIchimokuProfileReq.DataDuarationPeriod = nDataDurationPeriod;
                    objIchimokuProfileReq.SATSPeriod = nSATSPeriod;
                    objIchimokuProfileReq.SAKSPeriod = nSAKSPeriod;
                    objIchimokuProfileReq.Period1 = nPeriod1;
                    objIchimokuProfileReq.Period2 = nPeriod2;
                    objIchimokuProfileReq.xofPeriod1 = nxOfPeriod1;
                    objIchimokuProfileReq.xofPeriod2 = nxOfPeriod2;
                    objIchimokuProfileReq.FieldType1 = nFieldType1;
                    objIchimokuProfileReq.FieldType2 = nFieldType2;
                    objIchimokuProfileReq.ZpercentOfPeriod = nZPercentOfPeriod;
                    objIchimokuProfileReq.ConditionType = nConditionType;
                    objIchimokuProfileReq.UniqueRequestNo = nUniqueRequestNo;
                    objIchimokuProfileReq.ContractType = nContractType;
                    objIchimokuProfileReq.NoOfBars = nNoOfBars;

                    // The struct is copied into slot 0, so all its fields are set before this
                    // assignment.
                    objInfoFeedMsg.IchimokuProfileReq[0] = objIchimokuProfileReq;

                    // The buffer is sized to the declared message length, so only one record is
                    // converted.
                    byte[] objMsgBuffer = new byte[objInfoFeedMsg.InfoFeedMsgHeader.MsgLength];

                    // On a conversion failure nothing is sent, the query index is untouched, and
                    // the method returns -1.
                    if (m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedMsg, ref objMsgBuffer) == -1)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                  "ProcessQMCntrlBCastReqMovAvg()",
                                  "ConvertHostMsgToNetworkMsg() Failed.",
                                  1);

                        return -1;
                    }

                    int nSocketToChannelSender = 100;

                    // A closed connection skips the send, but the key is still added to the query
                    // index.
                    if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == 1)
                    {
                        if (SendMessageToCommCliInterface(nSocketToChannelSender, objMsgBuffer, objMsgBuffer.Length) == -1)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                      "ProcessQMCntrlBCastReqMovAvg()",
                                      "SendMessageToCommCliInterface() Failed.",
                                      1);

                            return -1;
                        }
                    }

                    // This runs after a possible send and passes the shared counter, which matches
                    // nUniqueRequestNo only when a fresh number was just allocated.
                    if (m_objStrategyBCastMonitor.CheckAndAddQueryIndexHash(strKey, m_nQMIndexCode) == -1)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                  "ProcessQMCntrlBCastReqMovAvg()",
                                  " CheckAndAddQueryIndexHash() Failed.",
                                  1);
                        return -1;
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, including a malformed key, is logged and returned as -1.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                          "ProcessQMCntrlBCastReqMovAvg()",
                          e.Message,
                          1);

                return -1;
            }

            // 0 is reached after a successful send, a nonzero condition index, or a closed
            // connection.
            return 0;
        }
    }
}
