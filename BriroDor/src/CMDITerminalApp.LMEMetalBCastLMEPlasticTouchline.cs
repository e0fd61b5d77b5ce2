/*
 * Builds and sends LME metal broadcast subscribe and delete requests to the server, and feeds LME
 * plastic touchline data to open terminal windows. The two metal routines walk their input lists
 * and ask the shared control-broadcast monitor which scrips still need a request. They pack up to
 * 20 records per message and send each batch on the server queue only while the connection is
 * open. For on-demand type 3 requests they call each other: a subscribe can first release an
 * existing subscription, and a delete can re-request remaining instances, with m_bIsMDAddSent set
 * around the nested delete to change its path. Both share the processed, sent and market-watch
 * counters, which drive a 100 ms pause after every 20 queued records while items remain.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;

using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_Global;

namespace BriroDor
{
	/// <summary>
	/// This is the main UI used by the terminal for all the window related functions
	/// </summary>
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
        //************************************************
        //This section is help to Process all LME Request
        //************************************************
        
        #region LME Request
        
        #region Control BCast Request
        private short ProcessLMEMetalCntrlBCast(ArrayList f_objLMEMetalTouchlineProfileData, short f_nControlBCastType)
        {
            // A user without LME metal privileges gets 0, the success code, so callers see no
            // error and nothing is sent.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CONTRIBUTOR_GROUP_ID_VALUES.CONTRIBUTOR_GROUP_ID_LME, (short)TickerPlant_LME.INSTRUMENT_TYPES_UNION_VALUES.INSTRUMENT_TYPE_METAL) == 0)
            {
                return 0;
            }
            // nLoopIndex counts every input item, while nTouchlineIndex counts only the records
            // placed in the current batch; the two differ whenever a scrip is skipped.
            int nLoopIndex = 0;
            int nTouchlineIndex = 0;
            // nSize is read once and compared with nLoopIndex to detect the last item, which
            // forces a partial batch to be flushed.
            int nSize = f_objLMEMetalTouchlineProfileData.Count;
            Int16 nBCastNotSent = 0;
            // One message object is reused for every batch; its header and record array are
            // rebuilt whenever a new batch starts.
            TickerPlant_LME.tagInfoFeedLMEMetalCntrlBCastReqMsg objLMEMetalCntrlBCastReq = new TickerPlant_LME.tagInfoFeedLMEMetalCntrlBCastReqMsg();
            TickerPlant_LME.tagInfoFeedLMEMetalProfileReq objLMEMetalProfileReq = new TickerPlant_LME.tagInfoFeedLMEMetalProfileReq();

            foreach (object objItem in f_objLMEMetalTouchlineProfileData)
            {
                // Incremented for every item, sent or skipped, and also by the nested calls
                // between the two routines, so the throttle check below compares it against the
                // shared total.
                m_nBCastProcessedItems++;
                objLMEMetalProfileReq = (TickerPlant_LME.tagInfoFeedLMEMetalProfileReq)objItem;
                // A batch index of zero means this is the first record of a new batch, so a fresh
                // header and a 50-slot record array are created.
                if (nTouchlineIndex == 0)
                {
                    objLMEMetalCntrlBCastReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    objLMEMetalCntrlBCastReq.InfoFeedMsgHeader.InstrumentType = (short)TickerPlant_LME.INSTRUMENT_TYPES_UNION_VALUES.INSTRUMENT_TYPE_METAL; // 1
                    objLMEMetalCntrlBCastReq.InfoFeedMsgHeader.SegmentId = (short)CONTRIBUTOR_GROUP_ID_VALUES.CONTRIBUTOR_GROUP_ID_LME;// 7
                    // Type 3 requests carry the delete message code, while all other types carry
                    // the control code.
                    if (f_nControlBCastType == 3)
                    {
                        objLMEMetalCntrlBCastReq.InfoFeedMsgHeader.MsgCode = (short)TickerPlant_NSE.MBPMSG_TYPE.ALL_DEL_BCAST_ON_DEM_LME_METAL_MSG;
                    }
                    else
                    {
                        objLMEMetalCntrlBCastReq.InfoFeedMsgHeader.MsgCode = (short)TickerPlant_NSE.MBPMSG_TYPE.ALL_CNTRL_BCAST_ON_DEM_LME_METAL_MSG;
                    }
                    // Capacity is 50 but a batch is flushed at 20, so at most 20 slots are filled;
                    // the message length calculation below subtracts these 50 slots.
                    objLMEMetalCntrlBCastReq.LMEMetalProfileReq = new TickerPlant_LME.tagInfoFeedLMEMetalProfileReq[50];
                }
                string strKey = "";
                // The lookup key is built from the LME group, the metal instrument type, the FT
                // code and the exchange symbol; when such a key is passed to the delete routine,
                // it is split on '|' and read by field position.
                if (-1 == TickerPlant_LME.CLMEMetalTouchlineDetail.CreateKey((short)CONTRIBUTOR_GROUP_ID_VALUES.CONTRIBUTOR_GROUP_ID_LME, (short)TickerPlant_LME.INSTRUMENT_TYPES_UNION_VALUES.INSTRUMENT_TYPE_METAL, objLMEMetalProfileReq.FTCode, objLMEMetalProfileReq.ExchangeSymbol, ref strKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEMetalCntrlBCast()", "CLMEMetalTouchlineDetail.CreateKey() Failed", (short)TRACE_FLAG.TRACE_ERROR);
                    // A key failure abandons the whole list: records gathered in the current
                    // unsent batch are dropped, while earlier batches have already gone out.
                    return -1;
                }
                // For fixed-instance and type 3 requests, a scrip not yet held as a fixed
                // broadcast counts toward the market-watch total.
                if (f_nControlBCastType == (short)CControlBCastMonitor.BCAST_TYPE.BCAST_ONLY_FIXED_INSTANCES || f_nControlBCastType == 3)
                {
                    if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()) == 0)
                    {
                        m_nBCastSentForMarketWatch++;
                    }
                }
                // Reset for each item so a skip decided for one scrip does not carry into the
                // next.
                nBCastNotSent = 0;
                // For type 3, a tracked scrip with no market depth instances first has its
                // existing fixed or non-fixed subscription released through a nested delete call,
                // before new instances are added.
                if (f_nControlBCastType == 3)
                {
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strKey.Trim()))
                    {
                        CControlBCastDetail Temp = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strKey];
                        //To avoid duplicate Cntrl BCast Request for the delete BCast request
                        int nTempSize = 0;
                        Temp.GetMarketDepthInstancesCount(ref nTempSize);
                        if (nTempSize == 0)
                        {
                            if (!m_objHashAppliedBCastKeys.ContainsKey(strKey))
                            {
                                // The key is recorded in the applied-keys table only once,
                                // whatever the number of passes.
                                m_objHashAppliedBCastKeys.Add(strKey, strKey);
                            }
                            if (Temp != null)
                            {
                                // Fixed instances take priority: the non-fixed count is checked
                                // only when there are no fixed instances.
                                Temp.GetFixedInstancesCount(ref nTempSize);
                                if (nTempSize > 0)
                                {
                                    ArrayList objArraList = new ArrayList();
                                    objArraList.Add(strKey);
                                    // Setting m_bIsMDAddSent makes the nested delete call bypass
                                    // its own instance bookkeeping and just pack the record and
                                    // drop the cached touchline data. It is cleared right after,
                                    // so later delete calls take the normal path.
                                    m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                    ProcessLMEMetalDelBCastRequest(objArraList, (short)CControlBCastMonitor.BCAST_TYPE.BCAST_ONLY_FIXED_INSTANCES);
                                    // With exactly one fixed instance, the market-watch count is
                                    // raised here, which balances the decrement the nested delete
                                    // can make when it finds the last fixed instance.
                                    if (nTempSize == 1)
                                    {
                                        m_nBCastSentForMarketWatch++;
                                    }
                                    m_objControlBCastMonitor.m_bIsMDAddSent = false;
                                }
                                else
                                {
                                    Temp.GetNonFixedInstancesCount(ref nTempSize);
                                    if (nTempSize > 0)
                                    {
                                        ArrayList objArraList = new ArrayList();
                                        objArraList.Add(strKey);

                                        m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                        ProcessLMEMetalDelBCastRequest(objArraList, (short)CControlBCastMonitor.BCAST_TYPE.BCAST_ONLY_NON_FIXED_INSTANCES);
                                        m_objControlBCastMonitor.m_bIsMDAddSent = false;
                                    }
                                }
                            }//if (Temp != null)
                        }//if (nTempSize == 0)
                    }

                    // For type 3 the monitor decides, through nBCastNotSent, whether this scrip
                    // still needs a request; a failure ends the whole call with -1.
                    if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, (short)LORVADEX_WINDOWS.MARKET_DEPTH, ref nBCastNotSent))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEMetalCntrlBCast()", (String)" CheckAndAddScripInstances() Failed.", (short)TickerPlant_Global.HTTP_API_CONTROL_VALUES.HTTP_API_CONTROL_VALUE_TRACE_ERRORS);
                        return -1;
                    }
                }
                // For fixed and non-fixed requests the instance is added first. The scrip is then
                // left out of the batch whenever it already has any market depth instances,
                // regardless of what CheckAndAddScripInstances returned.
                if (f_nControlBCastType == (short)CControlBCastMonitor.BCAST_TYPE.BCAST_ONLY_NON_FIXED_INSTANCES || f_nControlBCastType == (short)CControlBCastMonitor.BCAST_TYPE.BCAST_ONLY_FIXED_INSTANCES)
                {
                    if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, (short)LORVADEX_WINDOWS.MARKET_DEPTH, ref nBCastNotSent))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEMetalCntrlBCast()", "CheckAndAddScripInstances() Failed.", (short)TickerPlant_Global.HTTP_API_CONTROL_VALUES.HTTP_API_CONTROL_VALUE_TRACE_ERRORS);
                        return -1; 
                    }
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strKey.Trim()))
                    {
                        CControlBCastDetail Temp = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strKey.Trim()];
                        int nTempSize = 0;
                        Temp.GetMarketDepthInstancesCount(ref nTempSize);
                        if (nTempSize > 0)
                        {
                            nBCastNotSent = 1;
                        }
                    }
                }
                // Only scrips that pass the checks are copied into the next free slot, with the
                // symbol placed in a fresh MAX_EXCH_SYMBOL_SIZE buffer whose unused bytes stay
                // zero.
                if (nBCastNotSent == 0)
                {
                    objLMEMetalCntrlBCastReq.LMEMetalProfileReq[nTouchlineIndex].FTCode = objLMEMetalProfileReq.FTCode;
                    objLMEMetalCntrlBCastReq.LMEMetalProfileReq[nTouchlineIndex].ExchangeSymbol = new byte[TickerPlant_Global.Global.MAX_EXCH_SYMBOL_SIZE];
                    Buffer.BlockCopy(objLMEMetalProfileReq.ExchangeSymbol, 0, objLMEMetalCntrlBCastReq.LMEMetalProfileReq[nTouchlineIndex].ExchangeSymbol, 0, objLMEMetalProfileReq.ExchangeSymbol.Length);
                    nTouchlineIndex++;
                    // m_nBCastSentItems counts queued records for the throttle below, not
                    // confirmed sends.
                    m_nBCastSentItems++;
                }
                nLoopIndex++;

                // A batch is flushed at 20 records or after the last input item; with 45 sendable
                // items, batches of 20, 20 and 5 go out.
                if ((nTouchlineIndex >= 20) || (nLoopIndex >= nSize))
                {
                    // If every scrip in a final pass was skipped, the index is still 0 and no
                    // empty message is sent.
                    if (nTouchlineIndex > 0)
                    {
                        objLMEMetalCntrlBCastReq.NoOfRecords = nTouchlineIndex;
                        // The length leaves out unused record slots: full struct size, minus 50
                        // record sizes, plus NoOfRecords record sizes. With struct size S and
                        // record size R, a batch of 5 gives S - 50R + 5R = S - 45R bytes.
                        objLMEMetalCntrlBCastReq.InfoFeedMsgHeader.MsgLength = (Marshal.SizeOf(new TickerPlant_LME.tagInfoFeedLMEMetalCntrlBCastReqMsg()) - ((50) * (Marshal.SizeOf(new TickerPlant_LME.tagInfoFeedLMEMetalProfileReq())))) + (objLMEMetalCntrlBCastReq.NoOfRecords * Marshal.SizeOf(new TickerPlant_LME.tagInfoFeedLMEMetalProfileReq()));
                        // The output buffer is sized to exactly that computed length.
                        byte[] btCntrlInfoArray = new byte[objLMEMetalCntrlBCastReq.InfoFeedMsgHeader.MsgLength];
                        
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objLMEMetalCntrlBCastReq, ref btCntrlInfoArray))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEMetalCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", (short)TRACE_FLAG.TRACE_ERROR);
                            return -1;
                        }

                        int nServerQID = (int)TickerPlant_Global.MESSAGE_TYPE.FO_SERVER_QID;
                        // When the connection is not open the batch is neither sent nor logged,
                        // yet the index is still reset below, so those records are dropped without
                        // an error.
                        if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == (int)Global.CONNECTION)
                        {
                            if (-1 == SendMessageToCommCliInterface(nServerQID, btCntrlInfoArray, btCntrlInfoArray.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEMetalCntrlBCast()", "SendMessageToCommCliInterface() Failed.", (short)TRACE_FLAG.TRACE_ERROR);
                                return -1;
                            }
                        }
                    }
                    // Resetting the index makes the next item rebuild the header and record array.
                    nTouchlineIndex = 0;
                }
                // Once 20 records have been queued and the overall total still exceeds the
                // processed count, the calling thread pauses 100 ms and the count restarts. With a
                // total of 100 items, pauses come after 20, 40, 60 and 80 but not after 100.
                if ((m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems) && (m_nBCastSentItems >= 20))
                {
                    Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }
            // Returns 0 even when batches were skipped because the connection was closed.
            return 0;

        }
        #endregion //Control BCast Request
        #region  Delete BCast
        /// <summary>
        /// This function is used to process LME Metal Delete Request
        /// </summary>
        /// <returns>Returns 0 on success -1 on failure</returns>
        private Int16 ProcessLMEMetalDelBCastRequest(ArrayList f_objLMEMetalArrayList, short f_nControlBCastType)
        {
            // A null list is logged and rejected with -1 before the privilege check; an empty list
            // sends nothing and returns 0.
            if (f_objLMEMetalArrayList == null)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEMetalDelBCastRequest()", "ArrayList Evaluation Failed.", (short)TRACE_FLAG.TRACE_ERROR);
                return -1;
            }
            // Without LME metal privileges nothing is deleted and 0 is returned.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CONTRIBUTOR_GROUP_ID_VALUES.CONTRIBUTOR_GROUP_ID_LME, (short)TickerPlant_LME.INSTRUMENT_TYPES_UNION_VALUES.INSTRUMENT_TYPE_METAL) == 0)
            {
                return 0;
            }

            // nLoopIndex drives the loop, while nTouchlineIndex selects the list item and detects
            // the last one; both advance once per item. nBCastedSize counts records in the current
            // outgoing batch.
            int nLoopIndex = 0;
            int nTouchlineIndex = 0;
            int nBCastedSize = 0;
            int nSize = 0;
            nSize = f_objLMEMetalArrayList.Count;
            TickerPlant_LME.tagInfoFeedLMEMetalCntrlBCastReqMsg objLMEMetalCntrlBCastReqMsg = new TickerPlant_LME.tagInfoFeedLMEMetalCntrlBCastReqMsg();
            for (nLoopIndex = 0; nLoopIndex < nSize; nLoopIndex++)
            {
                string[] saRequestMsg;
                // Each item's text is used as a key. Wherever its fields are read below, it must
                // have at least four '|'-separated fields, with a numeric FT code at index 2 and
                // the exchange symbol at index 3.
                string strKey = f_objLMEMetalArrayList[nTouchlineIndex].ToString();
                string strTemp = strKey;
                saRequestMsg = strTemp.Split('|');
                m_nBCastProcessedItems++;

                // A new batch starts with a fresh message object whose record array holds 50
                // slots.
                if (nBCastedSize == 0)
                {
                    objLMEMetalCntrlBCastReqMsg = new TickerPlant_LME.tagInfoFeedLMEMetalCntrlBCastReqMsg();
                    objLMEMetalCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = (short)TickerPlant_LME.INSTRUMENT_TYPES_UNION_VALUES.INSTRUMENT_TYPE_METAL;//1;
                    objLMEMetalCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = (short)CONTRIBUTOR_GROUP_ID_VALUES.CONTRIBUTOR_GROUP_ID_LME; //7;

                    // BCAST_ALL_INSTANCES gets the delete message code. Every other type,
                    // including the fixed and non-fixed types used by the nested release calls,
                    // gets the control code.
                    if (f_nControlBCastType == (short)CControlBCastMonitor.BCAST_TYPE.BCAST_ALL_INSTANCES)
                    {
                        objLMEMetalCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (short)TickerPlant_NSE.MBPMSG_TYPE.ALL_DEL_BCAST_ON_DEM_LME_METAL_MSG;
                    }
                    else
                    {
                        objLMEMetalCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (short)TickerPlant_NSE.MBPMSG_TYPE.ALL_CNTRL_BCAST_ON_DEM_LME_METAL_MSG;
                    }
                    objLMEMetalCntrlBCastReqMsg.LMEMetalProfileReq = new TickerPlant_LME.tagInfoFeedLMEMetalProfileReq[50];
                }
                // For fixed-instance and type 3 requests, removing the last fixed instance of a
                // scrip lowers the market-watch count.
                if (f_nControlBCastType == (short)CControlBCastMonitor.BCAST_TYPE.BCAST_ONLY_FIXED_INSTANCES || f_nControlBCastType == 3)
                {
                    if (m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strKey) == 1)
                    {
                        m_nBCastSentForMarketWatch--;
                    }
                }
                #region "BCast_ONLY_FIXED_INSTANCES"
                // Set to 1 by CheckAndDeleteScripInstances when the scrip leaves the broadcast
                // entirely; that value decides below whether a delete record is packed.
                Int16 nIsCmpltScripBCasted = 0;
                // Fixed-instance and type 2 requests normally let the monitor remove the instance.
                // When the subscribe routine's nested call has set m_bIsMDAddSent, the monitor is
                // bypassed and the record is packed directly.
                if (f_nControlBCastType == (short)CControlBCastMonitor.BCAST_TYPE.BCAST_ONLY_FIXED_INSTANCES || f_nControlBCastType == 2)
                {
                    if (m_objControlBCastMonitor.m_bIsMDAddSent != true)
                    {
                        if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strKey, f_nControlBCastType, ref nIsCmpltScripBCasted))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEMetalDelBCastRequest()", (String)" CheckAndDeleteScripInstances() Failed.", (short)TickerPlant_Global.HTTP_API_CONTROL_VALUES.HTTP_API_CONTROL_VALUE_TRACE_ERRORS);
                            return -1;
                        }
                    }
                    else
                    {
                        // Direct path: the key's symbol and FT code fill the next slot, and the
                        // cached metal touchline and additional record for that scrip are removed.
                        byte[] btExchangeSymbol;
                        btExchangeSymbol = System.Text.Encoding.ASCII.GetBytes(saRequestMsg[3]);
                        objLMEMetalCntrlBCastReqMsg.LMEMetalProfileReq[nBCastedSize].ExchangeSymbol = new byte[TickerPlant_Global.Global.MAX_EXCH_SYMBOL_SIZE];
                        objLMEMetalCntrlBCastReqMsg.LMEMetalProfileReq[nBCastedSize].FTCode = Convert.ToInt32(saRequestMsg[2]);
                        Buffer.BlockCopy(btExchangeSymbol, 0, objLMEMetalCntrlBCastReqMsg.LMEMetalProfileReq[nBCastedSize].ExchangeSymbol, 0, btExchangeSymbol.Length);
                        m_objLMEDataInfo.DeleteLMEMetalTouchlineInfo(Convert.ToInt32(saRequestMsg[2]), btExchangeSymbol);
                        m_objLMEDataInfo.DeleteLMEAdditionalRecord(Convert.ToInt32(saRequestMsg[2]), (int)TickerPlant_LME.INSTRUMENT_TYPES_UNION_VALUES.INSTRUMENT_TYPE_METAL, btExchangeSymbol);
                        // nIsCmpltScripBCasted stays 0 on this path, so the record is not packed a
                        // second time below.
                        nBCastedSize++;
                        m_nBCastSentItems++;
                    }
                }
                else if (f_nControlBCastType == 3)
                {
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strKey))
                    {
                        if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strKey, f_nControlBCastType, ref nIsCmpltScripBCasted))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEMetalDelBCastRequest()", "CheckAndDeleteScripInstances() Failed.", (short)TickerPlant_Global.HTTP_API_CONTROL_VALUES.HTTP_API_CONTROL_VALUE_TRACE_ERRORS);
                            return -1;
                        }
                        // If the scrip left the broadcast but fixed or non-fixed instances are
                        // still counted, a nested subscribe call requests them again, with fixed
                        // taking priority.
                        CControlBCastDetail Temp = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strKey];
                        int nTempSize = 0;
                        if ((nIsCmpltScripBCasted == 1) && (Temp != null))
                        {
                            int nTempSize1 = 0, nTempSize2 = 0;
                            Temp.GetFixedInstancesCount(ref nTempSize);
                            if (nTempSize > 0)
                            {
                                ArrayList objArraList = new ArrayList();
                                // The key fields are rebuilt into a profile record because the
                                // subscribe routine takes profile records, not keys.
                                TickerPlant_LME.tagInfoFeedLMEMetalProfileReq objLMEMetalProfileReq = new TickerPlant_LME.tagInfoFeedLMEMetalProfileReq();
                                string[] saDelIndex = strKey.Split('|');
                                Int32 nFtCode = Convert.ToInt32(saDelIndex[2]);
                                byte[] btExgSymbol = System.Text.Encoding.ASCII.GetBytes(saDelIndex[3]);
                                objLMEMetalProfileReq.FTCode = nFtCode;
                                objLMEMetalProfileReq.ExchangeSymbol = new byte[TickerPlant_Global.Global.MAX_EXCH_SYMBOL_SIZE];
                                Buffer.BlockCopy(btExgSymbol, 0, objLMEMetalProfileReq.ExchangeSymbol, 0, btExgSymbol.Length);
                                objArraList.Add(objLMEMetalProfileReq);
                                // Instance counts are captured before the nested call and passed
                                // to UpdateInstanceCount after it.
                                m_objControlBCastMonitor.GetInstanceCount(strKey, ref nTempSize1, ref nTempSize2);
                                ProcessLMEMetalCntrlBCast(objArraList, (short)CControlBCastMonitor.BCAST_TYPE.BCAST_ONLY_FIXED_INSTANCES);
                                // Lowers the market-watch count after the nested fixed request,
                                // which raises it when the key is not held as a fixed broadcast.
                                m_nBCastSentForMarketWatch--;
                                m_objControlBCastMonitor.UpdateInstanceCount(strKey, nTempSize1, nTempSize2);
                                // The key is recorded in the applied-keys table only once.
                                if (!m_objHashAppliedBCastKeys.ContainsKey(strKey))
                                {
                                    m_objHashAppliedBCastKeys.Add(strKey, strKey);
                                }
                            }
                            else
                            {
                                // Non-fixed instances are requested again only when no fixed ones
                                // remain; the market-watch count is left unchanged on this path.
                                Temp.GetNonFixedInstancesCount(ref nTempSize);
                                if (nTempSize > 0)
                                {
                                    ArrayList objArraList = new ArrayList();
                                    TickerPlant_LME.tagInfoFeedLMEMetalProfileReq objLMEMetalProfileReq = new TickerPlant_LME.tagInfoFeedLMEMetalProfileReq();
                                    string[] saDelIndex = strKey.Split('|');
                                    Int32 nFtCode = Convert.ToInt32(saDelIndex[2]);
                                    byte[] btExgSymbol = System.Text.Encoding.ASCII.GetBytes(saDelIndex[3]);
                                    objLMEMetalProfileReq.FTCode = nFtCode;
                                    objLMEMetalProfileReq.ExchangeSymbol = new byte[TickerPlant_Global.Global.MAX_EXCH_SYMBOL_SIZE];
                                    Buffer.BlockCopy(btExgSymbol, 0, objLMEMetalProfileReq.ExchangeSymbol, 0, btExgSymbol.Length);
                                    objArraList.Add(objLMEMetalProfileReq);
                                    m_objControlBCastMonitor.GetInstanceCount(strKey, ref nTempSize1, ref nTempSize2);
                                    ProcessLMEMetalCntrlBCast(objArraList, (short)CControlBCastMonitor.BCAST_TYPE.BCAST_ONLY_NON_FIXED_INSTANCES);
                                    m_objControlBCastMonitor.UpdateInstanceCount(strKey, nTempSize1, nTempSize2);
                                    if (!m_objHashAppliedBCastKeys.ContainsKey(strKey))
                                    {
                                        m_objHashAppliedBCastKeys.Add(strKey, strKey);
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion "BCast_ONLY_FIXED_INSTANCES"

                // A scrip that left the broadcast entirely gets a delete record in the next slot,
                // and its cached touchline and additional record are removed.
                if (nIsCmpltScripBCasted == 1)
                {
                    int nFtCode = Convert.ToInt32(saRequestMsg[2]);
                    byte[] btExchangeSymbolEns = new byte[21];
                    btExchangeSymbolEns = System.Text.Encoding.ASCII.GetBytes(saRequestMsg[3]);
                    objLMEMetalCntrlBCastReqMsg.LMEMetalProfileReq[nBCastedSize].ExchangeSymbol = new byte[TickerPlant_Global.Global.MAX_EXCH_SYMBOL_SIZE];
                    objLMEMetalCntrlBCastReqMsg.LMEMetalProfileReq[nBCastedSize].FTCode = nFtCode;
                    Buffer.BlockCopy(btExchangeSymbolEns, 0, objLMEMetalCntrlBCastReqMsg.LMEMetalProfileReq[nBCastedSize].ExchangeSymbol, 0, btExchangeSymbolEns.Length);

                    m_objLMEDataInfo.DeleteLMEMetalTouchlineInfo(nFtCode, btExchangeSymbolEns);
                    m_objLMEDataInfo.DeleteLMEAdditionalRecord(nFtCode, (int)TickerPlant_LME.INSTRUMENT_TYPES_UNION_VALUES.INSTRUMENT_TYPE_METAL, btExchangeSymbolEns);
                    nBCastedSize++;
                    m_nBCastSentItems++;
                }
                // nTouchlineIndex reaching nSize marks the last item, which flushes whatever the
                // batch holds.
                nTouchlineIndex++;
                // Same batching as the subscribe routine: up to 20 records per message plus a
                // final partial batch, and no message when nothing was packed.
                if ((nBCastedSize >= 20) || (nTouchlineIndex >= nSize))
                {
                    if (nBCastedSize > 0)
                    {
                        objLMEMetalCntrlBCastReqMsg.NoOfRecords = nBCastedSize;
                        // Same length formula as the subscribe routine: the struct size less its
                        // 50 record slots, plus one record size per packed record.
                        objLMEMetalCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = (Marshal.SizeOf(new TickerPlant_LME.tagInfoFeedLMEMetalCntrlBCastReqMsg()) - ((50) * (Marshal.SizeOf(new TickerPlant_LME.tagInfoFeedLMEMetalProfileReq())))) + (objLMEMetalCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new TickerPlant_LME.tagInfoFeedLMEMetalProfileReq()));
                        byte[] btCntrlInfoArray = new byte[objLMEMetalCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                        
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objLMEMetalCntrlBCastReqMsg, ref btCntrlInfoArray))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEMetalDelBCastRequest()", "ConvertHostMsgToNetworkMsg() Failed.", (short)TRACE_FLAG.TRACE_ERROR);
                            return -1;
                        }

                        int[] nServerQID = {(int)TickerPlant_Global.MESSAGE_TYPE.FO_SERVER_QID };
                        // A closed connection drops the batch without an error, and the batch
                        // count still resets.
                        if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == (int)Global.CONNECTION)
                        {
                            if (-1 == SendMessageToCommCliInterface(nServerQID[0], btCntrlInfoArray, btCntrlInfoArray.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEMetalDelBCastRequest()t", "SendMessageToCommCliInterface() Failed.", (short)TRACE_FLAG.TRACE_ERROR);
                                return -1;
                            }
                        }
                    }
                    // Reset so the next item starts a new message object.
                    nBCastedSize = 0;
                }
                // Uses the same counters and 100 ms pause as the subscribe routine, so records
                // queued by nested calls between the two count toward one throttle.
                if ((m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems) && (m_nBCastSentItems >= 20))
                {
                    Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }
            // Returns 0 when every item was handled, whether or not batches were actually sent.
            return 0;
        }
        #endregion //Delete BCast
        /// <summary>
        /// This Function is used to Process LME Plastic Touch line & profile ScripInfo .
        /// </summary>
        short ProcessLMEPlasticTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow, int f_nFtCode, byte[] f_btExchangeSymbol)
        {
            // Users without LME plastic privileges get 0, and no window is updated.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CONTRIBUTOR_GROUP_ID_VALUES.CONTRIBUTOR_GROUP_ID_LME, (short)TickerPlant_LME.INSTRUMENT_TYPES_UNION_VALUES.INSTRUMENT_TYPE_PLASTIC) == 0)
                return 0;
            Int16 nResult = (Int16)Global.TRUE;
            if (nResult == (Int16)Global.FALSE)
            {
                return 0;
            }
            // Both objects are filled from the LME data store for the given FT code and exchange
            // symbol.
            TickerPlant_LME.CTickerPlantLMEScripInfo objLMEScripInfo = new TickerPlant_LME.CTickerPlantLMEScripInfo();
            TickerPlant_LME.CTickerPlantLMETouchline objLMEPlasticTouchline = new TickerPlant_LME.CTickerPlantLMETouchline();
            
            m_objLMEDataInfo.GetLMEPlasticTouchLineInfo(f_nFtCode, f_btExchangeSymbol, objLMEPlasticTouchline);
            // The scrip info is required; without it the call fails with -1 before any window is
            // touched.
            if (-1 == m_objLMEDataInfo.GetLMEScripInfo((short)TickerPlant_LME.INSTRUMENT_TYPES_UNION_VALUES.INSTRUMENT_TYPE_PLASTIC, f_nFtCode, f_btExchangeSymbol, ref objLMEScripInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEPlasticTouchlineScrip()", " GetLMEPlasticScripInfo() Failed.", (short)TRACE_FLAG.TRACE_ERROR);
                return -1;
            }
            // When no stored touchline is found, the touchline is built from the scrip info: its
            // header, the touchline message code, and identifying and contract fields. The scrip's
            // last update time is placed in the last traded time field.
            if (-1 == m_objLMEDataInfo.GetLMEPlasticTouchLineInfo(f_nFtCode, f_btExchangeSymbol, objLMEPlasticTouchline))
            {
                objLMEPlasticTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = objLMEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                objLMEPlasticTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = objLMEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                objLMEPlasticTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (int)TickerPlant_LME.CLMEConstants.InfoFeedLMEMsgCode.INFOFEED_LME_TOUCHLINE_MSG_CODE;//1
                objLMEPlasticTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = objLMEScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                objLMEPlasticTouchline.m_nFTCode = objLMEScripInfo.m_objScripDetail.m_nFTCode;
                objLMEPlasticTouchline.m_nLastTradedTime = objLMEScripInfo.m_objScripDetail.m_nLastUpdateTime;
                objLMEPlasticTouchline.m_nStrikePrice = objLMEScripInfo.m_objScripDetail.m_nStrikePrice;
                objLMEPlasticTouchline.m_nSessionIndicator = objLMEScripInfo.m_objScripDetail.m_nSessionIndicator;
                objLMEPlasticTouchline.m_nContractExpiry = objLMEScripInfo.m_objScripDetail.m_nExpiryDate;
                // Fixed-size byte fields are copied with the size constants of the scrip detail
                // class, so both source and target arrays must be at least that long.
                Buffer.BlockCopy(objLMEScripInfo.m_objScripDetail.m_btExchangeSymbol, 0, objLMEPlasticTouchline.m_btExchangeSymbol, 0, TickerPlant_LME.CTickerPlantLMEScripDetail.MAX_EXCH_SYMBOL_SIZE);
                Buffer.BlockCopy(objLMEScripInfo.m_objScripDetail.m_btSymbol, 0, objLMEPlasticTouchline.m_btSymbol, 0, TickerPlant_LME.CTickerPlantLMEScripDetail.MAX_EXCH_SYMBOL_SIZE);
                Buffer.BlockCopy(objLMEScripInfo.m_objScripDetail.m_btOptionType, 0, objLMEPlasticTouchline.m_btOptionType, 0, TickerPlant_LME.CTickerPlantLMEScripDetail.MAX_OPTION_TYPE_SIZE);
                Buffer.BlockCopy(objLMEScripInfo.m_objScripDetail.m_btInstrumentName, 0, objLMEPlasticTouchline.m_btInstrumentName, 0, TickerPlant_LME.CTickerPlantLMEScripDetail.MAX_INSTRUMENT_NAME_SIZE);
                Buffer.BlockCopy(objLMEScripInfo.m_objScripDetail.m_btCurrencyName, 0, objLMEPlasticTouchline.m_btCurrencyName, 0, TickerPlant_LME.CTickerPlantLMEScripDetail.MAX_CURRENCY_NAME_SIZE);
            }
            // The strike price multiplier comes from the scrip info in every case, even when a
            // stored touchline was found.
            objLMEPlasticTouchline.m_nStrikePriceMultiplier = objLMEScripInfo.m_objScripDetail.m_nStrikePriceMultiplier;
            // Symbol detail bytes are copied only when they hold text after trailing null
            // characters are removed, so an empty scrip field leaves the touchline's value as it
            // is.
            if (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objLMEScripInfo.m_objScripDetail.m_btSymbolDetailInfo) != "")
            {
                Buffer.BlockCopy(objLMEScripInfo.m_objScripDetail.m_btSymbolDetailInfo, 0, objLMEPlasticTouchline.m_btSymbolDetailInfo, 0, TickerPlant_LME.CTickerPlantLMEScripDetail.MAX_SYMBOL_DETAIL_INFO_SIZE);
            }
            // Each window receives the touchline through its general message base type.
            TickerPlant_Common.CGeneralMessage objGeneralMessage = objLMEPlasticTouchline;
            // With a window given, its name is compared against each supported window type, and
            // the message goes to the matching one with 0 as the second argument. A window
            // matching none receives nothing, and the call still returns 0.
            if (f_objGeneralUIWindow != null)
            {
                if (CfrmMarketWatch.GetMarketWatchString() == f_objGeneralUIWindow.GetWindowName())
                {
                    CfrmMarketWatch objMarketWatchWin = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if (-1 == objMarketWatchWin.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEPlasticTouchlineScrip()", "ProcessMessage() for Market Watch Failed.", (short)TRACE_FLAG.TRACE_ERROR);
                        return -1;
                    }
                }
                if (CFrmMarketDepth.GetMarketDepthString() == f_objGeneralUIWindow.GetWindowName())
                {
                    CFrmMarketDepth objMarketDepthWin = (CFrmMarketDepth)f_objGeneralUIWindow;
                    if (-1 == objMarketDepthWin.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEPlasticTouchlineScrip()", "ProcessMessage() for Market Depth Failed.", (short)TRACE_FLAG.TRACE_ERROR);
                        return -1;
                    }
                }
                if (CFrmGetQuotes.GetGetQuoteString() == f_objGeneralUIWindow.GetWindowName())
                {
                    CFrmGetQuotes objGetQuoteWin = (CFrmGetQuotes)f_objGeneralUIWindow;
                    if (-1 == objGetQuoteWin.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessIntlFOREXFwdTouchlineScrip()", "ProcessMessage() for Get Quote Failed.", (short)TRACE_FLAG.TRACE_ERROR);
                        return -1;
                    }
                }
                // Chart windows from the VelviNor namespace are matched the same way, by comparing
                // window names.
                if (VelviNor.CFrmSelectChart.GetSelectChartString() == f_objGeneralUIWindow.GetWindowName())
                {
                    VelviNor.CFrmSelectChart objChartWin = (VelviNor.CFrmSelectChart)f_objGeneralUIWindow;
                    if (-1 == objChartWin.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEPlasticTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", (short)TRACE_FLAG.TRACE_ERROR);
                        return -1;
                    }
                }
                if (VelviNor.CFrmPerformanceChart.GetPerformanceChartString() == f_objGeneralUIWindow.GetWindowName())
                {
                    VelviNor.CFrmPerformanceChart objPerformanceChartWin = (VelviNor.CFrmPerformanceChart)f_objGeneralUIWindow;
                    if (-1 == objPerformanceChartWin.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEPlasticTouchlineScrip", " ProcessMessage() for Performance Chart Failed.", (short)TRACE_FLAG.TRACE_ERROR);
                        return -1;
                    }
                }
                if (VelviNor.CFrmCustomIndexChart.GetCustomChartString() == f_objGeneralUIWindow.GetWindowName())
                {
                    VelviNor.CFrmCustomIndexChart objCustomChartWin = (VelviNor.CFrmCustomIndexChart)f_objGeneralUIWindow;
                    if (-1 == objCustomChartWin.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEPlasticTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", (short)TRACE_FLAG.TRACE_ERROR);
                        return -1;
                    }
                }
                if (CFrmTimeSales.GetTimeSalesString() == f_objGeneralUIWindow.GetWindowName())
                {
                    CFrmTimeSales objTimeSalesWin = (CFrmTimeSales)f_objGeneralUIWindow;
                    if (-1 == objTimeSalesWin.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEPlasticTouchlineScrip", " ProcessMessage() for Time and Sales Failed.", (short)TRACE_FLAG.TRACE_ERROR);
                        return -1;
                    }
                }
            }
            else
            {
                // Without a target window, the message is handed to ProcessOtherWindowMessages
                // instead.
                if (-1 == ProcessOtherWindowMessages(objGeneralMessage, 0))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEPlasticTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", (short)TRACE_FLAG.TRACE_ERROR);
                    return -1;
                }
            }
            // 0 means every dispatch step that ran succeeded.
            return 0;
        }
        #endregion //LME Request
    }// public class CMDITerminalApp : System.Windows.Forms.Form
}// namespace BriroDor
