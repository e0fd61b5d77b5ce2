/*
 * Turns pipe-separated query keys into binary control requests that start or stop broadcasting of
 * TRIX, Stochastic and Keltner condition data, and sends them over the comm-client link. Start
 * handlers check a user privilege and register the key with m_objStrategyBCastMonitor. They build
 * a request only when that registration reports a zero counter, then record the key with
 * m_nQMIndexCode in the monitor's query index. Stop handlers deregister first and send only when a
 * nonzero counter comes back, reusing the key's stored request number. Each request carries one
 * filled record in a 50-slot array and goes to target 100 only while the connection is open.
 */
using System;
using System.Drawing.Drawing2D;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TickerPlant_Common;


namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
        //********** Start Of Function ProcessQMDeleteBCastReqTRIX() *************/
        /// <summary>
        /// This function is called from DDEMessageProcess,when querymodule send indicated to stop back group  
        /// broad casting. 
        /// 
        /// </summary>
        /// <param name="f_strKey"></param> :key
        /// <returns></returns> :0 for success and negative value for failure
        private short ProcessQMDeleteBCastReqTRIX(string f_strKey)
        {
            // Any exception below lands in the catch, is logged and becomes -1. This includes a
            // key with too few '|' fields (IndexOutOfRangeException), a field that is not a number
            // (FormatException) and a field that does not fit a short (OverflowException).
            try
            {
                short nSegMentId = 0;
                short nInstType = 0;
                short nContractType = 0;
                short nMovingAvgType1 = 0;
                short nMovingAvgType2 = 0;
                short nDataDurationPeriod = 0;
                short nPeriod = 0;
                short nTRIXPeriod = 0;
                short nTRIXFieldType = 0;
                double dTRIXValue = 0;
                short zPercent1 = 0;
                short nConditionType = 0;
                short nQueryIndicator = 0;
                short nNewRequestNumber = 0;
                short nNoOfBars = 1;
                string strKey = f_strKey;
                // nCounterExists is filled through ref by CheckAndDeleteCondInstances, and its
                // value alone decides whether a stop request is built and sent.
                short nCounterExists = 0;

                // The monitor call runs before anything is parsed or sent, so whatever it changes
                // stays changed even if a later parse, conversion or send fails and -1 is
                // returned.
                if (-1 == m_objStrategyBCastMonitor.CheckAndDeleteCondInstances(strKey, ref nCounterExists))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqTRIX()", " CheckAndDeleteCondInstances() Failed.", 1);
                    return -1;
                }

                // A zero counter ends the method with 0 and nothing is sent, so for the caller
                // this stop is indistinguishable from a successful one.
                if (nCounterExists == 0)
                {
                    return 0;
                }

                // The stop record takes the number the monitor holds for this key rather than a
                // fresh value from m_nQMIndexCode, so it carries the same number the key already
                // has.
                nNewRequestNumber = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);

                // TRIX key layout by index: 0 segment, 1 instrument type, 2 contract type, 3 and 4
                // the two moving-average types, 5 data duration period, 6 period, 7 TRIX period, 8
                // TRIX field type, 9 TRIX value (double), 10 z percent, 11 condition type, 12
                // query indicator, 13 number of bars. Fields after index 13 are ignored. Example:
                // "1|2|3|0|1|5|14|9|0|25.5|2|1|1|3" gives TRIX value 25.5 and 3 bars.
                string[] strArrayMsgParts = strKey.Split('|');
                nSegMentId = Convert.ToInt16(strArrayMsgParts[0]);
                nInstType = Convert.ToInt16(strArrayMsgParts[1]);
                nContractType = Convert.ToInt16(strArrayMsgParts[2]);
                nMovingAvgType1 = Convert.ToInt16(strArrayMsgParts[3]);
                nMovingAvgType2 = Convert.ToInt16(strArrayMsgParts[4]);
                nDataDurationPeriod = Convert.ToInt16(strArrayMsgParts[5]);
                nPeriod = Convert.ToInt16(strArrayMsgParts[6]);
                nTRIXPeriod = Convert.ToInt16(strArrayMsgParts[7]);
                nTRIXFieldType = Convert.ToInt16(strArrayMsgParts[8]);
                dTRIXValue = Convert.ToDouble(strArrayMsgParts[9]);
                // Here z percent is parsed as a short, unlike in the Stochastic and Keltner
                // handlers, so a fractional value such as 2.5 throws FormatException and the
                // method returns -1.
                zPercent1 = Convert.ToInt16(strArrayMsgParts[10]);
                nConditionType = Convert.ToInt16(strArrayMsgParts[11]);
                nQueryIndicator = Convert.ToInt16(strArrayMsgParts[12]);
                nNoOfBars = Convert.ToInt16(strArrayMsgParts[13]);

                //For Stop Broad Casting of data
                TickerPlant_QueryModule.tagInfoFeedTRIXCntrlBCastReqMsg InfoFeedTRIXCntrlBCastReqMsg = new TickerPlant_QueryModule.tagInfoFeedTRIXCntrlBCastReqMsg();
                TickerPlant_QueryModule.tagInfoFeedTRIXProfileReq InfoFeedTRIXProfileReq = new TickerPlant_QueryModule.tagInfoFeedTRIXProfileReq();
                // The message always carries a 50-slot record array. Only slot 0 is filled, and
                // NoOfRecords below states how many slots count.
                InfoFeedTRIXCntrlBCastReqMsg.TRIXProfileReq = new TickerPlant_QueryModule.tagInfoFeedTRIXProfileReq[50];

                InfoFeedTRIXCntrlBCastReqMsg.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();
                InfoFeedTRIXCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = nSegMentId;
                InfoFeedTRIXCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = nInstType;
                // The stop request is sent with message code 10185. The header's segment and
                // instrument type repeat key fields 0 and 1, which are also written into the
                // record.
                InfoFeedTRIXCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10185;

                InfoFeedTRIXCntrlBCastReqMsg.NoOfRecords = 1;
                // MsgLength is the marshalled size of the whole message minus 50 record slots plus
                // NoOfRecords slots. Example: if the message marshals to 5060 bytes and one record
                // to 100, the length is 5060 - 5000 + 100 = 160. Marshal.SizeOf depends only on
                // the type layout, so computing it before the record is filled gives the same
                // value. The result must fit a short.
                InfoFeedTRIXCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = (short)(Marshal.SizeOf(InfoFeedTRIXCntrlBCastReqMsg) -
                        50 * Marshal.SizeOf(InfoFeedTRIXProfileReq) +
                        InfoFeedTRIXCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(InfoFeedTRIXProfileReq));

                // ASCII encoding turns any non-ASCII character of m_strUserId into '?', and the
                // byte array is as long as the string.
                InfoFeedTRIXCntrlBCastReqMsg.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);

                InfoFeedTRIXProfileReq.QueryIndicator = nQueryIndicator;
                InfoFeedTRIXProfileReq.RequestedSegmentId = nSegMentId;
                InfoFeedTRIXProfileReq.RequestedInstrumentType = nInstType;
                InfoFeedTRIXProfileReq.ContractType = nContractType;
                InfoFeedTRIXProfileReq.MovingAvgType1 = nMovingAvgType1;
                InfoFeedTRIXProfileReq.MovingAvgType2 = nMovingAvgType2;
                InfoFeedTRIXProfileReq.DataDurationPeriod = nDataDurationPeriod;
                InfoFeedTRIXProfileReq.Period = nPeriod;
                InfoFeedTRIXProfileReq.TRIXPeriod = nTRIXPeriod;
                InfoFeedTRIXProfileReq.TRIXFieldType = nTRIXFieldType;
                InfoFeedTRIXProfileReq.TRIXValue = dTRIXValue;
                InfoFeedTRIXProfileReq.zPercent = zPercent1;
                InfoFeedTRIXProfileReq.ConditionType = nConditionType;
                InfoFeedTRIXProfileReq.UniqueRequestNo = nNewRequestNumber;
                InfoFeedTRIXProfileReq.NoOfBars = nNoOfBars;

                // The record is placed in slot 0 only after every field is set, so slot 0 holds
                // the finished values whether or not assignment copies the record.
                InfoFeedTRIXCntrlBCastReqMsg.TRIXProfileReq[0] = InfoFeedTRIXProfileReq;

                // The buffer is sized to the trimmed MsgLength, and its full length is what gets
                // passed to the send call.
                Byte[] aBuffer = new Byte[InfoFeedTRIXCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                // The converter fills aBuffer through ref. Only -1 counts as failure; any other
                // return goes on to the send step.
                if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(InfoFeedTRIXCntrlBCastReqMsg, ref aBuffer))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqTRIX()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
                    return -1;
                }

                int nTargetId;
                nTargetId = 100;
                // A send happens only when the open status is exactly 1. With any other status,
                // the built message is dropped and the method still returns 0, so callers cannot
                // tell a skipped send from a sent one.
                if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == 1)
                {
                    if (-1 == SendMessageToCommCliInterface(nTargetId, aBuffer, aBuffer.Length))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqTRIX()", "SendMessageToCommCliInterface() Failed.", 1);
                        return -1;
                    }
                }
            }
            catch (Exception objException)
            {
                // Only the exception message is logged; the method-name string identifies which
                // handler failed in the broadcast log.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqTRIX()", objException.Message, 1);
                return -1;
            }

            // 0 covers three cases: the zero-counter early return, a successful send and a closed
            // connection.
            return 0;
        }
        //********** End Of Function ProcessQMDeleteBCastReqTRIX() ***************/

        //********** Start Of Function ProcessQMCntrlBCastReqStochastic() *************/
        /// <summary>
        /// This function is called from DDEMessageProcess,when querymodule send indicated to  
        /// start BroadCast.
        /// </summary>
        /// <param name="f_strKey"></param>: key value
        /// <returns></returns> 	:0 for success and negative value for failure
        private short ProcessQMCntrlBCastReqStochastic(string f_strKey)
        {
            try
            {
                // When IsUserPrivilegesAllowed(19, 14) returns 0, the handler returns 0 before
                // touching the monitor, so a denied user gets the same result as a successful
                // start.
                if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(19, 14))
                {
                    return 0;
                }

                short nSegMentId = 0;
                short nInstType = 0;
                short nContractType = 0;
                short nStudyType = 0;
                short nMovingAvgType = 0;
                short nDataDurationPeriod = 0;
                short nPeriod = 0;
                short nStochasticPeriod = 0;
                short nSmoothPeriod = 0;
                short nOverBoughtSold = 0;
                double dzPercent = 0;
                short nConditionType = 0;
                short nQueryIndicator = 0;
                short nNoOfBars = 1;

                short nNewRequestNumber = 0;

                string strKey = f_strKey;
                short nCounterExists = 0;
                // The && below short-circuits. While m_bIsQueryReconnectingReq is true,
                // CheckAndAddCondInstances is not called and cannot fail, and nCounterExists keeps
                // this 0.
                nCounterExists = 0;
                //check and update request number

                if (!m_bIsQueryReconnectingReq && -1 == m_objStrategyBCastMonitor.CheckAndAddCondInstances(strKey, ref nCounterExists))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqStochastic()", " CheckAndAddCondInstances() Failed.", 1);
                    return -1;
                }

                // A zero counter, which is guaranteed while reconnecting, leads to building and
                // sending the start request. A nonzero counter from registration skips everything
                // and returns 0.
                if (nCounterExists == 0)
                {
                    // Stochastic key layout by index: 0 segment, 1 instrument type, 2 contract
                    // type, 3 study type, 4 moving-average type, 5 data duration period, 6 period,
                    // 7 stochastic period, 8 smooth period, 9 overbought/oversold, 10 z percent
                    // (double), 11 condition type, 12 query indicator, 13 number of bars.
                    string[] strArrayMsgParts = strKey.Split('|');
                    nSegMentId = Convert.ToInt16(strArrayMsgParts[0]);
                    nInstType = Convert.ToInt16(strArrayMsgParts[1]);
                    nContractType = Convert.ToInt16(strArrayMsgParts[2]);
                    nStudyType = Convert.ToInt16(strArrayMsgParts[3]);
                    nMovingAvgType = Convert.ToInt16(strArrayMsgParts[4]);
                    nDataDurationPeriod = Convert.ToInt16(strArrayMsgParts[5]);
                    nPeriod = Convert.ToInt16(strArrayMsgParts[6]);
                    nStochasticPeriod = Convert.ToInt16(strArrayMsgParts[7]);
                    nSmoothPeriod = Convert.ToInt16(strArrayMsgParts[8]);
                    nOverBoughtSold = Convert.ToInt16(strArrayMsgParts[9]);
                    dzPercent = Convert.ToDouble(strArrayMsgParts[10]);
                    nConditionType = Convert.ToInt16(strArrayMsgParts[11]);
                    nQueryIndicator = Convert.ToInt16(strArrayMsgParts[12]);
                    nNoOfBars = Convert.ToInt16(strArrayMsgParts[13]);

                    // A key without an entry in the monitor's query index gets a new number. A key
                    // that has one reuses its stored number, so sending the same start again does
                    // not consume a new number.
                    if (0 == m_objStrategyBCastMonitor.IsQueryIndexExist(strKey))
                    {
                        // The shared counter is advanced and stored before the send, so it moves
                        // even if conversion or sending fails later. Example: with m_nQMIndexCode
                        // at 7, the field becomes 8 and the record gets 8. The short cast wraps
                        // 32767 to -32768.
                        nNewRequestNumber = m_nQMIndexCode = (short)(m_nQMIndexCode + 1);
                    }
                    else
                    {
                        nNewRequestNumber = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);
                    }

                    //Broad casting Stochastic condition data
                    TickerPlant_QueryModule.tagInfoFeedStochasticCntrlBCastReqMsg InfoFeedStochasticCntrlBCastReqMsg = new TickerPlant_QueryModule.tagInfoFeedStochasticCntrlBCastReqMsg();
                    TickerPlant_QueryModule.tagInfoFeedStochasticProfileReq InfoFeedStochasticProfileReq = new TickerPlant_QueryModule.tagInfoFeedStochasticProfileReq();
                    // Only slot 0 of this 50-slot array is used, and NoOfRecords = 1 below is what
                    // the length formula counts.
                    InfoFeedStochasticCntrlBCastReqMsg.StochasticProfileReq = new TickerPlant_QueryModule.tagInfoFeedStochasticProfileReq[50];
                    InfoFeedStochasticCntrlBCastReqMsg.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();
                    InfoFeedStochasticCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = nSegMentId;
                    InfoFeedStochasticCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = nInstType;
                    // Stochastic start requests use message code 10186. The stop handler builds
                    // the same message type with 10187.
                    InfoFeedStochasticCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10186;

                    InfoFeedStochasticCntrlBCastReqMsg.NoOfRecords = 1;
                    // Same trimming rule as in the TRIX stop: the full marshalled size minus 50
                    // records plus one, so the header length covers only the filled slot.
                    InfoFeedStochasticCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = (short)(Marshal.SizeOf(InfoFeedStochasticCntrlBCastReqMsg) -
                            50 * Marshal.SizeOf(InfoFeedStochasticProfileReq) +
                            InfoFeedStochasticCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(InfoFeedStochasticProfileReq));

                    InfoFeedStochasticCntrlBCastReqMsg.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);

                    InfoFeedStochasticProfileReq.QueryIndicator = nQueryIndicator;
                    InfoFeedStochasticProfileReq.RequestedSegmentId = nSegMentId;
                    InfoFeedStochasticProfileReq.RequestedInstrumentType = nInstType;
                    InfoFeedStochasticProfileReq.ContractType = nContractType;
                    InfoFeedStochasticProfileReq.StudyType = nStudyType;
                    InfoFeedStochasticProfileReq.MovingAvgType = nMovingAvgType;
                    InfoFeedStochasticProfileReq.DataDurationPeriod = nDataDurationPeriod;
                    InfoFeedStochasticProfileReq.Period = nPeriod;
                    InfoFeedStochasticProfileReq.StochasticPeriod = nStochasticPeriod;
                    InfoFeedStochasticProfileReq.SmoothPeriod = nSmoothPeriod;
                    InfoFeedStochasticProfileReq.OverBoughtSold = nOverBoughtSold;
                    InfoFeedStochasticProfileReq.zPercent = dzPercent;
                    InfoFeedStochasticProfileReq.ConditionType = nConditionType;
                    InfoFeedStochasticProfileReq.NoOfBars = nNoOfBars;
                    InfoFeedStochasticProfileReq.UniqueRequestNo = nNewRequestNumber;

                    InfoFeedStochasticCntrlBCastReqMsg.StochasticProfileReq[0] = InfoFeedStochasticProfileReq;

                    // The buffer length is the trimmed MsgLength, and that whole length is handed
                    // to SendMessageToCommCliInterface.
                    Byte[] aBuffer = new Byte[InfoFeedStochasticCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                    // A conversion failure returns -1 before the query index is updated, although
                    // the monitor registration above has already taken place.
                    if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(InfoFeedStochasticCntrlBCastReqMsg, ref aBuffer))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqStochastic()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
                        return -1;
                    }

                    int nTargetId;
                    nTargetId = 100;
                    // The query-index update below runs after this step even when the connection
                    // is not open and nothing went out. A send failure returns -1 before the index
                    // is touched.
                    if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == 1)
                    {
                        if (-1 == SendMessageToCommCliInterface(nTargetId, aBuffer, aBuffer.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqStochastic()", "SendMessageToCommCliInterface() Failed.", 1);
                            return -1;
                        }
                    }

                    // check for add the counter and broadcast control request
                    if (-1 == m_objStrategyBCastMonitor.CheckAndAddQueryIndexHash(strKey, m_nQMIndexCode))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqStochastic()", " CheckAndAddQueryIndexHash() Failed.", 1);
                        return -1;
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqStochastic()", objException.Message, 1);
                return -1;
            }

            // Returns 0 for a denied privilege, a nonzero counter or a completed start, and -1 for
            // any monitor, parse, conversion or send failure.
            return 0;
        }//********** End Of Function ProcessQMCntrlBCastReqStochastic() ***************/

        //********** Start Of Function ProcessQMDeleteBCastReqStochastic() *************/
        /// <summary>
        /// This function is called from DDEMessageProcess,when querymodule send indicated to stop BroadCast.
        /// </summary>
        /// <param name="f_strKey"></param>
        /// <returns></returns> :0 for success and negative value for failure

        private short ProcessQMDeleteBCastReqStochastic(string f_strKey)
        {
            try
            {

                short nSegMentId = 0;
                short nInstType = 0;
                short nContractType = 0;
                short nStudyType = 0;
                short nMovingAvgType = 0;
                short nDataDurationPeriod = 0;
                short nPeriod = 0;
                short nStochasticPeriod = 0;
                short nSmoothPeriod = 0;
                short nOverBoughtSold = 0;
                double dzPercent = 0;
                short nConditionType = 0;
                short nQueryIndicator = 0;
                short nNoOfBars = 0;

                short nNewRequestNumber = 0;

                string strKey = f_strKey;

                short nCounterExists = 0;
                nNoOfBars = 1;
                // As in the TRIX stop, the monitor call comes first and its counter decides
                // whether a stop request is built at all. This path has no privilege check.
                if (-1 == m_objStrategyBCastMonitor.CheckAndDeleteCondInstances(strKey, ref nCounterExists))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqStochastic()", " CheckAndDeleteCondInstances() Failed.", 1);
                    return -1;
                }

                if (nCounterExists == 0)
                {
                    return 0;
                }

                // The stop record reuses the number stored for the key. m_nQMIndexCode is never
                // changed on the stop paths.
                nNewRequestNumber = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);

                // Uses the same 14-field layout as the Stochastic start key, so the stop record
                // matches the start record field by field.
                string[] strArrayMsgParts = strKey.Split('|');
                nSegMentId = Convert.ToInt16(strArrayMsgParts[0]);
                nInstType = Convert.ToInt16(strArrayMsgParts[1]);
                nContractType = Convert.ToInt16(strArrayMsgParts[2]);
                nStudyType = Convert.ToInt16(strArrayMsgParts[3]);
                nMovingAvgType = Convert.ToInt16(strArrayMsgParts[4]);
                nDataDurationPeriod = Convert.ToInt16(strArrayMsgParts[5]);
                nPeriod = Convert.ToInt16(strArrayMsgParts[6]);
                nStochasticPeriod = Convert.ToInt16(strArrayMsgParts[7]);
                nSmoothPeriod = Convert.ToInt16(strArrayMsgParts[8]);
                nOverBoughtSold = Convert.ToInt16(strArrayMsgParts[9]);
                dzPercent = Convert.ToDouble(strArrayMsgParts[10]);
                nConditionType = Convert.ToInt16(strArrayMsgParts[11]);
                nQueryIndicator = Convert.ToInt16(strArrayMsgParts[12]);
                nNoOfBars = Convert.ToInt16(strArrayMsgParts[13]);

                //For Stop Broad Casting of data
                TickerPlant_QueryModule.tagInfoFeedStochasticCntrlBCastReqMsg InfoFeedStochasticCntrlBCastReqMsg = new TickerPlant_QueryModule.tagInfoFeedStochasticCntrlBCastReqMsg();
                TickerPlant_QueryModule.tagInfoFeedStochasticProfileReq InfoFeedStochasticProfileReq = new TickerPlant_QueryModule.tagInfoFeedStochasticProfileReq();
                InfoFeedStochasticCntrlBCastReqMsg.StochasticProfileReq = new TickerPlant_QueryModule.tagInfoFeedStochasticProfileReq[50];
                InfoFeedStochasticCntrlBCastReqMsg.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();
                InfoFeedStochasticCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = nSegMentId;
                InfoFeedStochasticCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = nInstType;
                // 10187 marks this as the Stochastic stop; otherwise the message is built exactly
                // as in ProcessQMCntrlBCastReqStochastic.
                InfoFeedStochasticCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10187;

                InfoFeedStochasticCntrlBCastReqMsg.NoOfRecords = 1;
                // Same length rule: whole message minus 50 records plus NoOfRecords, here 1.
                InfoFeedStochasticCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = (short)(Marshal.SizeOf(InfoFeedStochasticCntrlBCastReqMsg) -
                        50 * Marshal.SizeOf(InfoFeedStochasticProfileReq) +
                        InfoFeedStochasticCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(InfoFeedStochasticProfileReq));

                InfoFeedStochasticCntrlBCastReqMsg.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);

                InfoFeedStochasticProfileReq.QueryIndicator = nQueryIndicator;
                InfoFeedStochasticProfileReq.RequestedSegmentId = nSegMentId;
                InfoFeedStochasticProfileReq.RequestedInstrumentType = nInstType;
                InfoFeedStochasticProfileReq.ContractType = nContractType;
                InfoFeedStochasticProfileReq.StudyType = nStudyType;
                InfoFeedStochasticProfileReq.MovingAvgType = nMovingAvgType;
                InfoFeedStochasticProfileReq.DataDurationPeriod = nDataDurationPeriod;
                InfoFeedStochasticProfileReq.Period = nPeriod;
                InfoFeedStochasticProfileReq.StochasticPeriod = nStochasticPeriod;
                InfoFeedStochasticProfileReq.SmoothPeriod = nSmoothPeriod;
                InfoFeedStochasticProfileReq.OverBoughtSold = nOverBoughtSold;
                InfoFeedStochasticProfileReq.zPercent = dzPercent;
                InfoFeedStochasticProfileReq.ConditionType = nConditionType;
                InfoFeedStochasticProfileReq.NoOfBars = nNoOfBars;
                InfoFeedStochasticProfileReq.UniqueRequestNo = nNewRequestNumber;

                InfoFeedStochasticCntrlBCastReqMsg.StochasticProfileReq[0] = InfoFeedStochasticProfileReq;

                Byte[] aBuffer = new Byte[InfoFeedStochasticCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(InfoFeedStochasticCntrlBCastReqMsg, ref aBuffer))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqStochastic()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
                    return -1;
                }

                int nTargetId;
                nTargetId = 100;
                // With a closed connection nothing is sent, yet 0 is returned after the monitor
                // has already been updated for this key.
                if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == 1)
                {
                    if (-1 == SendMessageToCommCliInterface(nTargetId, aBuffer, aBuffer.Length))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqStochastic()", "SendMessageToCommCliInterface() Failed.", 1);
                        return -1;
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqStochastic()", objException.Message, 1);
                return -1;
            }
            // 0 on a zero counter, a send or a closed connection; -1 on a monitor, parse,
            // conversion or send failure.
            return 0;
        }

        //********** Start Of Function ProcessQMCntrlBCastReqKeltner() *************/
        /// <summary>
        /// This function is called from DDEMessageProcess,when querymodule send indicated to  
        /// start BroadCast.
        /// </summary>
        /// <param name="f_strKey"></param>: key value
        /// <returns></returns> 	:0 for success and negative value for failure
        private short ProcessQMCntrlBCastReqKeltner(string f_strKey)
        {
            try
            {
                // Same privilege gate as the Stochastic start: a denied user gets 0, and the
                // monitor is never called.
                if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(19, 14))
                {
                    return 0;
                }
                short nSegMentId = 0;
                short nInstType = 0;
                short nContractType = 0;
                short nStudyType = 0;
                short nMovingAvgType = 0;
                short nDataDurationPeriod = 0;
                short nPeriod = 0;
                short nFactor = 0;
                double dValue = 0;
                double dzPercent = 0;
                short nConditionType = 0;
                short nQueryIndicator = 0;
                short nNoOfBars = 1;

                short nNewRequestNumber = 0;

                string strKey = f_strKey;
                short nCounterExists = 0;
                nCounterExists = 0;
                //check and update request number

                if (!m_bIsQueryReconnectingReq && -1 == m_objStrategyBCastMonitor.CheckAndAddCondInstances(strKey, ref nCounterExists))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqKeltner()", " CheckAndAddCondInstances() Failed.", 1);
                    return -1;
                }

                // Reached with a zero counter from registration, or every time while reconnecting,
                // because the registration call is skipped then.
                if (nCounterExists == 0)
                {
                    // Keltner keys have 13 fields: 0 segment, 1 instrument type, 2 contract type,
                    // 3 study type, 4 data duration period, 5 moving-average type, 6 period, 7
                    // factor, 8 value (double), 9 z percent (double), 10 condition type, 11 query
                    // indicator, 12 number of bars.
                    string[] strArrayMsgParts = strKey.Split('|');
                    nSegMentId = Convert.ToInt16(strArrayMsgParts[0]);
                    nInstType = Convert.ToInt16(strArrayMsgParts[1]);
                    nContractType = Convert.ToInt16(strArrayMsgParts[2]);
                    nStudyType = Convert.ToInt16(strArrayMsgParts[3]);
                    // Index 5 feeds the moving-average type and index 4 the data duration period,
                    // the reverse of the Stochastic key. The Keltner stop reads them the same way,
                    // so start and stop records agree.
                    nMovingAvgType = Convert.ToInt16(strArrayMsgParts[5]);
                    nDataDurationPeriod = Convert.ToInt16(strArrayMsgParts[4]);
                    nPeriod = Convert.ToInt16(strArrayMsgParts[6]);
                    // Factor is parsed as a short, so a fractional factor such as 1.5 throws
                    // FormatException and ends the call with -1.
                    nFactor = Convert.ToInt16(strArrayMsgParts[7]);
                    dValue = Convert.ToDouble(strArrayMsgParts[8]);
                    dzPercent = Convert.ToDouble(strArrayMsgParts[9]);
                    nConditionType = Convert.ToInt16(strArrayMsgParts[10]);
                    nQueryIndicator = Convert.ToInt16(strArrayMsgParts[11]);
                    nNoOfBars = Convert.ToInt16(strArrayMsgParts[12]);

                    if (0 == m_objStrategyBCastMonitor.IsQueryIndexExist(strKey))
                    {
                        // New keys take the next m_nQMIndexCode, the same counter the Stochastic
                        // start advances, so both study types draw numbers from one sequence.
                        nNewRequestNumber = m_nQMIndexCode = (short)(m_nQMIndexCode + 1);
                    }
                    else
                    {
                        nNewRequestNumber = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);
                    }

                    //Broad casting Keltner condition data
                    TickerPlant_QueryModule.tagInfoFeedKeltnerCntrlBCastReqMsg InfoFeedKeltnerCntrlBCastReqMsg = new TickerPlant_QueryModule.tagInfoFeedKeltnerCntrlBCastReqMsg();
                    TickerPlant_QueryModule.tagInfoFeedKeltnerProfileReq InfoFeedKeltnerProfileReq = new TickerPlant_QueryModule.tagInfoFeedKeltnerProfileReq();
                    InfoFeedKeltnerCntrlBCastReqMsg.KeltnerProfileReq = new TickerPlant_QueryModule.tagInfoFeedKeltnerProfileReq[50];
                    InfoFeedKeltnerCntrlBCastReqMsg.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();
                    InfoFeedKeltnerCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = nSegMentId;
                    InfoFeedKeltnerCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = nInstType;
                    // Keltner start requests use message code 10218; the stop uses 10219.
                    InfoFeedKeltnerCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10218;

                    InfoFeedKeltnerCntrlBCastReqMsg.NoOfRecords = 1;
                    // Only the record type differs from the other handlers; the length still
                    // counts one record out of 50.
                    InfoFeedKeltnerCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = (short)(Marshal.SizeOf(InfoFeedKeltnerCntrlBCastReqMsg) -
                            50 * Marshal.SizeOf(InfoFeedKeltnerProfileReq) +
                            InfoFeedKeltnerCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(InfoFeedKeltnerProfileReq));

                    InfoFeedKeltnerCntrlBCastReqMsg.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);

                    InfoFeedKeltnerProfileReq.QueryIndicator = nQueryIndicator;
                    InfoFeedKeltnerProfileReq.RequestedSegmentId = nSegMentId;
                    InfoFeedKeltnerProfileReq.RequestedInstrumentType = nInstType;
                    InfoFeedKeltnerProfileReq.ContractType = nContractType;
                    InfoFeedKeltnerProfileReq.StudyType = nStudyType;
                    InfoFeedKeltnerProfileReq.MovingAvgType = nMovingAvgType;
                    InfoFeedKeltnerProfileReq.ConditionType = nConditionType;
                    InfoFeedKeltnerProfileReq.DataDurationPeriod = nDataDurationPeriod;
                    InfoFeedKeltnerProfileReq.Period = nPeriod;
                    InfoFeedKeltnerProfileReq.Factor = nFactor;
                    InfoFeedKeltnerProfileReq.Value = dValue;
                    InfoFeedKeltnerProfileReq.UniqueRequestNo = nNewRequestNumber;
                    InfoFeedKeltnerProfileReq.zPercent = dzPercent;
                    InfoFeedKeltnerProfileReq.NoOfBars = nNoOfBars;

                    InfoFeedKeltnerCntrlBCastReqMsg.KeltnerProfileReq[0] = InfoFeedKeltnerProfileReq;

                    Byte[] aBuffer = new Byte[InfoFeedKeltnerCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                    if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(InfoFeedKeltnerCntrlBCastReqMsg, ref aBuffer))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqKeltner()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
                        return -1;
                    }

                    int nTargetId;
                    nTargetId = 100;
                    // As in the Stochastic start, a closed connection skips the send, but the
                    // query-index update below still runs.
                    if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == 1)
                    {
                        if (-1 == SendMessageToCommCliInterface(nTargetId, aBuffer, aBuffer.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqKeltner()", "SendMessageToCommCliInterface() Failed.", 1);
                            return -1;
                        }
                    }

                    // check for add the counter and broadcast control request
                    if (-1 == m_objStrategyBCastMonitor.CheckAndAddQueryIndexHash(strKey, m_nQMIndexCode))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqKeltner()", " CheckAndAddQueryIndexHash() Failed.", 1);
                        return -1;
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqKeltner()", objException.Message, 1);
                return -1;
            }

            // Return values follow the Stochastic start: 0 for denial, a nonzero counter or
            // completion, and -1 for any failure.
            return 0;
        }//********** End Of Function ProcessQMCntrlBCastReqKeltner() ***************/

        //********** Start Of Function ProcessQMDeleteBCastReqKeltner() *************/
        /// <summary>
        /// This function is called from DDEMessageProcess,when querymodule send indicated to stop BroadCast.
        /// </summary>
        /// <param name="f_strKey"></param>
        /// <returns></returns> :0 for success and negative value for failure

        private short ProcessQMDeleteBCastReqKeltner(string f_strKey)
        {
            try
            {

                short nSegMentId = 0;
                short nInstType = 0;
                short nContractType = 0;
                short nStudyType = 0;
                short nMovingAvgType = 0;
                short nDataDurationPeriod = 0;
                short nPeriod = 0;
                short nFactor = 0;
                // nValue and zPercent are doubles and receive key fields 8 and 9.
                double nValue = 0;
                double zPercent =0;
                short nConditionType = 0;
                short nQueryIndicator = 0;
                short nNoOfBars = 0;

                short nNewRequestNumber = 0;

                string strKey = f_strKey;

                short nCounterExists = 0;
                nNoOfBars = 1;
                // On this stop path the monitor's counter is updated first and decides whether the
                // 10219 request is sent. There is no privilege check.
                if (-1 == m_objStrategyBCastMonitor.CheckAndDeleteCondInstances(strKey, ref nCounterExists))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqKeltner()", " CheckAndDeleteCondInstances() Failed.", 1);
                    return -1;
                }

                if (nCounterExists == 0)
                {
                    return 0;
                }

                // The request number comes from the monitor's record for the key, not from
                // m_nQMIndexCode.
                nNewRequestNumber = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);

                // Parsed with the same 13-field layout as the Keltner start, including the swapped
                // positions 4 and 5, so each record field gets the same key field as on start.
                string[] strArrayMsgParts = strKey.Split('|');
                nSegMentId = Convert.ToInt16(strArrayMsgParts[0]);
                nInstType = Convert.ToInt16(strArrayMsgParts[1]);
                nContractType = Convert.ToInt16(strArrayMsgParts[2]);
                nStudyType = Convert.ToInt16(strArrayMsgParts[3]);
                nMovingAvgType = Convert.ToInt16(strArrayMsgParts[5]);
                nDataDurationPeriod = Convert.ToInt16(strArrayMsgParts[4]);
                nPeriod = Convert.ToInt16(strArrayMsgParts[6]);
                nFactor = Convert.ToInt16(strArrayMsgParts[7]);
                nValue = Convert.ToDouble(strArrayMsgParts[8]);
                nConditionType = Convert.ToInt16(strArrayMsgParts[10]);
                nQueryIndicator = Convert.ToInt16(strArrayMsgParts[11]);
                // z percent is read after the condition type and query indicator but still from
                // index 9, so the result equals in-order parsing.
                zPercent = Convert.ToDouble(strArrayMsgParts[9]);
                nNoOfBars = Convert.ToInt16(strArrayMsgParts[12]);

                //For Stop Broad Casting of data
                TickerPlant_QueryModule.tagInfoFeedKeltnerCntrlBCastReqMsg InfoFeedKeltnerCntrlBCastReqMsg = new TickerPlant_QueryModule.tagInfoFeedKeltnerCntrlBCastReqMsg();
                TickerPlant_QueryModule.tagInfoFeedKeltnerProfileReq InfoFeedKeltnerProfileReq = new TickerPlant_QueryModule.tagInfoFeedKeltnerProfileReq();
                InfoFeedKeltnerCntrlBCastReqMsg.KeltnerProfileReq = new TickerPlant_QueryModule.tagInfoFeedKeltnerProfileReq[50];
                InfoFeedKeltnerCntrlBCastReqMsg.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();
                InfoFeedKeltnerCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = nSegMentId;
                InfoFeedKeltnerCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = nInstType;
                // 10219 marks the Keltner stop; the rest of the message is built as in
                // ProcessQMCntrlBCastReqKeltner.
                InfoFeedKeltnerCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10219;

                InfoFeedKeltnerCntrlBCastReqMsg.NoOfRecords = 1;
                // Same length rule: whole message minus 50 records plus NoOfRecords, here 1.
                InfoFeedKeltnerCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = (short)(Marshal.SizeOf(InfoFeedKeltnerCntrlBCastReqMsg) -
                        50 * Marshal.SizeOf(InfoFeedKeltnerProfileReq) +
                        InfoFeedKeltnerCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(InfoFeedKeltnerProfileReq));

                InfoFeedKeltnerCntrlBCastReqMsg.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);

                InfoFeedKeltnerProfileReq.QueryIndicator = nQueryIndicator;
                InfoFeedKeltnerProfileReq.RequestedSegmentId = nSegMentId;
                InfoFeedKeltnerProfileReq.RequestedInstrumentType = nInstType;
                InfoFeedKeltnerProfileReq.ContractType = nContractType;
                InfoFeedKeltnerProfileReq.StudyType = nStudyType;
                InfoFeedKeltnerProfileReq.MovingAvgType = nMovingAvgType;
                InfoFeedKeltnerProfileReq.ConditionType = nConditionType;
                InfoFeedKeltnerProfileReq.DataDurationPeriod = nDataDurationPeriod;
                InfoFeedKeltnerProfileReq.Period = nPeriod;
                InfoFeedKeltnerProfileReq.Factor = nFactor;
                InfoFeedKeltnerProfileReq.Value = nValue;
                InfoFeedKeltnerProfileReq.UniqueRequestNo = nNewRequestNumber;
                InfoFeedKeltnerProfileReq.zPercent = zPercent;
                InfoFeedKeltnerProfileReq.NoOfBars = nNoOfBars;

                InfoFeedKeltnerCntrlBCastReqMsg.KeltnerProfileReq[0] = InfoFeedKeltnerProfileReq;

                Byte[] aBuffer = new Byte[InfoFeedKeltnerCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                // A conversion failure returns -1 after the monitor has already been updated for
                // this key.
                if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(InfoFeedKeltnerCntrlBCastReqMsg, ref aBuffer))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqKeltner()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
                    return -1;
                }

                int nTargetId;
                nTargetId = 100;
                // With the connection closed the stop is not sent and 0 is returned, although the
                // monitor has already been updated.
                if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == 1)
                {
                    if (-1 == SendMessageToCommCliInterface(nTargetId, aBuffer, aBuffer.Length))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqKeltner()", "SendMessageToCommCliInterface() Failed.", 1);
                        return -1;
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqKeltner()", objException.Message, 1);
                return -1;
            }
            // Returns 0 on a zero counter, a send or a closed connection, and -1 on any monitor,
            // parse, conversion or send failure.
            return 0;
        }
    }
}
