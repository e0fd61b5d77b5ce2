/*
 * Builds and sends query-module broadcast control and delete requests for Ichimoku, moving-average
 * and volume studies. Each request comes from a pipe-delimited key string whose numeric fields are
 * parsed by position into one profile record. The delete methods first have
 * m_objStrategyBCastMonitor check and delete condition instances, and they send only when it
 * reports a nonzero nCondFound. The volume control method sends only when nCondFound stays zero.
 * Every request wraps one record in a 50-slot array, trims the header length to that one record,
 * converts it with m_objHostToNetworkConversion and sends it only while the comm client connection
 * reports open.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices;
using TickerPlant_Common;
using TickerPlant_QueryModule;
using TickerPlant_Global;
using TickerPlant_UI;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Sends an Ichimoku broadcast request for the given key once CheckAndDeleteCondInstances
        /// has run for it, returning SUCCESS without sending when that call reports no condition
        /// found. The key must split into at least 19 fields (indexes 0 to 18). A shorter key
        /// throws IndexOutOfRangeException, and an empty, non-numeric or out-of-range field throws
        /// from Convert.ToInt16. The catch block turns any of these into FAILURE.
        /// </summary>
        private short ProcessQMDeleteBCastReqIchimoku(string f_strKey)
        {
            try
            {
                short nSegmentId, nInstrumentType, nIchimokuType1, nIchimokuType2, nDuartionPeriod, nSATSPeriod, nSAKSPeriod, nPeriod1,
                    nPeriod2, nXofPeriod1, nxofPeriod2, nFieldType1, nFieldType2, nConditionType, nMessageCode;
                nSegmentId = nInstrumentType = nIchimokuType1 = nIchimokuType2 = nDuartionPeriod = nSATSPeriod = nSAKSPeriod = nPeriod1 =
                    nPeriod2 = nXofPeriod1 = nxofPeriod2 = nFieldType1 = nFieldType2 = nMessageCode = 0;
                short contractType, noOfBars, queryIndicator;
                // These defaults are overwritten by key fields 17 and 18 further down, so they
                // only hold if parsing is changed to skip those fields.
                contractType = 0; noOfBars = 1; queryIndicator = 0;
                String strKey;
                strKey = f_strKey;
                short nCondFound;
                // nCondFound is filled through the ref argument below; it starts at zero so that a
                // call which leaves it untouched is treated as "nothing found".
                nCondFound = 0;
                /*Check and delete the conditions added by the user before sending the QMDeleteBcastReq*/
                if (-1 == m_objStrategyBCastMonitor.CheckAndDeleteCondInstances(strKey, ref nCondFound))
                {
                    // A -1 from the monitor stops the method before the key is parsed or anything
                    // is sent.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqMovAvg()", " CheckAndDeleteCondInstances() Failed.", (short)EnumErrorLogFlags.CRITICAL);
                    return (short)EnumReturnValue.FAILURE;
                }
                if (0 == nCondFound)
                {
                    /*No condition added, return*/
                    return (short)EnumReturnValue.SUCCESS;
                }
                // The value fetched here does not reach the message: it is overwritten by key
                // field 16 further down, so the unique request number sent is whatever the key
                // carries in that position.
                var uniqueRequestNumber = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);
                // Because this runs after CheckAndDeleteCondInstances, a malformed key returns
                // FAILURE only after the condition instances have already been processed. Fields
                // are not read in index order: 6 goes to nSAKSPeriod, 7 to nPeriod2, 8 to
                // nSATSPeriod, 9 to nPeriod1, and 14 to nMessageCode. Example key
                // 1|2|0|3|4|5|26|2|9|1|0|0|1|1|50|2|7|3|1 gives SAKSPeriod 26, SATSPeriod 9,
                // Period1 1, ZpercentOfPeriod 50, UniqueRequestNo 7, NoOfBars 3 and QueryIndicator
                // 1.
                String[] strKeyDetails = strKey.Split('|');
                nSegmentId = Convert.ToInt16(strKeyDetails[0]);
                nInstrumentType = Convert.ToInt16(strKeyDetails[1]);
                contractType = Convert.ToInt16(strKeyDetails[2]);
                nIchimokuType1 = Convert.ToInt16(strKeyDetails[3]);
                nIchimokuType2 = Convert.ToInt16(strKeyDetails[4]);
                nDuartionPeriod = Convert.ToInt16(strKeyDetails[5]);
                nSATSPeriod = Convert.ToInt16(strKeyDetails[8]);
                nPeriod1 = Convert.ToInt16(strKeyDetails[9]);
                nXofPeriod1 = Convert.ToInt16(strKeyDetails[10]);
                nxofPeriod2 = Convert.ToInt16(strKeyDetails[11]);
                nSAKSPeriod = Convert.ToInt16(strKeyDetails[6]);
                nPeriod2 = Convert.ToInt16(strKeyDetails[7]);
                nFieldType1 = Convert.ToInt16(strKeyDetails[12]);
                nFieldType2 = Convert.ToInt16(strKeyDetails[13]);
                nConditionType = Convert.ToInt16(strKeyDetails[15]);
                uniqueRequestNumber = Convert.ToInt16(strKeyDetails[16]);
                noOfBars = Convert.ToInt16(strKeyDetails[17]);
                queryIndicator = Convert.ToInt16(strKeyDetails[18]);
                // Despite its name, nMessageCode carries key field 14 into the record's
                // ZpercentOfPeriod; the header's MsgCode is set separately from
                // ICHIMOKU_BCAST_REQ.
                nMessageCode = Convert.ToInt16(strKeyDetails[14]);

                TickerPlant_QueryModule.tagInfoFeedIchimokuCntrlBCastReqMsg objInfoFeedIchimokuCntrlBCastReqMsg;
                TickerPlant_QueryModule.tagInfoFeedIchimokuProfileReq objInfoFeedIchimokuProfileReq;
                objInfoFeedIchimokuCntrlBCastReqMsg = new TickerPlant_QueryModule.tagInfoFeedIchimokuCntrlBCastReqMsg();
                objInfoFeedIchimokuProfileReq = new TickerPlant_QueryModule.tagInfoFeedIchimokuProfileReq();
                // The full 50-slot array is allocated so the message has its complete marshalled
                // shape, but only slot 0 is filled below and NoOfRecords is 1.
                objInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq = new TickerPlant_QueryModule.tagInfoFeedIchimokuProfileReq[50];
                objInfoFeedIchimokuCntrlBCastReqMsg.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();
                objInfoFeedIchimokuCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = nSegmentId;
                objInfoFeedIchimokuCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = nInstrumentType;
                objInfoFeedIchimokuCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (int)EnumInformationalMessages.ICHIMOKU_BCAST_REQ;
                objInfoFeedIchimokuCntrlBCastReqMsg.NoOfRecords = 1;
                // The length counts the fixed part plus only NoOfRecords profile slots. With a
                // fixed part of H bytes and a profile of P bytes, a marshalled size of H + 50P
                // becomes H + 50P − 50P + 1·P = H + P. Changing NoOfRecords without filling more
                // slots would make the length cover empty records.
                objInfoFeedIchimokuCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(objInfoFeedIchimokuCntrlBCastReqMsg) -
                    50 * Marshal.SizeOf(typeof(TickerPlant_QueryModule.tagInfoFeedIchimokuProfileReq)) +
                    objInfoFeedIchimokuCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(typeof(TickerPlant_QueryModule.tagInfoFeedIchimokuProfileReq));
                // Encoding.ASCII yields one byte per character of m_strUserId, and any non-ASCII
                // character becomes '?'.
                objInfoFeedIchimokuCntrlBCastReqMsg.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);
                objInfoFeedIchimokuProfileReq.QueryIndicator = queryIndicator;
                objInfoFeedIchimokuProfileReq.RequestedSegmentId = nSegmentId;
                objInfoFeedIchimokuProfileReq.RequestedInstrumentType = nInstrumentType;
                objInfoFeedIchimokuProfileReq.IchimokuType1 = nIchimokuType1;
                objInfoFeedIchimokuProfileReq.IchimokuType2 = nIchimokuType2;
                objInfoFeedIchimokuProfileReq.DataDuarationPeriod = nDuartionPeriod;
                objInfoFeedIchimokuProfileReq.SATSPeriod = nSATSPeriod;
                objInfoFeedIchimokuProfileReq.SAKSPeriod = nSAKSPeriod;
                objInfoFeedIchimokuProfileReq.Period1 = nPeriod1;
                objInfoFeedIchimokuProfileReq.Period2 = nPeriod2;
                objInfoFeedIchimokuProfileReq.xofPeriod1 = nXofPeriod1;
                objInfoFeedIchimokuProfileReq.xofPeriod2 = nxofPeriod2;
                objInfoFeedIchimokuProfileReq.FieldType1 = nFieldType1;
                objInfoFeedIchimokuProfileReq.FieldType2 = nFieldType2;
                objInfoFeedIchimokuProfileReq.ZpercentOfPeriod = nMessageCode;
                objInfoFeedIchimokuProfileReq.ConditionType = nConditionType;
                // This is key field 16, not the value returned by GetUniqueRequestNumber.
                objInfoFeedIchimokuProfileReq.UniqueRequestNo = uniqueRequestNumber;
                objInfoFeedIchimokuProfileReq.ContractType = contractType;
                objInfoFeedIchimokuProfileReq.NoOfBars = noOfBars;
                // The record is placed in slot 0 only after all its fields are assigned, so the
                // array entry carries the complete profile.
                objInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[0] = objInfoFeedIchimokuProfileReq;
                byte[] byNetworkBuffer;
                // The buffer is sized to the trimmed MsgLength, so the conversion writes only the
                // header, user id and the single record, not all 50 slots.
                byNetworkBuffer = new byte[objInfoFeedIchimokuCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                // A -1 from the conversion is logged and returned as FAILURE before any send is
                // tried.
                if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedIchimokuCntrlBCastReqMsg, ref byNetworkBuffer))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqMovAvg()", "ConvertHostMsgToNetworkMsg() Failed.", (short)EnumErrorLogFlags.CRITICAL);
                    return (short)EnumReturnValue.FAILURE;
                }
                int nSize;
                nSize = (int)EnumCommServerParams.QUERY_DATA_SIZE;
                // When the connection status is anything other than 1, nothing is sent and the
                // method still falls through to SUCCESS. Callers cannot tell a skipped send from a
                // completed one by the return value.
                if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                {
                    // QUERY_DATA_SIZE is passed alongside the buffer and its actual length; only a
                    // -1 result counts as failure.
                    if (-1 == SendMessageToCommCliInterface(nSize, byNetworkBuffer, byNetworkBuffer.Length))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqMovAvg()", "SendMessageToCommCliInterface() Failed.", (short)EnumErrorLogFlags.CRITICAL);
                        return (short)EnumReturnValue.FAILURE;
                    }
                }
            }
            catch (System.Exception exc)
            {
                // Any exception, including parse errors from the key, is logged with its message
                // and reported as FAILURE rather than propagated.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqMovAvg()", exc.Message, (short)EnumErrorLogFlags.CRITICAL);
                return (short)EnumReturnValue.FAILURE;
            }
            return (short)EnumReturnValue.SUCCESS;
        }

        /// <summary>
        /// Sends a moving-average broadcast request for the given key, using the same
        /// delete-then-send guard as the Ichimoku method. It returns SUCCESS without sending when
        /// CheckAndDeleteCondInstances reports no condition found. The key needs at least 17 fields
        /// (indexes 0 to 16), read strictly in index order. Parse failures, conversion failures and
        /// send failures all end in FAILURE.
        /// </summary>
        private short ProcessQMDeleteBCastReqMovAvg(string f_strKey)
        {
            try
            {
                short nSegmentId, nInstrumentType, nMaType1, nMaType2, nDuartionPeriod, nPeriod1, nPeriod2, nPeriod3, nxofPeriod1,
                    nxofPeriod2, nFieldType1, nFieldType2, nFieldType3, nConditionType, nNoOfBars;
                nSegmentId = nInstrumentType = nMaType1 = nMaType2 = nDuartionPeriod = nPeriod1 = nPeriod2 = nPeriod3 = nxofPeriod1 =
                    nxofPeriod2 = nFieldType1 = nFieldType2 = nFieldType3 = nConditionType = 0;
                short nContractType, nQueryIndicator;
                // nQueryIndicator starts at 1 but is always replaced by key field 15 before use.
                nContractType = 0; nQueryIndicator = 1;
                String strKey;
                strKey = f_strKey;
                short nCondFound;
                nCondFound = 0;
                /*Check and delete the conditions added by the user before sending the QMDeleteBcastReq*/
                if (-1 == m_objStrategyBCastMonitor.CheckAndDeleteCondInstances(strKey, ref nCondFound))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqMovAvg()", " CheckAndDeleteCondInstances() Failed.", (short)EnumErrorLogFlags.CRITICAL);
                    return (short)EnumReturnValue.FAILURE;
                }
                if (0 == nCondFound)
                {
                    /*No condition added, return*/
                    return (short)EnumReturnValue.SUCCESS;
                }
                // Unlike the Ichimoku path, the number returned here by GetUniqueRequestNumber is
                // what ends up in UniqueRequestNo. It is read after CheckAndDeleteCondInstances
                // has run.
                var uniqueRequestNumber = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);
                // Example key 1|2|0|3|4|5|10|20|30|1|2|1|1|1|2|1|4 sets MaType1 3, MaType2 4,
                // DurationPeriod 5, periods 10, 20 and 30, ConditionType 2, QueryIndicator 1 and
                // NoOfBars 4. A field outside −32768..32767 throws OverflowException and ends in
                // FAILURE.
                String[] strKeyDetails = strKey.Split('|');
                nSegmentId = Convert.ToInt16(strKeyDetails[0]);
                nInstrumentType = Convert.ToInt16(strKeyDetails[1]);
                nContractType = Convert.ToInt16(strKeyDetails[2]);
                nMaType1 = Convert.ToInt16(strKeyDetails[3]);
                nMaType2 = Convert.ToInt16(strKeyDetails[4]);
                nDuartionPeriod = Convert.ToInt16(strKeyDetails[5]);
                nPeriod1 = Convert.ToInt16(strKeyDetails[6]);
                nPeriod2 = Convert.ToInt16(strKeyDetails[7]);
                nPeriod3 = Convert.ToInt16(strKeyDetails[8]);
                nxofPeriod1 = Convert.ToInt16(strKeyDetails[9]);
                nxofPeriod2 = Convert.ToInt16(strKeyDetails[10]);
                nFieldType1 = Convert.ToInt16(strKeyDetails[11]);
                nFieldType2 = Convert.ToInt16(strKeyDetails[12]);
                nFieldType3 = Convert.ToInt16(strKeyDetails[13]);
                nConditionType = Convert.ToInt16(strKeyDetails[14]);
                nQueryIndicator = Convert.ToInt16(strKeyDetails[15]);
                nNoOfBars = Convert.ToInt16(strKeyDetails[16]);
                TickerPlant_QueryModule.tagInfoFeedMovAvgCntrlBCastReqMsg objInfoFeedMovAvgCntrlBCastReqMsg;
                TickerPlant_QueryModule.tagInfoFeedMovAvgProfileReq objInfoFeedMovAvgProfileReq;
                objInfoFeedMovAvgCntrlBCastReqMsg = new TickerPlant_QueryModule.tagInfoFeedMovAvgCntrlBCastReqMsg();
                objInfoFeedMovAvgProfileReq = new TickerPlant_QueryModule.tagInfoFeedMovAvgProfileReq();
                objInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq = new TickerPlant_QueryModule.tagInfoFeedMovAvgProfileReq[50];
                objInfoFeedMovAvgCntrlBCastReqMsg.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();
                objInfoFeedMovAvgCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = nSegmentId;
                objInfoFeedMovAvgCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = nInstrumentType;
                // The field count only selects the message code, since parsing never reads past
                // index 16. Exactly 18 fields (the example above plus one more) selects
                // MOVING_AVERAGE_CNTRL_BCAST_REQ_NO_OF_BARS. Exactly 17 fields, or 19 or more,
                // selects MOVING_AVERAGE_CNTRL_BCAST_REQ.
                if (strKeyDetails.Length == 18)
                {
                    objInfoFeedMovAvgCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (int)EnumInformationalMessages.MOVING_AVERAGE_CNTRL_BCAST_REQ_NO_OF_BARS;
                }
                else
                {
                    objInfoFeedMovAvgCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (int)EnumInformationalMessages.MOVING_AVERAGE_CNTRL_BCAST_REQ;
                }
                objInfoFeedMovAvgCntrlBCastReqMsg.NoOfRecords = 1;
                // Same trimming as the other requests: marshalled size minus 50 profile slots plus
                // the one filled slot.
                objInfoFeedMovAvgCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(objInfoFeedMovAvgCntrlBCastReqMsg) -
                    50 * Marshal.SizeOf(typeof(TickerPlant_QueryModule.tagInfoFeedMovAvgProfileReq)) +
                    objInfoFeedMovAvgCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(typeof(TickerPlant_QueryModule.tagInfoFeedMovAvgProfileReq));
                objInfoFeedMovAvgCntrlBCastReqMsg.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);
                objInfoFeedMovAvgProfileReq.QueryIndicator = nQueryIndicator;
                objInfoFeedMovAvgProfileReq.RequestedSegmentId = nSegmentId;
                objInfoFeedMovAvgProfileReq.RequestedInstrumentType = nInstrumentType;
                objInfoFeedMovAvgProfileReq.ContractType = nContractType;
                objInfoFeedMovAvgProfileReq.MovingAvgType1 = nMaType1;
                objInfoFeedMovAvgProfileReq.MovingAvgType2 = nMaType2;
                objInfoFeedMovAvgProfileReq.DataDurationPeriod = nDuartionPeriod;
                objInfoFeedMovAvgProfileReq.Period1 = nPeriod1;
                objInfoFeedMovAvgProfileReq.Period2 = nPeriod2;
                objInfoFeedMovAvgProfileReq.Period3 = nPeriod3;
                objInfoFeedMovAvgProfileReq.xOfPeriod1 = nxofPeriod1;
                objInfoFeedMovAvgProfileReq.xOfPeriod2 = nxofPeriod2;
                objInfoFeedMovAvgProfileReq.FieldType1 = nFieldType1;
                objInfoFeedMovAvgProfileReq.FieldType2 = nFieldType2;
                objInfoFeedMovAvgProfileReq.FieldType3 = nFieldType3;
                objInfoFeedMovAvgProfileReq.ConditionType = nConditionType;
                // NoOfBars is taken from field 16 whichever message code was chosen above.
                objInfoFeedMovAvgProfileReq.NoOfBars = nNoOfBars;
                objInfoFeedMovAvgProfileReq.UniqueRequestNo = uniqueRequestNumber;
                objInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[0] = objInfoFeedMovAvgProfileReq;
                byte[] byNetworkBuffer;
                // The buffer length equals the trimmed MsgLength, so only one profile record is
                // converted.
                byNetworkBuffer = new byte[objInfoFeedMovAvgCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedMovAvgCntrlBCastReqMsg, ref byNetworkBuffer))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqMovAvg()", "ConvertHostMsgToNetworkMsg() Failed.", (short)EnumErrorLogFlags.CRITICAL);
                    return (short)EnumReturnValue.FAILURE;
                }
                int nSize;
                nSize = (int)EnumCommServerParams.QUERY_DATA_SIZE;
                // As in the other methods, a closed connection skips the send but still returns
                // SUCCESS.
                if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                {
                    if (-1 == SendMessageToCommCliInterface(nSize, byNetworkBuffer, byNetworkBuffer.Length))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqMovAvg()", "SendMessageToCommCliInterface() Failed.", (short)EnumErrorLogFlags.CRITICAL);
                        return (short)EnumReturnValue.FAILURE;
                    }
                }
            }
            catch (System.Exception exc)
            {
                // Exceptions from splitting, parsing, marshalling or sending all end here as a
                // logged FAILURE.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqMovAvg()", exc.Message, (short)EnumErrorLogFlags.CRITICAL);
                return (short)EnumReturnValue.FAILURE;
            }
            return (short)EnumReturnValue.SUCCESS;
        }

        /// <summary>
        /// Starts a volume-study broadcast for the given key. It sends either a price-scanner
        /// request or a volume request depending on the two field types in the key. A request goes
        /// out only when nCondFound stays zero after the condition check, and on a reconnect the
        /// check is skipped entirely. After a send attempt on an open or closed connection, the key
        /// is registered with CheckAndAddQueryIndexHash.
        /// </summary>
        private short ProcessQMCntrlBCastReqVolume(string f_strKey)
        {
            try
            {
                /*Check if User has Privilige for Volume Studies*/
                if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(19, (short)TickerPlant_Global.CUserPrivilegesInfo.EnumFeatures.QRY_VOLUME))
                {
                    // A denied privilege returns SUCCESS, so callers see the same result as a
                    // request that was sent.
                    return (short)EnumReturnValue.SUCCESS;
                }
                short nSegmentId, nInstrumentType, nStudyType, nDuartionPeriod, nPeriod1, nPeriod2, nFieldType1,
                    nFieldType2, nConditionType;
                nSegmentId = nInstrumentType = nStudyType = nDuartionPeriod = nPeriod1 = nPeriod2 = nFieldType1 = nFieldType2 = nConditionType = 0;
                double dZperCent;
                dZperCent = 0.0;
                short nQueryIndicator, nUniqueRequestNo, nContractType;
                nQueryIndicator = nUniqueRequestNo = nContractType = 0;
                String strKey;
                strKey = f_strKey;
                short nCondFound;
                nCondFound = 0;
                // While m_bIsQueryReconnectingReq is set, CheckAndAddCondInstances is skipped.
                // nCondFound then stays zero, so the request is always rebuilt and sent again
                // without touching condition instances.
                if (!m_bIsQueryReconnectingReq)
                {
                    if (-1 == m_objStrategyBCastMonitor.CheckAndAddCondInstances(strKey, ref nCondFound))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqVolume()", " CheckAndAddCondInstances() Failed.", (short)EnumErrorLogFlags.CRITICAL);
                        return (short)EnumReturnValue.FAILURE;
                    }
                }
                // Only a zero nCondFound leads to a send. A nonzero value falls through to SUCCESS
                // with no message and no index registration.
                if (0 == nCondFound)
                {
                    // The key needs at least 12 fields (indexes 0 to 11). Example key
                    // 1|2|0|4|3|5|5|10|20|1.5|2|1 gives StudyType 4, DurationPeriod 3, field types
                    // 5 and 5, periods 10 and 20, zPercent 1.5, ConditionType 2 and QueryIndicator
                    // 1.
                    String[] strKeyDetails = strKey.Split('|');
                    nSegmentId = Convert.ToInt16(strKeyDetails[0]);
                    nInstrumentType = Convert.ToInt16(strKeyDetails[1]);
                    nContractType = Convert.ToInt16(strKeyDetails[2]);
                    nStudyType = Convert.ToInt16(strKeyDetails[3]);
                    nDuartionPeriod = Convert.ToInt16(strKeyDetails[4]);
                    nFieldType1 = Convert.ToInt16(strKeyDetails[5]);
                    nFieldType2 = Convert.ToInt16(strKeyDetails[6]);
                    nPeriod1 = Convert.ToInt16(strKeyDetails[7]);
                    nPeriod2 = Convert.ToInt16(strKeyDetails[8]);
                    dZperCent = Convert.ToDouble(strKeyDetails[9]);
                    nConditionType = Convert.ToInt16(strKeyDetails[10]);
                    nQueryIndicator = Convert.ToInt16(strKeyDetails[11]);

                    // A key without a stored index gets a fresh number by pre-incrementing
                    // m_nQMIndexCode. For example, a counter at 41 sends 42 and stays at 42. A key
                    // already known reuses the monitor's stored number, cast to short.
                    if (0 == m_objStrategyBCastMonitor.IsQueryIndexExist(strKey))
                    {
                        nUniqueRequestNo = ++m_nQMIndexCode;
                    }
                    else
                    {

                        nUniqueRequestNo = (short)m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);
                    }
                    // Field types 5 and 5 (key fields 5 and 6) select the price-scanner message.
                    // Any other pair, such as 5 and 2, selects the volume message in the else
                    // branch.
                    if (5 == nFieldType1 && 5 == nFieldType2)
                    {

                        TickerPlant_QueryModule.tagInfoFeedPriceScannerQueryCntrlBCastReqMsg objInfoFeedPriceScannerQueryCntrlBCastReqMsg;
                        TickerPlant_QueryModule.tagInfoFeedNPriceScannerProfileReq objInfoFeedNPriceScannerProfileReq;
                        objInfoFeedPriceScannerQueryCntrlBCastReqMsg = new TickerPlant_QueryModule.tagInfoFeedPriceScannerQueryCntrlBCastReqMsg();
                        objInfoFeedNPriceScannerProfileReq = new TickerPlant_QueryModule.tagInfoFeedNPriceScannerProfileReq();
                        objInfoFeedPriceScannerQueryCntrlBCastReqMsg.PriceQueryProfileReq = new TickerPlant_QueryModule.tagInfoFeedNPriceScannerProfileReq[50];
                        objInfoFeedPriceScannerQueryCntrlBCastReqMsg.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();
                        objInfoFeedPriceScannerQueryCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = nSegmentId;
                        objInfoFeedPriceScannerQueryCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = nInstrumentType;
                        // The scanner request uses NEW_ZSCAN_QMCNTRL_BCAST_REQ, and its record
                        // carries StudyType, periods and field types under their own names.
                        objInfoFeedPriceScannerQueryCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (int)EnumInformationalMessages.NEW_ZSCAN_QMCNTRL_BCAST_REQ;
                        objInfoFeedPriceScannerQueryCntrlBCastReqMsg.NoOfRecords = 1;
                        // Same trimming as the other requests: the header length covers the fixed
                        // part and one NPriceScanner profile slot, not all 50.
                        objInfoFeedPriceScannerQueryCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(objInfoFeedPriceScannerQueryCntrlBCastReqMsg) -
                            50 * Marshal.SizeOf(typeof(TickerPlant_QueryModule.tagInfoFeedNPriceScannerProfileReq)) +
                            objInfoFeedPriceScannerQueryCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(typeof(TickerPlant_QueryModule.tagInfoFeedNPriceScannerProfileReq));
                        objInfoFeedPriceScannerQueryCntrlBCastReqMsg.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);
                        objInfoFeedNPriceScannerProfileReq.RequestedSegmentId = nSegmentId;
                        objInfoFeedNPriceScannerProfileReq.RequestedInstrumentType = nInstrumentType;
                        objInfoFeedNPriceScannerProfileReq.ContractType = nContractType;
                        objInfoFeedNPriceScannerProfileReq.StudyType = nStudyType;
                        objInfoFeedNPriceScannerProfileReq.DataDuarationPeriod = nDuartionPeriod;
                        objInfoFeedNPriceScannerProfileReq.Period1 = nPeriod1;
                        objInfoFeedNPriceScannerProfileReq.Period2 = nPeriod2;
                        objInfoFeedNPriceScannerProfileReq.FieldType1 = nFieldType1;
                        objInfoFeedNPriceScannerProfileReq.FieldType2 = nFieldType2;
                        // The scanner record stores Zpercent as a short, so the cast truncates
                        // toward zero. For example, 1.5 becomes 1, 2.9 becomes 2 and -0.5 becomes
                        // 0.
                        objInfoFeedNPriceScannerProfileReq.Zpercent = (short)dZperCent;
                        objInfoFeedNPriceScannerProfileReq.ConditionType = nConditionType;
                        objInfoFeedNPriceScannerProfileReq.QueryIndicator = nQueryIndicator;
                        objInfoFeedNPriceScannerProfileReq.UniqueRequestNo = nUniqueRequestNo;
                        objInfoFeedPriceScannerQueryCntrlBCastReqMsg.PriceQueryProfileReq[0] = objInfoFeedNPriceScannerProfileReq;
                        byte[] byNetworkBuffer;
                        byNetworkBuffer = new byte[objInfoFeedPriceScannerQueryCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedPriceScannerQueryCntrlBCastReqMsg, ref byNetworkBuffer))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqPriceQuery()", "ConvertHostMsgToNetworkMsg() Failed.", (short)EnumErrorLogFlags.CRITICAL);
                            return (short)EnumReturnValue.FAILURE;
                        }
                        int nSize;
                        nSize = (int)EnumCommServerParams.QUERY_DATA_SIZE;
                        // A closed connection skips the send, yet the flow still continues to the
                        // index registration below.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            if (-1 == SendMessageToCommCliInterface(nSize, byNetworkBuffer, byNetworkBuffer.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqPriceQuery()", "SendMessageToCommCliInterface() Failed.", (short)EnumErrorLogFlags.CRITICAL);
                                return (short)EnumReturnValue.FAILURE;
                            }
                        }
                        // Registration happens only after a send that did not fail, or after a
                        // skipped send on a closed connection. It passes the current value of
                        // m_nQMIndexCode, whichever way nUniqueRequestNo was chosen above. A
                        // failed conversion or send returns before this point, leaving the key
                        // unregistered.
                        if (-1 == m_objStrategyBCastMonitor.CheckAndAddQueryIndexHash(strKey, m_nQMIndexCode))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqPriceQuery()", " CheckAndAddQueryIndexHash() Failed.", (short)EnumErrorLogFlags.CRITICAL);
                            return (short)EnumReturnValue.FAILURE;
                        }
                    }
                    else
                    {
                        // In the volume message the two field types go into MovAvgTypeX and
                        // MovAvgTypeY and the two periods into PeriodX and PeriodY. zPercent keeps
                        // its full double value.
                        TickerPlant_QueryModule.tagInfoFeedQMVolumeCntrlBCastReqMsg objInfoFeedQMVolumeCntrlBCastReqMsg;
                        TickerPlant_QueryModule.tagInfoFeedQMVolumeProfileReq objInfoFeedQMVolumeProfileReq;
                        objInfoFeedQMVolumeCntrlBCastReqMsg = new TickerPlant_QueryModule.tagInfoFeedQMVolumeCntrlBCastReqMsg();
                        objInfoFeedQMVolumeProfileReq = new TickerPlant_QueryModule.tagInfoFeedQMVolumeProfileReq();
                        objInfoFeedQMVolumeCntrlBCastReqMsg.QMVolumeProfileReq = new TickerPlant_QueryModule.tagInfoFeedQMVolumeProfileReq[50];
                        objInfoFeedQMVolumeCntrlBCastReqMsg.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();
                        objInfoFeedQMVolumeCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = nSegmentId;
                        objInfoFeedQMVolumeCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = nInstrumentType;
                        // VOLUME_CNTRLBCAST_REQ is the code for this branch; the delete method
                        // uses VOLUME_CNTRNBCAST_REQ_DEL for the matching record.
                        objInfoFeedQMVolumeCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (int)EnumInformationalMessages.VOLUME_CNTRLBCAST_REQ;
                        objInfoFeedQMVolumeCntrlBCastReqMsg.NoOfRecords = 1;
                        // One QMVolume profile slot is counted in the length, matching NoOfRecords
                        // = 1.
                        objInfoFeedQMVolumeCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(objInfoFeedQMVolumeCntrlBCastReqMsg) -
                            50 * Marshal.SizeOf(typeof(TickerPlant_QueryModule.tagInfoFeedQMVolumeProfileReq)) +
                            objInfoFeedQMVolumeCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(typeof(TickerPlant_QueryModule.tagInfoFeedQMVolumeProfileReq));
                        objInfoFeedQMVolumeCntrlBCastReqMsg.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);
                        objInfoFeedQMVolumeProfileReq.QueryIndicator = nQueryIndicator;
                        objInfoFeedQMVolumeProfileReq.RequestedSegmentId = nSegmentId;
                        objInfoFeedQMVolumeProfileReq.RequestedInstrumentType = nInstrumentType;
                        objInfoFeedQMVolumeProfileReq.ContractType = nContractType;
                        objInfoFeedQMVolumeProfileReq.StudyType = nStudyType;
                        objInfoFeedQMVolumeProfileReq.DataDurationPeriod = nDuartionPeriod;
                        objInfoFeedQMVolumeProfileReq.MovAvgTypeX = nFieldType1;
                        objInfoFeedQMVolumeProfileReq.MovAvgTypeY = nFieldType2;
                        objInfoFeedQMVolumeProfileReq.PeriodX = nPeriod1;
                        objInfoFeedQMVolumeProfileReq.PeriodY = nPeriod2;
                        objInfoFeedQMVolumeProfileReq.ConditionType = nConditionType;
                        objInfoFeedQMVolumeProfileReq.UniqueRequestNo = nUniqueRequestNo;
                        // Unlike the scanner branch, zPercent is passed on as a double without
                        // truncation, so 1.5 stays 1.5.
                        objInfoFeedQMVolumeProfileReq.zPercent = dZperCent;
                        objInfoFeedQMVolumeCntrlBCastReqMsg.QMVolumeProfileReq[0] = objInfoFeedQMVolumeProfileReq;
                        byte[] byNetworkBuffer;
                        // The buffer is exactly the trimmed length so the conversion fills one
                        // record.
                        byNetworkBuffer = new byte[objInfoFeedQMVolumeCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedQMVolumeCntrlBCastReqMsg, ref byNetworkBuffer))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqVolume()", "ConvertHostMsgToNetworkMsg() Failed.", (short)EnumErrorLogFlags.CRITICAL);
                            return (short)EnumReturnValue.FAILURE;
                        }
                        int nSize;
                        nSize = (int)EnumCommServerParams.QUERY_DATA_SIZE;
                        // As in the scanner branch, a closed connection skips the send and control
                        // still reaches the registration step.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            if (-1 == SendMessageToCommCliInterface(nSize, byNetworkBuffer, byNetworkBuffer.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqVolume()", "SendMessageToCommCliInterface() Failed.", (short)EnumErrorLogFlags.CRITICAL);
                                return (short)EnumReturnValue.FAILURE;
                            }
                        }
                        // As in the scanner branch, the key is registered with the current
                        // m_nQMIndexCode after a send attempt that did not fail.
                        if (-1 == m_objStrategyBCastMonitor.CheckAndAddQueryIndexHash(strKey, m_nQMIndexCode))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqVolume()", " CheckAndAddQueryIndexHash() Failed.", (short)EnumErrorLogFlags.CRITICAL);
                            return (short)EnumReturnValue.FAILURE;
                        }

                    }
                }
            }
            catch (System.Exception exc)
            {
                // Parse, conversion and send exceptions from either branch are logged and reported
                // as FAILURE.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqVolume()", exc.Message, (short)EnumErrorLogFlags.CRITICAL);
                return (short)EnumReturnValue.FAILURE;
            }
            return (short)EnumReturnValue.SUCCESS;
        }

        /// <summary>
        /// Stops a volume-study broadcast for the given key. It first runs
        /// CheckAndDeleteCondInstances and returns SUCCESS without sending when that reports no
        /// condition found. The key has the same 12-field layout as the control request. The same
        /// field-type test chooses between a scanner delete and a volume delete message.
        /// </summary>
        private short ProcessQMDeleteBCastReqVolume(string f_strKey)
        {
            try
            {
                short nSegmentId, nInstrumentType, nStudyType, nDuartionPeriod, nPeriod1, nPeriod2, nFieldType1,
                      nFieldType2, nConditionType;
                nSegmentId = nInstrumentType = nStudyType = nDuartionPeriod = nPeriod1 = nPeriod2 = nFieldType1 =
                            nFieldType2 = nConditionType = 0;
                double dZperCent;
                dZperCent = 0.0;
                short queryIndicator, uniqueRequestNumber, contractType;
                queryIndicator = uniqueRequestNumber = contractType = 0;
                String strKey;
                strKey = f_strKey;
                short nCondFound;
                // As in the other delete methods, a zero left in nCondFound after the check means
                // no message is built.
                nCondFound = 0;
                /*Check and delete the conditions added by the user before sending the QMDeleteBcastReq*/
                if (-1 == m_objStrategyBCastMonitor.CheckAndDeleteCondInstances(strKey, ref nCondFound))
                {
                    // A -1 from the monitor ends the method before any parsing or sending.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqVolume()", " CheckAndDeleteCondInstances() Failed.", (short)EnumErrorLogFlags.CRITICAL);
                    return (short)EnumReturnValue.FAILURE;
                }
                if (0 == nCondFound)
                {
                    /*No condition added, return*/
                    return (short)EnumReturnValue.SUCCESS;
                }
                // The number is read after CheckAndDeleteCondInstances has run, so what is sent is
                // whatever the monitor still returns for the key at that point.
                uniqueRequestNumber = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);
                // Parsing happens after the condition instances have been processed, so a key with
                // fewer than 12 fields or a bad number returns FAILURE only after that step. Field
                // 9 is parsed with the current culture, as in the control request.
                String[] strKeyDetails = strKey.Split('|');
                nSegmentId = Convert.ToInt16(strKeyDetails[0]);
                nInstrumentType = Convert.ToInt16(strKeyDetails[1]);
                contractType = Convert.ToInt16(strKeyDetails[2]);
                nStudyType = Convert.ToInt16(strKeyDetails[3]);
                nDuartionPeriod = Convert.ToInt16(strKeyDetails[4]);
                nFieldType1 = Convert.ToInt16(strKeyDetails[5]);
                nFieldType2 = Convert.ToInt16(strKeyDetails[6]);
                nPeriod1 = Convert.ToInt16(strKeyDetails[7]);
                nPeriod2 = Convert.ToInt16(strKeyDetails[8]);
                dZperCent = Convert.ToDouble(strKeyDetails[9]);
                nConditionType = Convert.ToInt16(strKeyDetails[10]);
                queryIndicator = Convert.ToInt16(strKeyDetails[11]);
                // Field types 5 and 5 pick the scanner delete code NEW_ZSCAN_QMCNTRL_BCAST_DEL.
                // Any other pair picks VOLUME_CNTRNBCAST_REQ_DEL with the volume record layout.
                if (5 == nFieldType1 && 5 == nFieldType2)
                {

                    TickerPlant_QueryModule.tagInfoFeedPriceScannerQueryCntrlBCastReqMsg objInfoFeedPriceScannerQueryCntrlBCastReqMsg;
                    TickerPlant_QueryModule.tagInfoFeedNPriceScannerProfileReq objInfoFeedNPriceScannerProfileReq;
                    objInfoFeedPriceScannerQueryCntrlBCastReqMsg = new TickerPlant_QueryModule.tagInfoFeedPriceScannerQueryCntrlBCastReqMsg();
                    objInfoFeedNPriceScannerProfileReq = new TickerPlant_QueryModule.tagInfoFeedNPriceScannerProfileReq();
                    objInfoFeedPriceScannerQueryCntrlBCastReqMsg.PriceQueryProfileReq = new TickerPlant_QueryModule.tagInfoFeedNPriceScannerProfileReq[50];
                    objInfoFeedPriceScannerQueryCntrlBCastReqMsg.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();
                    objInfoFeedPriceScannerQueryCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = nSegmentId;
                    objInfoFeedPriceScannerQueryCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = nInstrumentType;
                    objInfoFeedPriceScannerQueryCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (int)EnumInformationalMessages.NEW_ZSCAN_QMCNTRL_BCAST_DEL;
                    objInfoFeedPriceScannerQueryCntrlBCastReqMsg.NoOfRecords = 1;
                    // Same trimming as the other requests: only one NPriceScanner slot is counted
                    // in the header length.
                    objInfoFeedPriceScannerQueryCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(objInfoFeedPriceScannerQueryCntrlBCastReqMsg) -
                        50 * Marshal.SizeOf(typeof(TickerPlant_QueryModule.tagInfoFeedNPriceScannerProfileReq)) +
                        objInfoFeedPriceScannerQueryCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(typeof(TickerPlant_QueryModule.tagInfoFeedNPriceScannerProfileReq));
                    objInfoFeedPriceScannerQueryCntrlBCastReqMsg.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);
                    objInfoFeedNPriceScannerProfileReq.RequestedSegmentId = nSegmentId;
                    objInfoFeedNPriceScannerProfileReq.RequestedInstrumentType = nInstrumentType;
                    objInfoFeedNPriceScannerProfileReq.ContractType = contractType;
                    objInfoFeedNPriceScannerProfileReq.StudyType = nStudyType;
                    objInfoFeedNPriceScannerProfileReq.DataDuarationPeriod = nDuartionPeriod;
                    objInfoFeedNPriceScannerProfileReq.Period1 = nPeriod1;
                    objInfoFeedNPriceScannerProfileReq.Period2 = nPeriod2;
                    objInfoFeedNPriceScannerProfileReq.FieldType1 = nFieldType1;
                    objInfoFeedNPriceScannerProfileReq.FieldType2 = nFieldType2;
                    // Zpercent is truncated toward zero as in the control request, so the same key
                    // produces the same short value in both messages.
                    objInfoFeedNPriceScannerProfileReq.Zpercent = (short)dZperCent;
                    objInfoFeedNPriceScannerProfileReq.ConditionType = nConditionType;
                    objInfoFeedNPriceScannerProfileReq.QueryIndicator = queryIndicator;
                    // The record carries the number returned by GetUniqueRequestNumber.
                    objInfoFeedNPriceScannerProfileReq.UniqueRequestNo = uniqueRequestNumber;
                    objInfoFeedPriceScannerQueryCntrlBCastReqMsg.PriceQueryProfileReq[0] = objInfoFeedNPriceScannerProfileReq;
                    byte[] byNetworkBuffer;
                    byNetworkBuffer = new byte[objInfoFeedPriceScannerQueryCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                    if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedPriceScannerQueryCntrlBCastReqMsg, ref byNetworkBuffer))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqPriceQuery()", "ConvertHostMsgToNetworkMsg() Failed.", (short)EnumErrorLogFlags.CRITICAL);
                        return (short)EnumReturnValue.FAILURE;
                    }
                    int nSize;
                    nSize = (int)EnumCommServerParams.QUERY_DATA_SIZE;
                    // A closed connection skips the send but does not stop the rest of this
                    // branch.
                    if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                    {
                        if (-1 == SendMessageToCommCliInterface(nSize, byNetworkBuffer, byNetworkBuffer.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqPriceQuery()", "SendMessageToCommCliInterface() Failed.", (short)EnumErrorLogFlags.CRITICAL);
                            return (short)EnumReturnValue.FAILURE;
                        }
                    }
                    if (-1 == m_objStrategyBCastMonitor.CheckAndAddQueryIndexHash(strKey, m_nQMIndexCode))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqPriceQuery()", " CheckAndAddQueryIndexHash() Failed.", (short)EnumErrorLogFlags.CRITICAL);
                        return (short)EnumReturnValue.FAILURE;
                    }
                }
                else
                {
                    // The volume delete record is filled exactly like the control record, so the
                    // monitor number and key fields identify the same profile.
                    TickerPlant_QueryModule.tagInfoFeedQMVolumeCntrlBCastReqMsg objInfoFeedQMVolumeCntrlBCastReqMsg;
                    TickerPlant_QueryModule.tagInfoFeedQMVolumeProfileReq objInfoFeedQMVolumeProfileReq;
                    objInfoFeedQMVolumeCntrlBCastReqMsg = new TickerPlant_QueryModule.tagInfoFeedQMVolumeCntrlBCastReqMsg();
                    objInfoFeedQMVolumeProfileReq = new TickerPlant_QueryModule.tagInfoFeedQMVolumeProfileReq();
                    objInfoFeedQMVolumeCntrlBCastReqMsg.QMVolumeProfileReq = new TickerPlant_QueryModule.tagInfoFeedQMVolumeProfileReq[50];
                    objInfoFeedQMVolumeCntrlBCastReqMsg.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();
                    objInfoFeedQMVolumeCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = nSegmentId;
                    objInfoFeedQMVolumeCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = nInstrumentType;
                    // Only the message code differs from the control request; every record field
                    // is taken from the same key positions.
                    objInfoFeedQMVolumeCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (int)EnumInformationalMessages.VOLUME_CNTRNBCAST_REQ_DEL;
                    objInfoFeedQMVolumeCntrlBCastReqMsg.NoOfRecords = 1;
                    // One QMVolume profile slot is counted, matching NoOfRecords = 1.
                    objInfoFeedQMVolumeCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(objInfoFeedQMVolumeCntrlBCastReqMsg) -
                        50 * Marshal.SizeOf(typeof(TickerPlant_QueryModule.tagInfoFeedQMVolumeProfileReq)) +
                        objInfoFeedQMVolumeCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(typeof(TickerPlant_QueryModule.tagInfoFeedQMVolumeProfileReq));
                    objInfoFeedQMVolumeCntrlBCastReqMsg.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);
                    objInfoFeedQMVolumeProfileReq.QueryIndicator = queryIndicator;
                    objInfoFeedQMVolumeProfileReq.RequestedSegmentId = nSegmentId;
                    objInfoFeedQMVolumeProfileReq.RequestedInstrumentType = nInstrumentType;
                    objInfoFeedQMVolumeProfileReq.ContractType = contractType;
                    objInfoFeedQMVolumeProfileReq.StudyType = nStudyType;
                    objInfoFeedQMVolumeProfileReq.DataDurationPeriod = nDuartionPeriod;
                    objInfoFeedQMVolumeProfileReq.MovAvgTypeX = nFieldType1;
                    objInfoFeedQMVolumeProfileReq.MovAvgTypeY = nFieldType2;
                    objInfoFeedQMVolumeProfileReq.PeriodX = nPeriod1;
                    objInfoFeedQMVolumeProfileReq.PeriodY = nPeriod2;
                    objInfoFeedQMVolumeProfileReq.ConditionType = nConditionType;
                    objInfoFeedQMVolumeProfileReq.UniqueRequestNo = uniqueRequestNumber;
                    // zPercent is sent as the full double, matching the value sent in the control
                    // request.
                    objInfoFeedQMVolumeProfileReq.zPercent = dZperCent;
                    objInfoFeedQMVolumeCntrlBCastReqMsg.QMVolumeProfileReq[0] = objInfoFeedQMVolumeProfileReq;
                    byte[] byNetworkBuffer;
                    byNetworkBuffer = new byte[objInfoFeedQMVolumeCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                    if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedQMVolumeCntrlBCastReqMsg, ref byNetworkBuffer))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqVolume()", "ConvertHostMsgToNetworkMsg() Failed.", (short)EnumErrorLogFlags.CRITICAL);
                        return (short)EnumReturnValue.FAILURE;
                    }
                    int nSize;
                    nSize = (int)EnumCommServerParams.QUERY_DATA_SIZE;
                    // When the connection is not open this branch sends nothing and the method
                    // returns SUCCESS.
                    if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                    {
                        if (-1 == SendMessageToCommCliInterface(nSize, byNetworkBuffer, byNetworkBuffer.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqVolume()", "SendMessageToCommCliInterface() Failed.", (short)EnumErrorLogFlags.CRITICAL);
                            return (short)EnumReturnValue.FAILURE;
                        }
                    }
                }
            }
            catch (System.Exception exc)
            {
                // Any exception from parsing, conversion or sending is logged and returned as
                // FAILURE.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqVolume()", exc.Message, (short)EnumErrorLogFlags.CRITICAL);
                return (short)EnumReturnValue.FAILURE;
            }
            return (short)EnumReturnValue.SUCCESS;
        }
    }
}
