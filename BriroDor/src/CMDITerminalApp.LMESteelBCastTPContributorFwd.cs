/*
 * Sends control-broadcast subscribe and unsubscribe requests for LME steel scrips and
 * TP-contributor forex forward scrips, and passes forward touchline data to the UI window that
 * asked for it. The batch methods walk a list of scrips and build a key for each one. They update
 * instance counts in m_objControlBCastMonitor and pack the scrips that still need a feed request
 * into batches. Each batch is converted to network form and sent through
 * SendMessageToCommCliInterface while the link is open. In the remove-all-and-add-new case,
 * ProcessLMESteelCntrlBCast and ProcessLMESteelDelBCastRequest call each other, and
 * m_objControlBCastMonitor.m_bIsMDAddSent tells the delete path to skip instance bookkeeping. The
 * three batch methods share m_nBCastProcessedItems, m_nBCastSentItems and
 * m_nBCastSentForMarketWatch, and they pause 100 ms after each 20 sent items.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Net.Sockets;

using TickerPlant_Common;
using TickerPlant_LME;
using System.Runtime.InteropServices;
using TickerPlant_TPContributors;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Subscribes a list of tagInfoFeedLMESteelProfileReq entries. For each entry it builds the
        /// scrip key and adjusts instance counts in the control-broadcast monitor. Only entries
        /// whose key had no instance before are packed into a request. At most 20 entries go into
        /// one message, and a partial batch is flushed after the last entry. It returns FAILURE at
        /// the first key, monitor, conversion or send error. Batches sent before that error stay
        /// sent.
        /// </summary>
        short ProcessLMESteelCntrlBCast(ArrayList f_objLMESteelTouchlineProfileData, short f_nControlBCastType)
        {
            // Without the LME steel privilege nothing is subscribed, yet the caller still gets
            // SUCCESS. The result is compared with the literal 0 here, where the other methods
            // compare with CGlobalVariables.FALSE.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CGlobalVariables.LME_EXCHANGE_CODE, CGlobalVariables.LME_STEEL_SEGMENT_CODE) == 0)
                return CGlobalVariables.SUCCESS;

            int nNoOfRecords = 0;
            int nParsedRecords = 0;
            // The item count lets the loop spot the last element so a partial batch gets flushed.
            // With an empty list the loop never runs, nothing is sent, and SUCCESS is returned.
            int nDataCount = f_objLMESteelTouchlineProfileData.Count;
            short nScripInstancesExits = CGlobalVariables.SUCCESS;
            // One request object is reused for every batch. It gets a new header and a new entry
            // array whenever nParsedRecords is 0, that is, at the start of each batch.
            tagInfoFeedLMESteelCntrlBCastReqMsg stInfoFeedLMESteelCntrBCastReq = new tagInfoFeedLMESteelCntrlBCastReqMsg();
            tagInfoFeedLMESteelProfileReq stInfoFeedLMESteelProfileReq = new tagInfoFeedLMESteelProfileReq();

            string strLMESteelKey;
            foreach (object objLMESteelData in f_objLMESteelTouchlineProfileData)
            {
                // The item is counted before any check, so items that are skipped or that fail
                // still move the throttle comparison further down.
                m_nBCastProcessedItems++;
                // Each list element must be a tagInfoFeedLMESteelProfileReq, or the cast throws
                // InvalidCastException.
                stInfoFeedLMESteelProfileReq = (tagInfoFeedLMESteelProfileReq)objLMESteelData;

                // A new header and a new array at the start of each batch keep entries from the
                // previous batch out of the next message.
                if (nParsedRecords == 0)
                {
                    stInfoFeedLMESteelCntrBCastReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    stInfoFeedLMESteelCntrBCastReq.InfoFeedMsgHeader.InstrumentType = CGlobalVariables.COMMODITY_INSTRUMENT_TYPE;
                    stInfoFeedLMESteelCntrBCastReq.InfoFeedMsgHeader.SegmentId = CGlobalVariables.LME_EXCHANGE_CODE;

                    // Remove-all-and-add-new sends the profile request code. Normal and
                    // conditional adds send the force-add code.
                    if (f_nControlBCastType == CGlobalVariables.REMOVE_ALL_AND_ADD_NEW_BCAST)
                        stInfoFeedLMESteelCntrBCastReq.InfoFeedMsgHeader.MsgCode = CMessageCodes.COMMON_FEED_CONTROL_BCAST_PROFILE_REQ;
                    else
                        stInfoFeedLMESteelCntrBCastReq.InfoFeedMsgHeader.MsgCode = CMessageCodes.COMMON_FEED_CONTROL_BCAST_FORCE_ADD_REQ;

                    // Batches are flushed at 20 entries, so MAX_PROFILE_COUNT must be at least 20
                    // for the entry index to stay inside this array.
                    stInfoFeedLMESteelCntrBCastReq.LMESteelProfileReq = new tagInfoFeedLMESteelProfileReq[CGlobalVariables.MAX_PROFILE_COUNT];
                }

                strLMESteelKey = "";
                // The key is built from the exchange code, the instrument type, FTCode and the
                // exchange symbol. The same key is used for every monitor lookup below. A failure
                // aborts the whole call, with earlier counter changes kept.
                if (CGlobalVariables.FAILURE == CLMESteelTouchlineDetail.CreateKey(CGlobalVariables.LME_EXCHANGE_CODE,
                    CGlobalVariables.COMMODITY_INSTRUMENT_TYPE, stInfoFeedLMESteelProfileReq.FTCode,
                    stInfoFeedLMESteelProfileReq.ExchangeSymbol, ref strLMESteelKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMESteelCntrlBCast()", "CLMESteelTouchlineDetail.CreateKey() Failed", CGlobalVariables.ERROR);
                    return CGlobalVariables.FAILURE;
                }

                // The market-watch counter goes up only for keys that have no fixed broadcast yet,
                // so adding the same scrip twice counts it once.
                if (f_nControlBCastType == CGlobalVariables.NORMAL_BCAST || f_nControlBCastType == CGlobalVariables.REMOVE_ALL_AND_ADD_NEW_BCAST)
                {
                    if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(strLMESteelKey.Trim()) == CGlobalVariables.FALSE)
                        m_nBCastSentForMarketWatch++;
                }

                // The value is reset for each item so the result for the previous scrip cannot
                // leak into this one. CheckAndAddScripInstances overwrites it through ref.
                nScripInstancesExits = CGlobalVariables.SUCCESS;
                // For remove-all-and-add-new, a key the monitor already tracks and that has no
                // market-depth instances first has its current feed removed through the delete
                // path. Instances are added only after that.
                if (f_nControlBCastType == CGlobalVariables.REMOVE_ALL_AND_ADD_NEW_BCAST)
                {
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strLMESteelKey.Trim()) == true)
                    {
                        CControlBCastDetail objBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strLMESteelKey];
                        int nInstancesCount = 0;
                        // nInstancesCount is reused through ref for the market-depth count, then
                        // the fixed count, then the non-fixed count. Each Get call overwrites the
                        // value before it is read.
                        objBCastDetail.GetMarketDepthInstancesCount(ref nInstancesCount);

                        if (nInstancesCount == 0)
                        {
                            // The ContainsKey guard keeps Add from being given a key that is
                            // already in m_objHashAppliedBCastKeys.
                            if (!m_objHashAppliedBCastKeys.ContainsKey(strLMESteelKey))
                            {
                                m_objHashAppliedBCastKeys.Add(strLMESteelKey, strLMESteelKey);
                            }

                            if (objBCastDetail != null)
                            {
                                // Fixed instances take priority. The non-fixed count is read only
                                // when there are no fixed instances.
                                objBCastDetail.GetFixedInstancesCount(ref nInstancesCount);

                                if (nInstancesCount > 0)
                                {
                                    ArrayList objArrayList = new ArrayList();
                                    objArrayList.Add(strLMESteelKey);
                                    // With m_bIsMDAddSent set, the nested delete takes its direct
                                    // branch. It packs a delete record and clears the cached
                                    // touchline, and it does not call
                                    // CheckAndDeleteScripInstances, so the monitor's counts stay
                                    // as they are. The flag is cleared right after the call so
                                    // later ordinary deletes do their bookkeeping again.
                                    m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                    ProcessLMESteelDelBCastRequest(objArrayList, CGlobalVariables.NORMAL_BCAST);
                                    // The nested delete decrements m_nBCastSentForMarketWatch when
                                    // IsLastInstancesForFixedBCast reports TRUE. When exactly one
                                    // fixed instance exists, this increment restores the counter.
                                    if (nInstancesCount == 1)
                                    {
                                        m_nBCastSentForMarketWatch++;
                                    }

                                    m_objControlBCastMonitor.m_bIsMDAddSent = false;

                                }
                                else
                                {
                                    // The same teardown applies to keys held only by non-fixed
                                    // instances. It runs as a conditional-flag delete and leaves
                                    // the market-watch counter unchanged.
                                    objBCastDetail.GetNonFixedInstancesCount(ref nInstancesCount);

                                    if (nInstancesCount > 0)
                                    {
                                        ArrayList objArrayList = new ArrayList();
                                        objArrayList.Add(strLMESteelKey);
                                        m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                        ProcessLMESteelDelBCastRequest(objArrayList, CGlobalVariables.CONDITIONAL_FLAG_BCAST);
                                        m_objControlBCastMonitor.m_bIsMDAddSent = false;
                                    }
                                }
                            }
                        }
                    }

                    // The scrip's instance count goes up by one. nScripInstancesExits reports
                    // whether the key already had instances, and that decides below whether a feed
                    // request is packed.
                    if (CGlobalVariables.FAILURE == m_objControlBCastMonitor.CheckAndAddScripInstances(strLMESteelKey.Trim(),
                                                    f_nControlBCastType, CGlobalVariables.INCREMENT_BY_ONE,
                                                        ref nScripInstancesExits))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMESteelCntrlBCast()",
                            " CheckAndAddScripInstances() Failed.", CGlobalVariables.ERROR);
                        return CGlobalVariables.FAILURE;
                    }
                }
                else if (f_nControlBCastType == CGlobalVariables.NORMAL_BCAST || f_nControlBCastType == CGlobalVariables.CONDITIONAL_FLAG_BCAST)
                {
                    // For normal and conditional adds, instances are counted first and the
                    // market-depth check is made afterwards.
                    if (CGlobalVariables.FAILURE == m_objControlBCastMonitor.CheckAndAddScripInstances(strLMESteelKey.Trim(),
                                                    f_nControlBCastType, CGlobalVariables.INCREMENT_BY_ONE,
                                                        ref nScripInstancesExits))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMESteelCntrlBCast()",
                            "CheckAndAddScripInstances() Failed.", CGlobalVariables.ERROR);
                        return CGlobalVariables.FAILURE;
                    }

                    // When market-depth instances exist for the key, the scrip is treated as
                    // already subscribed and no add request is packed, whatever
                    // CheckAndAddScripInstances reported.
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strLMESteelKey.Trim()) == true)
                    {
                        CControlBCastDetail objMDBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strLMESteelKey.Trim()];
                        int nMarketDepthInstancesCount = 0;
                        objMDBCastDetail.GetMarketDepthInstancesCount(ref nMarketDepthInstancesCount);

                        if (nMarketDepthInstancesCount > 0)
                            nScripInstancesExits = CGlobalVariables.TRUE;
                    }
                }

                // Only scrips reported as new are packed. Other scrips only change the monitor's
                // counts.
                if (nScripInstancesExits == CGlobalVariables.FALSE)
                {
                    stInfoFeedLMESteelCntrBCastReq.LMESteelProfileReq[nParsedRecords].FTCode = stInfoFeedLMESteelProfileReq.FTCode;
                    // The target symbol buffer is always MAX_EXCHANGE_SYMBOL bytes and the copy
                    // takes the source length. A shorter symbol leaves trailing zero bytes, and a
                    // longer one makes BlockCopy throw ArgumentException.
                    stInfoFeedLMESteelCntrBCastReq.LMESteelProfileReq[nParsedRecords].ExchangeSymbol = new byte[CGlobalVariables.MAX_EXCHANGE_SYMBOL];
                    System.Buffer.BlockCopy(stInfoFeedLMESteelProfileReq.ExchangeSymbol, 0, stInfoFeedLMESteelCntrBCastReq.LMESteelProfileReq[nParsedRecords].ExchangeSymbol, 0,
                       stInfoFeedLMESteelProfileReq.ExchangeSymbol.Length);
                    nParsedRecords++;

                    // This counter counts packed entries across calls and drives the throttle at
                    // the bottom of the loop.
                    m_nBCastSentItems++;
                }

                nNoOfRecords++;
                // A batch is flushed when it reaches 20 entries or when the last list item has
                // been handled. For example, 45 new scrips are sent as 20, 20 and 5.
                if (nParsedRecords >= 20 || nNoOfRecords >= nDataCount)
                {
                    // If every scrip in the final stretch was skipped, nothing is sent, but the
                    // batch counter is still reset.
                    if (nParsedRecords > 0)
                    {
                        stInfoFeedLMESteelCntrBCastReq.NoOfRecords = nParsedRecords;
                        // The length is the full marshalled size minus the MAX_PROFILE_COUNT entry
                        // slots plus the slots in use. With an entry size E, a full size S and 3
                        // records, this gives S - MAX_PROFILE_COUNT*E + 3*E bytes.
                        stInfoFeedLMESteelCntrBCastReq.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(typeof(tagInfoFeedLMESteelCntrlBCastReqMsg))
                                                                                        - CGlobalVariables.MAX_PROFILE_COUNT *
                                                                                            Marshal.SizeOf(typeof(tagInfoFeedLMESteelProfileReq)) +
                                                                                        stInfoFeedLMESteelCntrBCastReq.NoOfRecords *
                                                                                            Marshal.SizeOf(typeof(tagInfoFeedLMESteelProfileReq));

                        // The buffer is sized exactly to MsgLength, and ConvertHostMsgToNetworkMsg
                        // fills it from the request object.
                        Byte[] arrBuffer = new byte[stInfoFeedLMESteelCntrBCastReq.InfoFeedMsgHeader.MsgLength];
                        if (CGlobalVariables.FAILURE == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(stInfoFeedLMESteelCntrBCastReq,
                                                                                                              ref arrBuffer))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMESteelCntrlBCast()",
                                "ConvertHostMsgToNetworkMsg() Failed.", CGlobalVariables.ERROR);
                            return CGlobalVariables.FAILURE;
                        }


                        int nTranscationCode = CGlobalVariables.INFOFEED_COMMONFEED_CLIINTERFACE_TRANSCATION_CODE;


                        // With the connection closed, the batch is dropped without an error log.
                        // The monitor counts and counters have already changed, and the loop goes
                        // on.
                        if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == CGlobalVariables.TRUE)
                        {
                            if (CGlobalVariables.FAILURE == SendMessageToCommCliInterface(nTranscationCode,
                                                                          arrBuffer, arrBuffer.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                                       "ProcessLMESteelCntrlBCast()",
                                             "SendMessageToCommCliInterface() Failed.", CGlobalVariables.ERROR);
                                return CGlobalVariables.FAILURE;
                            }
                        }
                    }

                    // Resetting to 0 makes the next item start a new header and entry array.
                    nParsedRecords = 0;
                }

                // When more items remain overall and 20 entries have been sent since the last
                // pause, the thread sleeps 100 ms and the count restarts. These are fields, so
                // nested and successive calls share them.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }


            return CGlobalVariables.SUCCESS;
        }

        /// <summary>
        /// Unsubscribes a list of LME steel keys, each a '|'-separated string. For each key it
        /// updates the monitor, clears cached touchline and additional records, and packs delete
        /// entries, at most 20 per message. In remove-all-and-add-new mode it also re-subscribes a
        /// scrip that still has fixed or non-fixed instances, through ProcessLMESteelCntrlBCast. It
        /// returns FAILURE at the first monitor, conversion or send error.
        /// </summary>
        short ProcessLMESteelDelBCastRequest(ArrayList f_objLMESteelArrayList, short f_nControlBCastType)
        {
            // A null list is logged and rejected. A missing privilege returns SUCCESS without
            // doing anything.
            if (f_objLMESteelArrayList == null)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMESteelDelBCastRequest()"
                    , "ArrayList Evaluation Failed.", CGlobalVariables.ERROR);
                return CGlobalVariables.FAILURE;
            }

            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CGlobalVariables.LME_EXCHANGE_CODE,
                                                    CGlobalVariables.LME_STEEL_SEGMENT_CODE) == CGlobalVariables.FALSE)
                return CGlobalVariables.SUCCESS;

            int nNoOfRecords = 0;
            int nIndex = 0;
            int nParsedRecords = 0;

            int nArrayListCount = f_objLMESteelArrayList.Count;
            tagInfoFeedLMESteelCntrlBCastReqMsg stInfoFeedLMECntrlBCastReq = new tagInfoFeedLMESteelCntrlBCastReqMsg();

            for (nNoOfRecords = 0; nNoOfRecords < nArrayListCount; nNoOfRecords++)
            {
                nIndex = nNoOfRecords;

                // Field 2 of the key is read as the FT code and field 3 as the exchange symbol. A
                // key with fewer than four fields throws IndexOutOfRangeException, and a
                // non-numeric field 2 throws FormatException.
                string strLMESteelString = f_objLMESteelArrayList[nIndex].ToString();
                string strLMEKey = strLMESteelString;
                string[] arrBuffer = strLMESteelString.Split('|');
                m_nBCastProcessedItems++;

                // A new request object for each batch clears the header and entries of the
                // previous message.
                if (nParsedRecords == 0)
                {
                    stInfoFeedLMECntrlBCastReq = new tagInfoFeedLMESteelCntrlBCastReqMsg();
                    stInfoFeedLMECntrlBCastReq.InfoFeedMsgHeader.InstrumentType = CGlobalVariables.COMMODITY_INSTRUMENT_TYPE;
                    stInfoFeedLMECntrlBCastReq.InfoFeedMsgHeader.SegmentId = CGlobalVariables.LME_EXCHANGE_CODE;

                    // Remove-all-and-add-new sends the profile-delete code. Other types send the
                    // force-delete code.
                    if (f_nControlBCastType == CGlobalVariables.REMOVE_ALL_AND_ADD_NEW_BCAST)
                        stInfoFeedLMECntrlBCastReq.InfoFeedMsgHeader.MsgCode = CMessageCodes.COMMON_FEED_CONTROL_BCAST_PROFILE_DEL;
                    else
                        stInfoFeedLMECntrlBCastReq.InfoFeedMsgHeader.MsgCode = CMessageCodes.COMMON_FEED_CONTROL_BCAST_FORCE_DEL_REQ;

                    stInfoFeedLMECntrlBCastReq.LMESteelProfileReq = new tagInfoFeedLMESteelProfileReq[CGlobalVariables.MAX_PROFILE_COUNT];
                }

                if (f_nControlBCastType == CGlobalVariables.NORMAL_BCAST || f_nControlBCastType == CGlobalVariables.REMOVE_ALL_AND_ADD_NEW_BCAST)
                {
                    // The market-watch counter goes down when this key's fixed broadcast is
                    // reported as its last instance.
                    if (m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strLMESteelString) == CGlobalVariables.TRUE)
                        m_nBCastSentForMarketWatch--;
                }

                // nKeyExists is set through ref by CheckAndDeleteScripInstances. The generic
                // delete record further down is packed only when it ends up TRUE.
                short nKeyExists = CGlobalVariables.SUCCESS;

                if (f_nControlBCastType == CGlobalVariables.NORMAL_BCAST || f_nControlBCastType == CGlobalVariables.CONDITIONAL_FLAG_BCAST)
                {
                    // A false flag means an ordinary delete, so instance counts are decremented
                    // first. A true flag means the call came from ProcessLMESteelCntrlBCast, and
                    // the record is packed directly without touching the counts.
                    if (m_objControlBCastMonitor.m_bIsMDAddSent == false)
                    {
                        if (CGlobalVariables.FAILURE == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strLMESteelString,
                                                        f_nControlBCastType, ref nKeyExists))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMESteelDelBCastRequest()"
                              , " CheckAndDeleteScripInstances() Failed.", CGlobalVariables.ERROR);

                            return CGlobalVariables.FAILURE;
                        }
                    }
                    else
                    {
                        // The symbol is taken as ASCII bytes from field 3 of the key and copied
                        // into a MAX_EXCHANGE_SYMBOL-byte buffer. A symbol longer than that buffer
                        // makes BlockCopy throw.
                        byte[] pszExchangeSymbol = System.Text.Encoding.ASCII.GetBytes(arrBuffer[3]);

                        stInfoFeedLMECntrlBCastReq.LMESteelProfileReq[nParsedRecords].ExchangeSymbol = new byte[CGlobalVariables.MAX_EXCHANGE_SYMBOL];
                        stInfoFeedLMECntrlBCastReq.LMESteelProfileReq[nParsedRecords].FTCode = Convert.ToInt32(arrBuffer[2]);
                        System.Buffer.BlockCopy(pszExchangeSymbol, 0, stInfoFeedLMECntrlBCastReq.LMESteelProfileReq[nParsedRecords].ExchangeSymbol, 0,
                                pszExchangeSymbol.Length);

                        // The cached touchline and the additional record for this scrip are
                        // removed from m_objLMEDataInfo, so stale prices are not kept once the
                        // feed is dropped.
                        m_objLMEDataInfo.DeleteLMESteelTouchlineInfo(Convert.ToInt32(arrBuffer[2]), pszExchangeSymbol);

                        m_objLMEDataInfo.DeleteLMEAdditionalRecord(Convert.ToInt32(arrBuffer[2]), CGlobalVariables.LME_STEEL_SEGMENT_CODE, pszExchangeSymbol);

                        nParsedRecords++;

                        m_nBCastSentItems++;
                    }
                }
                else if (f_nControlBCastType == CGlobalVariables.REMOVE_ALL_AND_ADD_NEW_BCAST)
                {
                    // In remove-all mode only keys the monitor tracks are handled. An unknown key
                    // keeps its initial nKeyExists and gets no delete record.
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strLMESteelString))
                    {
                        if (CGlobalVariables.FAILURE == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strLMESteelString,
                                                       f_nControlBCastType, ref nKeyExists))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMESteelDelBCastRequest()"
                              , "CheckAndDeleteScripInstances() Failed.", CGlobalVariables.ERROR);
                            return CGlobalVariables.FAILURE;
                        }

                        // The detail is fetched after the delete so that the remaining instance
                        // counts decide whether the scrip has to be subscribed again.
                        CControlBCastDetail objBCastDetails = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strLMESteelString];
                        int nInstancesCount = 0;

                        if ((objBCastDetails != null) && nKeyExists == CGlobalVariables.TRUE)
                        {
                            //----- Get Market Watch Inst Count. If > 0 then add it.
                            int nMWActiveFlag = 0;
                            int nMWInactiveFlag = 0;
                            // Fixed instances are checked first. If any remain, the scrip is
                            // re-added as a normal broadcast.
                            objBCastDetails.GetFixedInstancesCount(ref nInstancesCount);
                            if (nInstancesCount > 0)
                            {
                                ArrayList objTempArrlist = new ArrayList();

                                tagInfoFeedLMESteelProfileReq stInfoFeedLMEProfileReq = new tagInfoFeedLMESteelProfileReq();

                                // The FT code and symbol are parsed from the key again to rebuild
                                // a profile entry for the add path.
                                string[] arrParts = strLMEKey.Split('|');

                                int nFTCode = Convert.ToInt32(arrParts[2]);

                                byte[] pszExchangeSymbol = System.Text.Encoding.ASCII.GetBytes(arrParts[3]);

                                stInfoFeedLMEProfileReq.FTCode = nFTCode;
                                stInfoFeedLMEProfileReq.ExchangeSymbol = new byte[CGlobalVariables.MAX_EXCHANGE_SYMBOL];
                                System.Buffer.BlockCopy(pszExchangeSymbol, 0, stInfoFeedLMEProfileReq.ExchangeSymbol, 0, pszExchangeSymbol.Length);

                                objTempArrlist.Add(stInfoFeedLMEProfileReq);
                                // The monitor's two flags are read before the re-add and handed
                                // back to UpdateInstanceCount after it, so the add path does not
                                // leave them changed.
                                m_objControlBCastMonitor.GetInstanceCount(strLMEKey, ref nMWInactiveFlag, ref nMWActiveFlag);

                                // The nested add gets a single-item list, so any message it sends
                                // goes out at once, before this method flushes its own delete
                                // batch.
                                ProcessLMESteelCntrlBCast(objTempArrlist, CGlobalVariables.NORMAL_BCAST);

                                // This offsets the market-watch increment the nested normal add
                                // makes for a key with no fixed broadcast.
                                m_nBCastSentForMarketWatch--;
                                m_objControlBCastMonitor.UpdateInstanceCount(strLMEKey, nMWInactiveFlag, nMWActiveFlag);

                                if (!m_objHashAppliedBCastKeys.ContainsKey(strLMEKey))
                                {
                                    m_objHashAppliedBCastKeys.Add(strLMEKey, strLMEKey);
                                }
                            }
                            else
                            {
                                // When only non-fixed instances remain, the scrip is re-added as a
                                // conditional broadcast. The add path does not change the
                                // market-watch counter for that type, so there is no decrement
                                // here.
                                objBCastDetails.GetNonFixedInstancesCount(ref nInstancesCount);

                                if (nInstancesCount > 0)
                                {
                                    ArrayList objTempArrlist = new ArrayList();

                                    tagInfoFeedLMESteelProfileReq stInfoFeedLMEProfileReq = new tagInfoFeedLMESteelProfileReq();

                                    string[] arrParts = strLMEKey.Split('|');

                                    int nFTCode = Convert.ToInt32(arrParts[2]);

                                    byte[] pszExchangeSymbol = System.Text.Encoding.ASCII.GetBytes(arrParts[3]);

                                    stInfoFeedLMEProfileReq.FTCode = nFTCode;
                                    stInfoFeedLMEProfileReq.ExchangeSymbol = new byte[CGlobalVariables.MAX_EXCHANGE_SYMBOL];
                                    System.Buffer.BlockCopy(pszExchangeSymbol, 0, stInfoFeedLMEProfileReq.ExchangeSymbol, 0, pszExchangeSymbol.Length);

                                    objTempArrlist.Add(stInfoFeedLMEProfileReq);
                                    m_objControlBCastMonitor.GetInstanceCount(strLMEKey, ref nMWInactiveFlag, ref nMWActiveFlag);

                                    ProcessLMESteelCntrlBCast(objTempArrlist, CGlobalVariables.CONDITIONAL_FLAG_BCAST);
                                    m_objControlBCastMonitor.UpdateInstanceCount(strLMEKey, nMWInactiveFlag, nMWActiveFlag);

                                    if (!m_objHashAppliedBCastKeys.ContainsKey(strLMEKey))
                                    {
                                        m_objHashAppliedBCastKeys.Add(strLMEKey, strLMEKey);
                                    }
                                }
                            }
                        }
                    }
                }

                // For every key the monitor confirmed, a delete entry is packed and the cached
                // touchline and additional records are removed.
                if (nKeyExists == CGlobalVariables.TRUE)
                {
                    int nFTCode = Convert.ToInt32(arrBuffer[2]);

                    byte[] pszExchangeSymbol = new byte[CGlobalVariables.MAX_EXCHANGE_SYMBOL];
                    pszExchangeSymbol = System.Text.Encoding.ASCII.GetBytes(arrBuffer[3]);


                    stInfoFeedLMECntrlBCastReq.LMESteelProfileReq[nParsedRecords].ExchangeSymbol = new byte[CGlobalVariables.MAX_EXCHANGE_SYMBOL];
                    stInfoFeedLMECntrlBCastReq.LMESteelProfileReq[nParsedRecords].FTCode = nFTCode;

                    System.Buffer.BlockCopy(pszExchangeSymbol, 0, stInfoFeedLMECntrlBCastReq.LMESteelProfileReq[nParsedRecords].ExchangeSymbol, 0,
                            pszExchangeSymbol.Length);

                    // Removal uses the same FT code, LME steel segment and symbol bytes as the
                    // packed entry.
                    m_objLMEDataInfo.DeleteLMESteelTouchlineInfo(nFTCode, pszExchangeSymbol);

                    m_objLMEDataInfo.DeleteLMEAdditionalRecord(nFTCode, CGlobalVariables.LME_STEEL_SEGMENT_CODE, pszExchangeSymbol);

                    nParsedRecords++;
                    m_nBCastSentItems++;
                }

                // nIndex is now one past the current element, so the flush test below is true on
                // the last element.
                nIndex++;
                // Flushing works as in the add path: a message is sent at 20 entries or at the end
                // of the list, and an empty batch sends nothing.
                if (nParsedRecords >= 20 || nIndex >= nArrayListCount)
                {
                    if (nParsedRecords > 0)
                    {
                        stInfoFeedLMECntrlBCastReq.NoOfRecords = nParsedRecords;
                        // The length is the full marshalled size minus the unused entry slots. For
                        // example, a final batch of 7 entries keeps 7 entry sizes.
                        stInfoFeedLMECntrlBCastReq.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(typeof(tagInfoFeedLMESteelCntrlBCastReqMsg))
                                                                                        - CGlobalVariables.MAX_PROFILE_COUNT *
                                                                                            Marshal.SizeOf(typeof(tagInfoFeedLMESteelProfileReq)) +
                                                                                        stInfoFeedLMECntrlBCastReq.NoOfRecords *
                                                                                            Marshal.SizeOf(typeof(tagInfoFeedLMESteelProfileReq));

                        Byte[] arrFeedMsgBuffer = new byte[stInfoFeedLMECntrlBCastReq.InfoFeedMsgHeader.MsgLength];
                        if (CGlobalVariables.FAILURE == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(stInfoFeedLMECntrlBCastReq,
                                                                                                               ref arrFeedMsgBuffer))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMESteelDelBCastRequest()",
                                "ConvertHostMsgToNetworkMsg() Failed.", CGlobalVariables.ERROR);
                            return CGlobalVariables.FAILURE;
                        }


                        int nTranscationCode = CGlobalVariables.INFOFEED_COMMONFEED_CLIINTERFACE_TRANSCATION_CODE;
                        // With the connection closed, the delete batch is dropped while the
                        // monitor and cache changes stay in place.
                        if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == CGlobalVariables.TRUE)
                        {
                            if (CGlobalVariables.FAILURE == SendMessageToCommCliInterface(nTranscationCode,
                                                                            arrFeedMsgBuffer, arrFeedMsgBuffer.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP
                                                       , "ProcessLMESteelDelBCastRequest()t"
                                    , "SendMessageToCommCliInterface() Failed.", CGlobalVariables.ERROR);
                                return CGlobalVariables.FAILURE;
                            }
                        }
                    }
                    // Resetting to 0 starts a new request object on the next element.
                    nParsedRecords = 0;
                }

                // This uses the same shared throttle as the add path: a 100 ms pause after every
                // 20 packed entries while items remain.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }

            }
            return CGlobalVariables.SUCCESS;
        }


        /// <summary>
        /// Delivers one TP-contributor forex forward touchline to a UI window. It loads the scrip
        /// master record and the cached touchline, and builds the touchline from the master record
        /// when none is cached. It then copies the display symbols, and passes the message to the
        /// window whose name matches. When no window is given, the message goes to
        /// ProcessOtherWindowMessages.
        /// </summary>
        short ProcessTPContributorFwdTouchlineScrip(TickerPlant_UI.IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode,
                                                         byte[] f_btCompositeSymbol)
        {
            // Without the TP-contributors forex consolidated privilege, the method returns SUCCESS
            // and delivers nothing.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CGlobalVariables.TPCONTRIBUTORS_EXCHANGE_CODE,
                                                CGlobalVariables.FOREX_CONSOLIDATED_SEGMENT_CODE) == CGlobalVariables.FALSE)
                return CGlobalVariables.SUCCESS;

            short nTouchLineKeyExists = CGlobalVariables.SUCCESS;
            // pszSuccess gates only the Tick Watch dispatch, and nothing in this method changes it
            // from TRUE.
            short pszSuccess = CGlobalVariables.TRUE;

            CTickerPlantTPContributorsFOREXScripInfo objScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
            CLorvaDexTPContributorsFOREXTouchline objUpdTouchline = new CLorvaDexTPContributorsFOREXTouchline();




            // The scrip master record is required. If it cannot be found for this FT code and
            // composite symbol, nothing is delivered.
            int returnval = m_objTPContributorsDataInfo.GetTPContributorsFWDScripInfo(f_nFTCode, f_btCompositeSymbol, objScripInfo);
            if (returnval == CGlobalVariables.FAILURE)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFwdTouchlineScrip()"
                    , "GetTPContributorsFWDScripInfo() Failed.", CGlobalVariables.ERROR);
                return CGlobalVariables.FAILURE;
            }

            // When no touchline is cached, one is built from the scrip master: segment, instrument
            // type, message length, the forward touchline code, FT code, update time and both
            // symbols. nTouchLineKeyExists remembers the miss so the forward rate calculator is
            // skipped later.
            if (CGlobalVariables.FAILURE == m_objTPContributorsDataInfo.GetTPContributorFWDTouchlineRecord(f_nFTCode, f_btCompositeSymbol, objUpdTouchline))
            {
                nTouchLineKeyExists = CGlobalVariables.FAILURE;
                objUpdTouchline.m_objLorvaDexMsgHeader.m_nSegmentId = objScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                objUpdTouchline.m_objLorvaDexMsgHeader.m_nInstrumentType = objScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                objUpdTouchline.m_objLorvaDexMsgHeader.m_nMsgCode = CMessageCodes.LORVADEX_TPCONTRIBUTOR_FWD_TOUCHLINE;
                objUpdTouchline.m_objLorvaDexMsgHeader.m_nMsgLength = objScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

                objUpdTouchline.m_nFTCode = objScripInfo.m_objScripDetail.m_nFTCode;
                objUpdTouchline.m_nLastUpdateTime = objScripInfo.m_objScripDetail.m_nLastUpdateTime;

                // Fixed-length copies need source and target arrays of at least
                // MAX_EXCHANGE_SYMBOL and MAX_COMPOSITE_SYMBOL bytes. A shorter array makes
                // BlockCopy throw ArgumentException.
                System.Buffer.BlockCopy(objScripInfo.m_objScripDetail.m_btExchangeSymbol, 0, objUpdTouchline.m_btExchangeSymbol, 0,
                    CGlobalVariables.MAX_EXCHANGE_SYMBOL);

                System.Buffer.BlockCopy(objScripInfo.m_objScripDetail.m_btCompositeSymbol, 0, objUpdTouchline.m_btCompositeSymbol, 0,
                    CGlobalVariables.MAX_COMPOSITE_SYMBOL);
            }

            // Short name, unique symbol and description are always taken from the scrip master,
            // whether the touchline was cached or built above.
            System.Buffer.BlockCopy(objScripInfo.m_objScripDetail.m_btShortSymbol, 0, objUpdTouchline.m_btShortSymbol, 0,
                CGlobalVariables.MAX_SHORTNAME);

            System.Buffer.BlockCopy(objScripInfo.m_objScripDetail.m_btUniqueSymbol, 0, objUpdTouchline.m_btUniqueSymbol, 0,
                CGlobalVariables.MAX_UNIQUE_SYMBOL);

            System.Buffer.BlockCopy(objScripInfo.m_objScripDetail.m_btDescription, 0, objUpdTouchline.m_btDescription, 0,
                CGlobalVariables.MAX_SCRIP_DESC);

            // Every window receives the same message object through its base CGeneralMessage type.
            CGeneralMessage objAllMsg = (CGeneralMessage)objUpdTouchline;
            // The window name is compared with each known window string in turn, using separate if
            // blocks. The first ProcessMessage failure returns FAILURE. A name that matches none
            // of them returns SUCCESS without any dispatch.
            if (f_objGeneralUIWindow != null)
            {

                if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CfrmArbitrageWatch.GetArbitrageWatchString())
                {
                    TickerPlant_UI.CfrmArbitrageWatch objArbitrageWatch = (TickerPlant_UI.CfrmArbitrageWatch)f_objGeneralUIWindow;

                    if (CGlobalVariables.FAILURE == objArbitrageWatch.ProcessMessage(objAllMsg, CGlobalVariables.PROCESS_FOR_EVERY_REQUEST))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFwdTouchlineScrip()"
                            , "  ProcessMessage() for Arbitrage Watch Failed.", CGlobalVariables.ERROR);
                        return CGlobalVariables.FAILURE;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CfrmMarketWatch.GetMarketWatchString())
                {
                    TickerPlant_UI.CfrmMarketWatch objMW = (TickerPlant_UI.CfrmMarketWatch)f_objGeneralUIWindow;
                    if (CGlobalVariables.FAILURE == objMW.ProcessMessage(objAllMsg, CGlobalVariables.PROCESS_FOR_EVERY_REQUEST))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFwdTouchlineScrip()"
                            , "ProcessMessage() for Market Watch Failed.", CGlobalVariables.ERROR);
                        return CGlobalVariables.FAILURE;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmGetQuotes.GetGetQuoteString())
                {
                    TickerPlant_UI.CFrmGetQuotes objGetQuote = ((TickerPlant_UI.CFrmGetQuotes)f_objGeneralUIWindow);
                    if (CGlobalVariables.FAILURE == objGetQuote.ProcessMessage(objAllMsg, CGlobalVariables.PROCESS_FOR_EVERY_REQUEST))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessIntlFOREXFwdTouchlineScrip()"
                            , "ProcessMessage() for Get Quote Failed.", CGlobalVariables.ERROR);
                        return CGlobalVariables.FAILURE;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.FrmForexQuote.GetFOREXQuoteString())
                {
                    TickerPlant_UI.FrmForexQuote objGetQuote = ((TickerPlant_UI.FrmForexQuote)f_objGeneralUIWindow);
                    if (CGlobalVariables.FAILURE == objGetQuote.ProcessMessage(objAllMsg, CGlobalVariables.PROCESS_FOR_EVERY_REQUEST))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessIntlFOREXSpotTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", CGlobalVariables.ERROR);
                        return CGlobalVariables.FAILURE;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmSelectChart.GetSelectChartString())
                {
                    VelviNor.CFrmSelectChart objCustChart = ((VelviNor.CFrmSelectChart)f_objGeneralUIWindow);
                    if (CGlobalVariables.FAILURE == objCustChart.ProcessMessage(objAllMsg, CGlobalVariables.PROCESS_FOR_EVERY_REQUEST))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFwdTouchlineScrip()"
                            , " ProcessMessage() for Normal Chart Failed.", CGlobalVariables.ERROR);
                        return CGlobalVariables.FAILURE;
                    }
                }

                // The forward rate calculator gets the message only when a cached touchline
                // existed, and it uses the single-argument ProcessMessage.
                if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmFWDRateCalculator.GetFWDCalculatorString() && nTouchLineKeyExists == CGlobalVariables.SUCCESS)
                {
                    if (true)
                    {
                        TickerPlant_UI.CCommonFeedDataInfo objCommonDataInfo = new TickerPlant_UI.CCommonFeedDataInfo();
                        objCommonDataInfo.CopyFrom(objUpdTouchline);

                        TickerPlant_UI.CFrmFWDRateCalculator objFOREXCalc = (TickerPlant_UI.CFrmFWDRateCalculator)f_objGeneralUIWindow;
                        if (CGlobalVariables.FAILURE == objFOREXCalc.ProcessMessage(objAllMsg))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFwdTouchlineScrip()"
                                , " ProcessMessage() for Fwd Calc Failed.", CGlobalVariables.ERROR);
                            return CGlobalVariables.FAILURE;
                        }
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmPerformanceChart.GetPerformanceChartString())
                {
                    VelviNor.CFrmPerformanceChart objCustIndChart = ((VelviNor.CFrmPerformanceChart)f_objGeneralUIWindow);
                    if (CGlobalVariables.FAILURE == objCustIndChart.ProcessMessage(objAllMsg, CGlobalVariables.PROCESS_FOR_EVERY_REQUEST))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFwdTouchlineScrip", " ProcessMessage() for Performance Chart Failed.", CGlobalVariables.ERROR);
                        return CGlobalVariables.FAILURE;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmCustomIndexChart.GetCustomChartString())
                {
                    VelviNor.CFrmCustomIndexChart objCustIndChart = ((VelviNor.CFrmCustomIndexChart)f_objGeneralUIWindow);
                    if (CGlobalVariables.FAILURE == objCustIndChart.ProcessMessage(objAllMsg, CGlobalVariables.PROCESS_FOR_EVERY_REQUEST))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFwdTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", CGlobalVariables.ERROR);
                        return CGlobalVariables.FAILURE;
                    }
                }

                if (pszSuccess == CGlobalVariables.TRUE && f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmScripWatch.GetTickWatchString())
                {
                    TickerPlant_UI.CFrmScripWatch objGetQuote = ((TickerPlant_UI.CFrmScripWatch)f_objGeneralUIWindow);
                    if (CGlobalVariables.FAILURE == objGetQuote.ProcessMessage(objAllMsg, CGlobalVariables.PROCESS_FOR_EVERY_REQUEST))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQTouchlineScrip", " ProcessMessage() for Tick Watch Failed.", CGlobalVariables.ERROR);
                        return CGlobalVariables.FAILURE;
                    }
                }
            }
            else
            {
                // With no target window, the message goes to ProcessOtherWindowMessages with 0 as
                // the second argument.
                if (CGlobalVariables.FAILURE == ProcessOtherWindowMessages(objAllMsg, 0))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFwdTouchlineScrip()"
                        , "ProcessOtherWindowMessages() Failed.", CGlobalVariables.ERROR);
                    return CGlobalVariables.FAILURE;
                }
            }

            return CGlobalVariables.SUCCESS;
        }


        /// <summary>
        /// Subscribes a list of tagInfoFeedTPContributorsFOREXFwdProfileReq entries. It counts
        /// instances in the monitor and packs only the scrips that are new, at most 10 per message.
        /// Each packed entry holds the FT code and the composite symbol. It returns FAILURE at the
        /// first key, monitor, conversion or send error, and returns SUCCESS without sending when
        /// the privilege is missing.
        /// </summary>
        public short ProcessTPContributorFwdCntrlBCast(ArrayList
                    f_objTPContributorFwdTouchlineProfileData,
                    short f_nControlBCastType)
        {
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CGlobalVariables.TPCONTRIBUTORS_EXCHANGE_CODE,
                                                    CGlobalVariables.FOREX_CONSOLIDATED_SEGMENT_CODE) == CGlobalVariables.FALSE)
                return CGlobalVariables.SUCCESS;

            int nNoOfRecords = 0;
            int nParsedRecords = 0;
            // With an empty list the loop does not run and SUCCESS is returned without any
            // message.
            int nDataCount = f_objTPContributorFwdTouchlineProfileData.Count;



            short nScripInstancesExits = CGlobalVariables.SUCCESS;

            tagInfoFeedTPContributorsFOREXFwdCntrlBCastReqMsg stInfoFeedTPContributorsCntrBCastReq = new tagInfoFeedTPContributorsFOREXFwdCntrlBCastReqMsg();
            tagInfoFeedTPContributorsFOREXFwdProfileReq stInfoFeedTPContributorsProfileReq = new tagInfoFeedTPContributorsFOREXFwdProfileReq();

            string strTPContributorsKey;
            foreach (object objTPContributorsData in f_objTPContributorFwdTouchlineProfileData)
            {
                m_nBCastProcessedItems++;
                // Each element must be a tagInfoFeedTPContributorsFOREXFwdProfileReq, or the cast
                // throws.
                stInfoFeedTPContributorsProfileReq = (tagInfoFeedTPContributorsFOREXFwdProfileReq)objTPContributorsData;

                // A new header and a new 10-entry array at each batch start. The header carries
                // the forex instrument type, the TP-contributors exchange and message code 10066
                // for every control type.
                if (nParsedRecords == 0)
                {
                    stInfoFeedTPContributorsCntrBCastReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    stInfoFeedTPContributorsCntrBCastReq.InfoFeedMsgHeader.InstrumentType = CGlobalVariables.FOREX_INSTRUMENT_TYPE;

                    stInfoFeedTPContributorsCntrBCastReq.InfoFeedMsgHeader.SegmentId = CGlobalVariables.TPCONTRIBUTORS_EXCHANGE_CODE;

                    stInfoFeedTPContributorsCntrBCastReq.InfoFeedMsgHeader.MsgCode = 10066;

                    stInfoFeedTPContributorsCntrBCastReq.TPContributorsFOREXFwdProfileReq = new tagInfoFeedTPContributorsFOREXFwdProfileReq[10];
                }

                strTPContributorsKey = "";
                // The key comes from the TP-contributors exchange code, the forex instrument type,
                // FTCode and the composite symbol. If it cannot be built, the whole call stops.
                if (CGlobalVariables.FAILURE == CTPContributorFWDTouchlineDetail.CreateKey(CGlobalVariables.TPCONTRIBUTORS_EXCHANGE_CODE,
                    CGlobalVariables.FOREX_INSTRUMENT_TYPE, stInfoFeedTPContributorsProfileReq.FTCode,
                    stInfoFeedTPContributorsProfileReq.CompositeSymbol, ref strTPContributorsKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFwdCntrlBCast()", "CINTL_FOREXFwdTouchlineDetail.CreateKey() Failed.", CGlobalVariables.ERROR);
                    return CGlobalVariables.FAILURE;
                }

                // Only normal broadcasts move the market-watch counter here, and only for keys
                // without a fixed broadcast.
                if (f_nControlBCastType == CGlobalVariables.NORMAL_BCAST)
                {
                    if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(strTPContributorsKey.Trim()) == CGlobalVariables.FALSE)
                        m_nBCastSentForMarketWatch++;
                }

                nScripInstancesExits = CGlobalVariables.SUCCESS;
                // Every control type goes through CheckAndAddScripInstances. Unlike the LME steel
                // add path, there is no market-depth check and no teardown step.
                if (CGlobalVariables.FAILURE == m_objControlBCastMonitor.CheckAndAddScripInstances(strTPContributorsKey.Trim(),
                                                    f_nControlBCastType, CGlobalVariables.INCREMENT_BY_ONE, ref nScripInstancesExits))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFwdCntrlBCast()", "CheckAndAddScripInstances() Failed.", CGlobalVariables.ERROR);
                    return CGlobalVariables.FAILURE;
                }

                // Only scrips reported as new are packed. The composite symbol goes into a
                // MAX_COMPOSITE_SYMBOL-byte buffer, and a longer source makes BlockCopy throw.
                if (nScripInstancesExits == CGlobalVariables.FALSE)
                {
                    stInfoFeedTPContributorsCntrBCastReq.TPContributorsFOREXFwdProfileReq[nParsedRecords].CompositeSymbol = new byte[CGlobalVariables.MAX_COMPOSITE_SYMBOL];
                    stInfoFeedTPContributorsCntrBCastReq.TPContributorsFOREXFwdProfileReq[nParsedRecords].FTCode = stInfoFeedTPContributorsProfileReq.FTCode;
                    System.Buffer.BlockCopy(stInfoFeedTPContributorsProfileReq.CompositeSymbol, 0, stInfoFeedTPContributorsCntrBCastReq.TPContributorsFOREXFwdProfileReq[nParsedRecords].CompositeSymbol, 0,
                       stInfoFeedTPContributorsProfileReq.CompositeSymbol.Length);
                    nParsedRecords++;

                    m_nBCastSentItems++;
                }

                nNoOfRecords++;
                // A batch is flushed at 10 entries or after the last item. For example, 23 new
                // scrips are sent as 10, 10 and 3.
                if (nParsedRecords >= 10 || nNoOfRecords >= nDataCount)
                {
                    if (nParsedRecords > 0)
                    {
                        stInfoFeedTPContributorsCntrBCastReq.NumberOfRecords = nParsedRecords;
                        // The length subtracts MAX_PROFILE_COUNT marshalled entry slots and adds
                        // one slot for each record used. With 3 records, 3 entry sizes are kept.
                        stInfoFeedTPContributorsCntrBCastReq.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(typeof(tagInfoFeedTPContributorsFOREXFwdCntrlBCastReqMsg))
                                                                                        - CGlobalVariables.MAX_PROFILE_COUNT *
                                                                                            Marshal.SizeOf(typeof(tagInfoFeedTPContributorsFOREXFwdProfileReq)) +
                                                                                        stInfoFeedTPContributorsCntrBCastReq.NumberOfRecords *
                                                                                            Marshal.SizeOf(typeof(tagInfoFeedTPContributorsFOREXFwdProfileReq));

                        Byte[] arrBuffer = new byte[stInfoFeedTPContributorsCntrBCastReq.InfoFeedMsgHeader.MsgLength];
                        if (CGlobalVariables.FAILURE == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(stInfoFeedTPContributorsCntrBCastReq,
                                                                                                              ref arrBuffer))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFwdCntrlBCast()",
                                "ConvertHostMsgToNetworkMsg() Failed.", CGlobalVariables.ERROR);
                            return CGlobalVariables.FAILURE;
                        }


                        int nTranscationCode = CGlobalVariables.INFOFEED_COMMONFEED_CLIINTERFACE_TRANSCATION_CODE;

                        // With the connection closed, the batch is dropped without an error, and
                        // the instance counts have already been raised.
                        if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == CGlobalVariables.TRUE)
                        {

                            if (CGlobalVariables.FAILURE == SendMessageToCommCliInterface(nTranscationCode,
                                                                          arrBuffer, arrBuffer.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFwdCntrlBCast()",
                                             "SendMessageToCommCliInterface() Failed.", CGlobalVariables.ERROR);
                                return CGlobalVariables.FAILURE;
                            }
                        }
                    }
                    // Resetting to 0 makes the next item start a new header and entry array.
                    nParsedRecords = 0;
                }

                // The throttle still counts to 20 sent items while a batch holds at most 10, so
                // the pause comes after about two full batches.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }



            return CGlobalVariables.SUCCESS;
        }


    }
}
