/*
 * Builds binary request messages and sends them to the communication interface to drop NSEL spot
 * touchline subscriptions and to add or drop CMF and historical volatility query subscriptions.
 * Every request is driven by a pipe-delimited key whose fields are parsed with Convert. Before any
 * message is built, monitor objects are asked whether the key still has other instances. Each
 * message is sized to its filled records, converted from host to network form, and sent only while
 * the connection reports open. The methods share counters and the query index counter
 * m_nQMIndexCode with the rest of the class, and return 0 on success or skip and -1 after logging
 * a failure.
 */
using System;
using System.Data;
using System.Net.Sockets;
using System.Net.Security;
using System.Text;
using System.Threading;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Collections;
using System.Runtime.InteropServices;

using TickerPlant_Common;
using TickerPlant_UI;

using TickerPlant_Global;

using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_ICEX;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_USE;

using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_Insurance;
using TickerPlant_TPContributors;

using TickerPlant_ACE;

using TickerPlant_COMEX;
using TickerPlant_NYMEX;

using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_PRECIOUSMETAL;

using TickerPlant_Tullett;
using TickerPlant_FBIL;
using TickerPlant_FIMMDA;
using TickerPlant_CCIL;
using TickerPlant_SGX;

using TickerPlant_SMX;

using TickerPlant_NSEL;

using TickerPlant_GBOT;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BFX;
using TickerPlant_ECOIND;
using TickerPlant_LIFFE;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_NMCE;
using TickerPlant_DCE;
using TickerPlant_ICE;
using TickerPlant_DGCX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;

using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;

using TickerPlant_GeneralFeed;
using TickerPlant_AgriWatch;
using TickerPlant_BSEINX;

using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Walks the key list once. Each key that reaches its last instance, or every key once the
        /// MD add has been sent, becomes a delete record. Records are packed up to 20 per message,
        /// and each full batch and the final partial one are sent. Returns 0 on success or when the
        /// user lacks the privilege. Returns -1 on a null list or on any failed monitor, conversion
        /// or send step; batches sent before the failure stay sent.
        /// </summary>
        private short ProcessNSELSPOTDelBCastRequest(System.Collections.ArrayList f_objNSELArrayList, short f_nControlBCastType)
        {
            const string METHOD_NAME = "ProcessNSELSPOTDelBCastRequest()";

            // At most 20 records go into one message even though the record array holds 50. The
            // same value also caps how many records are queued between the pauses below.
            const short BCAST_NSEL_SPOT_TOUCHLINE_RECORD_SIZE = 20;

            // A null list is a hard failure. An empty list skips the loop and returns 0 without
            // sending anything.
            if (f_objNSELArrayList == null)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, METHOD_NAME, "ArrayList Evaluation Failed.", 1);

                return -1;
            }

            // Check the user privileges given to the user.
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(40, 1))
            {
                // A denied privilege is not treated as an error: the method returns 0 and no
                // counters or monitor entries change.
                return 0;
            }

            // i and nArrayListIndex both start at 0 and both advance once per iteration, so they
            // always name the same key.
            int i = 0;
            int nArrayListIndex = 0;
            int nBroadcastRecCount = 0;
            // The count is read once, so the loop covers exactly the items present on entry.
            int nArrayListSize = f_objNSELArrayList.Count;
            // Collects the single follow-up record built for the current key in the control-delete
            // path. It is emptied at the end of each iteration that used it.
            System.Collections.ArrayList objArrayListNSELSPOTFixedBCastInstance = new System.Collections.ArrayList();
            // Holds which follow-up type the current key needs. It is not reset per key, but it is
            // read only when the list above is non-empty, and that happens only in an iteration
            // that also assigned it.
            Int16 nIsFixedBCAstRequired = 0;
            // One message object is reused across batches. Its header and record array are rebuilt
            // whenever the batch counter is back at zero.
            tagInfoFeedNSELSpotCntrlBCastReqMsg objInfoFeedNSELSpotCntrlBCastReqMsg = new tagInfoFeedNSELSpotCntrlBCastReqMsg();
            for (i = 0; i < nArrayListSize; i++)
            {
                // These locals are assigned only on the paths that build a record. Each of those
                // paths reparses the key fields itself.
                int nExpiryDate;
                byte[] arrExchangeSymbol;
                int nInstrumentIdentifierParam;
                short objLastInstanceIndexParam;
                int nFixedInstances;
                TickerPlant_NSEL.tagInfoFeedNSELSpotProfileReq objNSELSPOTProfileReq;
                int nIndex;
                int nInstrumentIdentifier;
                byte[] arrExchSymbol;
                // When a record is built, fields 2, 3 and 4 of the split key are read as FTCode,
                // instrument identifier and symbol. A key with fewer than five fields, or a
                // non-numeric field 2 or 3, makes the indexing or Convert step throw. Nothing in
                // this method catches it, so the exception reaches the caller.
                string strKey = f_objNSELArrayList[nArrayListIndex].ToString();

                string[] strArrSpiltUp = strKey.Split('|');

                // Counts every key seen, whether or not it yields a record. The throttle below
                // compares this count with m_nBCastTotalItemsToBeProcess.
                m_nBCastProcessedItems++;

                // True for the first key and again after every flush, so each message starts with
                // a clean header and an empty 50-slot record array.
                if (0 == nBroadcastRecCount)
                {
                    objInfoFeedNSELSpotCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    objInfoFeedNSELSpotCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = 1;
                    objInfoFeedNSELSpotCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = 40;

                    // Control deletes are sent under one message code, and fixed or non-fixed
                    // deletes under another.
                    if (BCAST_TYPE_CONTROL_DELETE == f_nControlBCastType)
                    {
                        objInfoFeedNSELSpotCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10105;
                    }
                    else
                    {
                        objInfoFeedNSELSpotCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10107;
                    }

                    // Slots beyond NoOfRecords keep default values. Only the first NoOfRecords
                    // slots are counted in MsgLength.
                    objInfoFeedNSELSpotCntrlBCastReqMsg.NSELSPOTProfileReq = new TickerPlant_NSEL.tagInfoFeedNSELSpotProfileReq[50];
                }

                // get control band background broadcast instances for the strategy key.
                if ((f_nControlBCastType == BCAST_TYPE_FIXED_DELETE) || (f_nControlBCastType == BCAST_TYPE_CONTROL_DELETE))
                {
                    // if it's last institance of the scrip.
                    if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strKey))
                    {
                        // decrement the marketwatch broadcast request sent count.
                        m_nBCastSentForMarketWatch--;
                    }
                }

                // Reset for every key. CheckAndDeleteScripInstances sets it through ref, and the
                // value 1 is what later queues a delete record for this key.
                objLastInstanceIndexParam = 0;
                // Fixed and non-fixed deletes take this branch; control deletes take the else-if
                // below.
                if ((f_nControlBCastType == BCAST_TYPE_FIXED_DELETE) || (f_nControlBCastType == BCAST_TYPE_NON_FIXED_DELETE))
                {
                    // Before the MD add has been sent, the monitor decides whether this is the
                    // last instance. After it has been sent, every key gets a delete record at
                    // once and the monitor is not consulted.
                    if (!m_objControlBCastMonitor.m_bIsMDAddSent)
                    {
                        // check for the last instance available for the scrip.
                        // remove the BcastKeyRecordType entry for that scrip.
                        // if only one scrip instance is avaliable, ProcessBCastBatch will add BcastRecordType
                        // of type ANY_BCASTKEY against the same broadcast key without sending any broadcast request.
                        if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strKey, f_nControlBCastType
                            , ref objLastInstanceIndexParam))
                        {
                            // A monitor failure aborts the whole list. Records already packed for
                            // the current batch are not sent.
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, METHOD_NAME,
                                " CheckAndDeleteScripInstances() Failed.", 1);

                            return -1;
                        }
                    }
                    else
                    {
                        // extract expiry date, instrument identifier and exchange symbol.
                        nExpiryDate = Convert.ToInt32(strArrSpiltUp[2]);
                        nInstrumentIdentifierParam = Convert.ToInt32(strArrSpiltUp[3]);
                        arrExchangeSymbol = System.Text.ASCIIEncoding.ASCII.GetBytes(strArrSpiltUp[4]);

                        // create NSELSPOT broadcast request.
                        objInfoFeedNSELSpotCntrlBCastReqMsg.NSELSPOTProfileReq[nBroadcastRecCount].FTCode = nExpiryDate;
                        // Writes straight into the next free slot. Symbol is a fresh 21-byte
                        // buffer, so a shorter symbol leaves trailing zero bytes, and a symbol
                        // longer than 21 ASCII bytes makes BlockCopy throw.
                        objInfoFeedNSELSpotCntrlBCastReqMsg.NSELSPOTProfileReq[nBroadcastRecCount].InstrumentIdentifier = nInstrumentIdentifierParam;
                        objInfoFeedNSELSpotCntrlBCastReqMsg.NSELSPOTProfileReq[nBroadcastRecCount].Symbol = new byte[21];
                        Buffer.BlockCopy(arrExchangeSymbol, 0, objInfoFeedNSELSpotCntrlBCastReqMsg.NSELSPOTProfileReq[nBroadcastRecCount].Symbol, 0,
                            arrExchangeSymbol.Length);

                        // Drops the locally held touchline record for the same expiry, identifier
                        // and symbol at the moment the delete record is queued.
                        m_objNSELDataInfo.DeleteNSELSPOTTouchlineRecord(nExpiryDate, nInstrumentIdentifierParam, arrExchangeSymbol);

                        // objLastInstanceIndexParam stays 0 on this path, so the last-instance
                        // block after the branches does not queue this key a second time.
                        nBroadcastRecCount++;
                        m_nBCastSentItems++;
                    }
                }
                else if (f_nControlBCastType == BCAST_TYPE_CONTROL_DELETE)
                {
                    // A control delete for a key the monitor does not hold produces no record and
                    // no monitor change.
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strKey))
                    {
                        // check for the last instance available for the scrip.
                        // remove the BcastKeyRecordType entry for that scrip.
                        // if only one scrip instance is avaliable, ProcessBCastBatch will add BcastRecordType
                        // of type ANY_BCASTKEY against the same broadcast key without sending any broadcast request.
                        if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strKey, f_nControlBCastType
                            , ref objLastInstanceIndexParam))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, METHOD_NAME,
                                " CheckAndDeleteScripInstances() Failed.", 1);

                            // As in the fixed and non-fixed path, a monitor failure stops
                            // processing of all remaining keys.
                            return -1;
                        }

                        // Read after CheckAndDeleteScripInstances, so it reflects the instance
                        // just removed. The Hashtable indexer returns null for a key no longer
                        // present, and the null check below covers that case.
                        CControlBCastDetail objBcastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strKey];

                        // Reset before counting so a value from an earlier key is never reused.
                        nFixedInstances = 0;

                        // Only a last-instance delete collects a record for the follow-up
                        // ProcessNSELSPOTCntrlBCast call further down.
                        if (objLastInstanceIndexParam == 1)
                        {
                            if (objBcastDetail != null)
                            {
                                // is fixed bcast instances exists.
                                objBcastDetail.GetFixedInstancesCount(ref nFixedInstances);
                                // Fixed instances take priority. The non-fixed count is checked
                                // only when no fixed instance remains.
                                if (nFixedInstances > 0)
                                {
                                    // A separate record object is built for the follow-up call and
                                    // carries the same three values as the batch slot.
                                    objNSELSPOTProfileReq = new TickerPlant_NSEL.tagInfoFeedNSELSpotProfileReq();


                                    // extract expiry date, instrument identifier and exchange symbol.
                                    nExpiryDate = Convert.ToInt32(strArrSpiltUp[2]);
                                    nInstrumentIdentifierParam = Convert.ToInt32(strArrSpiltUp[3]);
                                    arrExchangeSymbol = System.Text.ASCIIEncoding.ASCII.GetBytes(strArrSpiltUp[4]);

                                    // The batch slot is filled without advancing
                                    // nBroadcastRecCount. The last-instance block after this
                                    // branch writes the same slot and advances the counter, so the
                                    // key is queued once.
                                    objInfoFeedNSELSpotCntrlBCastReqMsg.NSELSPOTProfileReq[nBroadcastRecCount].FTCode = nExpiryDate;
                                    objInfoFeedNSELSpotCntrlBCastReqMsg.NSELSPOTProfileReq[nBroadcastRecCount].InstrumentIdentifier = nInstrumentIdentifierParam;
                                    objInfoFeedNSELSpotCntrlBCastReqMsg.NSELSPOTProfileReq[nBroadcastRecCount].Symbol = new byte[21];
                                    Buffer.BlockCopy(arrExchangeSymbol, 0, objInfoFeedNSELSpotCntrlBCastReqMsg.NSELSPOTProfileReq[nBroadcastRecCount].Symbol, 0,
                                    arrExchangeSymbol.Length);
                                    // create NSELSPOT broadcast request.
                                    objNSELSPOTProfileReq.FTCode = nExpiryDate;
                                    objNSELSPOTProfileReq.InstrumentIdentifier = nInstrumentIdentifierParam;
                                    // Each record gets its own 21-byte symbol buffer, so the batch
                                    // slot and the list entry never share an array.
                                    objNSELSPOTProfileReq.Symbol = new byte[21];
                                    Buffer.BlockCopy(arrExchangeSymbol, 0, objNSELSPOTProfileReq.Symbol, 0, arrExchangeSymbol.Length);
                                    // At most one record is added per key, because the list is
                                    // cleared at the end of each iteration.
                                    objArrayListNSELSPOTFixedBCastInstance.Add(objNSELSPOTProfileReq);
                                    // The else branch, for non-fixed instances only, sets
                                    // BCAST_TYPE_NON_FIXED_DELETE, so the NON_FIXED branch
                                    // further down handles that case.
                                    nIsFixedBCAstRequired = BCAST_TYPE_FIXED_DELETE;
                                    // Records the key in m_objHashAppliedBCastKeys. The check
                                    // keeps Hashtable.Add from throwing on a duplicate key.
                                    if (!m_objHashAppliedBCastKeys.ContainsKey(strKey))
                                    {
                                        m_objHashAppliedBCastKeys.Add(strKey, strKey);
                                    }
                                }
                                else
                                {
                                    // The same variable now holds the non-fixed count. If both
                                    // counts are 0, nothing is collected and only the plain delete
                                    // record is queued.
                                    objBcastDetail.GetNonFixedInstancesCount(ref nFixedInstances);
                                    if (nFixedInstances > 0)
                                    {
                                        // Mirrors the fixed case above with separately named
                                        // locals; only the flag value differs.
                                        objNSELSPOTProfileReq = new TickerPlant_NSEL.tagInfoFeedNSELSpotProfileReq();


                                        // extract expiry date, instrument identifier and exchange symbol.
                                        nIndex = Convert.ToInt32(strArrSpiltUp[2]);
                                        nInstrumentIdentifier = Convert.ToInt32(strArrSpiltUp[3]);
                                        arrExchSymbol = System.Text.ASCIIEncoding.ASCII.GetBytes(strArrSpiltUp[4]);

                                        objInfoFeedNSELSpotCntrlBCastReqMsg.NSELSPOTProfileReq[nBroadcastRecCount].FTCode = nIndex;
                                        objInfoFeedNSELSpotCntrlBCastReqMsg.NSELSPOTProfileReq[nBroadcastRecCount].InstrumentIdentifier = nInstrumentIdentifier;
                                        objInfoFeedNSELSpotCntrlBCastReqMsg.NSELSPOTProfileReq[nBroadcastRecCount].Symbol = new byte[21];
                                        Buffer.BlockCopy(arrExchSymbol, 0, objInfoFeedNSELSpotCntrlBCastReqMsg.NSELSPOTProfileReq[nBroadcastRecCount].Symbol, 0,
                                        arrExchSymbol.Length);
                                        // create NSELSPOT broadcast request.
                                        objNSELSPOTProfileReq.FTCode = nIndex;
                                        objNSELSPOTProfileReq.InstrumentIdentifier = nInstrumentIdentifier;
                                        objNSELSPOTProfileReq.Symbol = new byte[21];
                                        Buffer.BlockCopy(arrExchSymbol, 0, objNSELSPOTProfileReq.Symbol, 0, arrExchSymbol.Length);                                        
                                        objArrayListNSELSPOTFixedBCastInstance.Add(objNSELSPOTProfileReq);
                                        nIsFixedBCAstRequired = BCAST_TYPE_NON_FIXED_DELETE;

                                        // Same duplicate guard as in the fixed case.
                                        if (m_objHashAppliedBCastKeys.ContainsKey(strKey) == false)
                                        {
                                            m_objHashAppliedBCastKeys.Add(strKey, strKey);
                                        }
                                    }
                                }
                            }
                        }

                    }
                }

                // Runs for every key whose monitor call reported the last instance, in either
                // branch above. Apart from the MD-add path, it is the only place that advances the
                // batch counter.
                if (objLastInstanceIndexParam == 1)
                {
                    // extract expiry date, instrument identifier and exchange symbol.
                    nExpiryDate = Convert.ToInt32(strArrSpiltUp[2]);
                    nInstrumentIdentifierParam = Convert.ToInt32(strArrSpiltUp[3]);
                    arrExchangeSymbol = System.Text.ASCIIEncoding.ASCII.GetBytes(strArrSpiltUp[4]);

                    // create NSELSPOT broadcast request.
                    objInfoFeedNSELSpotCntrlBCastReqMsg.NSELSPOTProfileReq[nBroadcastRecCount].FTCode = nExpiryDate;
                    objInfoFeedNSELSpotCntrlBCastReqMsg.NSELSPOTProfileReq[nBroadcastRecCount].InstrumentIdentifier = nInstrumentIdentifierParam;
                    objInfoFeedNSELSpotCntrlBCastReqMsg.NSELSPOTProfileReq[nBroadcastRecCount].Symbol = new byte[21];
                    Buffer.BlockCopy(arrExchangeSymbol, 0, objInfoFeedNSELSpotCntrlBCastReqMsg.NSELSPOTProfileReq[nBroadcastRecCount].Symbol, 0,
                        arrExchangeSymbol.Length);
                    // The local touchline record is removed when the delete is queued, not after
                    // the send succeeds. A later conversion or send failure therefore leaves it
                    // already removed.
                    m_objNSELDataInfo.DeleteNSELSPOTTouchlineRecord(nExpiryDate, nInstrumentIdentifierParam, arrExchangeSymbol);
                    nBroadcastRecCount++;
                    // m_nBCastSentItems counts queued records toward the pause threshold, not
                    // confirmed sends.
                    m_nBCastSentItems++;
                }

                // Advanced before the flush test, so the last key of the list triggers sending of
                // the partial batch.
                nArrayListIndex++;

                // how many broadcast requests can be send.
                if ((nBroadcastRecCount >= BCAST_NSEL_SPOT_TOUCHLINE_RECORD_SIZE) || (nArrayListIndex >= nArrayListSize))
                {
                    // A full batch of 20, or the end of the list, triggers a flush. An empty batch
                    // sends nothing, for example when every key still had other instances.
                    if (nBroadcastRecCount > 0)
                    {
                        // create message
                        objInfoFeedNSELSpotCntrlBCastReqMsg.NoOfRecords = nBroadcastRecCount;
                        // Takes the marshalled size of the whole message, removes all 50 record
                        // slots and adds back only the filled ones. With 3 records the length is
                        // the full size minus 47 record sizes.
                        objInfoFeedNSELSpotCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(objInfoFeedNSELSpotCntrlBCastReqMsg) -
                            ((50) * Marshal.SizeOf((new TickerPlant_NSEL.tagInfoFeedNSELSpotProfileReq()))) +
                            (objInfoFeedNSELSpotCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new TickerPlant_NSEL.tagInfoFeedNSELSpotProfileReq()));

                        // Convert Host Message To Network Message.
                        byte[] btMsgBuffer = new byte[objInfoFeedNSELSpotCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                        // The buffer is sized to MsgLength, so only the header and the filled
                        // records are converted to network form.
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedNSELSpotCntrlBCastReqMsg, ref btMsgBuffer))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, METHOD_NAME,
                                              "ConvertHostMsgToNetworkMsg() Failed.", 1);

                            // A conversion failure stops the remaining keys; batches already sent
                            // are not recalled.
                            return -1;
                        }

                        // The send happens only when the connection reports open. Otherwise the
                        // batch is discarded without error, because the counter below still resets
                        // to 0.
                        int fMsgCode = 100;

                        // send broadcast Request
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            if (-1 == SendMessageToCommCliInterface(fMsgCode, btMsgBuffer, btMsgBuffer.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, METHOD_NAME,
                                      "SendMessageToCommCliInterface() Failed.", 1);

                                // A send failure returns at once, leaving later keys unprocessed.
                                return -1;
                            }

                        }
                    }
                    // Resetting here makes the next key rebuild the header and the record array.
                    nBroadcastRecCount = 0;
                }

                // Pauses only while keys remain in the overall job and 20 or more records have
                // been queued since the last pause. For example, with counters starting at zero
                // and 45 items in total, the 20th queued record leaves 25 unprocessed and triggers
                // a 100 ms sleep on the calling thread.
                if ((m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems)
                    && (m_nBCastSentItems >= BCAST_NSEL_SPOT_TOUCHLINE_RECORD_SIZE))
                {
                    // limit broadcast request sent per second.
                    Thread.Sleep(100);
                    // Restarts the count toward the next pause.
                    m_nBCastSentItems = 0;
                }
                // The collected list is cleared after it is passed to ProcessNSELSPOTCntrlBCast, so
                // each key passes only its own entry.
                if (objArrayListNSELSPOTFixedBCastInstance.Count > 0)
                {
                    // GetInstanceCount captures the key's counts before the follow-up call, and
                    // UpdateInstanceCount writes the same values back afterwards. The monitor's
                    // counts for the key therefore end as they were before
                    // ProcessNSELSPOTCntrlBCast ran.
                    int nInstanceCount = 0;
                    int nFixedInstanceCount = 0;
                    if (nIsFixedBCAstRequired == BCAST_TYPE_FIXED_DELETE)
                    {
                        m_objControlBCastMonitor.GetInstanceCount(strKey, ref nInstanceCount, ref nFixedInstanceCount);
                        ProcessNSELSPOTCntrlBCast(objArrayListNSELSPOTFixedBCastInstance, BCAST_TYPE_FIXED_DELETE);
                        // The fixed path also lowers m_nBCastSentForMarketWatch; the non-fixed
                        // path leaves it unchanged.
                        m_nBCastSentForMarketWatch--;
                        m_objControlBCastMonitor.UpdateInstanceCount(strKey, nInstanceCount, nFixedInstanceCount);
                    }
                    else if (nIsFixedBCAstRequired == BCAST_TYPE_NON_FIXED_DELETE)
                    {
                        // The non-fixed path brackets the call with the same capture and restore
                        // of counts.
                        m_objControlBCastMonitor.GetInstanceCount(strKey, ref nInstanceCount, ref nFixedInstanceCount);
                        ProcessNSELSPOTCntrlBCast(objArrayListNSELSPOTFixedBCastInstance, BCAST_TYPE_NON_FIXED_DELETE);
                        m_objControlBCastMonitor.UpdateInstanceCount(strKey, nInstanceCount, nFixedInstanceCount);
                    }
                    objArrayListNSELSPOTFixedBCastInstance.Clear();
                }
            }

            // Reached after every key is handled and the last partial batch is flushed.
            return 0;
        }

        // send command broadcast request for CMF query index.
        private short ProcessQMCntrlBCastReqCMF(string f_strKey)
        {
            // Any exception from parsing the key or from building or sending the message is logged
            // and returned as -1. A denied privilege returns 0 without touching the monitor.
            try
            {
                // check whether the user has sufficient privilege to request the services.
                if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(19, 14))
                {
                    return 0;
                }

                short nSegmentId = 0;
                short nInstrumentType = 0;
                short nMovingAvgType = 0;
                short nMovingAvgPeriod = 0;
                short nDataDuarationPeriod = 0;
                short nContractType = 0;
                short nCMFPeriod = 0;
                short nMovingAvgFieldType = 0;
                // Starts at 1, but is overwritten from the key whenever a message is built.
                short nNumberOfBars = 1;
                short nZpercentOfPeriod = 0;
                short nConditionType = 0;
                short nStudyType = 0;
                short nUniqueRequestNo = 0;
                short nConditionTypeInst = 0;
                short nQueryIndicator;
                string strKey = f_strKey;

                // During a reconnect the monitor is not asked, so nConditionTypeInst stays 0. The
                // request is then resent without adding a new instance.
                nConditionTypeInst = 0;
                //add the query instance to the monitor. if the instance is already exist,
                // the monitor will not allow to add same instance.
                if ((!m_bIsQueryReconnectingReq) && (-1 == m_objStrategyBCastMonitor.CheckAndAddCondInstances(strKey, ref nConditionTypeInst)))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqCMF()",
                        " CheckAndAddCondInstances() Failed.", 1);

                    return -1;
                }

                // 0 means the key has no existing instance, or a reconnect is resending it, so a
                // message goes out. Any other value means an identical query is already
                // registered, and the method returns 0 without sending.
                if (nConditionTypeInst == 0)
                {
                    // split up the key to extract broadcast parameters.
                    string[] strArrSpiltUp = strKey.Split('|');

                    // Expected key layout, fields 0 to 12: segment, instrument type, contract
                    // type, study type, moving average type, moving average period, data duration
                    // period, CMF period, moving average field type, Z percent, condition type,
                    // query indicator and number of bars. Fewer than 13 fields, a non-numeric
                    // field, or a value outside the short range throws, and the catch returns -1.
                    nSegmentId = Convert.ToInt16(strArrSpiltUp[0]);
                    nInstrumentType = Convert.ToInt16(strArrSpiltUp[1]);
                    nContractType = Convert.ToInt16(strArrSpiltUp[2]);
                    nStudyType = Convert.ToInt16(strArrSpiltUp[3]);
                    nMovingAvgType = Convert.ToInt16(strArrSpiltUp[4]);
                    nMovingAvgPeriod = Convert.ToInt16(strArrSpiltUp[5]);
                    nDataDuarationPeriod = Convert.ToInt16(strArrSpiltUp[6]);
                    // Field 8 is read before field 7; the order of these independent reads has no
                    // effect.
                    nMovingAvgFieldType = Convert.ToInt16(strArrSpiltUp[8]);
                    nCMFPeriod = Convert.ToInt16(strArrSpiltUp[7]);
                    nZpercentOfPeriod = Convert.ToInt16(strArrSpiltUp[9]);
                    nConditionType = Convert.ToInt16(strArrSpiltUp[10]);
                    nQueryIndicator = Convert.ToInt16(strArrSpiltUp[11]);
                    nNumberOfBars = Convert.ToInt16(strArrSpiltUp[12]);
                    
                    // check whether the query monitor contain query index for the request key
                    if (0 == m_objStrategyBCastMonitor.IsQueryIndexExist(strKey))
                    {
                        // query index doesn't exist.
                        // new query index will be assigned for the first instance of the requset
                        nUniqueRequestNo = 
                        m_nQMIndexCode = (short)(m_nQMIndexCode + 1);
                    }
                    else
                    {
                        // query index is exist. the exist query index will be assigned for other instances of the request.
                        nUniqueRequestNo = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);
                    }

                    // nUniqueRequestNo is now one of two values. It may be the freshly incremented
                    // m_nQMIndexCode, which the short cast wraps from 32767 to -32768 unless
                    // overflow checking is enabled. Otherwise it is the number already stored for
                    // this key. The message below carries it in its single record.
                    TickerPlant_QueryModule.tagInfoFeedCMFCntrlBCastReqMsg objInfoFeedCMFCntrlBCast = new TickerPlant_QueryModule.tagInfoFeedCMFCntrlBCastReqMsg();
                    TickerPlant_QueryModule.tagInfoFeedCMFProfileReq objInfoFeedCMFProfileReq = new TickerPlant_QueryModule.tagInfoFeedCMFProfileReq();
                    // Fifty slots are allocated, matching the 50 removed in the length formula,
                    // but only slot 0 is filled and counted.
                    objInfoFeedCMFCntrlBCast.CMFProfileReq = new
                        TickerPlant_QueryModule.tagInfoFeedCMFProfileReq[50];
                    objInfoFeedCMFCntrlBCast.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();

                    // assign parameters to the broadcast request message.
                    objInfoFeedCMFCntrlBCast.InfoFeedMsgHeader.SegmentId = nSegmentId;
                    objInfoFeedCMFCntrlBCast.InfoFeedMsgHeader.InstrumentType = nInstrumentType;
                    // The CMF add uses a different message code from the CMF delete and from the
                    // HV add.
                    objInfoFeedCMFCntrlBCast.InfoFeedMsgHeader.MsgCode = 10312;
                    objInfoFeedCMFCntrlBCast.NoOfRecords = 1;
                    // With NoOfRecords at 1, the length works out to the full marshalled size
                    // minus 49 record sizes.
                    objInfoFeedCMFCntrlBCast.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(objInfoFeedCMFCntrlBCast) -
                             ((50) *
                             Marshal.SizeOf((objInfoFeedCMFProfileReq))) +
                             (objInfoFeedCMFCntrlBCast.NoOfRecords *
                             (Marshal.SizeOf((objInfoFeedCMFProfileReq))));
                    // The user id bytes come from m_strUserId as ASCII, so any non-ASCII character
                    // is encoded as '?'.
                    objInfoFeedCMFCntrlBCast.UserId = System.Text.ASCIIEncoding.ASCII.GetBytes(m_strUserId);

                    // The segment and instrument type go into both the header and the record,
                    // alongside every parsed key field.
                    objInfoFeedCMFProfileReq.QueryIndicator = nQueryIndicator;
                    objInfoFeedCMFProfileReq.RequestedSegmentId = nSegmentId;
                    objInfoFeedCMFProfileReq.RequestedInstrumentType = nInstrumentType;
                    objInfoFeedCMFProfileReq.ContractType = nContractType;
                    objInfoFeedCMFProfileReq.MovingAvgType = nMovingAvgType;
                    objInfoFeedCMFProfileReq.MovingAvgPeriod = nMovingAvgPeriod;
                    objInfoFeedCMFProfileReq.DataDuarationPeriod = nDataDuarationPeriod;
                    objInfoFeedCMFProfileReq.CMFPeriod = nCMFPeriod;
                    objInfoFeedCMFProfileReq.MovingAvgFieldType = nMovingAvgFieldType;
                    objInfoFeedCMFProfileReq.ZpercentOfPeriod = nZpercentOfPeriod;
                    objInfoFeedCMFProfileReq.NumberOfBars = nNumberOfBars;
                    objInfoFeedCMFProfileReq.ConditionType = nConditionType;
                    objInfoFeedCMFProfileReq.UniqueRequestNo = nUniqueRequestNo;
                    objInfoFeedCMFProfileReq.StudyType = nStudyType;
                    // The filled record becomes slot 0, the only slot counted by NoOfRecords.
                    objInfoFeedCMFCntrlBCast.CMFProfileReq[0] = objInfoFeedCMFProfileReq;
                    
                    byte[] btMsgBuffer = new byte[objInfoFeedCMFCntrlBCast.InfoFeedMsgHeader.MsgLength];
                    // Conversion covers only MsgLength bytes, so the 49 unused slots are not sent.
                    if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedCMFCntrlBCast, ref btMsgBuffer))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqCMF()",
                                "ConvertHostMsgToNetworkMsg() Failed.", 1);

                        return -1;
                    }

                    // With the connection closed, the send is skipped silently and the query index
                    // is still registered below.
                    int fMsgCode = 100;
                    if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                    {
                        if (-1 == SendMessageToCommCliInterface(fMsgCode, btMsgBuffer, btMsgBuffer.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqCMF()",
                                "SendMessageToCommCliInterface() Failed.", 1);

                            return -1;
                        }
                    }

                    // validate the result.
                    // add the index to the query index monitor.                
                    if (-1 == m_objStrategyBCastMonitor.CheckAndAddQueryIndexHash(strKey, m_nQMIndexCode))
                    {
                        // The key is registered with the current m_nQMIndexCode, which equals
                        // nUniqueRequestNo when a new number was issued above. A registration
                        // failure returns -1 even though the message may already have been sent.
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqCMF()",
                            " CheckAndAddQueryIndexHash() Failed.", 1);

                        return -1;
                    }
                }
            }
            catch (System.Exception objException)
            {
                // Convert and index errors from a malformed key end here.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqCMF()", objException.Message, 1);

                return -1;
            }

            // Also returned when an identical query already exists and nothing was sent.
            return 0;
        }

        // send command broadcast delete request for CMF query index.
        private short ProcessQMDeleteBCastReqCMF(string f_strKey)
        {
            // Unlike the add, no privilege check runs before the instance is removed, so a delete
            // is processed whatever the current privileges. Any exception is logged and returned
            // as -1.
            try
            {
                short nSegmentId = 0;
                short nInstrumentType = 0;
                short nMovingAvgType = 0;
                short nMovingAvgPeriod = 0;
                short nDataDuarationPeriod = 0;
                short nContractType = 0;
                short nCMFPeriod = 0;
                short nMovingAvgFieldType = 0;
                short nNumberOfBars = 1;
                short nZpercentOfPeriod = 0;
                short nConditionType = 0;
                short nStudyType = 0;
                short nUniqueRequestNo = 0;
                short nConditionTypeInst = 0;
                string strKey = f_strKey;

                // check the key against to the instance monitor.
                // remove the key from the monitor.
                nConditionTypeInst = 0;
                // The monitor removes one instance and reports through nConditionTypeInst whether
                // a delete message is needed. A non-zero value triggers the message below; with 0
                // the method returns 0 without sending.
                if (-1 == m_objStrategyBCastMonitor.CheckAndDeleteCondInstances(strKey, ref nConditionTypeInst))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqCMF()",
                        " CheckAndDeleteCondInstances() Failed.", 1);

                    return -1;
                }

                // check whether the request has come from instance monitor or 
                // any other instances are exists with same query.
                if (nConditionTypeInst != 0)
                {
                    // The stored request number is read first, so the delete carries the
                    // UniqueRequestNo kept for this key. The entry is not removed from the query
                    // index hash here.
                    nUniqueRequestNo = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);

                    // split up the request key to extract broadcast parameters.
                    string[] strArrSpiltUp = strKey.Split('|');
                    // Same 13-field layout as the CMF add, so a key built for
                    // ProcessQMCntrlBCastReqCMF parses the same way here.
                    nSegmentId = Convert.ToInt16(strArrSpiltUp[0]);
                    nInstrumentType = Convert.ToInt16(strArrSpiltUp[1]);
                    nContractType = Convert.ToInt16(strArrSpiltUp[2]);
                    nStudyType = Convert.ToInt16(strArrSpiltUp[3]);
                    nMovingAvgType = Convert.ToInt16(strArrSpiltUp[4]);
                    nMovingAvgPeriod = Convert.ToInt16(strArrSpiltUp[5]);
                    nDataDuarationPeriod = Convert.ToInt16(strArrSpiltUp[6]);
                    nMovingAvgFieldType = Convert.ToInt16(strArrSpiltUp[8]);
                    nCMFPeriod = Convert.ToInt16(strArrSpiltUp[7]);
                    nZpercentOfPeriod = Convert.ToInt16(strArrSpiltUp[9]);
                    nConditionType = Convert.ToInt16(strArrSpiltUp[10]);
                    short nQueryIndicator = Convert.ToInt16(strArrSpiltUp[11]);
                    nNumberOfBars = Convert.ToInt16(strArrSpiltUp[12]);

                    TickerPlant_QueryModule.tagInfoFeedCMFCntrlBCastReqMsg objInfoFeedCMFCntrlBCast = new TickerPlant_QueryModule.tagInfoFeedCMFCntrlBCastReqMsg();
                    TickerPlant_QueryModule.tagInfoFeedCMFProfileReq objInfoFeedCMFProfileReq = new TickerPlant_QueryModule.tagInfoFeedCMFProfileReq();
                    objInfoFeedCMFCntrlBCast.CMFProfileReq = new
                        TickerPlant_QueryModule.tagInfoFeedCMFProfileReq[50];
                    objInfoFeedCMFCntrlBCast.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();

                    // assign parameters to the delete broadcast request message.
                    objInfoFeedCMFCntrlBCast.InfoFeedMsgHeader.SegmentId = nSegmentId;
                    objInfoFeedCMFCntrlBCast.InfoFeedMsgHeader.InstrumentType = nInstrumentType;
                    // Only the message code differs from the add; every record field is filled
                    // exactly as in ProcessQMCntrlBCastReqCMF.
                    objInfoFeedCMFCntrlBCast.InfoFeedMsgHeader.MsgCode = 10313;
                    objInfoFeedCMFCntrlBCast.NoOfRecords = 1;
                    // Same one-record length as the add: the full size minus 49 record sizes.
                    objInfoFeedCMFCntrlBCast.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(objInfoFeedCMFCntrlBCast) -
                             ((50) *
                             Marshal.SizeOf((objInfoFeedCMFProfileReq))) +
                             (objInfoFeedCMFCntrlBCast.NoOfRecords *
                             (Marshal.SizeOf((objInfoFeedCMFProfileReq))));
                    objInfoFeedCMFCntrlBCast.UserId = System.Text.ASCIIEncoding.ASCII.GetBytes(m_strUserId);

                    objInfoFeedCMFProfileReq.QueryIndicator = nQueryIndicator;
                    objInfoFeedCMFProfileReq.RequestedSegmentId = nSegmentId;
                    objInfoFeedCMFProfileReq.RequestedInstrumentType = nInstrumentType;
                    objInfoFeedCMFProfileReq.ContractType = nContractType;
                    objInfoFeedCMFProfileReq.MovingAvgType = nMovingAvgType;
                    objInfoFeedCMFProfileReq.MovingAvgPeriod = nMovingAvgPeriod;
                    objInfoFeedCMFProfileReq.DataDuarationPeriod = nDataDuarationPeriod;
                    objInfoFeedCMFProfileReq.CMFPeriod = nCMFPeriod;
                    objInfoFeedCMFProfileReq.MovingAvgFieldType = nMovingAvgFieldType;
                    objInfoFeedCMFProfileReq.ZpercentOfPeriod = nZpercentOfPeriod;
                    objInfoFeedCMFProfileReq.NumberOfBars = nNumberOfBars;
                    objInfoFeedCMFProfileReq.ConditionType = nConditionType;
                    objInfoFeedCMFProfileReq.UniqueRequestNo = nUniqueRequestNo;
                    objInfoFeedCMFProfileReq.StudyType = nStudyType;
                    objInfoFeedCMFCntrlBCast.CMFProfileReq[0] = objInfoFeedCMFProfileReq;

                    byte[] btMsgBuffer = new byte[objInfoFeedCMFCntrlBCast.InfoFeedMsgHeader.MsgLength];
                    if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedCMFCntrlBCast, ref btMsgBuffer))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqCMF()",
                                "ConvertHostMsgToNetworkMsg() Failed.", 1);

                        return -1;
                    }
                    int fMsgCode = 100;
                    // As in the add, a closed connection skips the send and the method still
                    // returns 0.
                    if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                    {
                        if (-1 == SendMessageToCommCliInterface(fMsgCode, btMsgBuffer, btMsgBuffer.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqCMF()",
                                "SendMessageToCommCliInterface() Failed.", 1);

                            return -1;
                        }
                    }
                }

            }
            catch (System.Exception objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqCMF()", objException.Message, 1);

                return -1;
            }

            return 0;
        }

        // send command broadcast request for Historical Volaility query index.
        private short ProcessQMCntrlBCastReqHV(string f_strKey)
        {
            // Follows the same flow as the CMF add, with an HV record, a different message code
            // and a 14-field key.
            try
            {
                // check whether the user has sufficient privilege to request the services.
                if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(19, 14))
                {
                    return 0;
                }

                short nSegmentId = 0;
                short nInstrumentType = 0;
                short nMovingAvgType = 0;
                short nMovingAvgPeriod = 0;
                short nDataDuarationPeriod = 0;
                short nContractType = 0;
                // The annualization factor is the only int parameter; every other one is a short.
                int nAnnualizationFactor = 0;
                short nHVPeriod = 0;
                short nMovingAvgFieldType = 0;
                short nZpercentOfPeriod = 0;
                short nNumberOfBars = 1;
                short nConditionType = 0;
                short nStudyType = 0;
                short nUniqueRequestNo = 0;
                short nConditionTypeInst = 0;
                string strKey = f_strKey;
                
                // As in the CMF add, a reconnect skips the monitor so the request is resent for
                // the key.
                nConditionTypeInst = 0;
                //add the query instance to the monitor. if the instance is already exist,
                // the monitor will not allow to add same instance.
                if ((!m_bIsQueryReconnectingReq) && (-1 == m_objStrategyBCastMonitor.CheckAndAddCondInstances(strKey, ref nConditionTypeInst)))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqHV()",
                        " CheckAndAddCondInstances() Failed.", 1);

                    return -1;
                }

                // if 1; all other instance is found. condition type value is available.
                // if 0; its a new instance. add the instance to the query monitor
                if (nConditionTypeInst == 0)
                {
                    // split up the key to extract broadcast parameters.
                    string[] strArrSpiltUp = strKey.Split('|');
                    // Key layout: fields 0 to 6 as in CMF, then HV period (7), annualization
                    // factor (8), moving average field type (9), Z percent (10), condition type
                    // (11), query indicator (12) and number of bars (13). Fewer than 14 fields
                    // throws, and the catch returns -1.
                    nSegmentId = Convert.ToInt16(strArrSpiltUp[0]);
                    nInstrumentType = Convert.ToInt16(strArrSpiltUp[1]);
                    nContractType = Convert.ToInt16(strArrSpiltUp[2]);
                    nStudyType = Convert.ToInt16(strArrSpiltUp[3]);
                    nMovingAvgType = Convert.ToInt16(strArrSpiltUp[4]);
                    nMovingAvgPeriod = Convert.ToInt16(strArrSpiltUp[5]);
                    nDataDuarationPeriod = Convert.ToInt16(strArrSpiltUp[6]);
                    nMovingAvgFieldType = Convert.ToInt16(strArrSpiltUp[9]);
                    nHVPeriod = Convert.ToInt16(strArrSpiltUp[7]);
                    // Parsed as Int32, so values up to 2147483647 are accepted, where the short
                    // fields stop at 32767.
                    nAnnualizationFactor = Convert.ToInt32(strArrSpiltUp[8]);
                    nZpercentOfPeriod = Convert.ToInt16(strArrSpiltUp[10]);
                    nConditionType = Convert.ToInt16(strArrSpiltUp[11]);
                    short nQueryIndicator = Convert.ToInt16(strArrSpiltUp[12]);
                    nNumberOfBars = Convert.ToInt16(strArrSpiltUp[13]);
                                        
                    // check whether the query monitor contain query index for the request key
                    if (0 == m_objStrategyBCastMonitor.IsQueryIndexExist(strKey))
                    {
                        // query index doesn't exist.
                        // new query index will be assigned for the first instance of the requset
                        nUniqueRequestNo =
                        m_nQMIndexCode = (short)(m_nQMIndexCode + 1);
                    }
                    else
                    {
                        // query index is exist. the exist query index will be assigned for other instances of the request.
                        nUniqueRequestNo = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);
                    }

                    // A new index chosen above wraps the same way as in the CMF add. The message
                    // otherwise carries one HV record in a 50-slot array.
                    TickerPlant_QueryModule.tagInfoFeedHVCntrlBCastReqMsg objInfoFeedHVCntrlBCast = new TickerPlant_QueryModule.tagInfoFeedHVCntrlBCastReqMsg();
                    TickerPlant_QueryModule.tagInfoFeedHVProfileReq objInfoFeedHVProfileReq = new TickerPlant_QueryModule.tagInfoFeedHVProfileReq();
                    objInfoFeedHVCntrlBCast.HVProfileReq = new
                        TickerPlant_QueryModule.tagInfoFeedHVProfileReq[50];
                    objInfoFeedHVCntrlBCast.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();

                    // assign parameters to the broadcast request message.
                    objInfoFeedHVCntrlBCast.InfoFeedMsgHeader.SegmentId = nSegmentId;
                    objInfoFeedHVCntrlBCast.InfoFeedMsgHeader.InstrumentType = nInstrumentType;
                    // HV add code, distinct from both CMF codes.
                    objInfoFeedHVCntrlBCast.InfoFeedMsgHeader.MsgCode = 10318;
                    objInfoFeedHVCntrlBCast.NoOfRecords = 1;
                    // One record: the full marshalled size minus 49 HV record sizes.
                    objInfoFeedHVCntrlBCast.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(objInfoFeedHVCntrlBCast) -
                             ((50) *
                             Marshal.SizeOf((objInfoFeedHVProfileReq))) +
                             (objInfoFeedHVCntrlBCast.NoOfRecords *
                             (Marshal.SizeOf((objInfoFeedHVProfileReq))));
                    objInfoFeedHVCntrlBCast.UserId = System.Text.ASCIIEncoding.ASCII.GetBytes(m_strUserId);

                    // assign parameters to the broadcast request message.
                    objInfoFeedHVProfileReq.QueryIndicator = nQueryIndicator;
                    objInfoFeedHVProfileReq.RequestedSegmentId = nSegmentId;
                    objInfoFeedHVProfileReq.RequestedInstrumentType = nInstrumentType;
                    objInfoFeedHVProfileReq.ContractType = nContractType;
                    objInfoFeedHVProfileReq.MovingAvgType = nMovingAvgType;
                    objInfoFeedHVProfileReq.MovingAvgPeriod = nMovingAvgPeriod;
                    objInfoFeedHVProfileReq.DataDuarationPeriod = nDataDuarationPeriod;
                    objInfoFeedHVProfileReq.HVPeriod = nHVPeriod;
                    objInfoFeedHVProfileReq.AnnualizationFactor = nAnnualizationFactor;
                    objInfoFeedHVProfileReq.MovingAvgFieldType = nMovingAvgFieldType;
                    objInfoFeedHVProfileReq.ZpercentOfPeriod = nZpercentOfPeriod;
                    objInfoFeedHVProfileReq.NumberOfBars = nNumberOfBars;
                    objInfoFeedHVProfileReq.ConditionType = nConditionType;
                    objInfoFeedHVProfileReq.UniqueRequestNo = nUniqueRequestNo;
                    objInfoFeedHVProfileReq.StudyType = nStudyType;
                    objInfoFeedHVCntrlBCast.HVProfileReq[0] = objInfoFeedHVProfileReq;

                    // convert the host message into network messsage.
                    byte[] btMsgBuffer = new byte[objInfoFeedHVCntrlBCast.InfoFeedMsgHeader.MsgLength];
                    if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedHVCntrlBCast, ref btMsgBuffer))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqHV()",
                                "ConvertHostMsgToNetworkMsg() Failed.", 1);

                        return -1;
                    }

                    // sent command request broadcast.
                    int fMsgCode = 100;
                    // Closed connection: no send and no error, and the query index is still
                    // registered below.
                    if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                    {
                        if (-1 == SendMessageToCommCliInterface(fMsgCode, btMsgBuffer, btMsgBuffer.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqHV()",
                                "SendMessageToCommCliInterface() Failed.", 1);

                            return -1;
                        }
                    }

                    // validate the result.
                    // add the index to the query index monitor.                
                    if (-1 == m_objStrategyBCastMonitor.CheckAndAddQueryIndexHash(strKey, m_nQMIndexCode))
                    {
                        // Registered with the current m_nQMIndexCode, as in the CMF add. A failure
                        // here returns -1 after the message may already have been sent.
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqHV()",
                            " CheckAndAddQueryIndexHash() Failed.", 1);

                        return -1;
                    }
                }
            }
            catch (System.Exception objException)
            {
                // Malformed keys and conversion errors end here as -1.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqHV()", objException.Message, 1);

                return -1;
            }

            // Also the result when an identical HV query is already registered and nothing was
            // sent.
            return 0;
        }
    }
}
