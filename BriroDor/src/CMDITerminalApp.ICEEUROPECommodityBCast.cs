/*
 * Builds and sends ICE Europe commodity broadcast subscribe and unsubscribe requests, and pushes
 * one contract's touchline to a chosen terminal window. The add and delete methods walk their
 * input lists, keep per-key instance counts in m_objControlBCastMonitor, and pack up to 20
 * contracts into one request. Each request is converted to network order and written to the Comm
 * Cli interface. They share the counters m_nBCastProcessedItems, m_nBCastSentItems and
 * m_nBCastSentForMarketWatch, which set a 100 ms pause every 20 sent items, and they call each
 * other to swap a contract between market-depth and fixed or non-fixed subscriptions. The
 * touchline method merges stored scrip info and touchline data into one message for the window.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;
using System.Threading;
using System.Configuration.Install;
using Microsoft.Win32;

using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_ICE;
using VelviNor;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region ICE BroadCast Services

        /// <summary>
        /// Subscribes every profile in the list and returns 0 on success or when the user lacks the
        /// segment privilege, and -1 after logging the first failure. Type 3 requests use one
        /// message code and types 1 and 2 another. Each item is registered in the control monitor,
        /// and only items whose flag stays 0 are packed into the outgoing request. Batches already
        /// sent before a failure are not undone.
        /// </summary>
        private short ProcessICEEUROPECommodityCntrlBCast(ArrayList f_objICEEUROPECommodityTouchlineProfileData, short f_nControlBCastType)
        {
            // The segment and instrument pair checked here is the same pair written into each
            // header and passed to CreateKey.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(46, 4) == 0)
            {
                return 0;
            }

            // i counts items read so far, j is the next free slot in the current batch, and k is
            // the input size, so the last partial batch is flushed when i reaches k.
            int i = 0;
            int j = 0;
            int k = f_objICEEUROPECommodityTouchlineProfileData.Count;

            // One message object is reused for every batch. Whenever j is back at 0, the header
            // and a fresh 50-slot array are rebuilt, so no records from the previous batch remain.
            tagInfoFeedIceFuturesCntrlBCastReqMsg objCntrlBCast = new tagInfoFeedIceFuturesCntrlBCastReqMsg();
            foreach (tagInfoFeedICEFuturesProfileReq item in f_objICEEUROPECommodityTouchlineProfileData)
            {
                m_nBCastProcessedItems++;
                if (j == 0)
                {
                    objCntrlBCast.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    objCntrlBCast.InfoFeedMsgHeader.InstrumentType = 4;
                    objCntrlBCast.InfoFeedMsgHeader.SegmentId = 46;
                    if (f_nControlBCastType == 3)
                    {
                        objCntrlBCast.InfoFeedMsgHeader.MsgCode = 10216;
                    }
                    else
                    {
                        objCntrlBCast.InfoFeedMsgHeader.MsgCode = 10334;
                    }
                    // The array has 50 slots, but the flush at 20 records means at most 20 are
                    // ever filled. MsgLength below trims the unused slots.
                    objCntrlBCast.ICEFAOProfileReq = new tagInfoFeedICEFuturesProfileReq[50];

                }
                string strKey = "";
                // A key that cannot be built stops the whole call, and the remaining items are not
                // processed.
                if (-1 == CICEEUROPECommodityTouchlineDetail.CreateKey(46, 4, item.FTCode, item.ExchangeSymbol, ref strKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEEUROPECommodityCntrlBCast()", "CICEEUROPECommodityTouchlineDetail.CreateKey() Failed", 1);
                    return -1;
                }
                // For fixed (1) and type 3 requests, the market-watch counter only rises when the
                // monitor does not yet hold a fixed instance for this key, so a repeat
                // subscription is not counted twice.
                if (f_nControlBCastType == 1 || f_nControlBCastType == 3)
                {
                    if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()))
                    {
                        m_nBCastSentForMarketWatch++;
                    }
                }
                // CheckAndAddScripInstances sets nFlag through ref. A nonzero value keeps the item
                // out of the outgoing request, because the server already sends it.
                short nFlag = 0;
                if (f_nControlBCastType == 3)
                {
                    // Before a type 3 subscription, any existing fixed or non-fixed subscription
                    // for a key that has no market-depth instances is dropped on the wire first.
                    // m_bIsMDAddSent makes the nested delete send the unsubscribe and clear the
                    // local records without changing the instance counts.
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strKey.Trim()))
                    {
                        CControlBCastDetail objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strKey];
                        int nCount = 0;
                        objControlBCastDetail.GetMarketDepthInstancesCount(ref nCount);
                        if ((nCount == 0) && (objControlBCastDetail != null))
                        {

                            objControlBCastDetail.GetFixedInstancesCount(ref nCount);
                            if (nCount > 0)
                            {
                                ArrayList objICEEUROPECommodityArrayList = new ArrayList();
                                objICEEUROPECommodityArrayList.Add(strKey);
                                m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                ProcessICEEUROPECommodityDelBCastRequest(objICEEUROPECommodityArrayList, 1);
                                // With exactly one fixed instance, the market-watch counter is
                                // raised again, to pair with the decrement that the nested type-1
                                // delete can make for the key's last fixed instance.
                                if (nCount == 1)
                                {
                                    m_nBCastSentForMarketWatch++;
                                }
                                // The flag is reset at once, so later deletes go through normal
                                // instance bookkeeping again.
                                m_objControlBCastMonitor.m_bIsMDAddSent = false;

                            }
                            else
                            {
                                // This path runs only when no fixed instances exist. The non-fixed
                                // subscription is dropped using delete type 2, which does not
                                // touch the market-watch counter.
                                objControlBCastDetail.GetNonFixedInstancesCount(ref nCount);
                                if (nCount > 0)
                                {
                                    ArrayList objICEEUROPECommodityArrayList = new ArrayList();
                                    objICEEUROPECommodityArrayList.Add(strKey);
                                    m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                    ProcessICEEUROPECommodityDelBCastRequest(objICEEUROPECommodityArrayList, 2);
                                    m_objControlBCastMonitor.m_bIsMDAddSent = false;
                                }
                            }
                        }
                    }
                    // The type 3 instance is recorded after the swap above, so its count includes
                    // this request.
                    if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, 1, ref nFlag))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEEUROPECommodityCntrlBCast()", "CheckAndAddScripInstances() Failed.", 1);
                        return -1;
                    }
                }
                if (f_nControlBCastType == 1 || f_nControlBCastType == 2)
                {
                    // Fixed and non-fixed requests register the instance first. The market-depth
                    // check that follows can still override nFlag.
                    if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, 1, ref nFlag))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEEUROPECommodityCntrlBCast()", "CheckAndAddScripInstances() Failed.", 1);
                        return -1;
                    }
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strKey.Trim()))
                    {
                        CControlBCastDetail objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strKey.Trim()];
                        int nCount = 0;
                        objControlBCastDetail.GetMarketDepthInstancesCount(ref nCount);
                        // A key that already has market-depth instances is never sent again as
                        // fixed or non-fixed, because the existing subscription already delivers
                        // its data.
                        if (nCount > 0)
                        {
                            nFlag = 1;
                        }
                    }
                }

                if (nFlag == 0)
                {
                    // The symbol is copied into a new 21-byte field, so item.ExchangeSymbol must
                    // be at most 21 bytes. Shorter symbols are left zero-padded.
                    objCntrlBCast.ICEFAOProfileReq[j].ExchangeSymbol = new byte[21];
                    objCntrlBCast.ICEFAOProfileReq[j].FTCode = item.FTCode;
                    Buffer.BlockCopy(item.ExchangeSymbol, 0, objCntrlBCast.ICEFAOProfileReq[j].ExchangeSymbol, 0, item.ExchangeSymbol.Length);
                    j++;
                    m_nBCastSentItems++;
                }
                i++;
                // A batch is flushed when 20 records are packed or the last input item is read.
                // For example, 45 sendable items give batches of 20, 20 and 5, the last flushed
                // when i equals k. A flush with j at 0 sends nothing.
                if (j >= 20 || i >= k)
                {
                    if (j > 0)
                    {
                        objCntrlBCast.NoOfRecords = j;
                        // The wire length is the full struct size minus the 50 declared slots plus
                        // the used ones. With a header part of H bytes, slots of S bytes and 3
                        // records, this gives H + 3S.
                        objCntrlBCast.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(typeof(tagInfoFeedIceFuturesCntrlBCastReqMsg)) - 50 * Marshal.SizeOf(typeof(tagInfoFeedICEFuturesProfileReq)) + objCntrlBCast.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedICEFuturesProfileReq));
                        byte[] m_btBufferBCastReq = new byte[objCntrlBCast.InfoFeedMsgHeader.MsgLength];
                        // The buffer is sized to the trimmed length, so the conversion writes only
                        // the used records.
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objCntrlBCast, ref m_btBufferBCastReq))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEEUROPECommodityCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
                            return -1;
                        }

                        int nRowBrokerID = 100;
                        // Send Message To Comm Cli Interface.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            if (-1 == SendMessageToCommCliInterface(nRowBrokerID, m_btBufferBCastReq, m_btBufferBCastReq.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEEUROPECommodityCntrlBCast()", "SendMessageToCommCliInterface() Failed.", 1);
                                return -1;
                            }
                        }
                    }
                    // j is reset whether or not anything was sent, so the next item rebuilds the
                    // header.
                    j = 0;
                }
                // The sender pauses for 100 ms only while more items remain in the overall job and
                // 20 items have gone out since the last pause. This spaces large subscriptions
                // into bursts of 20.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }

            }
            return 0;
        }
        /// <summary>
        /// Unsubscribes keys of the form produced by CreateKey, reading the FT code and symbol from
        /// the third and fourth '|'-separated fields. The request type selects the message code and
        /// the bookkeeping. A null list logs and returns -1, a missing privilege returns 0, and any
        /// monitor, conversion or send failure returns -1. For type 3 it can resubscribe the
        /// remaining fixed or non-fixed users through the add method.
        /// </summary>
        private short ProcessICEEUROPECommodityDelBCastRequest(ArrayList f_objICEEUROPECommodityArrayList, short f_nControlBCastType)
        {
            if (f_objICEEUROPECommodityArrayList == null)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEEUROPECommodityDelBCastRequest()", "ProcessICECommodityDelBCastRequest() Failed.", 1);
                return -1;
            }
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(46, 4) == 0)
            {
                return 0;
            }

            // i drives the loop and j indexes the list. Both rise once per pass, so they stay
            // equal. k is the slot count of the current batch and l is the list size.
            int i = 0;
            int j = 0;
            int k = 0;
            int l = f_objICEEUROPECommodityArrayList.Count;

            tagInfoFeedIceFuturesCntrlBCastReqMsg objCntrlBCast = new tagInfoFeedIceFuturesCntrlBCastReqMsg();

            // lenArrList holds at most one contract to resubscribe after its market-depth instance
            // is removed, and nFixedFlag records which subscription type to use.
            ArrayList lenArrList = new ArrayList();
            short nFixedFlag = 0;

            for (i = 0; i < l; i++)
            {
                string strItem = f_objICEEUROPECommodityArrayList[j].ToString();
                string strTemp = strItem;
                char cToken = '|';
                string[] strKey = strTemp.Split(cToken);
                m_nBCastProcessedItems++;

                // Unlike the add method, a new message object is created for each batch here.
                if (k == 0)
                {
                    objCntrlBCast = new tagInfoFeedIceFuturesCntrlBCastReqMsg();
                    objCntrlBCast.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    objCntrlBCast.InfoFeedMsgHeader.InstrumentType = 4;
                    objCntrlBCast.InfoFeedMsgHeader.SegmentId = 46;
                    if (f_nControlBCastType == 3)
                    {
                        objCntrlBCast.InfoFeedMsgHeader.MsgCode = 10217;
                    }
                    else
                    {
                        objCntrlBCast.InfoFeedMsgHeader.MsgCode = 10335;
                    }
                    objCntrlBCast.ICEFAOProfileReq = new tagInfoFeedICEFuturesProfileReq[50];
                }


                if (f_nControlBCastType == 1 || f_nControlBCastType == 3)
                {
                    // The market-watch counter drops only when this is the last fixed instance of
                    // the key, which mirrors the conditional increment in the add method.
                    if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(f_objICEEUROPECommodityArrayList[j].ToString()))
                    {
                        m_nBCastSentForMarketWatch--;
                    }
                }

                short nDeletedtoArrFlag = 0;
                if (f_nControlBCastType == 1 || f_nControlBCastType == 2)
                {
                    // In normal deletes, CheckAndDeleteScripInstances decides through
                    // nDeletedtoArrFlag whether the key is really unsubscribed. When
                    // m_bIsMDAddSent is set by the add method, the key is queued unconditionally
                    // and its local touchline and additional info are removed.
                    if (m_objControlBCastMonitor.m_bIsMDAddSent == false)
                    {
                        if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(f_objICEEUROPECommodityArrayList[j].ToString(), f_nControlBCastType, ref nDeletedtoArrFlag))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEEUROPECommodityDelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", 1);
                            return -1;
                        }
                    }
                    else
                    {
                        objCntrlBCast.ICEFAOProfileReq[k].FTCode = Convert.ToInt32(strKey[2]);
                        byte[] btSymbol = System.Text.Encoding.ASCII.GetBytes(strKey[3]);
                        objCntrlBCast.ICEFAOProfileReq[k].ExchangeSymbol = new byte[21];
                        Buffer.BlockCopy(btSymbol, 0, objCntrlBCast.ICEFAOProfileReq[k].ExchangeSymbol, 0, btSymbol.Length);
                        m_objICEDataInfo.DeleteICEEUROPECommodityTouchlineRecord(Convert.ToInt32(strKey[2]), btSymbol);
                        m_objICEDataInfo.DeleteICEAdditionalInfo(46, 4, Convert.ToInt32(strKey[2]), btSymbol);
                        k++;
                        m_nBCastSentItems++;
                    }
                }
                else if (f_nControlBCastType == 3)
                {
                    // A type 3 key unknown to the monitor is skipped, and nDeletedtoArrFlag stays
                    // 0, so nothing is sent for it.
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strItem))
                    {
                        if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(f_objICEEUROPECommodityArrayList[j].ToString(), f_nControlBCastType, ref nDeletedtoArrFlag))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEEUROPECommodityDelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", 1);
                            return -1;
                        }
                        CControlBCastDetail objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strItem];
                        int nCount = 0;
                        // When the market-depth instance is really removed but other users remain,
                        // the contract is queued for resubscription. Fixed users take priority
                        // over non-fixed ones, so only one type is resubscribed.
                        if (nDeletedtoArrFlag == 1 && objControlBCastDetail != null)
                        {

                            objControlBCastDetail.GetFixedInstancesCount(ref nCount);
                            if (nCount > 0)
                            {
                                tagInfoFeedICEFuturesProfileReq objICEFutures = new tagInfoFeedICEFuturesProfileReq();
                                string strFixedItem = strItem;
                                char chFixedDelToken = '|';
                                string[] strFixedDelKey = strFixedItem.Split(chFixedDelToken);
                                int nFTCode = Convert.ToInt32(strFixedDelKey[2]);
                                objICEFutures.FTCode = nFTCode;
                                byte[] btFixedDelSymbol = System.Text.Encoding.ASCII.GetBytes(strFixedDelKey[3]);
                                objICEFutures.ExchangeSymbol = new byte[21];
                                Buffer.BlockCopy(btFixedDelSymbol, 0, objICEFutures.ExchangeSymbol, 0, btFixedDelSymbol.Length);
                                lenArrList.Add(objICEFutures);
                                nFixedFlag = 1;
                            }
                            else
                            {
                                objControlBCastDetail.GetNonFixedInstancesCount(ref nCount);
                                if (nCount > 0)
                                {
                                    tagInfoFeedICEFuturesProfileReq objICEFutures = new tagInfoFeedICEFuturesProfileReq();
                                    string strFixedItem = strItem;
                                    char chFixedDelToken = '|';
                                    string[] strFixedDelKey = strFixedItem.Split(chFixedDelToken);

                                    int nFTCode = Convert.ToInt32(strFixedDelKey[2]);
                                    objICEFutures.FTCode = nFTCode;
                                    byte[] btFixedDelSymbol = System.Text.Encoding.ASCII.GetBytes(strFixedDelKey[3]);
                                    objICEFutures.ExchangeSymbol = new byte[21];
                                    Buffer.BlockCopy(btFixedDelSymbol, 0, objICEFutures.ExchangeSymbol, 0, btFixedDelSymbol.Length);
                                    lenArrList.Add(objICEFutures);
                                    nFixedFlag = 2;

                                }
                            }
                        }
                    }
                }
                // Every unsubscribed key is packed into the batch and its cached touchline and
                // additional info are deleted, so a later window reload fetches fresh data.
                if (nDeletedtoArrFlag == 1)
                {
                    int nTemp = Convert.ToInt32(strKey[2]);
                    objCntrlBCast.ICEFAOProfileReq[k].FTCode = nTemp;
                    byte[] btSymbol = System.Text.Encoding.ASCII.GetBytes(strKey[3]);
                    objCntrlBCast.ICEFAOProfileReq[k].ExchangeSymbol = new byte[21];
                    Buffer.BlockCopy(btSymbol, 0, objCntrlBCast.ICEFAOProfileReq[k].ExchangeSymbol, 0, btSymbol.Length);
                    m_objICEDataInfo.DeleteICEEUROPECommodityTouchlineRecord(Convert.ToInt32(strKey[2]), btSymbol);
                    m_objICEDataInfo.DeleteICEAdditionalInfo(46, 4, Convert.ToInt32(strKey[2]), btSymbol);
                    k++;
                    m_nBCastSentItems++;
                }
                j++;
                // The flush rule matches the add method: at 20 records or after the last list
                // entry, with an empty batch skipped.
                if (k >= 20 || j >= l)
                {
                    if (k > 0)
                    {
                        objCntrlBCast.NoOfRecords = k;
                        // The length is the same trimmed-size calculation used for subscribe
                        // requests.
                        objCntrlBCast.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(typeof(tagInfoFeedIceFuturesCntrlBCastReqMsg)) - 50 * Marshal.SizeOf(typeof(tagInfoFeedICEFuturesProfileReq)) + objCntrlBCast.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedICEFuturesProfileReq));
                        byte[] btBufferBCastReq = new byte[objCntrlBCast.InfoFeedMsgHeader.MsgLength];
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objCntrlBCast, ref btBufferBCastReq))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICECommodityDelBCastRequest()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
                            return -1;
                        }

                        int nRowBrokerID = 100;
                        // Send Message To Comm Cli Interface.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            // The send happens only when the connection reports open, and a closed
                            // connection drops the batch without an error.
                            if (-1 == SendMessageToCommCliInterface(nRowBrokerID, btBufferBCastReq, btBufferBCastReq.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICECommodityDelBCastRequest()", "SendMessageToCommCliInterface() Failed.", 1);
                                return -1;
                            }
                        }
                    }
                    k = 0;
                }
                // This is the same shared 100 ms throttle. Nested add calls below also advance
                // these counters.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
                // lenArrList is cleared after the add, so each pass adds only the contract queued
                // for the current strItem. The instance counts are saved before the add and restored after it, so the add
                // does not record an extra user.
                if (lenArrList.Count > 0)
                {
                    // The resubscription runs in the same pass as the delete check, after this
                    // pass's flush decision. For a key that is not last in a batch, the delete may
                    // still be waiting in the unsent batch.
                    int nMarInstances = 0;
                    int nShutInstances = 0;
                    if (nFixedFlag == 1)
                    {
                        m_objControlBCastMonitor.GetInstanceCount(strItem, ref nMarInstances, ref nShutInstances);
                        ProcessICEEUROPECommodityCntrlBCast(lenArrList, 1);
                        // The add call counts a fixed key for market watch when the monitor holds
                        // no fixed instance, so the counter is lowered again to keep the count
                        // steady across the swap.
                        m_nBCastSentForMarketWatch--;
                        m_objControlBCastMonitor.UpdateInstanceCount(strItem, nMarInstances, nShutInstances);
                    }
                    else if (nFixedFlag == 2)
                    {
                        m_objControlBCastMonitor.GetInstanceCount(strItem, ref nMarInstances, ref nShutInstances);
                        // Non-fixed resubscription uses type 2, which neither adds to nor
                        // subtracts from the market-watch counter.
                        ProcessICEEUROPECommodityCntrlBCast(lenArrList, 2);
                        m_objControlBCastMonitor.UpdateInstanceCount(strItem, nMarInstances, nShutInstances);
                    }
                    lenArrList.Clear();
                }

            }
            return 0;
        }

        #endregion ICE BroadCast Services

        #region ICE touchline Scrip Services
        /// <summary>
        /// Delivers one contract's touchline to a window. Scrip info must exist, and a contract
        /// with a nonzero expiry must pass CheckForExpiry. A missing touchline is seeded from the
        /// scrip info, the static descriptive fields are always refreshed from it, and the message
        /// goes to the matching window or to ProcessOtherWindowMessages. The method returns 0 on
        /// success or when the privilege is missing, and -1 after logging a failure.
        /// </summary>
        public short ProcessICEEUROPECommodityTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, byte[] f_btExchangeSymbol, int f_nContractType)
        {
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(46, 4) == 0)
            {
                return 0;
            }
            int nExpiryDate = 0;
            CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
            if (-1 == m_objICEDataInfo.GetICEEUROPECommodityScripInfo(f_nFTCode, f_btExchangeSymbol, objTickerPlantICEFutureScripInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEEUROPECommodityTouchlineScrip()", " GetICEEUROPECommodityScripInfo() Failed.", 1);
                return -1;
            }
            // An expiry of 0 skips the expiry check entirely.
            nExpiryDate = objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
            // Complete check for expiry of contract.
            if (nExpiryDate != 0)
            {
                // nFlag starts at 1, and any other value after the check is treated as an expired
                // contract and rejected with -1.
                short nFlag = 1;
                if (-1 == CCommonFunctions.CheckForExpiry(46, m_nTimeStamp, nExpiryDate, ref nFlag))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEEUROPECommodityTouchlineScrip()", "CCommonFunctions.CheckForExpiry() Failed.", 1);
                    return -1;
                }
                if (nFlag != 1)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEEUROPECommodityTouchlineScrip()", "CCommonFunctions.CheckForExpiry() Failed.", 1);
                    return -1;
                }
            }

            CTickerPlantICEFuturesTouchline objICEFuturesTouchline = new CTickerPlantICEFuturesTouchline();
            // When no touchline is stored yet, the identity and header fields come from the scrip
            // info and the message code is set to 1. A stored touchline keeps its own header and
            // live fields.
            if (-1 == m_objICEDataInfo.GetICEEUROPECommodityTouchlineRecord(f_nFTCode, f_btExchangeSymbol, objICEFuturesTouchline))
            {
                objICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                objICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                objICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
                objICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                objICEFuturesTouchline.m_nFTCode = objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode;
                objICEFuturesTouchline.m_nSessionIndicator = objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator;
                Buffer.BlockCopy(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol, 0, objICEFuturesTouchline.m_btExchangeSymbol, 0, 21);
                Buffer.BlockCopy(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType, 0, objICEFuturesTouchline.m_btOptionType, 0, 3);
                objICEFuturesTouchline.m_nContractExpiry = objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
            }
            // These descriptive fields are overwritten in both cases with fixed copy lengths of
            // 21, 51, 101 and 26 bytes, so both objects' arrays must be at least that long.
            Buffer.BlockCopy(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol, 0, objICEFuturesTouchline.m_btSymbol, 0, 21);
            objICEFuturesTouchline.m_nStrikePrice = objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice;
            objICEFuturesTouchline.m_nStrikePriceMultiplier = (short)objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier;
            objICEFuturesTouchline.m_nInstrumentId = objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nInstrumentId;
            objICEFuturesTouchline.m_nTPPrecision = objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nTPPrecision;
            Buffer.BlockCopy(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDisplaySymbol, 0, objICEFuturesTouchline.m_btDisplaySymbol, 0, 51);
            Buffer.BlockCopy(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDescription, 0, objICEFuturesTouchline.m_btDescription, 0, 101);
            Buffer.BlockCopy(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSpreadMonth, 0, objICEFuturesTouchline.m_btSpreadMonth, 0, 26);
            // The contract type comes from the caller rather than from the scrip data.
            objICEFuturesTouchline.m_nContractType = f_nContractType;

            // The touchline is passed as its CGeneralMessage base, which every window's
            // ProcessMessage accepts.
            CGeneralMessage objGeneralMessage = objICEFuturesTouchline;
            // With a window given, the message goes only to a window whose name matches one of the
            // known forms. An unmatched window returns 0 without delivery. With no window,
            // ProcessOtherWindowMessages handles the message instead.
            if (f_objGeneralUIWindow != null)
            {

                if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
                {
                    // The cast is valid because the name check confirms the window type, and the
                    // same pattern is used for each form below.
                    CFrmMarketDepth objMDWindow = (CFrmMarketDepth)f_objGeneralUIWindow;
                    if (-1 == objMDWindow.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEEUROPECommodityTouchlineScrip()", " ProcessMessage() for Market Depth Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch objMWWindow = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if (-1 == objMWWindow.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEEUROPECommodityTouchlineScrip()", " ProcessMessage() for Market Watch Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                {
                    CFrmGetQuotes objGetQuoteWindow = (CFrmGetQuotes)f_objGeneralUIWindow;
                    if (-1 == objGetQuoteWindow.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEEUROPECommodityTouchlineScrip", " ProcessMessage() for Get Quote Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {
                    CFrmSelectChart objCFrmSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;
                    if (-1 == objCFrmSelectChart.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEEUROPECommodityTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                {
                    CFrmPerformanceChart objCFrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
                    if (-1 == objCFrmPerformanceChart.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEEUROPECommodityTouchlineScrip()", " ProcessMessage() for Performance Chart Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
                {
                    CFrmCustomIndexChart objCFrmCustomIndexChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;
                    if (-1 == objCFrmCustomIndexChart.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEEUROPECommodityTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString())
                {
                    CFrmTimeSales objCFrmTimeSales = (CFrmTimeSales)f_objGeneralUIWindow;
                    if (-1 == objCFrmTimeSales.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEEUROPECommodityTouchlineScrip()", " ProcessMessage() for TimeNSales Failed.", 1);
                        return -1;
                    }
                }
            }
            else if (-1 == ProcessOtherWindowMessages(objGeneralMessage, 0))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEEUROPECommodityTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", 1);
                return -1;
            }
            // Reaching this point means the message was delivered, or the window matched none of
            // the known names.
            return 0;
        }
        #endregion ICE touchline Scrip Services
    }

}
