/*
 * Builds and sends batched subscribe and cancel requests for DGCX FNO touchline feeds, and pushes
 * a DGCX FAO touchline snapshot to UI windows. The subscribe method records each scrip in the
 * shared control broadcast monitor and sends only those the monitor reports as not yet fed, at
 * most 20 per message. The cancel method does the reverse for '|'-separated keys. The two call
 * each other: subscribe cancels an existing feed, with m_bIsMDAddSent raised, before adding a
 * time-commodity one, and cancel re-subscribes a remaining fixed or normal instance. Both update
 * the form's shared broadcast counters and pause 100 ms when a send limit is reached.
 */
using System;
using System.Threading;
using System.Runtime.InteropServices;
using System.Net.NetworkInformation;
using System.Text;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Configuration.Install;

using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_Global;
using VelviNor;
using DGCX = TickerPlant_DGCX;
 

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
    /*DGCX Fno methods*/
            private short ProcessDGCXFNOCntrlBCast(ArrayList f_objArrayListDGCXFNOTouchlineProfileData, short f_nControlBCastType)
            {
                // Subscribes each DGCX FNO profile request in the list under the given control
                // type. It returns 0 on success, and also when the user lacks the privilege, in
                // which case nothing is sent. It returns -1 at the first failure, and batches sent
                // before that failure stay sent. The privilege check comes first, so an
                // unprivileged call touches no counters or monitor state.
                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(DGCX.CDGCXUniversalExchangeInfo.SEGMENT_ID_BITWISE, 2) == 0)
                {
                    return 0;
                }
                // l_nItemCount counts the items seen, and l_nRecordCount counts the records placed
                // in the current batch; either one can trigger a flush.
                int l_nItemCount = 0;
                int l_nRecordCount = 0;
                int l_nDGCXNFOProfileReqCount = f_objArrayListDGCXFNOTouchlineProfileData.Count;

                short l_nIsControlBcastDetailPresent = 0;
                // One message object is reused for every batch; its header and record array are
                // rebuilt whenever l_nRecordCount is back at zero.
                DGCX.tagInfoFeedDGCXFNOCntrlBCastReqMsg l_objDGCXFNOCntrlBcastReqStatus = new DGCX.tagInfoFeedDGCXFNOCntrlBCastReqMsg();


                foreach (object l_itemValue in f_objArrayListDGCXFNOTouchlineProfileData)
                {

                    // Counted before any check, so the shared processed total grows even for
                    // scrips that end up skipped; the throttle test at the end of the loop
                    // compares it with m_nBCastTotalItemsToBeProcess.
                    m_nBCastProcessedItems++;
                    // The cast throws InvalidCastException if the list holds anything other than
                    // tagInfoFeedDGCXFNOProfileReq items.
                    DGCX.tagInfoFeedDGCXFNOProfileReq l_DGCXFNOProfileReq = (DGCX.tagInfoFeedDGCXFNOProfileReq)l_itemValue;
                    // Start of a new batch. The time-commodity type uses the plain combined quote
                    // and totals request code and every other type uses the _2 code, mirroring the
                    // cancel codes chosen in ProcessDGCXFNODelBCastRequest.
                    if (l_nRecordCount == 0)
                    {
                        l_objDGCXFNOCntrlBcastReqStatus.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                        l_objDGCXFNOCntrlBcastReqStatus.InfoFeedMsgHeader.InstrumentType = CInfoFeedInstrumentTypes.INFO_FEED_INSTRUMENT_TYPE_OTHERS;
                        l_objDGCXFNOCntrlBcastReqStatus.InfoFeedMsgHeader.SegmentId = CInfoFeedSegmentCode.DGCX_FNO_SEGMENT;
                        if (f_nControlBCastType == CControlBCastDetail.FEED_TYPE_TIME_COMMODITY_CONTROL)
                        {
                            l_objDGCXFNOCntrlBcastReqStatus.InfoFeedMsgHeader.MsgCode = CInfoFeedMessageCodes.BC_COMBINED_QUOTE_AND_TOTALS_REQUEST;
                        }
                        else
                        {
                            l_objDGCXFNOCntrlBcastReqStatus.InfoFeedMsgHeader.MsgCode = CInfoFeedMessageCodes.BC_COMBINED_QUOTE_AND_TOTALS_REQUEST_2;
                        }
                        // A fresh 50-slot array for each batch keeps the previous batch's records
                        // out of this one; only the first NoOfRecords slots, at most 20, are ever
                        // filled.
                        l_objDGCXFNOCntrlBcastReqStatus.DGCXFNOProfileReq = new DGCX.tagInfoFeedDGCXFNOProfileReq[50];
                    }
                    string l_DGCXKeyValueString = "";
                    // The key built from segment, FT code, unique identifier and symbol is the
                    // lookup key into the monitor's hash table. A key failure aborts the whole
                    // call, leaving earlier items already registered and possibly sent.
                    if (-1 == DGCX.CDGCXFNOTouchlineDetail.CreateKey(DGCX.CDGCXUniversalExchangeInfo.SEGMENT_ID_BITWISE, 2, l_DGCXFNOProfileReq.FTCode, l_DGCXFNOProfileReq.UniqueIdentifier, l_DGCXFNOProfileReq.Symbol, ref l_DGCXKeyValueString))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDGCXFNOCntrlBCast()", "CDGCXFNOTouchlineDetail.CreateKey() Failed", CErrorLog.ERROR);
                        return -1;
                    }
                    // For fixed and time-commodity types, a key not yet known for fixed broadcast
                    // adds one scrip to the market watch total.
                    if (f_nControlBCastType == CControlBCastDetail.FEED_TYPE_FIXED_TIME_CONTROL || f_nControlBCastType == CControlBCastDetail.FEED_TYPE_TIME_COMMODITY_CONTROL)
                    {
                        if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_DGCXKeyValueString.Trim()))
                        {
                            m_nBCastSentForMarketWatch++;
                        }
                    }

                    // Reset for each item. CheckAndAddScripInstances sets it through ref, and any
                    // non-zero value keeps this scrip out of the outgoing batch. Types other than
                    // the three handled below leave it at 0, so their scrips are always sent.
                    l_nIsControlBcastDetailPresent = 0;
                    // Time-commodity request: if the scrip is already monitored and has no market
                    // depth instances, its current fixed or non-fixed feed is cancelled first, and
                    // the new instance is registered afterwards.
                    if (f_nControlBCastType == CControlBCastDetail.FEED_TYPE_TIME_COMMODITY_CONTROL)
                    {
                        if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(l_DGCXKeyValueString.Trim()))
                        {
                            CControlBCastDetail objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[l_DGCXKeyValueString];
                            int l_nMDInstancesCount = 0;
                            objControlBCastDetail.GetMarketDepthInstancesCount(ref l_nMDInstancesCount);
                            // The current feed is replaced only when no market depth instance
                            // exists; fixed instances are checked before non-fixed ones, and the
                            // non-fixed count is read only when there are no fixed instances.
                            if (l_nMDInstancesCount == 0 && objControlBCastDetail != null)
                            {
                                objControlBCastDetail.GetFixedInstancesCount(ref l_nMDInstancesCount);
                                if (l_nMDInstancesCount > 0)
                                {
                                    ArrayList l_objDGCXFNOFixedRecord = new ArrayList();
                                    l_objDGCXFNOFixedRecord.Add(l_DGCXKeyValueString);
                                    // The flag sends ProcessDGCXFNODelBCastRequest down its direct
                                    // branch, which queues the cancel and deletes the stored
                                    // touchline and additional records without calling
                                    // CheckAndDeleteScripInstances. The flag is lowered right
                                    // after the call so later cancels take the normal path.
                                    m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                    ProcessDGCXFNODelBCastRequest(l_objDGCXFNOFixedRecord, CControlBCastDetail.FEED_TYPE_FIXED_TIME_CONTROL);
                                    // With exactly one fixed instance, the market watch total is
                                    // raised by one after the cancel; with more, it stays as the
                                    // cancel call left it.
                                    if (l_nMDInstancesCount == 1)
                                    {
                                        m_nBCastSentForMarketWatch++;
                                    }
                                    m_objControlBCastMonitor.m_bIsMDAddSent = false;
                                }
                                else
                                {
                                    objControlBCastDetail.GetNonFixedInstancesCount(ref l_nMDInstancesCount);
                                    if (l_nMDInstancesCount > 0)
                                    {
                                        ArrayList l_objDGCXFNONFixedRecord = new ArrayList();
                                        l_objDGCXFNONFixedRecord.Add(l_DGCXKeyValueString);
                                        m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                        // The non-fixed feed is cancelled as a normal time control
                                        // request; the cancel method only adjusts the market watch
                                        // total for fixed and time-commodity types, so that total
                                        // is untouched here.
                                        ProcessDGCXFNODelBCastRequest(l_objDGCXFNONFixedRecord, CControlBCastDetail.FEED_TYPE_NORMAL_TIME_CONTROL);
                                        m_objControlBCastMonitor.m_bIsMDAddSent = false;
                                    }
                                }
                            }
                        }
                        // Registration happens after any replacement above; a failure aborts with
                        // -1.
                        if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(l_DGCXKeyValueString.Trim(), f_nControlBCastType, CControlBCastDetail.SCRIP_FEED_TYPE_TOUCHLINE, ref l_nIsControlBcastDetailPresent))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDGCXFNOCntrlBCast()", " CheckAndAddScripInstances() Failed.", CErrorLog.ERROR);
                            return -1;
                        }
                    }
                    // Fixed and normal time control requests register the instance before looking
                    // at market depth, so the instance is counted even when the send is suppressed
                    // below.
                    if (f_nControlBCastType == CControlBCastDetail.FEED_TYPE_FIXED_TIME_CONTROL || f_nControlBCastType == CControlBCastDetail.FEED_TYPE_NORMAL_TIME_CONTROL)
                    {
                        if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(l_DGCXKeyValueString.Trim(), f_nControlBCastType, CControlBCastDetail.SCRIP_FEED_TYPE_TOUCHLINE, ref l_nIsControlBcastDetailPresent))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDGCXFNOCntrlBCast()", "CheckAndAddScripInstances() Failed.", CErrorLog.ERROR);
                            return -1;
                        }
                        if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(l_DGCXKeyValueString.Trim()))
                        {
                            CControlBCastDetail objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[l_DGCXKeyValueString.Trim()];
                            int l_nMDInstancesCount = 0;
                            objControlBCastDetail.GetMarketDepthInstancesCount(ref l_nMDInstancesCount);

                            if (l_nMDInstancesCount > 0)
                            {
                                l_nIsControlBcastDetailPresent = 1;/*Will not allowed the user, if user has requested market depth before fixed instruments request*/
                            }
                        }
                    }

                    // Copies the request into the next batch slot. Buffer.BlockCopy copies the
                    // full length of the source arrays, so a symbol or identifier longer than
                    // SYMBOL_LEN or INSTRUMENT_IDENTIFIER_LEN bytes throws ArgumentException.
                    if (l_nIsControlBcastDetailPresent == 0)
                    {

                        l_objDGCXFNOCntrlBcastReqStatus.DGCXFNOProfileReq[l_nRecordCount].UniqueIdentifier = new Byte[DGCX.CDGCXUniversalExchangeInfo.INSTRUMENT_IDENTIFIER_LEN];
                        l_objDGCXFNOCntrlBcastReqStatus.DGCXFNOProfileReq[l_nRecordCount].Symbol = new Byte[DGCX.CDGCXUniversalExchangeInfo.SYMBOL_LEN];

                        l_objDGCXFNOCntrlBcastReqStatus.DGCXFNOProfileReq[l_nRecordCount].FTCode = l_DGCXFNOProfileReq.FTCode;
                        Buffer.BlockCopy(l_DGCXFNOProfileReq.Symbol, 0, l_objDGCXFNOCntrlBcastReqStatus.DGCXFNOProfileReq[l_nRecordCount].Symbol, 0, l_DGCXFNOProfileReq.Symbol.Length);
                        Buffer.BlockCopy(l_DGCXFNOProfileReq.UniqueIdentifier, 0, l_objDGCXFNOCntrlBcastReqStatus.DGCXFNOProfileReq[l_nRecordCount].UniqueIdentifier, 0, l_DGCXFNOProfileReq.UniqueIdentifier.Length);
                        l_nRecordCount++;
                        // m_nBCastSentItems counts records queued, not necessarily sent yet, and
                        // feeds the throttle check below.
                        m_nBCastSentItems++;
                    }

                    // Skipped scrips still advance l_nItemCount, so the last item always triggers
                    // the final flush even when it was not added.
                    l_nItemCount++;

                    // Flush after 20 records or after the last item; for 45 new scrips this sends
                    // messages of 20, 20 and 5 records.
                    if (l_nRecordCount >= 20 || l_nItemCount >= l_nDGCXNFOProfileReqCount)
                    {
                        // A batch with no records sends nothing, for example when every scrip was
                        // already being fed.
                        if (l_nRecordCount > 0)
                        {
                            l_objDGCXFNOCntrlBcastReqStatus.NoOfRecords = l_nRecordCount;
                            // The length drops the unused record slots. It takes the full struct
                            // size, subtracts MAX_NO_OF_TOUCHLINE_RECORDS record sizes, and adds
                            // one record size per filled record, so a 5-record batch carries the
                            // fixed part plus five records.
                            l_objDGCXFNOCntrlBcastReqStatus.InfoFeedMsgHeader.MsgLength = (Marshal.SizeOf(typeof(DGCX.tagInfoFeedDGCXFNOCntrlBCastReqMsg)) - (DGCX.CDGCXUniversalExchangeInfo.MAX_NO_OF_TOUCHLINE_RECORDS * Marshal.SizeOf(typeof(DGCX.tagInfoFeedDGCXFNOProfileReq))))
                            + (l_objDGCXFNOCntrlBcastReqStatus.NoOfRecords * Marshal.SizeOf(typeof(DGCX.tagInfoFeedDGCXFNOProfileReq)));
                            Byte[] l_btDGCXFNOCntrlNetMsg = new Byte[l_objDGCXFNOCntrlBcastReqStatus.InfoFeedMsgHeader.MsgLength];
                            // The host message is serialized into a buffer sized by MsgLength; a
                            // conversion failure aborts the call.
                            if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objDGCXFNOCntrlBcastReqStatus, ref l_btDGCXFNOCntrlNetMsg))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDGCXFNOCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", CErrorLog.ERROR);
                                return -1;
                            }
                            int l_nPriority = CCommCliInterfaceInfo.CONTROL_BCAST_MSG_PRIORITY;
                            // When the connection is not open, the serialized batch is dropped
                            // without error and the loop continues, while the monitor already
                            // records the scrips.
                            if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == 1)
                            {
                                if (-1 == SendMessageToCommCliInterface(l_nPriority, l_btDGCXFNOCntrlNetMsg, l_btDGCXFNOCntrlNetMsg.Length))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDGCXFNOCntrlBCast()", "SendMessageToCommCliInterface() Failed.", CErrorLog.ERROR);
                                    return -1;
                                }
                            }
                        }
                        // Reset after every flush so the next item starts a new header and record
                        // array.
                        l_nRecordCount = 0;
                    }
                    // Throttle: if more items of the overall job remain and at least
                    // MAX_NO_OF_SCRIP_IN_1_HOST_PROFILE_REQ records have been queued since the
                    // last pause, the thread sleeps 100 ms and the sent count restarts from zero.
                    if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= CCommonConstants.MAX_NO_OF_SCRIP_IN_1_HOST_PROFILE_REQ)
                    {
                        System.Threading.Thread.Sleep(100);
                        m_nBCastSentItems = 0;
                    }
                }
                // An empty list also returns 0, with no message sent.
                return 0;
            }
            /// <summary>
            /// Cancels DGCX FNO touchline feeds for keys given as strings, whose '|'-separated
            /// fields 2, 3 and 4 are read as FT code, unique identifier and symbol. Wherever these
            /// are read, a key needs at least five fields and field 2 must parse as an int, or the
            /// indexer or Convert.ToInt32 throws. Returns -1 for a null list or any failure, and 0
            /// otherwise, including when the user lacks the privilege. Batching, flushing and
            /// throttling follow ProcessDGCXFNOCntrlBCast, but with cancel message codes.
            /// </summary>
            private short ProcessDGCXFNODelBCastRequest(ArrayList f_objArrayListDGCXFNOTouchlineProfileData, short f_nControlBCastType)
            {
                if (f_objArrayListDGCXFNOTouchlineProfileData == null)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDGCXFNODelBCastRequest()", "ProcessDGCXFNODelBCastRequest() Failed.", CErrorLog.ERROR);
                    return -1;
                }
                // The privilege check comes after the null check, so a null list fails even for an
                // unprivileged user.
                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(DGCX.CDGCXUniversalExchangeInfo.SEGMENT_ID_BITWISE, 2) == 0)
                {
                    return 0;
                }
                int l_nItemCount = 0;
                int l_nRecordCount = 0;
                int l_nDGCXFNOTouchlineProfileCount = 0;
                // Holds the replacement subscription found for the current key. At most one is
                // added per item, and the list is cleared at the end of each item, so the
                // re-subscribe covers only that key.
                ArrayList l_objArrayListControlBCast = new ArrayList();
                // A value of 1 means re-subscribe as fixed time control and 2 means normal time
                // control; it is read only when the list above is non-empty.
                short l_nIsControlBcastDetailContains = 0;
                int l_nDGCXFNOTouchlineProfileReqCount = f_objArrayListDGCXFNOTouchlineProfileData.Count;
                DGCX.tagInfoFeedDGCXFNOCntrlBCastReqMsg l_objDGCXFNOCntrlBcastReqStatus = new DGCX.tagInfoFeedDGCXFNOCntrlBCastReqMsg();
                for (l_nItemCount = 0; l_nItemCount < l_nDGCXFNOTouchlineProfileReqCount; l_nItemCount++)
                {
                    // l_nDGCXFNOTouchlineProfileCount advances in step with l_nItemCount, so each
                    // pass reads the current item.
                    String itemValue = f_objArrayListDGCXFNOTouchlineProfileData[l_nDGCXFNOTouchlineProfileCount].ToString();

                    String itemvalues = itemValue;
                    String[] itemArray = itemvalues.Split('|');
                    m_nBCastProcessedItems++;
                    // Same batch start as in ProcessDGCXFNOCntrlBCast, except that the message
                    // object itself is also recreated and the cancel codes are used.
                    if (l_nRecordCount == 0)
                    {
                        l_objDGCXFNOCntrlBcastReqStatus = new DGCX.tagInfoFeedDGCXFNOCntrlBCastReqMsg();
                        l_objDGCXFNOCntrlBcastReqStatus.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                        l_objDGCXFNOCntrlBcastReqStatus.InfoFeedMsgHeader.InstrumentType = CInfoFeedInstrumentTypes.INFO_FEED_INSTRUMENT_TYPE_OTHERS;
                        l_objDGCXFNOCntrlBcastReqStatus.InfoFeedMsgHeader.SegmentId = CInfoFeedSegmentCode.DGCX_FNO_SEGMENT;
                        if (f_nControlBCastType == CControlBCastDetail.FEED_TYPE_TIME_COMMODITY_CONTROL)
                        {
                            l_objDGCXFNOCntrlBcastReqStatus.InfoFeedMsgHeader.MsgCode = CInfoFeedMessageCodes.BC_COMBINED_QUOTE_AND_TOTALS_CANCEL;
                        }
                        else
                        {
                            l_objDGCXFNOCntrlBcastReqStatus.InfoFeedMsgHeader.MsgCode = CInfoFeedMessageCodes.BC_COMBINED_QUOTE_AND_TOTALS_CANCEL_2;
                        }
                        l_objDGCXFNOCntrlBcastReqStatus.DGCXFNOProfileReq = new DGCX.tagInfoFeedDGCXFNOProfileReq[50];
                    }

                    // The market watch total drops by one when the monitor reports this key as the
                    // last fixed instance.
                    if (f_nControlBCastType == CControlBCastDetail.FEED_TYPE_FIXED_TIME_CONTROL || f_nControlBCastType == CControlBCastDetail.FEED_TYPE_TIME_COMMODITY_CONTROL)
                    {
                        if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(itemValue))
                        {
                            m_nBCastSentForMarketWatch--;
                        }
                    }
                    // CheckAndDeleteScripInstances sets this to 1 through ref when a cancel should
                    // go out. It stays 0 on the m_bIsMDAddSent path, so that path's record is not
                    // added a second time by the common block below.
                    short m_nDeleteInstances = 0;
                    // For fixed and normal types, the monitor decides whether to cancel; when
                    // ProcessDGCXFNOCntrlBCast raised m_bIsMDAddSent, the cancel is queued
                    // unconditionally instead.
                    if (f_nControlBCastType == CControlBCastDetail.FEED_TYPE_FIXED_TIME_CONTROL || f_nControlBCastType == CControlBCastDetail.FEED_TYPE_NORMAL_TIME_CONTROL)
                    {
                        if (!m_objControlBCastMonitor.m_bIsMDAddSent)
                        {
                            if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(itemValue, f_nControlBCastType, ref m_nDeleteInstances))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDGCXFNODelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", CErrorLog.ERROR);
                                return -1;
                            }
                        }
                        else/*incase of MD, to delete records from the table*/
                        {
                            // Queues the cancel record and deletes both the stored touchline and
                            // the additional record for the key.
                            l_objDGCXFNOCntrlBcastReqStatus.DGCXFNOProfileReq[l_nRecordCount].UniqueIdentifier = new Byte[DGCX.CDGCXUniversalExchangeInfo.INSTRUMENT_IDENTIFIER_LEN];
                            l_objDGCXFNOCntrlBcastReqStatus.DGCXFNOProfileReq[l_nRecordCount].Symbol = new Byte[DGCX.CDGCXUniversalExchangeInfo.SYMBOL_LEN];
                            Byte[] l_btUniqueIdentifier = Encoding.ASCII.GetBytes(itemArray[3]);
                            Byte[] l_btsymbol = Encoding.ASCII.GetBytes(itemArray[4]);
                            l_objDGCXFNOCntrlBcastReqStatus.DGCXFNOProfileReq[l_nRecordCount].FTCode = Convert.ToInt32(itemArray[2]);
                            Buffer.BlockCopy(l_btUniqueIdentifier, 0, l_objDGCXFNOCntrlBcastReqStatus.DGCXFNOProfileReq[l_nRecordCount].UniqueIdentifier, 0, l_btUniqueIdentifier.Length);
                            Buffer.BlockCopy(l_btsymbol, 0, l_objDGCXFNOCntrlBcastReqStatus.DGCXFNOProfileReq[l_nRecordCount].Symbol, 0, l_btsymbol.Length);


                            m_objDGCXDataInfo.DeleteDGCXFNOTouchlineRecord(Convert.ToInt32(itemArray[2]), l_btUniqueIdentifier, l_btsymbol);
                            m_objDGCXDataInfo.DeleteDGCXFNOAdditionalRecord(Convert.ToInt32(itemArray[2]), l_btUniqueIdentifier, l_btsymbol);

                            l_nRecordCount++;
                            m_nBCastSentItems++;


                        }
                    }

                    else if (f_nControlBCastType == CControlBCastDetail.FEED_TYPE_TIME_COMMODITY_CONTROL)
                    {
                        // Time-commodity cancel: only keys still in the monitor are processed, and
                        // a key not present produces neither a cancel nor a re-subscribe.
                        if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(itemValue))
                        {
                            if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(itemValue, f_nControlBCastType, ref m_nDeleteInstances))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDGCXFNODelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", CErrorLog.ERROR);
                                return -1;
                            }
                            // The detail is read after CheckAndDeleteScripInstances, so the fixed
                            // and non-fixed counts below reflect the state after this instance was
                            // removed.
                            CControlBCastDetail objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[itemValue];
                            int l_nMDInstancesCount = 0;
                            // When the cancel goes out and fixed instances remain, a fixed
                            // subscription for the same scrip is prepared; otherwise a non-fixed
                            // one is prepared if any non-fixed instances remain. A nested
                            // ProcessDGCXFNOCntrlBCast call sends it at the end of this item. The
                            // cancel for the key is queued before that, but it goes out only when
                            // its batch is flushed.
                            if (m_nDeleteInstances == 1 && objControlBCastDetail != null)
                            {
                                objControlBCastDetail.GetFixedInstancesCount(ref l_nMDInstancesCount);
                                if (l_nMDInstancesCount > 0)
                                {
                                    DGCX.tagInfoFeedDGCXFNOProfileReq l_objControlBcastDetailScripFixed = new DGCX.tagInfoFeedDGCXFNOProfileReq();
                                    String itemValue1 = itemValue;
                                    String itemvalues1 = itemValue1;
                                    String[] itemArray1 = itemvalues1.Split('|');
                                    int l_nInstrumentIdentifier = Convert.ToInt32(itemArray1[2]);

                                    // The record is built from the same key fields as the cancel,
                                    // so the re-subscribe targets exactly the scrip being
                                    // cancelled.
                                    l_objControlBcastDetailScripFixed.UniqueIdentifier = new Byte[DGCX.CDGCXUniversalExchangeInfo.INSTRUMENT_IDENTIFIER_LEN];
                                    l_objControlBcastDetailScripFixed.Symbol = new Byte[DGCX.CDGCXUniversalExchangeInfo.SYMBOL_LEN];
                                    Byte[] l_btUniqueIdentifier = Encoding.ASCII.GetBytes(itemArray[3]);
                                    Byte[] l_btsymbol = Encoding.ASCII.GetBytes(itemArray[4]);
                                    l_objControlBcastDetailScripFixed.FTCode = Convert.ToInt32(itemArray[2]);
                                    Buffer.BlockCopy(l_btUniqueIdentifier, 0, l_objControlBcastDetailScripFixed.UniqueIdentifier, 0, l_btUniqueIdentifier.Length);
                                    Buffer.BlockCopy(l_btsymbol, 0, l_objControlBcastDetailScripFixed.Symbol, 0, l_btsymbol.Length);
                                    l_objArrayListControlBCast.Add(l_objControlBcastDetailScripFixed);
                                    l_nIsControlBcastDetailContains = 1;
                                }
                                else
                                {
                                    objControlBCastDetail.GetNonFixedInstancesCount(ref l_nMDInstancesCount);
                                    if (l_nMDInstancesCount > 0)
                                    {
                                        DGCX.tagInfoFeedDGCXFNOProfileReq l_objControlBcastDetailNonfixed = new DGCX.tagInfoFeedDGCXFNOProfileReq();
                                        String itemValue1 = itemValue;
                                        String itemvalues1 = itemValue1;
                                        String[] itemArray1 = itemvalues1.Split('|');
                                        int l_nInstrumentIdentifier = Convert.ToInt32(itemArray1[2]);

                                        l_objControlBcastDetailNonfixed.UniqueIdentifier = new Byte[DGCX.CDGCXUniversalExchangeInfo.INSTRUMENT_IDENTIFIER_LEN];
                                        l_objControlBcastDetailNonfixed.Symbol = new Byte[DGCX.CDGCXUniversalExchangeInfo.SYMBOL_LEN];
                                        Byte[] l_btUniqueIdentifier = Encoding.ASCII.GetBytes(itemArray[3]);
                                        Byte[] l_btsymbol = Encoding.ASCII.GetBytes(itemArray[4]);
                                        l_objControlBcastDetailNonfixed.FTCode = Convert.ToInt32(itemArray[2]);
                                        Buffer.BlockCopy(l_btUniqueIdentifier, 0, l_objControlBcastDetailNonfixed.UniqueIdentifier, 0, l_btUniqueIdentifier.Length);
                                        Buffer.BlockCopy(l_btsymbol, 0, l_objControlBcastDetailNonfixed.Symbol, 0, l_btsymbol.Length);
                                        l_objArrayListControlBCast.Add(l_objControlBcastDetailNonfixed);
                                        l_nIsControlBcastDetailContains = 2;

                                    }
                                }
                            }
                        }
                    }
                    // Queues a cancel record for the key and deletes its stored touchline record;
                    // unlike the m_bIsMDAddSent path, this block keeps the additional record.
                    if (m_nDeleteInstances == 1)
                    {
                        int l_nInstrumentIdentifier = Convert.ToInt32(itemArray[2]);
                        Byte[] l_btUniqueIdentifier = Encoding.ASCII.GetBytes(itemArray[3]);
                        Byte[] l_btsymbol = Encoding.ASCII.GetBytes(itemArray[4]);
                        l_objDGCXFNOCntrlBcastReqStatus.DGCXFNOProfileReq[l_nRecordCount].FTCode = l_nInstrumentIdentifier;
                        l_objDGCXFNOCntrlBcastReqStatus.DGCXFNOProfileReq[l_nRecordCount].UniqueIdentifier = new Byte[DGCX.CDGCXUniversalExchangeInfo.INSTRUMENT_IDENTIFIER_LEN];
                        Buffer.BlockCopy(l_btUniqueIdentifier, 0, l_objDGCXFNOCntrlBcastReqStatus.DGCXFNOProfileReq[l_nRecordCount].UniqueIdentifier, 0, l_btUniqueIdentifier.Length);
                        l_objDGCXFNOCntrlBcastReqStatus.DGCXFNOProfileReq[l_nRecordCount].Symbol = new Byte[DGCX.CDGCXUniversalExchangeInfo.SYMBOL_LEN];
                        Buffer.BlockCopy(l_btsymbol, 0, l_objDGCXFNOCntrlBcastReqStatus.DGCXFNOProfileReq[l_nRecordCount].Symbol, 0, l_btsymbol.Length);

                        m_objDGCXDataInfo.DeleteDGCXFNOTouchlineRecord(l_nInstrumentIdentifier, l_btUniqueIdentifier, l_btsymbol);
                        l_nRecordCount++;
                        m_nBCastSentItems++;
                    }

                    l_nDGCXFNOTouchlineProfileCount++;
                    // Same flush rule and message length as in ProcessDGCXFNOCntrlBCast: flush at
                    // 20 records or at the last key.
                    if (l_nRecordCount >= 20 || l_nDGCXFNOTouchlineProfileCount >= l_nDGCXFNOTouchlineProfileReqCount)
                    {
                        if (l_nRecordCount > 0)
                        {
                            l_objDGCXFNOCntrlBcastReqStatus.NoOfRecords = l_nRecordCount;
                            l_objDGCXFNOCntrlBcastReqStatus.InfoFeedMsgHeader.MsgLength = (Marshal.SizeOf(typeof(DGCX.tagInfoFeedDGCXFNOCntrlBCastReqMsg)) - (DGCX.CDGCXUniversalExchangeInfo.MAX_NO_OF_TOUCHLINE_RECORDS * Marshal.SizeOf(typeof(DGCX.tagInfoFeedDGCXFNOProfileReq))))
                            + (l_objDGCXFNOCntrlBcastReqStatus.NoOfRecords * Marshal.SizeOf(typeof(DGCX.tagInfoFeedDGCXFNOProfileReq)));
                            Byte[] l_objControlBCastWriteBuffer = new Byte[l_objDGCXFNOCntrlBcastReqStatus.InfoFeedMsgHeader.MsgLength];
                            if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objDGCXFNOCntrlBcastReqStatus, ref l_objControlBCastWriteBuffer))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDGCXFNODelBCastRequest()", "ConvertHostMsgToNetworkMsg() Failed.", CErrorLog.ERROR);
                                return -1;
                            }
                            int l_nPriority = CCommCliInterfaceInfo.CONTROL_BCAST_MSG_PRIORITY;
                            // As in the subscribe path, the batch is dropped without error when
                            // the connection is not open.
                            if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == 1)
                            {
                                if (-1 == SendMessageToCommCliInterface(l_nPriority, l_objControlBCastWriteBuffer, l_objControlBCastWriteBuffer.Length))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDGCXFNODelBCastRequest()", "SendMessageToCommCliInterface() Failed.", CErrorLog.ERROR);
                                    return -1;
                                }
                            }
                        }
                        l_nRecordCount = 0;
                    }
                    // Same throttle as in ProcessDGCXFNOCntrlBCast, shared through the same
                    // counters.
                    if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= CCommonConstants.MAX_NO_OF_SCRIP_IN_1_HOST_PROFILE_REQ)
                    {
                        System.Threading.Thread.Sleep(100);
                        m_nBCastSentItems = 0;
                    }
                    // Re-subscribe step for a time-commodity cancel that left fixed or non-fixed
                    // instances. The nested call adds its own processed and sent counts and
                    // registers the instance again, so the two counts read by GetInstanceCount are
                    // written back by UpdateInstanceCount afterwards.
                    if (l_objArrayListControlBCast.Count > 0)
                        {
                            int l_nNSESpreadLegScripCnt = 0;
                            int l_nBSEFNOSpreadLegScripCnt = 0;
                            if (l_nIsControlBcastDetailContains == 1)
                            {
                                m_objControlBCastMonitor.GetInstanceCount(itemValue, ref l_nNSESpreadLegScripCnt, ref l_nBSEFNOSpreadLegScripCnt);
                                ProcessDGCXFNOCntrlBCast(l_objArrayListControlBCast, CControlBCastDetail.FEED_TYPE_FIXED_TIME_CONTROL);
                                // After the fixed re-subscribe, the market watch total is lowered
                                // by one, offsetting any increment the nested fixed call makes at
                                // its market watch check.
                                m_nBCastSentForMarketWatch--;
                                m_objControlBCastMonitor.UpdateInstanceCount(itemValue, l_nNSESpreadLegScripCnt, l_nBSEFNOSpreadLegScripCnt);
                            }
                            else if (l_nIsControlBcastDetailContains == 2)
                            {
                                m_objControlBCastMonitor.GetInstanceCount(itemValue, ref l_nNSESpreadLegScripCnt, ref l_nBSEFNOSpreadLegScripCnt);
                                ProcessDGCXFNOCntrlBCast(l_objArrayListControlBCast, CControlBCastDetail.FEED_TYPE_NORMAL_TIME_CONTROL);
                                m_objControlBCastMonitor.UpdateInstanceCount(itemValue, l_nNSESpreadLegScripCnt, l_nBSEFNOSpreadLegScripCnt);
                            }
                            l_objArrayListControlBCast.Clear();
                        }
                }
                return 0;
            }

            /// <summary>
            /// Shows one DGCX FAO scrip in a UI window. It loads the scrip master data, rejects an
            /// expired contract, merges the master fields into the stored touchline record and
            /// passes the result as an UPDATE_RECORD message. Returns 0 on success or when the user
            /// lacks the privilege. Returns -1 on any failure, including an unknown scrip or one
            /// that CheckForExpiry does not report as INSTRUMENT_FOUND.
            /// </summary>
            private short ProcessDGCXFAOTouchlineScrip(TickerPlant_UI.IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, int f_nIdentifierOfTheUnderLying, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, int f_nContractType)
            {
                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(DGCX.CDGCXUniversalExchangeInfo.SEGMENT_ID_BITWISE, 1) == 0)
                {
                    return 0;
                }
                int l_nDate = 0;
                

                // Both objects are filled by the data info lookups below.
                DGCX.CTickerPlantDGCXScripInfo l_objLorvaDexDGCXScripInfo = new DGCX.CTickerPlantDGCXScripInfo();
                DGCX.CTickerPlantDGCXTouchline l_objLorvaDexDGCXTouchline = new DGCX.CTickerPlantDGCXTouchline();

                if (-1 == m_objDGCXDataInfo.GetDGCXFAOScripInfo(f_nFTCode, f_nIdentifierOfTheUnderLying, f_nExpiryDate, f_nStrikePrice, f_btOptionType, l_objLorvaDexDGCXScripInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDGCXFAOTouchlineScrip()", " GetLIFFEFAOScripInfo() Failed.", CErrorLog.ERROR);
                    return -1;
                }
                // An expiry date of 0 skips the expiry check, so such contracts are always shown.
                l_nDate = l_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate;

                if (l_nDate != 0)
                {
                    // CheckForExpiry compares the contract's expiry with m_nTimeStamp and updates
                    // the flag through ref, starting from DATE_FOUND. Only INSTRUMENT_FOUND lets
                    // the scrip through; any other result is logged and returns -1.
                    Int16 l_nFlagStatus = CGeneralFlags.DATE_FOUND;
                    if (-1 == CCommonFunctions.CheckForExpiry(DGCX.CDGCXUniversalExchangeInfo.SEGMENT_ID_BITWISE, m_nTimeStamp, l_nDate, ref l_nFlagStatus))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDGCXFAOTouchlineScrip()", "CCommonFunctions.CheckForExpiry() Failed.", CErrorLog.ERROR);
                        return -1;
                    }
                    if (l_nFlagStatus != CGeneralFlags.INSTRUMENT_FOUND)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDGCXFAOTouchlineScrip()", "CCommonFunctions.CheckForExpiry() Failed.", CErrorLog.ERROR);
                        return -1;
                    }

                }
                // When no touchline record is stored yet, the header and identity fields are
                // filled from the scrip master, with DGCX_INSTRUMENT_STATE_CHANGE as the message
                // code.
                if (-1 == m_objDGCXDataInfo.GetDGCXFAOTouchlineRecord(f_nFTCode, f_nIdentifierOfTheUnderLying, f_nExpiryDate, f_nStrikePrice, f_btOptionType, l_objLorvaDexDGCXTouchline))
                {
                    l_objLorvaDexDGCXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = l_objLorvaDexDGCXScripInfo.m_objLorvaDexMsgHeader.m_nSegmentId;
                    l_objLorvaDexDGCXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = l_objLorvaDexDGCXScripInfo.m_objLorvaDexMsgHeader.m_nInstrumentType;
                    l_objLorvaDexDGCXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = CInfoFeedMessageCodes.DGCX_INSTRUMENT_STATE_CHANGE;
                    l_objLorvaDexDGCXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = l_objLorvaDexDGCXScripInfo.m_objLorvaDexMsgHeader.m_nMsgLength;
                    l_objLorvaDexDGCXTouchline.m_nFTCode = l_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nFTCode;
                    // The option type copy takes 3 bytes, so both arrays must be at least that
                    // long or BlockCopy throws.
                    Buffer.BlockCopy(l_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btOptionType, 0, l_objLorvaDexDGCXTouchline.m_btOptionType, 0, 3);
                    l_objLorvaDexDGCXTouchline.m_nInstrumentIdentifier = l_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nUniqueIdentifier;
                    l_objLorvaDexDGCXTouchline.m_nIdentifierOfTheUnderlying = l_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nUnderlyingUniqueIdentifier;
                    l_objLorvaDexDGCXTouchline.m_nExpiryDate = l_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate;
                }
                // The descriptive fields are copied on both paths, overwriting the stored record's
                // values. The byte counts 101, 27, 31 and 7 must not exceed either array's length,
                // or Buffer.BlockCopy throws ArgumentException. The record type bytes go into the
                // instrument name field.
                Buffer.BlockCopy(l_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btDescription, 0, l_objLorvaDexDGCXTouchline.m_btDescription, 0, 101);
                Buffer.BlockCopy(l_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btCommodityGroup, 0, l_objLorvaDexDGCXTouchline.m_btUnderlyingGroup, 0, 27);
                Buffer.BlockCopy(l_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btDisplaySymbol, 0, l_objLorvaDexDGCXTouchline.m_btDisplaySymbol, 0, 31);
                Buffer.BlockCopy(l_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btRecordType, 0, l_objLorvaDexDGCXTouchline.m_btInstrumentName, 0, 7);
                l_objLorvaDexDGCXTouchline.m_nStrikePrice = l_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nStrikePrice;
                l_objLorvaDexDGCXTouchline.m_nTPPrecision = l_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nTPPrecision;
                // The contract type comes from the caller, not from the scrip master.
                l_objLorvaDexDGCXTouchline.m_nContractType = f_nContractType;
                l_objLorvaDexDGCXTouchline.m_nInstrumentId = l_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nInstrumentID;
                l_objLorvaDexDGCXTouchline.m_nMarketLot = l_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nTradableLot;

                // The touchline is passed as a CGeneralMessage, so whichever window receives it
                // gets this same object.
                CGeneralMessage objGeneralMessage = l_objLorvaDexDGCXTouchline;
                // With a window given, its name is compared with each window type's name string,
                // and the object is cast to the matching type. The checks are independent ifs; a
                // name that matches none of them returns 0 without any update, and any
                // ProcessMessage failure returns -1.
                if (f_objGeneralUIWindow != null)
                {
                    if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
                    {
                        CFrmMarketDepth objFrmMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
                        if (-1 == objFrmMarketDepth.ProcessMessage(objGeneralMessage, CGeneralFlags.UPDATE_RECORD))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDGCXFAOTouchlineScrip()", " ProcessMessage() for Market Depth Failed.", CErrorLog.ERROR);
                            return -1;
                        }
                    }
                    if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                    {
                        CfrmMarketWatch objFrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                        if (-1 == objFrmMarketWatch.ProcessMessage(objGeneralMessage, CGeneralFlags.UPDATE_RECORD))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDGCXFAOTouchlineScrip()", " ProcessMessage() for Market Watch Failed.", CErrorLog.ERROR);
                            return -1;
                        }
                    }
                    
                    if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())//for get quote window
                    {
                        CFrmGetQuotes objGetQuotes = (CFrmGetQuotes)f_objGeneralUIWindow;
                        if (-1 == objGetQuotes.ProcessMessage(objGeneralMessage, CGeneralFlags.UPDATE_RECORD))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDGCXFAOTouchlineScrip", " ProcessMessage() for Get Quote Failed.", CErrorLog.ERROR);
                            return -1;
                        }
                    }
                    if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())//for normal chart
                    {
                        CFrmSelectChart objFrmSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;
                        if (-1 == objFrmSelectChart.ProcessMessage(objGeneralMessage, CGeneralFlags.UPDATE_RECORD))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDGCXFAOTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", CErrorLog.ERROR);
                            return -1;
                        }
                    }

                    if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())//for performance chart
                    {
                        CFrmPerformanceChart objFrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
                        if (-1 == objFrmPerformanceChart.ProcessMessage(objGeneralMessage, CGeneralFlags.UPDATE_RECORD))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDGCXFAOTouchlineScrip()", " ProcessMessage() for Performance Chart Failed.", CErrorLog.ERROR);
                            return -1;
                        }
                    }

                    if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())//for CustomIndex Chart
                    {
                        CFrmCustomIndexChart objCframCustomIndexchart = (CFrmCustomIndexChart)f_objGeneralUIWindow;
                        if (-1 == objCframCustomIndexchart.ProcessMessage(objGeneralMessage, CGeneralFlags.UPDATE_RECORD))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDGCXFAOTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", CErrorLog.ERROR);
                            return -1;
                        }
                    }

                    if (f_objGeneralUIWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString())
                    {
                        CFrmTimeSales objFrmTimeSales = (CFrmTimeSales)f_objGeneralUIWindow;
                        if (-1 == objFrmTimeSales.ProcessMessage(objGeneralMessage, CGeneralFlags.UPDATE_RECORD))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDGCXFAOTouchlineScrip()", " ProcessMessage() for TimeNSales Failed.", CErrorLog.ERROR);
                            return -1;
                        }
                    }
                    if (f_objGeneralUIWindow.GetWindowName() == CFrmPivotPointCalculator.GetPivotPointCalculatorString())
                    {
                        CFrmPivotPointCalculator objPivotPointCalculator = (CFrmPivotPointCalculator)f_objGeneralUIWindow;
                        if (-1 == objPivotPointCalculator.ProcessMessage(objGeneralMessage, CGeneralFlags.UPDATE_RECORD))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDGCXFAOTouchlineScrip", " ProcessMessage() for Pivot Point Calculator Failed.", CErrorLog.ERROR);
                            return -1;
                        }
                    }
                }
                else
                {
                    // Without a window, the update goes to ProcessOtherWindowMessages.
                    if (-1 == ProcessOtherWindowMessages(objGeneralMessage, CGeneralFlags.UPDATE_RECORD))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDGCXFAOTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", CErrorLog.ERROR);
                        return -1;
                    }
                }
                return 0;
            }
    }
}
