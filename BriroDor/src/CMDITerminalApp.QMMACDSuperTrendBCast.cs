/*
 * Turns a pipe-delimited key into a binary query request for a Donchian, MACD or SuperTrend study
 * and sends it through the client communication interface. Each method first consults
 * m_objStrategyBCastMonitor. Control methods register a condition instance and send only when the
 * monitor reports no existing query for the key, or when a reconnect is in progress. Delete
 * methods remove an instance and send only when the monitor reports one found. The parsed key
 * values go into a single profile record in slot 0 of a 50-slot request, which is sized to one
 * record, converted by m_objHostToNetworkConversion and passed to SendMessageToCommCliInterface.
 * Every method returns 0 on success or when there is nothing to send, and -1 after logging a
 * failure or exception.
 */
using System;
using System.Resources;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using VelviNor;
using System.Net.Sockets;
using TickerPlant_QueryModule;

namespace BriroDor
{
        public partial class CMDITerminalApp : System.Windows.Forms.Form
        {
        /***************************************************************************/
        /* Function           : ProcessQMDeleteBCastReqDonchian                    */
        /* Function Purpose   : To send Delete Donchian Query Request to            */
        /*                      TP Server                                           */
        /* Input Parameters   : 1. string - Key to access the query index          */
        /***************************************************************************/
        private Int16 ProcessQMDeleteBCastReqDonchian(string f_strKey)
        {
            String[] strArrTemp;
            Int16 wSegment;
            Int16 wType;
            Int16 wTopPeriod;
            Int16 wInterval;
            Int16 wStudyIndicatorFlag;
            Int16 wZPercent;
            Int16 wOHLCFieldType;
            Int16 wContractType;
            int iMessageType;
            Int16 wSequenceNo;
            Int16 wConditionType;
            Int16 wUniqueRequestNumber;
            byte[] arrByReqMsg;
            Int16 wReturnValue;
            Int16 wNoOfBars;

            // The outer message holds a header and a fixed array of profile records. Only one
            // record is filled, so the profile object is built on its own and stored into slot 0
            // once all its values are set.
            TickerPlant_QueryModule.tagInfoFeedDonchianCntrlBCastReqMsg objInfoFeedDonchianQueryReq = new TickerPlant_QueryModule.tagInfoFeedDonchianCntrlBCastReqMsg();
            TickerPlant_QueryModule.tagInfoFeedDonchianProfileReq objInfoFeedDonchianProfileReq = new tagInfoFeedDonchianProfileReq();
            try
            {
                // These defaults are overwritten from the key below. A key too short to reach a
                // field throws, and the method returns -1 instead of sending the defaults.
                wSegment = 0;
                wType = 0;
                wTopPeriod = 0;
                wInterval = 0;
                wStudyIndicatorFlag = 0;
                wZPercent = 0;
                wOHLCFieldType = 0;
                wContractType = 0;
                wNoOfBars = 1;
                string strKey = f_strKey;
                Int16 wQueryIndexFound = 0;

                // The local condition instance is removed before anything is parsed or sent, and
                // wQueryIndexFound reports whether the monitor found a query for the key. A -1
                // result aborts before any request is built.
                if (-1 == this.m_objStrategyBCastMonitor.CheckAndDeleteCondInstances(strKey, ref wQueryIndexFound))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqDonchian()", " CheckAndDeleteCondInstances() Failed.", 1);
                    return -1;
                }
                // When the monitor reports 0, the method returns success without building or
                // sending a delete request.
                if (0 == wQueryIndexFound)
                {
                    return 0;
                }
                // The request number stored for this key is read before the key is parsed, so the
                // delete carries that number rather than a new value of m_nQMIndexCode, which this
                // method leaves unchanged.
                wUniqueRequestNumber = this.m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);
                // Donchian key positions: 0 segment, 1 type, 2 contract type, 3 wTopPeriod, 4
                // interval, 5 OHLC field type, 6 study indicator flag, 7 z percent, 8 condition
                // type, 9 wReturnValue, 10 sequence number, 11 number of bars. A key with fewer
                // than 12 fields throws IndexOutOfRangeException. A non-numeric field, or one
                // outside -32768..32767, throws from Convert.ToInt16. Both reach the catch and
                // return -1 after the condition instance was already deleted.
                strArrTemp = strKey.Split('|');
                wSegment = System.Convert.ToInt16(strArrTemp[0]);
                wType = System.Convert.ToInt16(strArrTemp[1]);
                wContractType = System.Convert.ToInt16(strArrTemp[2]);
                wTopPeriod = System.Convert.ToInt16(strArrTemp[3]);
                wInterval = System.Convert.ToInt16(strArrTemp[4]);
                wOHLCFieldType = System.Convert.ToInt16(strArrTemp[5]);
                wStudyIndicatorFlag = System.Convert.ToInt16(strArrTemp[6]);
                wZPercent = System.Convert.ToInt16(strArrTemp[7]);
                wConditionType = System.Convert.ToInt16(strArrTemp[8]);
                wReturnValue = System.Convert.ToInt16(strArrTemp[9]);
                wSequenceNo = System.Convert.ToInt16(strArrTemp[10]);
                wNoOfBars = System.Convert.ToInt16(strArrTemp[11]);

                // The record array is allocated at its full 50 entries, the same count the length
                // formula subtracts. Entries 1 to 49 keep their default values.
                objInfoFeedDonchianQueryReq.DonchianProfileReq = new TickerPlant_QueryModule.tagInfoFeedDonchianProfileReq[50];
                objInfoFeedDonchianQueryReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();

                objInfoFeedDonchianQueryReq.InfoFeedMsgHeader.SegmentId = wSegment;
                objInfoFeedDonchianQueryReq.InfoFeedMsgHeader.InstrumentType = wType;
                objInfoFeedDonchianQueryReq.InfoFeedMsgHeader.MsgCode = 10301;
                objInfoFeedDonchianQueryReq.NoOfRecords = 1;

                // The length counts the non-array part plus only NoOfRecords profile records: the
                // full marshalled size, minus all 50 slots, plus one slot. For a request size S
                // and record size P this is S - 50P + 1P = S - 49P, and the result also sizes the
                // output buffer below.
                objInfoFeedDonchianQueryReq.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(objInfoFeedDonchianQueryReq) - (50 * Marshal.SizeOf(objInfoFeedDonchianProfileReq)) + 
                                                                (objInfoFeedDonchianQueryReq.NoOfRecords)*Marshal.SizeOf(objInfoFeedDonchianProfileReq);
                // Encoding.ASCII produces one byte per character and replaces any non-ASCII
                // character with a '?' byte.
                objInfoFeedDonchianQueryReq.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);
 
                // QueryIndicator comes from key field 9 and UniqueRequestNo from the monitor
                // lookup above. The remaining properties take the parsed key values exactly as
                // assigned here.
                objInfoFeedDonchianProfileReq.QueryIndicator = wReturnValue;
                objInfoFeedDonchianProfileReq.RequestedSegmentId = wSegment;
                objInfoFeedDonchianProfileReq.RequestedInstrumentType = wType;
                objInfoFeedDonchianProfileReq.ContractType = wContractType;
                objInfoFeedDonchianProfileReq.StudyType = wTopPeriod;
                objInfoFeedDonchianProfileReq.ConditionType = wConditionType;
                objInfoFeedDonchianProfileReq.DataDurationPeriod = wInterval;
                objInfoFeedDonchianProfileReq.FieldType = wStudyIndicatorFlag;
                objInfoFeedDonchianProfileReq.OHLCFieldType = wSequenceNo;
                objInfoFeedDonchianProfileReq.Period = wOHLCFieldType;
                objInfoFeedDonchianProfileReq.UniqueRequestNo = wUniqueRequestNumber;
                objInfoFeedDonchianProfileReq.zPercent = wZPercent;
                objInfoFeedDonchianProfileReq.NoOfBars = wNoOfBars;
                objInfoFeedDonchianQueryReq.DonchianProfileReq[0] = objInfoFeedDonchianProfileReq;

                // The buffer is allocated at MsgLength bytes, the trimmed size computed above, and
                // is passed by reference so the converter can fill or replace it.
                arrByReqMsg = new byte[objInfoFeedDonchianQueryReq.InfoFeedMsgHeader.MsgLength];

                // A -1 from the converter is logged and aborts before anything is sent.
                if (-1 == this.m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedDonchianQueryReq, ref arrByReqMsg))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqDonchian()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
                    return -1;
                }

                iMessageType = 100;
                // The send happens only when the connection status is 1. When the connection is
                // not open, the send is skipped, nothing is logged and the method falls through to
                // return 0. A -1 from the send on an open connection is logged and returns -1.
                if ((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) && (-1 == SendMessageToCommCliInterface(iMessageType, arrByReqMsg, arrByReqMsg.Length)))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqDonchian()", "SendMessageToCommCliInterface() Failed.", 1);
                    return -1;
                }
            }
            catch (System.Exception exp)
            {
                // Any exception, including parse failures from Convert, is logged with its message
                // and turned into -1, so callers see only the return code.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqDonchian()", exp.Message, 1);
                return -1;
            }
            return 0;
        }
        /***************************************************************************/
        /* Function           : ProcessQMCntrlBCastReqMACD                         */
        /* Function Purpose   : To send Control Query Request for MACD to           */
        /*                      TP Server                                           */
        /* Input Parameters   : 1. string - Key to access the query index          */
        /***************************************************************************/
        private Int16 ProcessQMCntrlBCastReqMACD(string f_strKey)
        {
            Int16 wSegment;
            Int16 wTopPeriod;
            Int16 wInterval;
            Int16 wLongTermPeriod;
            Int16 wShortTermPeriod;
            Int16 wSignalPeriod;
            Int16 wType;
            Int16 wHistoryIndicatorFlag;
            Int16 wZPercent;
            Int16 wContractType;
            Int16 wFieldType;
            Int16 wConditionType;
            Int16 wStudyIndicatorFlag;
            Int16 wNoOfBars;
            Int16 wQueryIndexFound;

            string[] strArrTemp1;
            String strKey;

            byte[] arrByReqMsg;
            int iMessageType;

            // Request and profile objects are created before the privilege check, but they are
            // filled only when a new query has to be sent.
            TickerPlant_QueryModule.tagInfoFeedMACDCntrlBCastReqMsg objInfoFeedMACDQueryReq = new TickerPlant_QueryModule.tagInfoFeedMACDCntrlBCastReqMsg();
            TickerPlant_QueryModule.tagInfoFeedMACDProfileReq objInfoFeedMACDProfileReq = new tagInfoFeedMACDProfileReq();

            try
            {
                
                // When the privilege pair 19, 14 is not allowed, the method returns 0, the same
                // code as success. A caller cannot tell a skipped request from a sent one by the
                // return value.
                if (this.m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(19, 14) == 0)
                {
                    return 0;
                }
                strKey = f_strKey;
                // These defaults are replaced from the key below. If a field cannot be reached,
                // the exception path returns -1 instead of sending them.
                wSegment = 0;
                wType = 0;
                wTopPeriod = 0;
                wInterval = 0;
                wLongTermPeriod = 0;
                wShortTermPeriod = 0;
                wSignalPeriod = 0;
                wHistoryIndicatorFlag = 0;
                wZPercent = 0;
                wContractType = 0;
                wFieldType = 0;
                wConditionType = 0;
                wStudyIndicatorFlag = 0;
                wNoOfBars = 1;
                strKey = f_strKey;
                wQueryIndexFound = 0;

                // While m_bIsQueryReconnectingReq is true, the registration call is skipped,
                // wQueryIndexFound stays 0 and the request is rebuilt and resent for this key.
                // Otherwise CheckAndAddCondInstances registers the instance and sets
                // wQueryIndexFound, and a -1 from it aborts.
                if (false == m_bIsQueryReconnectingReq && -1 == this.m_objStrategyBCastMonitor.CheckAndAddCondInstances(strKey, ref wQueryIndexFound))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqMACD()", " CheckAndAddCondInstances() Failed.", 1);
                    return -1;
                }
                // A nonzero wQueryIndexFound means the monitor already holds a query for the key.
                // In that case nothing is sent and the method returns 0 after only the local
                // registration.
                if (0 == wQueryIndexFound)
                {
                    // MACD key positions: 0 segment, 1 type, 2 contract type, 3 wTopPeriod, 4
                    // interval, 5 long-term period, 6 short-term period, 7 signal period, 8 z
                    // percent, 9 field type, 10 condition type, 11 study indicator flag, 12 number
                    // of bars. At least 13 fields are required because field 12 is always read.
                    strArrTemp1 = strKey.Split('|');
                    wSegment = System.Convert.ToInt16(strArrTemp1[0]);
                    wType = System.Convert.ToInt16(strArrTemp1[1]);
                    wContractType = System.Convert.ToInt16(strArrTemp1[2]);
                    wTopPeriod = System.Convert.ToInt16(strArrTemp1[3]);
                    wInterval = System.Convert.ToInt16(strArrTemp1[4]);
                    wLongTermPeriod = System.Convert.ToInt16(strArrTemp1[5]);
                    wShortTermPeriod = System.Convert.ToInt16(strArrTemp1[6]);
                    wSignalPeriod = System.Convert.ToInt16(strArrTemp1[7]);
                    wZPercent = System.Convert.ToInt16(strArrTemp1[8]);
                    wFieldType = System.Convert.ToInt16(strArrTemp1[9]);
                    wConditionType = System.Convert.ToInt16(strArrTemp1[10]);
                    wStudyIndicatorFlag = System.Convert.ToInt16(strArrTemp1[11]);
                    wNoOfBars = System.Convert.ToInt16(strArrTemp1[12]);

                    // A key without a stored query index gets a fresh number from the shared
                    // counter. A key that already has one reuses it, so a key sent before keeps
                    // its UniqueRequestNo.
                    if (0 == this.m_objStrategyBCastMonitor.IsQueryIndexExist(strKey))
                    {
                        // The counter is incremented before use: if m_nQMIndexCode is 7, the
                        // request goes out with 8 and the counter stays at 8. The Int16 cast wraps
                        // in C#'s default unchecked context, so 32767 is followed by -32768.
                        wHistoryIndicatorFlag = m_nQMIndexCode = (Int16)(m_nQMIndexCode + 1);
                    }
                    else
                    {
                        wHistoryIndicatorFlag = this.m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);
                    }
                    // The array gets the full 50 entries that the length formula removes, and only
                    // slot 0 is set.
                    objInfoFeedMACDQueryReq.MACDProfileReq = new TickerPlant_QueryModule.tagInfoFeedMACDProfileReq[50];
                    objInfoFeedMACDQueryReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();

                    objInfoFeedMACDQueryReq.InfoFeedMsgHeader.SegmentId = wSegment;
                    objInfoFeedMACDQueryReq.InfoFeedMsgHeader.InstrumentType = wType;
                    // The message code depends on the field count. Exactly 13 fields select 10168,
                    // and any longer key, for example one with 14 fields, selects 10354. A shorter
                    // key never reaches this point because reading field 12 would already have
                    // thrown.
                    if (strArrTemp1.Length == 13)
                    {
                        objInfoFeedMACDQueryReq.InfoFeedMsgHeader.MsgCode = 10168;
                    }
                    else
                    {
                        objInfoFeedMACDQueryReq.InfoFeedMsgHeader.MsgCode = 10354;
                    }
                    objInfoFeedMACDQueryReq.NoOfRecords = 1;

                    // The request is trimmed the same way as the others: full size S, minus 50
                    // records of size P, plus NoOfRecords (1) record, giving S - 49P bytes.
                    objInfoFeedMACDQueryReq.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(objInfoFeedMACDQueryReq) - (50 * Marshal.SizeOf(objInfoFeedMACDProfileReq))+
                                                                 (objInfoFeedMACDQueryReq.NoOfRecords) * Marshal.SizeOf(objInfoFeedMACDProfileReq);
                    objInfoFeedMACDQueryReq.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);

                    // QueryIndicator comes from key field 11, and UniqueRequestNo from the counter
                    // or stored number chosen above.
                    objInfoFeedMACDProfileReq.QueryIndicator = wStudyIndicatorFlag;
                    objInfoFeedMACDProfileReq.RequestedSegmentId = wSegment;
                    objInfoFeedMACDProfileReq.RequestedInstrumentType = wType;
                    objInfoFeedMACDProfileReq.ContractType = wContractType;
                    objInfoFeedMACDProfileReq.StudyType = wTopPeriod;
                    objInfoFeedMACDProfileReq.ConditionType = wConditionType;
                    objInfoFeedMACDProfileReq.DataDurationPeriod = wInterval;
                    objInfoFeedMACDProfileReq.FieldType = wFieldType;
                    objInfoFeedMACDProfileReq.LongTermPeriod = wLongTermPeriod;
                    objInfoFeedMACDProfileReq.ShortTermPeriod = wShortTermPeriod;
                    objInfoFeedMACDProfileReq.SignalPeriod = wSignalPeriod;
                    objInfoFeedMACDProfileReq.UniqueRequestNo = wHistoryIndicatorFlag;
                    objInfoFeedMACDProfileReq.zPercent = wZPercent;
                    objInfoFeedMACDProfileReq.NoOfBars = wNoOfBars;
                    objInfoFeedMACDQueryReq.MACDProfileReq[0] = objInfoFeedMACDProfileReq;

                    // The buffer is sized to the trimmed MsgLength and passed by reference to the
                    // converter.
                    arrByReqMsg = new byte[objInfoFeedMACDQueryReq.InfoFeedMsgHeader.MsgLength];

                    // A -1 from the converter aborts before sending and before the key is added to
                    // the query index hash.
                    if (-1 == this.m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedMACDQueryReq, ref arrByReqMsg))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqMACD()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
                        return -1;
                    }

                    iMessageType = 100;
                    // A closed connection skips the send without an error, and control continues
                    // to record the key in the hash.
                    if ((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) && (-1 == SendMessageToCommCliInterface(iMessageType, arrByReqMsg, arrByReqMsg.Length)))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqMACD()", "SendMessageToCommCliInterface() Failed.", 1);
                        return -1;
                    }
                    // The key is recorded against the current m_nQMIndexCode only after the build
                    // and send steps pass. An earlier failure or exception leaves the hash without
                    // this entry, and this method does not undo the condition registration made
                    // above.
                    if (-1 == this.m_objStrategyBCastMonitor.CheckAndAddQueryIndexHash(strKey, m_nQMIndexCode))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqMACD()", " CheckAndAddQueryIndexHash() Failed.", 1);
                        return -1;
                    }
                }
            }
            catch (System.Exception exp)
            {
                // Parse, conversion and any other exceptions are logged with the method name and
                // returned as -1.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqMACD()", exp.Message, 1);
                return -1;
            }
            // This return is reached after a successful send, after a skipped send on a closed
            // connection, and when the key was already found.
            return 0;
        }
        /***************************************************************************/
        /* Function           : ProcessQMDeleteBCastReqMACD                        */
        /* Function Purpose   : To send Delete Query Request for MACD to            */
        /*                      TP Server                                           */
        /* Input Parameters   : 1. string - Key to access the query index          */
        /***************************************************************************/
        private Int16 ProcessQMDeleteBCastReqMACD(string f_strKey)
        {
            String[] strArrTemp1;
            Int16 wSegment;
            Int16 wTopPeriod;
            Int16 wInterval;
            Int16 wLongTermPeriod;
            Int16 wShortTermPeriod;
            Int16 wSignalPeriod;
            Int16 wType;
            Int16 wHistoryIndicatorFlag;
            Int16 wZPercent;
            Int16 wContractType;
            Int16 wFieldType;
            Int16 wConditionType;
            Int16 wStudyIndicatorFlag;
            Int16 wNoOfBars;
            int iMessageType;
            Int16 wUniqueRequestNumber;
            byte[] arrByReqMsg;
            String strKey;

            // These objects are used only when the monitor reports a query for the key.
            TickerPlant_QueryModule.tagInfoFeedMACDCntrlBCastReqMsg objInfoFeedMACDQueryReq = new TickerPlant_QueryModule.tagInfoFeedMACDCntrlBCastReqMsg();
            TickerPlant_QueryModule.tagInfoFeedMACDProfileReq objInfoFeedMACDProfileReq = new tagInfoFeedMACDProfileReq();
            try
            {
                wSegment = 0;
                wType = 0;
                wTopPeriod = 0;
                wInterval = 0;
                wLongTermPeriod = 0;
                wShortTermPeriod = 0;
                wSignalPeriod = 0;
                wHistoryIndicatorFlag = 0;
                wZPercent = 0;
                wContractType = 0;
                wFieldType = 0;
                wConditionType = 0;
                wStudyIndicatorFlag = 0;
                wNoOfBars = 1;
                strKey = f_strKey;
                Int16 wQueryIndexFound = 0;

                // The local condition instance is removed before any parsing or sending, and
                // wQueryIndexFound tells whether the monitor had a query for the key.
                if (-1 == this.m_objStrategyBCastMonitor.CheckAndDeleteCondInstances(strKey, ref wQueryIndexFound))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqMACD()", " CheckAndDeleteCondInstances() Failed.", 1);
                    return -1;
                }
                // Zero means no query was found for the key, so no delete request is sent and the
                // method reports success.
                if (0 == wQueryIndexFound)
                {
                    return 0;
                }
                // The delete reuses the request number stored for the key, and m_nQMIndexCode is
                // not touched here.
                wUniqueRequestNumber = this.m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);
                // The key uses the same 13-field layout and positions as the MACD control key, so
                // a key built for the control request can be passed here unchanged.
                strArrTemp1 = strKey.Split('|');
                wSegment = System.Convert.ToInt16(strArrTemp1[0]);
                wType = System.Convert.ToInt16(strArrTemp1[1]);
                wContractType = System.Convert.ToInt16(strArrTemp1[2]);
                wTopPeriod = System.Convert.ToInt16(strArrTemp1[3]);
                wInterval = System.Convert.ToInt16(strArrTemp1[4]);
                wLongTermPeriod = System.Convert.ToInt16(strArrTemp1[5]);
                wShortTermPeriod = System.Convert.ToInt16(strArrTemp1[6]);
                wSignalPeriod = System.Convert.ToInt16(strArrTemp1[7]);
                wZPercent = System.Convert.ToInt16(strArrTemp1[8]);
                wFieldType = System.Convert.ToInt16(strArrTemp1[9]);
                wConditionType = System.Convert.ToInt16(strArrTemp1[10]);
                wStudyIndicatorFlag = System.Convert.ToInt16(strArrTemp1[11]);
                wNoOfBars = System.Convert.ToInt16(strArrTemp1[12]);
                
                objInfoFeedMACDQueryReq.MACDProfileReq = new TickerPlant_QueryModule.tagInfoFeedMACDProfileReq[50];
                objInfoFeedMACDQueryReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();

                objInfoFeedMACDQueryReq.InfoFeedMsgHeader.SegmentId = wSegment;
                objInfoFeedMACDQueryReq.InfoFeedMsgHeader.InstrumentType = wType;

                // Exactly 13 fields select 10169 and longer keys select 10355, following the same
                // field-count rule as the 10168/10354 choice in the control method.
                if (strArrTemp1.Length == 13)
                {
                    objInfoFeedMACDQueryReq.InfoFeedMsgHeader.MsgCode = 10169;
                }
                else
                {
                    objInfoFeedMACDQueryReq.InfoFeedMsgHeader.MsgCode = 10355;
                }
                objInfoFeedMACDQueryReq.NoOfRecords = 1;

                // The request is sized to the non-array part plus one record, S - 49P bytes, as in
                // the other requests.
                objInfoFeedMACDQueryReq.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(objInfoFeedMACDQueryReq) - (50 * Marshal.SizeOf(objInfoFeedMACDProfileReq)) + 
                                                            (objInfoFeedMACDQueryReq.NoOfRecords)*Marshal.SizeOf(objInfoFeedMACDProfileReq);
                objInfoFeedMACDQueryReq.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);
              
                objInfoFeedMACDProfileReq.QueryIndicator = wStudyIndicatorFlag;
                objInfoFeedMACDProfileReq.RequestedSegmentId = wSegment;
                objInfoFeedMACDProfileReq.RequestedInstrumentType = wType;
                objInfoFeedMACDProfileReq.ContractType = wContractType;
                objInfoFeedMACDProfileReq.StudyType = wTopPeriod;
                objInfoFeedMACDProfileReq.ConditionType = wConditionType;
                objInfoFeedMACDProfileReq.DataDurationPeriod = wInterval;
                objInfoFeedMACDProfileReq.FieldType = wFieldType;
                objInfoFeedMACDProfileReq.LongTermPeriod = wLongTermPeriod;
                objInfoFeedMACDProfileReq.ShortTermPeriod = wShortTermPeriod;
                objInfoFeedMACDProfileReq.SignalPeriod = wSignalPeriod;
                // UniqueRequestNo is the stored number fetched before parsing, and QueryIndicator
                // is key field 11, as in the control request.
                objInfoFeedMACDProfileReq.UniqueRequestNo = wUniqueRequestNumber;
                objInfoFeedMACDProfileReq.zPercent = wZPercent;
                objInfoFeedMACDProfileReq.NoOfBars = wNoOfBars;
                objInfoFeedMACDQueryReq.MACDProfileReq[0] = objInfoFeedMACDProfileReq;

                arrByReqMsg = new byte[objInfoFeedMACDQueryReq.InfoFeedMsgHeader.MsgLength];

                // A -1 from the converter is logged and returns before any send.
                if (-1 == this.m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedMACDQueryReq, ref arrByReqMsg))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqMACD()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
                    return -1;
                }

                iMessageType = 100;
                // The send is skipped on a closed connection, and the method then returns 0 with
                // the local instance already deleted.
                if ((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) && (-1 == SendMessageToCommCliInterface(iMessageType, arrByReqMsg, arrByReqMsg.Length)))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqMACD()", "SendMessageToCommCliInterface() Failed.", 1);
                    return -1;
                }
            }
            catch (System.Exception exp)
            {
                // A parse failure lands here after the condition instance was already deleted, so
                // the method returns -1 without having sent a delete request.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqMACD()", exp.Message, 1);
                return -1;
            }
            return 0;
        }
        /***************************************************************************/
        /* Function           : ProcessQMCntrlBCastReqSuperTrend                   */
        /* Function Purpose   : To send Control Query Request for Supertrend to     */
        /*                      TP Server                                           */
        /* Input Parameters   : 1. string - Key to access the query index          */
        /***************************************************************************/
        private Int16 ProcessQMCntrlBCastReqSuperTrend(string f_strKey)
        {
            Int16 wSegment;
            Int16 wTopPeriod;
            Int16 wInterval;
            Int16 wType;
            Int16 wHistoryIndicatorFlag;
            double lMultiplier;
            Int16 wPeriod;
            Int16 wZPercent;
            Int16 wContractType;
            Int16 wFieldType;
            Int16 wConditionType;
            Int16 wStudyIndicatorFlag;
            Int16 wNoOfBars;
            Int16 wQueryIndexFound;
            string[] strArrTemp1;
            String strKey;

            byte[] arrByReqMsg;
            int iMessageType;

            TickerPlant_QueryModule.tagInfoFeedSuperTrendCntrlBCastReqMsg objInfoFeedSuperTrendQueryReq = new TickerPlant_QueryModule.tagInfoFeedSuperTrendCntrlBCastReqMsg();
            TickerPlant_QueryModule.tagInfoFeedSuperTrendProfileReq objInfoFeedSuperTrendProfileReq = new tagInfoFeedSuperTrendProfileReq();

            try
            {
                // The same privilege pair 19, 14 as the MACD control request is checked, and the
                // method also returns 0 when it is not allowed.
                if (this.m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(19, 14) == 0)
                {
                    return 0;
                }
                strKey = f_strKey;
                wSegment = 0;
                wType = 0;
                wTopPeriod = 0;
                wInterval = 0;
                wPeriod = 0;
                wHistoryIndicatorFlag = 0;
                lMultiplier = 0;
                wZPercent = 0;
                wContractType = 0;
                wFieldType = 0;
                wConditionType = 0;
                wStudyIndicatorFlag = 0;
                wNoOfBars = 1;
                strKey = f_strKey;
                wQueryIndexFound = 0;

                // During a reconnect the registration call is skipped and wQueryIndexFound stays
                // 0, so the request is rebuilt and resent. Otherwise a -1 from
                // CheckAndAddCondInstances aborts.
                if (false == m_bIsQueryReconnectingReq && -1 == this.m_objStrategyBCastMonitor.CheckAndAddCondInstances(strKey, ref wQueryIndexFound))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqSuperTrend()", " CheckAndAddCondInstances() Failed.", 1);
                    return -1;
                }
                // Only a key the monitor did not report as found is built and sent. Otherwise the
                // method returns 0.
                if (0 == wQueryIndexFound)
                {
                    // SuperTrend key positions: 0 segment, 1 type, 2 contract type, 3 wTopPeriod,
                    // 4 interval, 5 period, 6 multiplier, 7 z percent, 8 field type, 9 condition
                    // type, 10 study indicator flag, 11 number of bars. At least 12 fields are
                    // needed.
                    strArrTemp1 = strKey.Split('|');
                    wSegment = System.Convert.ToInt16(strArrTemp1[0]);
                    wType = System.Convert.ToInt16(strArrTemp1[1]);
                    wContractType = System.Convert.ToInt16(strArrTemp1[2]);
                    wTopPeriod = System.Convert.ToInt16(strArrTemp1[3]);
                    wInterval = System.Convert.ToInt16(strArrTemp1[4]);
                    wPeriod = System.Convert.ToInt16(strArrTemp1[5]);
                    lMultiplier = System.Convert.ToDouble(strArrTemp1[6]);
                    wZPercent = System.Convert.ToInt16(strArrTemp1[7]);
                    wFieldType = System.Convert.ToInt16(strArrTemp1[8]);
                    wConditionType = System.Convert.ToInt16(strArrTemp1[9]);
                    wStudyIndicatorFlag = System.Convert.ToInt16(strArrTemp1[10]);
                    wNoOfBars = System.Convert.ToInt16(strArrTemp1[11]);

                    // New keys take the next counter value and keys with a stored index reuse
                    // their number, as in the MACD control request.
                    if (0 == this.m_objStrategyBCastMonitor.IsQueryIndexExist(strKey))
                    {
                        wHistoryIndicatorFlag = m_nQMIndexCode = (Int16)(m_nQMIndexCode + 1);
                    }
                    else
                    {
                        wHistoryIndicatorFlag = this.m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);
                    }

                    objInfoFeedSuperTrendQueryReq.SuperTrendProfileReq = new TickerPlant_QueryModule.tagInfoFeedSuperTrendProfileReq[50];
                    objInfoFeedSuperTrendQueryReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();

                    objInfoFeedSuperTrendQueryReq.InfoFeedMsgHeader.SegmentId = wSegment;
                    objInfoFeedSuperTrendQueryReq.InfoFeedMsgHeader.InstrumentType = wType;
                    // Unlike MACD, the SuperTrend control request uses a single message code,
                    // whatever the field count.
                    objInfoFeedSuperTrendQueryReq.InfoFeedMsgHeader.MsgCode = 10176;
                    objInfoFeedSuperTrendQueryReq.NoOfRecords = 1;

                    // The request is trimmed to the non-array part plus one record: S - 50P + 1P =
                    // S - 49P.
                    objInfoFeedSuperTrendQueryReq.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(objInfoFeedSuperTrendQueryReq) - (50 * Marshal.SizeOf(objInfoFeedSuperTrendProfileReq)) + 
                                                                (objInfoFeedSuperTrendQueryReq.NoOfRecords)*Marshal.SizeOf(objInfoFeedSuperTrendProfileReq);
                    objInfoFeedSuperTrendQueryReq.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);

                    objInfoFeedSuperTrendProfileReq.QueryIndicator = wStudyIndicatorFlag;
                    objInfoFeedSuperTrendProfileReq.RequestedSegmentId = wSegment;
                    objInfoFeedSuperTrendProfileReq.RequestedInstrumentType = wType;
                    objInfoFeedSuperTrendProfileReq.ContractType = wContractType;
                    objInfoFeedSuperTrendProfileReq.StudyType = wTopPeriod;
                    objInfoFeedSuperTrendProfileReq.ConditionType = wConditionType;
                    objInfoFeedSuperTrendProfileReq.DataDurationPeriod = wInterval;
                    objInfoFeedSuperTrendProfileReq.Period = wPeriod;
                    // The multiplier is carried as a double, the only study parameter in these
                    // requests that is not Int16.
                    objInfoFeedSuperTrendProfileReq.Multiplier = lMultiplier;
                    objInfoFeedSuperTrendProfileReq.UniqueRequestNo = wHistoryIndicatorFlag;
                    objInfoFeedSuperTrendProfileReq.zPercent = wZPercent;
                    objInfoFeedSuperTrendProfileReq.FieldType = wFieldType;
                    objInfoFeedSuperTrendProfileReq.NoOfBars = wNoOfBars;
                    objInfoFeedSuperTrendQueryReq.SuperTrendProfileReq[0] = objInfoFeedSuperTrendProfileReq;

                    arrByReqMsg = new byte[objInfoFeedSuperTrendQueryReq.InfoFeedMsgHeader.MsgLength];

                    // A -1 from the converter is logged and stops the method before the send and
                    // before the hash entry.
                    if (-1 == this.m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedSuperTrendQueryReq, ref arrByReqMsg))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqSuperTrend()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
                        return -1;
                    }

                    iMessageType = 100;
                    // The send is skipped without an error when the connection status is not 1.
                    if ((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) && (-1 == SendMessageToCommCliInterface(iMessageType, arrByReqMsg, arrByReqMsg.Length)))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqSuperTrend()", "SendMessageToCommCliInterface() Failed.", 1);
                        return -1;
                    }
                    // The key is added to the query index hash with the current counter only after
                    // the earlier steps succeed.
                    if (-1 == this.m_objStrategyBCastMonitor.CheckAndAddQueryIndexHash(strKey, m_nQMIndexCode))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqSuperTrend()", " CheckAndAddQueryIndexHash() Failed.", 1);
                        return -1;
                    }
                }
            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqSuperTrend()", exp.Message, 1);
                return -1;
            }
            // Success, a skipped send on a closed connection, and an already-found key all return
            // 0.
            return 0;
        }
        /***************************************************************************/
        /* Function           : ProcessQMDeleteBCastReqSuperTrend                  */
        /* Function Purpose   : To send Delete Query Request for Supertrend to      */
        /*                      TP Server                                           */
        /* Input Parameters   : 1. string - Key to access the query index          */
        /***************************************************************************/
        private Int16 ProcessQMDeleteBCastReqSuperTrend(string f_strKey)
        {
            Int16 wSegment;
            Int16 wTopPeriod;
            Int16 wInterval;
            Int16 wType;
            Int16 wHistoryIndicatorFlag;
            double lMultiplier;
            Int16 wPeriod;
            Int16 wZPercent;
            Int16 wContractType;
            Int16 wFieldType;
            Int16 wConditionType;
            Int16 wStudyIndicatorFlag;
            Int16 wNoOfBars;
            String[] strArrTemp1;
            String strKey;
            int iMessageType;
            Int16 wReturnValue;
            Int16 wUniqueRequestNumber;
            byte[] arrByReqMsg;

            TickerPlant_QueryModule.tagInfoFeedSuperTrendCntrlBCastReqMsg objInfoFeedSuperTrendQueryReq = new TickerPlant_QueryModule.tagInfoFeedSuperTrendCntrlBCastReqMsg();
            TickerPlant_QueryModule.tagInfoFeedSuperTrendProfileReq objInfoFeedSuperTrendProfileReq = new tagInfoFeedSuperTrendProfileReq();
            try
            {
                wSegment = 0;
                wType = 0;
                wTopPeriod = 0;
                wInterval = 0;
                wPeriod = 0;
                wHistoryIndicatorFlag = 0;
                lMultiplier = 0;
                wZPercent = 0;
                wContractType = 0;
                wFieldType = 0;
                wConditionType = 0;
                wStudyIndicatorFlag = 0;
                wNoOfBars = 1;
                strKey = f_strKey;
                Int16 wQueryIndexFound = 0;

                // The instance is deleted locally before parsing, and wQueryIndexFound decides
                // whether a delete request follows.
                if (-1 == this.m_objStrategyBCastMonitor.CheckAndDeleteCondInstances(strKey, ref wQueryIndexFound))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqSuperTrend()", " CheckAndDeleteCondInstances() Failed.", 1);
                    return -1;
                }
                // Zero found means no request is sent and the method returns 0.
                if (0 == wQueryIndexFound)
                {
                    return 0;
                }
                // The stored number for the key is fetched, and no new counter value is taken.
                wUniqueRequestNumber = this.m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);
                // The fields are read with the same positions as the control key. Fields 9 and 10
                // are read before 7 and 8, which does not change any value.
                strArrTemp1 = strKey.Split('|');
                wSegment = System.Convert.ToInt16(strArrTemp1[0]);
                wType = System.Convert.ToInt16(strArrTemp1[1]);
                wContractType = System.Convert.ToInt16(strArrTemp1[2]);
                wTopPeriod = System.Convert.ToInt16(strArrTemp1[3]);
                wInterval = System.Convert.ToInt16(strArrTemp1[4]);
                wPeriod = System.Convert.ToInt16(strArrTemp1[5]);
                // The multiplier is parsed under the current culture, with the same
                // decimal-separator rule as in the control request.
                lMultiplier = System.Convert.ToDouble(strArrTemp1[6]);
                wConditionType = System.Convert.ToInt16(strArrTemp1[9]);
                // Field 10 goes into wReturnValue and is sent as QueryIndicator, the position the
                // control request sends from wStudyIndicatorFlag.
                wReturnValue = System.Convert.ToInt16(strArrTemp1[10]);
                wZPercent = System.Convert.ToInt16(strArrTemp1[7]);
                wFieldType = System.Convert.ToInt16(strArrTemp1[8]);
                wNoOfBars = System.Convert.ToInt16(strArrTemp1[11]);

                objInfoFeedSuperTrendQueryReq.SuperTrendProfileReq = new TickerPlant_QueryModule.tagInfoFeedSuperTrendProfileReq[50];
                objInfoFeedSuperTrendQueryReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();

                objInfoFeedSuperTrendQueryReq.InfoFeedMsgHeader.SegmentId = wSegment;
                objInfoFeedSuperTrendQueryReq.InfoFeedMsgHeader.InstrumentType = wType;
                // Delete uses its own single code, independent of the field count.
                objInfoFeedSuperTrendQueryReq.InfoFeedMsgHeader.MsgCode = 10177;
                objInfoFeedSuperTrendQueryReq.NoOfRecords = 1;

                // The request is sized to the non-array part plus one record, giving S - 49P
                // bytes.
                objInfoFeedSuperTrendQueryReq.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(objInfoFeedSuperTrendQueryReq) - (50 * Marshal.SizeOf(objInfoFeedSuperTrendProfileReq))+
                                        (objInfoFeedSuperTrendQueryReq.NoOfRecords)*Marshal.SizeOf(objInfoFeedSuperTrendProfileReq);
                objInfoFeedSuperTrendQueryReq.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);

                // QueryIndicator is key field 10, and UniqueRequestNo is the stored number fetched
                // above.
                objInfoFeedSuperTrendProfileReq.QueryIndicator = wReturnValue;
                objInfoFeedSuperTrendProfileReq.RequestedSegmentId = wSegment;
                objInfoFeedSuperTrendProfileReq.RequestedInstrumentType = wType;
                objInfoFeedSuperTrendProfileReq.ContractType = wContractType;
                objInfoFeedSuperTrendProfileReq.StudyType = wTopPeriod;
                objInfoFeedSuperTrendProfileReq.ConditionType = wConditionType;
                objInfoFeedSuperTrendProfileReq.DataDurationPeriod = wInterval;
                objInfoFeedSuperTrendProfileReq.Period = wPeriod;
                objInfoFeedSuperTrendProfileReq.Multiplier = lMultiplier;
                objInfoFeedSuperTrendProfileReq.UniqueRequestNo = wUniqueRequestNumber;
                objInfoFeedSuperTrendProfileReq.zPercent = wZPercent;
                objInfoFeedSuperTrendProfileReq.FieldType = wFieldType;
                objInfoFeedSuperTrendProfileReq.NoOfBars = wNoOfBars;
                objInfoFeedSuperTrendQueryReq.SuperTrendProfileReq[0] = objInfoFeedSuperTrendProfileReq;

                arrByReqMsg = new byte[objInfoFeedSuperTrendQueryReq.InfoFeedMsgHeader.MsgLength];

                // A -1 from the converter aborts before any send.
                if (-1 == this.m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedSuperTrendQueryReq, ref arrByReqMsg))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqSuperTrend()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
                    return -1;
                }

                iMessageType = 100;
                // On a closed connection the send is skipped and the method returns 0, with the
                // local instance already removed.
                if ((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) && (-1 == SendMessageToCommCliInterface(iMessageType, arrByReqMsg, arrByReqMsg.Length)))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqSuperTrend()", "SendMessageToCommCliInterface() Failed.", 1);
                    return -1;
                }
            }
            catch (System.Exception exp)
            {
                // An exception after the local delete returns -1 with no delete request sent.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqSuperTrend()", exp.Message, 1);
                return -1;
            }
            return 0;
        }
    }
}
