/*
 * Turns lists of economic-indicator touchline entries into batched subscribe and unsubscribe
 * control broadcast requests. World entries are keyed by code, event header, country and
 * frequency, and India entries by code and symbol. Each method checks the user's segment
 * privilege, records instance counts in m_objControlBCastMonitor, packs up to 20 records into a
 * 50-slot message sized to the slots used, converts it to network form and sends it when the
 * connection is open. A market-depth subscribe first drops an existing fixed or local market-watch
 * subscription for the key through the delete path, and a market-depth unsubscribe re-subscribes a
 * remaining one through the subscribe path. Shared counters pause sending for 100 ms after 20 sent
 * records while more items remain.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Runtime.InteropServices;
using System.Threading;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Data set of touchline records; the world delete path removes each unsubscribed record
        /// from it by code, event header id, country bytes and frequency bytes.
        /// </summary>
        private TickerPlant_ECOIND.CECOINDDataInfo           m_objECOINDDataInfo;
        /// <summary>
        /// Raised when a fixed or market-depth subscribe meets a key that IsKeyExistForFixedBCast
        /// reports as new (returns 0), and lowered when IsLastInstancesForFixedBCast returns 1
        /// during a delete. The market-depth upgrade and re-subscribe paths apply extra corrections
        /// to it.
        /// </summary>
        private int m_nBCastSentForMarketWatch = 0;

        /// <summary>
        /// Subscribes the world entries in the list under the given control broadcast type; each
        /// entry must be a tagInfoFeedECONDayWorldProfileReq or the cast throws. Returns 0 on
        /// success, when the user lacks the privilege, or for an empty list. Returns -1 at the
        /// first failure of key creation, instance bookkeeping, conversion or sending, and batches
        /// already sent stay sent. Entries already covered by a running broadcast are counted but
        /// not sent.
        /// </summary>
        private short ProcessECOINDWorldCntrlBCast(ArrayList f_objArrayListECOINDWorldTouchlineProfileData, short f_nControlBCastType)
        {
            // Without the privilege nothing is sent and no counter changes, yet the call reports
            // success.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_Common.EnumSegmentId.INFO_ECOIND, (int)TickerPlant_Common.EnumExchangeId.LORVADEX_INTL) == 0)
            { return 0; }

            // i counts entries seen and j counts records queued in the current batch; j goes back
            // to 0 after every flush.
            int i = 0;
            int j = 0;
            int totalRecs = f_objArrayListECOINDWorldTouchlineProfileData.Count;
            // Set by CheckAndAddScripInstances, or forced to 1 below, to keep an entry whose
            // broadcast is already running out of the request.
            short ExistingBCast = 0;

            TickerPlant_ECOIND.tagInfoFeedECONDayWorldCntrlBCastReqMsg tagECOINDWorldProfileReq = new TickerPlant_ECOIND.tagInfoFeedECONDayWorldCntrlBCastReqMsg();
            TickerPlant_ECOIND.tagInfoFeedECONDayWorldProfileReq tagECOINDWorldProfileByteArray;
            foreach (object infoECOINDWorldProfileByteArray in f_objArrayListECOINDWorldTouchlineProfileData)
            {
                // Shared with the delete path and the throttle check, and raised for every entry,
                // including ones that are not sent.
                m_nBCastProcessedItems++;
                tagECOINDWorldProfileByteArray = (TickerPlant_ECOIND.tagInfoFeedECONDayWorldProfileReq)infoECOINDWorldProfileByteArray;

                // A new batch starts when j is 0, so the header and a fresh 50-slot array are set
                // up here. Flushing at 20 means at most 20 slots are filled. NoOfRecords and
                // MsgLength are set only at flush time.
                if (j == 0)
                {
                    tagECOINDWorldProfileReq.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();
                    tagECOINDWorldProfileReq.InfoFeedMsgHeader.InstrumentType = ((int)TickerPlant_Common.EnumInstrumentType.LORVADEX_INST_INTL);
                    tagECOINDWorldProfileReq.InfoFeedMsgHeader.SegmentId = ((int)TickerPlant_Common.EnumSegmentId.INFO_ECOIND);
                    tagECOINDWorldProfileReq.InfoFeedMsgHeader.MsgCode = ((int)TickerPlant_Common.EnumTRMessageType.MSG_ECOIND_DAY_WORLD_TOUCHLINE_CONTROL_BCAST_REQ);

                    tagECOINDWorldProfileReq.ECONDayWorldProfileReq = new TickerPlant_ECOIND.tagInfoFeedECONDayWorldProfileReq[50];
                }

                string strKey = "";
                // The delete path receives this key from the market-depth branch below and splits
                // it on '|', reading code, event header id, country and frequency back from fields
                // 2 to 5. That makes the key the link between the monitor hash, the delete path
                // and the data set.
                if (-1 == TickerPlant_ECOIND.CECOINDWorldTouchlineDetail.CreateKey(((int)TickerPlant_Common.EnumSegmentId.INFO_ECOIND), ((int)TickerPlant_Common.EnumInstrumentType.LORVADEX_INST_INTL), tagECOINDWorldProfileByteArray.FTCode, tagECOINDWorldProfileByteArray.EventHeaderId, tagECOINDWorldProfileByteArray.EventCountryName, tagECOINDWorldProfileByteArray.EventFrequencyName, ref strKey))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessECOINDWorldCntrlBCast()", "CECOINDWorldTouchlineDetail.CreateKey() Failed.", ((int)TickerPlant_Common.EnumSeverityLevel.SEVERITY_ERROR));
                    return -1;
                }

                // Fixed and market-depth subscribes both count a key reported as new before any
                // instance is added to the monitor below.
                if (f_nControlBCastType == ((int)TickerPlant_Common.EnumControlBCastType.FixedBCast) || f_nControlBCastType == ((int)TickerPlant_Common.EnumControlBCastType.MarketDepthBCast))
                {
                    if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()))
                    {
                        m_nBCastSentForMarketWatch++;
                    }
                }
                ExistingBCast = 0;
                // Market depth replaces a narrower subscription. If the key is known but has no
                // market-depth instance yet, its fixed broadcast (or else its local market-watch
                // one) is unsubscribed first, so that the market-depth request sent below takes
                // over.
                if (f_nControlBCastType == ((int)TickerPlant_Common.EnumControlBCastType.MarketDepthBCast))
                {
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strKey.Trim()))
                    {
                        CControlBCastDetail objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strKey];
                        int highestInstances = 0;
                        // A nonzero market-depth count means the key already has market depth, so
                        // nothing is unsubscribed.
                        objControlBCastDetail.GetMarketDepthInstancesCount(ref highestInstances);

                        if ((highestInstances == 0) && (objControlBCastDetail != null))
                        {
                            objControlBCastDetail.GetFixedInstancesCount(ref highestInstances);
                            if (highestInstances > 0)
                            {
                                ArrayList objArrayListMarketDepth = new ArrayList();
                                objArrayListMarketDepth.Add(strKey);
                                // While m_bIsMDAddSent is true, the delete path skips
                                // CheckAndDeleteScripInstances and unsubscribes the key directly,
                                // leaving its fixed instance count as it is. It must be cleared
                                // right after the call so later deletes go through the normal
                                // bookkeeping.
                                m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                ProcessECOINDWorldDelBCastRequest(objArrayListMarketDepth, ((int)TickerPlant_Common.EnumControlBCastType.FixedBCast));
                                // A key with one fixed instance is the case where the delete
                                // path's IsLastInstancesForFixedBCast check can lower
                                // m_nBCastSentForMarketWatch. This raise balances that, since the
                                // fixed instance itself is not removed here.
                                if (highestInstances == 1)
                                {
                                    m_nBCastSentForMarketWatch++;
                                }
                                m_objControlBCastMonitor.m_bIsMDAddSent = false;
                            }
                            else
                            {
                                // With no fixed instance, a local market-watch subscription, if
                                // any, is dropped the same way under MWLocalSubscribe, with no
                                // counter change.
                                objControlBCastDetail.GetNonFixedInstancesCount(ref highestInstances);
                                if (highestInstances > 0)
                                {
                                    ArrayList objArrayListMarketDepth = new ArrayList();
                                    objArrayListMarketDepth.Add(strKey);
                                    m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                    ProcessECOINDWorldDelBCastRequest(objArrayListMarketDepth, ((int)TickerPlant_Common.EnumControlBCastType.MWLocalSubscribe));
                                    m_objControlBCastMonitor.m_bIsMDAddSent = false;
                                }
                            }
                        }
                    }

                    // Adds the market-depth instance for the key. ExistingBCast comes back set
                    // when a market-depth broadcast is already running, which keeps the entry out
                    // of the request.
                    if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, ((int)TickerPlant_Common.EnumCNTRLBCASTInstanceType.FIXED), ref ExistingBCast))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessECOINDWorldCntrlBCast()", "CheckAndAddScripInstances() Failed.", ((int)TickerPlant_Common.EnumSeverityLevel.SEVERITY_ERROR));
                        return -1;
                    }
                }
                // For fixed and local subscribes the instance is recorded first. If a market-depth
                // broadcast is then found for the key, it already carries the data, so
                // ExistingBCast is forced to 1 and nothing is sent.
                if (f_nControlBCastType == ((int)TickerPlant_Common.EnumControlBCastType.FixedBCast) || f_nControlBCastType == ((int)TickerPlant_Common.EnumControlBCastType.MWLocalSubscribe))
                {
                    if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, ((int)TickerPlant_Common.EnumCNTRLBCASTInstanceType.FIXED), ref ExistingBCast))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessECOINDWorldCntrlBCast()", "CheckAndAddScripInstances() Failed.", ((int)TickerPlant_Common.EnumSeverityLevel.SEVERITY_ERROR));
                        return -1;
                    }
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strKey.Trim()))
                    {
                        CControlBCastDetail objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strKey.Trim()];
                        int highestInstances = 0;
                        objControlBCastDetail.GetMarketDepthInstancesCount(ref highestInstances);
                        if (highestInstances > 0)
                        {
                            ExistingBCast = 1;
                        }
                    }
                }
                // Only entries with no running broadcast are copied into the batch and counted
                // toward the throttle.
                if (ExistingBCast == 0)
                {
                    tagECOINDWorldProfileReq.ECONDayWorldProfileReq[j].FTCode = tagECOINDWorldProfileByteArray.FTCode;
                    tagECOINDWorldProfileReq.ECONDayWorldProfileReq[j].EventHeaderId = tagECOINDWorldProfileByteArray.EventHeaderId;
                    // Names go into fresh 51-byte arrays. A shorter source leaves trailing zeros,
                    // and a source longer than 51 bytes makes Buffer.BlockCopy throw
                    // ArgumentException.
                    tagECOINDWorldProfileReq.ECONDayWorldProfileReq[j].EventCountryName = new byte[51]; ;
                    tagECOINDWorldProfileReq.ECONDayWorldProfileReq[j].EventFrequencyName = new byte[51];
                    Buffer.BlockCopy(tagECOINDWorldProfileByteArray.EventCountryName, 0, tagECOINDWorldProfileReq.ECONDayWorldProfileReq[j].EventCountryName, 0, tagECOINDWorldProfileByteArray.EventCountryName.Length);
                    Buffer.BlockCopy(tagECOINDWorldProfileByteArray.EventFrequencyName, 0, tagECOINDWorldProfileReq.ECONDayWorldProfileReq[j].EventFrequencyName, 0, tagECOINDWorldProfileByteArray.EventFrequencyName.Length);

                    j++;
                    m_nBCastSentItems++;
                }
                i++;
                // Flush at 20 queued records or after the last entry; for example, 45 entries that
                // are all sent go out as 20, 20 and 5. If every remaining entry was skipped, j is
                // 0 here and nothing is sent.
                if (j >= 20 || i >= totalRecs)
                {
                    if (j > 0)
                    {
                        tagECOINDWorldProfileReq.NoOfRecords = j;
                        // The struct reserves 50 record slots, so the length is the full
                        // marshalled size minus 50 record sizes plus NoOfRecords record sizes.
                        // With 5 records that is the full size minus 45 record sizes.
                        // networkByteArray is allocated to exactly this length for the conversion.
                        tagECOINDWorldProfileReq.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(typeof(TickerPlant_ECOIND.tagInfoFeedECONDayWorldCntrlBCastReqMsg)) - (Marshal.SizeOf(typeof(TickerPlant_ECOIND.tagInfoFeedECONDayWorldProfileReq)) * (50)) + (tagECOINDWorldProfileReq.NoOfRecords * Marshal.SizeOf(typeof(TickerPlant_ECOIND.tagInfoFeedECONDayWorldProfileReq)));
                        byte[] networkByteArray = new byte[tagECOINDWorldProfileReq.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(tagECOINDWorldProfileReq, ref networkByteArray))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessECOINDWorldCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", ((int)TickerPlant_Common.EnumSeverityLevel.SEVERITY_ERROR));
                            return -1;
                        }

                        int intTRLoginId = 100;
                        // The batch is sent only when the connection status reads 1. Any other
                        // status drops the batch without an error and the loop goes on.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() && -1 == SendMessageToCommCliInterface(intTRLoginId, networkByteArray, networkByteArray.Length))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessECOINDWorldCntrlBCast()", "SendMessageToCommCliInterface() Failed.", ((int)TickerPlant_Common.EnumSeverityLevel.SEVERITY_ERROR));
                            return -1;
                        }
                    }
                    // Resetting j makes the next entry rebuild the header and array, so a flushed
                    // batch is never reused.
                    j = 0;
                }
                // While the shared total says more items remain, 20 sent records pause the thread
                // for 100 ms and restart the sent count. Nested calls between subscribe and delete
                // throttle against these same shared counters.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }
            return 0;
        }

        /// <summary>
        /// Unsubscribes the keys in the list. Each key is a string of at least six '|'-separated
        /// fields, with numeric code and event header id in fields 2 and 3 and country and
        /// frequency in fields 4 and 5. Keys the monitor releases, or any fixed or local key while
        /// m_bIsMDAddSent is set, are batched into unsubscribe requests and deleted from
        /// m_objECOINDDataInfo. Returns -1 for a null list or any failure, otherwise 0.
        /// </summary>
        private short ProcessECOINDWorldDelBCastRequest(ArrayList f_objECOINDWorldArrayList, short f_nControlBCastType)
        {
            // The null check comes before the privilege check, so a null list logs and fails even
            // for users without the privilege.
            if (f_objECOINDWorldArrayList == null)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessECOINDWorldDelBCastRequest()", " ProcessECOINDWorldDelBCastRequest() Failed.", ((int)TickerPlant_Common.EnumSeverityLevel.SEVERITY_ERROR));
                return -1;
            }
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_Common.EnumSegmentId.INFO_ECOIND, (int)TickerPlant_Common.EnumExchangeId.LORVADEX_INTL) == 0)
            { return 0; }

            TickerPlant_ECOIND.tagInfoFeedECONDayWorldCntrlBCastReqMsg tagECOINDWorldDelCntrlBCastReq = new TickerPlant_ECOIND.tagInfoFeedECONDayWorldCntrlBCastReqMsg();
            int i = 0;
            int j = 0;
            // j indexes the input and advances in step with i, so each pass reads entry i. z
            // counts records queued in the current unsubscribe batch.
            int z = 0;
            int totalRecs = f_objECOINDWorldArrayList.Count;
            // Holds at most one re-subscribe record, because it is cleared at the end of any pass
            // that filled it.
            ArrayList objInitialMDArrayList = new ArrayList();
            short deleteCntrlBCast = 0;
            // The type the re-subscribe record goes out under, FixedBCast or MWLocalSubscribe, set
            // together with objInitialMDArrayList.
            short reSubscribeCntrlBCast = 0;

            for (i = 0; i < totalRecs; i++)
            {
                string deleteData = f_objECOINDWorldArrayList[j].ToString();
                string[] splitResult = deleteData.Split('|');

                m_nBCastProcessedItems++;

                // As on the subscribe path, z being 0 starts a new batch with a fresh header and a
                // fresh 50-slot array.
                if (z == 0)
                {
                    tagECOINDWorldDelCntrlBCastReq.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();
                    tagECOINDWorldDelCntrlBCastReq.InfoFeedMsgHeader.InstrumentType = ((int)TickerPlant_Common.EnumInstrumentType.LORVADEX_INST_INTL);
                    tagECOINDWorldDelCntrlBCastReq.InfoFeedMsgHeader.SegmentId = ((int)TickerPlant_Common.EnumSegmentId.INFO_ECOIND);
                    tagECOINDWorldDelCntrlBCastReq.InfoFeedMsgHeader.MsgCode = ((int)TickerPlant_Common.EnumTRMessageType.MSG_ECOIND_DAY_WORLD_TOUCHLINE_CONTROL_BCAST_UNSUBSCRIBE_REQ);
                    tagECOINDWorldDelCntrlBCastReq.ECONDayWorldProfileReq = new TickerPlant_ECOIND.tagInfoFeedECONDayWorldProfileReq[50];
                }
                if (f_nControlBCastType == ((int)TickerPlant_Common.EnumControlBCastType.MarketDepthBCast) || f_nControlBCastType == ((int)TickerPlant_Common.EnumControlBCastType.FixedBCast))
                {
                    // When the last fixed instance of a key is being removed, the fixed
                    // subscription count drops. The check runs before any instance is deleted.
                    if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(deleteData))
                    {
                        m_nBCastSentForMarketWatch--;
                    }
                }
                // Reset on each pass. A value of 1, set by CheckAndDeleteScripInstances, queues
                // the key for unsubscribe; any other value keeps it out of the batch.
                deleteCntrlBCast = 0;
                if (f_nControlBCastType == ((int)TickerPlant_Common.EnumControlBCastType.MWLocalSubscribe) || f_nControlBCastType == ((int)TickerPlant_Common.EnumControlBCastType.FixedBCast))
                {
                    // The subscribe path raises m_bIsMDAddSent while it replaces this key's fixed
                    // or local subscription with market depth. In that case the instance counts
                    // are left alone and the key is unsubscribed at once.
                    if (!m_objControlBCastMonitor.m_bIsMDAddSent)
                    {
                        if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(deleteData, f_nControlBCastType, ref deleteCntrlBCast))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessECOINDWorldDelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", ((int)TickerPlant_Common.EnumSeverityLevel.SEVERITY_ERROR));
                            return -1;

                        }
                    }
                    else
                    {
                        // Convert.ToInt32 throws FormatException if fields 2 or 3 of the key are
                        // not numeric, and a key with fewer than six fields throws
                        // IndexOutOfRangeException.
                        tagECOINDWorldDelCntrlBCastReq.ECONDayWorldProfileReq[z].EventHeaderId = System.Convert.ToInt32(splitResult[3]);
                        tagECOINDWorldDelCntrlBCastReq.ECONDayWorldProfileReq[z].FTCode = System.Convert.ToInt32(splitResult[2]);
                        
                        //Delete the same record from the dataset.
                        m_objECOINDDataInfo.DeleteECOINDWorldTouchlineRecord(System.Convert.ToInt32(splitResult[2]),
                                                                 System.Convert.ToInt32(splitResult[3]),
                                                                 System.Text.Encoding.ASCII.GetBytes(splitResult[4]),
                                                                 System.Text.Encoding.ASCII.GetBytes(splitResult[5]));

                        z++;
                        m_nBCastSentItems++;
                    }
                }
                else if (f_nControlBCastType == ((int)TickerPlant_Common.EnumControlBCastType.MarketDepthBCast))
                {
                    // A market-depth unsubscribe for a key the monitor does not hold is ignored:
                    // nothing is deleted, queued or re-subscribed.
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(deleteData))
                    {
                        if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(deleteData, f_nControlBCastType, ref deleteCntrlBCast))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessECOINDWorldDelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", ((int)TickerPlant_Common.EnumSeverityLevel.SEVERITY_ERROR));
                            return -1;

                        }
                        CControlBCastDetail objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[deleteData];
                        int highestInstances = 0;

                        // The detail is read after the delete, so it shows the counts that remain.
                        // Once market depth is really dropped, a remaining fixed instance must be
                        // subscribed again, so one record rebuilt from the key's fields 2 to 5 is
                        // queued to re-subscribe as FixedBCast.
                        if ((deleteCntrlBCast == 1) && (objControlBCastDetail != null))
                        {
                            objControlBCastDetail.GetFixedInstancesCount(ref highestInstances);
                            if (highestInstances > 0)
                            {
                                System.Text.ASCIIEncoding stringEncoding = new System.Text.ASCIIEncoding();
                                TickerPlant_ECOIND.tagInfoFeedECONDayWorldProfileReq eventDataDetail = new TickerPlant_ECOIND.tagInfoFeedECONDayWorldProfileReq();
                                string[] splitdeleteData = deleteData.Split('|');
                                int eventHeaderId = System.Convert.ToInt32(splitdeleteData[3]);
                                int FTCode = System.Convert.ToInt32(splitdeleteData[2]);
                                eventDataDetail.EventCountryName = new byte[51];  
                                eventDataDetail.EventFrequencyName = new byte[51];

                                byte[] bytEventCountryName = new byte[51];
                                // GetBytes returns a new array, so the 51-byte buffers allocated
                                // just above are replaced. Only the copy into the 51-byte fields
                                // limits the length, and a name longer than 51 bytes makes
                                // BlockCopy throw.
                                bytEventCountryName = stringEncoding.GetBytes(splitdeleteData[4]);
                                byte[] bytEventFrequencyName = new byte[51];
                                bytEventFrequencyName = stringEncoding.GetBytes(splitdeleteData[5]);

                                eventDataDetail.FTCode = FTCode;
                                eventDataDetail.EventHeaderId = eventHeaderId;

                                Buffer.BlockCopy(bytEventCountryName, 0, eventDataDetail.EventCountryName, 0, bytEventCountryName.Length);
                                Buffer.BlockCopy(bytEventFrequencyName, 0, eventDataDetail.EventFrequencyName, 0, bytEventFrequencyName.Length);

                                objInitialMDArrayList.Add(eventDataDetail);
                                reSubscribeCntrlBCast = ((int)TickerPlant_Common.EnumControlBCastType.FixedBCast);
                            }
                            else
                            {
                                // With no fixed instance left, a remaining local market-watch
                                // instance is re-subscribed under MWLocalSubscribe instead.
                                objControlBCastDetail.GetNonFixedInstancesCount(ref highestInstances);
                                if (highestInstances > 0)
                                {
                                    System.Text.ASCIIEncoding stringEncoding = new System.Text.ASCIIEncoding();
                                    TickerPlant_ECOIND.tagInfoFeedECONDayWorldProfileReq eventDataDetail = new TickerPlant_ECOIND.tagInfoFeedECONDayWorldProfileReq();
                                    string[] splitdeleteData = deleteData.Split('|');
                                    int eventHeaderId = System.Convert.ToInt32(splitdeleteData[3]);
                                    int FTCode = System.Convert.ToInt32(splitdeleteData[2]);
                                    eventDataDetail.EventCountryName = new byte[51];
                                    eventDataDetail.EventFrequencyName = new byte[51];


                                    byte[] bytEventCountryName = new byte[51];
                                    bytEventCountryName = stringEncoding.GetBytes(splitdeleteData[4]);
                                    byte[] bytEventFrequencyName = new byte[51];
                                    bytEventFrequencyName = stringEncoding.GetBytes(splitdeleteData[5]);

                                    eventDataDetail.FTCode = FTCode;
                                    eventDataDetail.EventHeaderId = eventHeaderId;

                                    Buffer.BlockCopy(bytEventCountryName, 0, eventDataDetail.EventCountryName, 0, bytEventCountryName.Length);
                                    Buffer.BlockCopy(bytEventFrequencyName, 0, eventDataDetail.EventFrequencyName, 0, bytEventFrequencyName.Length);

                                    objInitialMDArrayList.Add(eventDataDetail);
                                    reSubscribeCntrlBCast = ((int)TickerPlant_Common.EnumControlBCastType.MWLocalSubscribe);
                                }
                            }
                        }
                    }
                }
                // Queues the unsubscribe in the next free slot and removes the matching world
                // touchline record from the data set, using the key's names as ASCII bytes.
                if (deleteCntrlBCast == 1)
                {
                    int FTCode2 = System.Convert.ToInt32(splitResult[2]);
                    int eventHeaderId2 = System.Convert.ToInt32(splitResult[3]);

                    byte[] bytEventCountryName2 = System.Text.Encoding.ASCII.GetBytes(splitResult[4]);
                    byte[] bytEventFrequencyName2 = System.Text.Encoding.ASCII.GetBytes(splitResult[5]);

                    tagECOINDWorldDelCntrlBCastReq.ECONDayWorldProfileReq[z].FTCode = FTCode2;
                    tagECOINDWorldDelCntrlBCastReq.ECONDayWorldProfileReq[z].EventHeaderId = eventHeaderId2;

                    tagECOINDWorldDelCntrlBCastReq.ECONDayWorldProfileReq[z].EventCountryName = new byte[51];
                    Buffer.BlockCopy(bytEventCountryName2, 0, tagECOINDWorldDelCntrlBCastReq.ECONDayWorldProfileReq[z].EventCountryName, 0, bytEventCountryName2.Length);

                    tagECOINDWorldDelCntrlBCastReq.ECONDayWorldProfileReq[z].EventFrequencyName = new byte[51];
                    Buffer.BlockCopy(bytEventFrequencyName2, 0, tagECOINDWorldDelCntrlBCastReq.ECONDayWorldProfileReq[z].EventFrequencyName, 0, bytEventFrequencyName2.Length);

                    //Delete the same record from the dataset.
                    m_objECOINDDataInfo.DeleteECOINDWorldTouchlineRecord(FTCode2,
                                                                 eventHeaderId2,
                                                                 System.Text.Encoding.ASCII.GetBytes(splitResult[4]),
                                                                 System.Text.Encoding.ASCII.GetBytes(splitResult[5]));

                    z++;
                    m_nBCastSentItems++;
                }
                j++;
                // The batch is flushed at 20 queued records or after the last input key, in the
                // same way as the subscribe path, and before a queued re-subscription is sent below.
                if (z >= 20 || j >= totalRecs || objInitialMDArrayList.Count > 0)
                {
                    // With z at 0, for example when only a re-subscription forced the flush,
                    // nothing is sent, but z is still reset.
                    if (z > 0)
                    {
                        tagECOINDWorldDelCntrlBCastReq.NoOfRecords = z;
                        // Same sizing as the subscribe path: a single queued record gives the full
                        // marshalled size minus 49 record sizes.
                        tagECOINDWorldDelCntrlBCastReq.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(typeof(TickerPlant_ECOIND.tagInfoFeedECONDayWorldCntrlBCastReqMsg)) - (Marshal.SizeOf(typeof(TickerPlant_ECOIND.tagInfoFeedECONDayWorldProfileReq)) * (50)) + (tagECOINDWorldDelCntrlBCastReq.NoOfRecords * Marshal.SizeOf(typeof(TickerPlant_ECOIND.tagInfoFeedECONDayWorldProfileReq)));
                        byte[] networkByteArray = new byte[tagECOINDWorldDelCntrlBCastReq.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(tagECOINDWorldDelCntrlBCastReq, ref networkByteArray))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessECOINDWorldDelBCastRequest()", "ConvertHostMsgToNetworkMsg Failed. <SendMessageToCommCliInterface -- 3>", ((int)TickerPlant_Common.EnumSeverityLevel.SEVERITY_ERROR));
                            return -1; ;
                        }

                        int intTRLoginId = 100;
                        // As on the subscribe path, the batch is sent only when the status is 1
                        // and is otherwise dropped silently.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() && -1 == SendMessageToCommCliInterface(intTRLoginId, networkByteArray, networkByteArray.Length))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessECOINDWorldDelBCastRequest:SendMessageToCommCliInterface()", "SendMessageToClientInterface failed <ProcessECOINDWorldDelBCastRequest>", ((int)TickerPlant_Common.EnumSeverityLevel.SEVERITY_ERROR));
                            return -1;
                        }
                    }
                    z = 0;
                }
                // Same shared throttle as the subscribe path; it runs before any re-subscription,
                // which can throttle again itself.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }

                // The re-subscription runs after the unsubscribe batch has been flushed, so the
                // market-depth removal goes out before the fixed or local request. The nested
                // subscribe never calls back into this method, because only its market-depth
                // branch calls the delete path.
                if (objInitialMDArrayList.Count > 0)
                {
                    // The key's market-depth and fixed counts are saved before the nested
                    // subscribe and restored after it, so re-sending the request adds no extra
                    // instance to the monitor.
                    int CurrentMDInstances = 0, CurrentFixedInstances = 0;

                    if (reSubscribeCntrlBCast == ((int)TickerPlant_Common.EnumControlBCastType.FixedBCast))
                    {
                        m_objControlBCastMonitor.GetInstanceCount(deleteData, ref CurrentMDInstances, ref CurrentFixedInstances);
                        ProcessECOINDWorldCntrlBCast(objInitialMDArrayList, ((int)TickerPlant_Common.EnumControlBCastType.FixedBCast));
                        // The nested fixed subscribe raises m_nBCastSentForMarketWatch when the
                        // key is reported as new. This decrement is applied in either case.
                        m_nBCastSentForMarketWatch--;
                        m_objControlBCastMonitor.UpdateInstanceCount(deleteData, CurrentMDInstances, CurrentFixedInstances);
                    }
                    else
                    {
                        m_objControlBCastMonitor.GetInstanceCount(deleteData, ref CurrentMDInstances, ref CurrentFixedInstances);
                        ProcessECOINDWorldCntrlBCast(objInitialMDArrayList, ((int)TickerPlant_Common.EnumControlBCastType.MWLocalSubscribe));
                        m_objControlBCastMonitor.UpdateInstanceCount(deleteData, CurrentMDInstances, CurrentFixedInstances);
                    }
                    // Clearing the list limits it to the current key, so the next pass does not
                    // re-send this record.
                    objInitialMDArrayList.Clear();
                }
            }
            return 0;
        }

        /// <summary>
        /// Subscribes India entries under the given type by the same steps as the world subscribe.
        /// Keys come from code and symbol, and each record holds a code and a 33-byte symbol. It
        /// checks the privilege for the India exchange id and hands market-depth upgrades to
        /// ProcessECOINDIndianDelBCastRequest. Returns 0 on success, for no privilege, or for an
        /// empty list, and -1 at the first failure.
        /// </summary>
        private short ProcessECOINDIndiaCntrlBCast(ArrayList f_objArrayListECOINDIndiaTouchlineProfileData, short f_nControlBCastType)
        {
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_Common.EnumSegmentId.INFO_ECOIND, (int)TickerPlant_Common.EnumExchangeId.LORVADEX_NSE) == 0)
            { return 0; }
            #region Process for India Market


            // i counts entries seen and j counts records in the current batch; the cast below
            // throws for entries that are not tagInfoFeedECONDayIndiaProfileReq.
            int i = 0;
            int j = 0;
            int totalRecs = f_objArrayListECOINDIndiaTouchlineProfileData.Count;
            short ExistingBCast = 0;
            TickerPlant_ECOIND.tagInfoFeedECONDayIndiaCntrlBCastReqMsg tagECOINDProfileReq = new TickerPlant_ECOIND.tagInfoFeedECONDayIndiaCntrlBCastReqMsg();
            TickerPlant_ECOIND.tagInfoFeedECONDayIndiaProfileReq tagECOINDIndiaProfileByteArray;

            foreach (object infoECOINDIndiaProfileByteArray in f_objArrayListECOINDIndiaTouchlineProfileData)
            {
                m_nBCastProcessedItems++;
                tagECOINDIndiaProfileByteArray = (TickerPlant_ECOIND.tagInfoFeedECONDayIndiaProfileReq)infoECOINDIndiaProfileByteArray;

                // A new batch gets a header for the India instrument type and a fresh 50-slot
                // array, of which at most 20 slots are filled.
                if (j == 0)
                {
                    tagECOINDProfileReq.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();
                    tagECOINDProfileReq.InfoFeedMsgHeader.InstrumentType = ((int)TickerPlant_Common.EnumInstrumentType.LORVADEX_INST_INDIA);
                    tagECOINDProfileReq.InfoFeedMsgHeader.SegmentId = ((int)TickerPlant_Common.EnumSegmentId.INFO_ECOIND);
                    tagECOINDProfileReq.InfoFeedMsgHeader.MsgCode = ((int)TickerPlant_Common.EnumTRMessageType.MSG_ECOIND_DAY_INDIA_TOUCHLINE_CONTROL_BCAST_REQ);

                    tagECOINDProfileReq.ECONDayProfileReq = new TickerPlant_ECOIND.tagInfoFeedECONDayIndiaProfileReq[50];
                }

                string strKey = "";
                // The key is built from segment, instrument type, code and symbol, and is the same
                // key that is passed to the India delete path on a market-depth upgrade.
                if (-1 == TickerPlant_ECOIND.CECOINDIndianTouchlineDetail.CreateKey(((int)TickerPlant_Common.EnumSegmentId.INFO_ECOIND), ((int)TickerPlant_Common.EnumInstrumentType.LORVADEX_INST_INDIA), tagECOINDIndiaProfileByteArray.FTCode, tagECOINDIndiaProfileByteArray.Symbol, ref strKey))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessECOINDIndiaCntrlBCast()", "CECOINDIndiaTouchlineDetail.CreateKey() Failed.", ((int)TickerPlant_Common.EnumSeverityLevel.SEVERITY_ERROR));
                    return -1;
                }

                /// Start Up or MD BCast
                if (f_nControlBCastType == ((int)TickerPlant_Common.EnumControlBCastType.FixedBCast) || f_nControlBCastType == ((int)TickerPlant_Common.EnumControlBCastType.MarketDepthBCast))
                {
                    // Counts a key reported as new for fixed broadcast, before any instance is
                    // added.
                    if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()))
                    {
                        m_nBCastSentForMarketWatch++;
                    }
                }

                ExistingBCast = 0;
                /// MD BCast
                /// To delete MW exists because of MD
                if (f_nControlBCastType == ((int)TickerPlant_Common.EnumControlBCastType.MarketDepthBCast))
                {
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strKey.Trim()))
                    {
                        CControlBCastDetail objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strKey];
                        int highestInstances = 0;
                        // A nonzero market-depth count means the key already has market depth, so
                        // no narrower subscription is dropped.
                        objControlBCastDetail.GetMarketDepthInstancesCount(ref highestInstances);

                        if ((highestInstances == 0) && (objControlBCastDetail != null))
                        {
                            objControlBCastDetail.GetFixedInstancesCount(ref highestInstances);
                            if (highestInstances > 0)
                            {
                                ArrayList objArrayListMarketDepth = new ArrayList();
                                objArrayListMarketDepth.Add(strKey);
                                // While the flag is raised, the India delete path unsubscribes the
                                // key directly without touching instance counts. The flag is
                                // cleared right after the call.
                                m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                ProcessECOINDIndianDelBCastRequest(objArrayListMarketDepth, ((int)TickerPlant_Common.EnumControlBCastType.FixedBCast));
                                // As on the world path, a single fixed instance is re-counted
                                // because the fixed instance is not removed here.
                                if (highestInstances == 1)
                                {
                                    m_nBCastSentForMarketWatch++;
                                }
                                m_objControlBCastMonitor.m_bIsMDAddSent = false;
                            }
                            else
                            {
                                objControlBCastDetail.GetNonFixedInstancesCount(ref highestInstances);
                                if (highestInstances > 0)
                                {
                                    ArrayList objArrayListMarketDepth = new ArrayList();
                                    objArrayListMarketDepth.Add(strKey);
                                    m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                    ProcessECOINDIndianDelBCastRequest(objArrayListMarketDepth, ((int)TickerPlant_Common.EnumControlBCastType.MWLocalSubscribe));
                                    m_objControlBCastMonitor.m_bIsMDAddSent = false;
                                }
                            }
                        }
                    }
                    // Adds the market-depth instance; ExistingBCast comes back set when market
                    // depth for the key is already running.
                    if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, ((int)TickerPlant_Common.EnumCNTRLBCASTInstanceType.FIXED), ref ExistingBCast))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessECOINDIndiaCntrlBCast()", "CheckAndAddScripInstances() Failed.", ((int)TickerPlant_Common.EnumSeverityLevel.SEVERITY_ERROR));
                        return -1;
                    }
                }

                ///MW Local BCast
                ///To exclude MD BCast
                if (f_nControlBCastType == ((int)TickerPlant_Common.EnumControlBCastType.FixedBCast) || f_nControlBCastType == ((int)TickerPlant_Common.EnumControlBCastType.MWLocalSubscribe))
                {
                    // The fixed or local instance is recorded first, then a running market-depth
                    // broadcast forces ExistingBCast to 1 so nothing is sent.
                    if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, ((int)TickerPlant_Common.EnumCNTRLBCASTInstanceType.FIXED), ref ExistingBCast))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessECOINDIndiaCntrlBCast()", "CheckAndAddScripInstances() Failed.", ((int)TickerPlant_Common.EnumSeverityLevel.SEVERITY_ERROR));
                        return -1;
                    }
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strKey.Trim()))
                    {
                        CControlBCastDetail objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strKey.Trim()];
                        int highestInstances = 0;
                        objControlBCastDetail.GetMarketDepthInstancesCount(ref highestInstances);
                        if (highestInstances > 0)
                        {
                            ExistingBCast = 1;
                        }
                    }
                }

                if (ExistingBCast == 0)
                {
                    tagECOINDProfileReq.ECONDayProfileReq[j].FTCode = tagECOINDIndiaProfileByteArray.FTCode;
                    // The symbol goes into a fresh 33-byte array. A longer source makes BlockCopy
                    // throw ArgumentException, and a shorter one leaves trailing zeros.
                    tagECOINDProfileReq.ECONDayProfileReq[j].Symbol = new byte[33];
                    Buffer.BlockCopy(tagECOINDIndiaProfileByteArray.Symbol, 0, tagECOINDProfileReq.ECONDayProfileReq[j].Symbol, 0, tagECOINDIndiaProfileByteArray.Symbol.Length);
                    j++;
                    m_nBCastSentItems++;
                }

                i++;
                // Flush at 20 records or after the last entry; a batch whose entries were all
                // skipped leaves j at 0, and nothing is sent.
                if (j >= 20 || i >= totalRecs)
                {
                    if (j > 0)
                    {
                        tagECOINDProfileReq.NoOfRecords = j;
                        // Full marshalled India message size minus 50 record sizes plus one record
                        // size per queued record; with 20 records that is the full size minus 30
                        // record sizes.
                        tagECOINDProfileReq.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(typeof(TickerPlant_ECOIND.tagInfoFeedECONDayIndiaCntrlBCastReqMsg)) - (Marshal.SizeOf(typeof(TickerPlant_ECOIND.tagInfoFeedECONDayIndiaProfileReq)) * (50)) + (tagECOINDProfileReq.NoOfRecords * Marshal.SizeOf(typeof(TickerPlant_ECOIND.tagInfoFeedECONDayIndiaProfileReq)));
                        byte[] networkByteArray = new byte[tagECOINDProfileReq.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(tagECOINDProfileReq, ref networkByteArray))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessECOINDIndiaCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", ((int)TickerPlant_Common.EnumSeverityLevel.SEVERITY_ERROR));
                            return -1;
                        }

                        int intTRLoginId = 100;
                        // Sent only when the connection status is 1; otherwise the batch is
                        // dropped without an error.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() && -1 == SendMessageToCommCliInterface(intTRLoginId, networkByteArray, networkByteArray.Length))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessECOINDIndiaCntrlBCast()", "SendMessageToCommCliInterface() Failed.", ((int)TickerPlant_Common.EnumSeverityLevel.SEVERITY_ERROR));
                            return -1;
                        }
                    }
                    j = 0;
                }
                // Shares the throttle counters with the world paths, pausing 100 ms after 20 sent
                // records while items remain.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }
            #endregion
            return 0;
        }
    }
}
