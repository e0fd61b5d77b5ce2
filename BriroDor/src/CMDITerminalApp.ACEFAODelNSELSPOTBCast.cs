/*
 * Builds and sends control broadcast requests for two market segments: delete requests for ACE FAO
 * scrips, and add requests for NSE spot scrips. It also fetches one NSE spot touchline and hands
 * it to a chosen window. Both broadcast methods first check the user's segment privilege, then
 * pack up to 20 profile records into one fixed-size request. Each request's length is cut down to
 * the records actually used, converted to network order, and sent only while the comm client
 * connection is open. The control broadcast monitor is asked about each key before its record is
 * packed, and its answer decides whether the record goes out. The form-level counters
 * m_nBCastProcessedItems, m_nBCastSentItems, m_nBCastTotalItemsToBeProcess and
 * m_nBCastSentForMarketWatch are shared by both broadcast methods and keep their values across
 * calls.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using VelviNor;
using NorviNor;
using TickerPlant_NCDEX;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_MCX;
using TickerPlant_TPContributors;
using TickerPlant_ICEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_NorviNor;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_TPContentsNews;
using TorveZo;
using SelveLor;
using DalvaRix;
using TordaVia;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_DGCX;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_COMEX;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using Tickerplant_SpreadSymbol;


namespace BriroDor
{
    /// <summary>
    /// Display the Multiple Document Interface and Holds the Whole Clients Forms, 
    /// </summary>
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Turns a list of '|' separated scrip keys into ACE FAO delete requests, sent in batches
        /// of up to 20 records. It removes the matching local touchline and additional records for
        /// each key it sends. Returns -1 on a null list or any failed step, and 0 otherwise. That
        /// includes a denied privilege and an empty list, where nothing is sent.
        /// </summary>
        private short ProcessACEFAODelBCastRequest(ArrayList f_objACEArrayList, short f_nControlBCastType)
        {
            // The null check comes before the privilege check, so a null list is reported as a
            // failure even for a user without the ACE FAO segment.
            if (null == f_objACEArrayList)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessACEFAODelBCastRequest()", "       ProcessACEFAODelBCastRequest() Failed.", (short)enumErrorLevel.INFORM);
                return -1;
            }

            // A user without the ACE FAO privilege gets 0: nothing is sent and no counter or local
            // record is touched.
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)(TickerPlant_Common.tagConstants.SMT_NSE_ACE_FAO_SEGMENT_ID), (int)(tagValues.MSG_FROM_TS_CLIENT)))
            {
                return 0;
            }
            // One request object is reused for every batch; its header and profile array are
            // rebuilt each time nLocalCounter is back at 0.
            TickerPlant_ACE.tagInfoFeedACEFAOCntrlBCastReqMsg objACEFAOCntrlBCastRequest = new TickerPlant_ACE.tagInfoFeedACEFAOCntrlBCastReqMsg();

            int nCounter = 0;
            int nLocalCounter = 0;
            // nRecordCounter moves in step with nCounter; it both indexes the list and signals the
            // last item for the final flush.
            int nRecordCounter = 0;
            int nTotalItems = f_objACEArrayList.Count;
            ArrayList objCntrlArrayList = new ArrayList();
            short nCntrlBCastInstType = 0;

            short nFixedAndNonFixed = 0;
            for (nCounter = 0; nCounter < nTotalItems; nCounter++)
            {
                // Only fields 2, 3 and 4 of the key are read, as FTCode, unique identifier and
                // symbol. A key with fewer than five fields throws IndexOutOfRangeException, and a
                // non-numeric field 2 makes Convert.ToInt32 throw FormatException.
                string strKey = f_objACEArrayList[nRecordCounter].ToString();

                string[] strArray = (strKey.Split('|'));


                // Counted before any decision, so keys that end up skipped still count toward the
                // throttle check further down.
                m_nBCastProcessedItems++;
                // A zero local count means a new batch starts here, either on the first key or
                // right after a flush.
                if (0 == nLocalCounter)
                {
                    objACEFAOCntrlBCastRequest.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    objACEFAOCntrlBCastRequest.InfoFeedMsgHeader.InstrumentType = (short)1;
                    objACEFAOCntrlBCastRequest.InfoFeedMsgHeader.SegmentId = (int)TickerPlant_Common.tagConstants.SMT_NSE_ACE_FAO_SEGMENT_ID;
                    // Only the literal 3 selects the market watch delete code; every other
                    // broadcast type is sent as a touchline delete.
                    if (f_nControlBCastType == 3)
                    {
                        objACEFAOCntrlBCastRequest.InfoFeedMsgHeader.MsgCode = (short)(INFO_FEED_MSG_CODES)(INFO_FEED_MSG_CODES.INFOFEED_ACE_FAO_CONTROL_MARKETWATCH_DELETE_REQUEST);
                    }
                    else
                    {
                        objACEFAOCntrlBCastRequest.InfoFeedMsgHeader.MsgCode = (short)(INFO_FEED_MSG_CODES)(INFO_FEED_MSG_CODES.INFOFEED_ACE_FAO_CONTROL_TOUCHLINE_DELETE_REQUEST);
                    }
                    // The flush threshold below is the literal 20, and slot nLocalCounter is
                    // written before each flush check. MAX_ACE_BCAST must therefore be at least
                    // 20.
                    objACEFAOCntrlBCastRequest.ACEFAOProfileReq = new TickerPlant_ACE.tagInfoFeedACEFAOProfileReq[(int)TickerPlant_Common.tagConstants.MAX_ACE_BCAST];
                }

                if ((f_nControlBCastType == (int)tagValues.MARKET_WATCH_ARRANGEMENT_BCAST) || (f_nControlBCastType == (int)tagValues.MW_LAST_SCRIP))
                {
                    // When this key's last fixed instance goes away, the market-watch counter is
                    // lowered; the NSE spot add path raises the same counter for a key not yet
                    // fixed.
                    if ((int)1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strKey))
                    {
                        m_nBCastSentForMarketWatch--;
                    }
                }

                // Reset for every key, so a result left over from the previous key cannot cause
                // this key to be added at the check further down.
                nFixedAndNonFixed = 0;
                if ((f_nControlBCastType == (int)(tagValues.MARKET_WATCH_ARRANGEMENT_BCAST)) || (f_nControlBCastType == (int)(tagValues.MARKET_WATCH_TIME_UPDATE_TO_REPLAY_MESSAGE)))
                {
                    // Until m_bIsMDAddSent is set, the monitor decides through nFixedAndNonFixed.
                    // Once it is set, the record is packed directly and nFixedAndNonFixed stays 0,
                    // so the later block does not add the key a second time.
                    if (false == m_objControlBCastMonitor.m_bIsMDAddSent)
                    {
                        if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strKey, f_nControlBCastType, ref nFixedAndNonFixed))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessACEFAODelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", (short)enumErrorLevel.INFORM);
                            return -1;
                        }
                    }
                    else
                    {
                        byte[] byUniqueIdentifier = System.Text.Encoding.ASCII.GetBytes(strArray[3]);
                        byte[] bySymbol = System.Text.Encoding.ASCII.GetBytes(strArray[4]);
                        // Buffers are one byte longer than the field length, which leaves a
                        // trailing zero when the text fits in that length. A source longer than
                        // the buffer makes BlockCopy throw.
                        objACEFAOCntrlBCastRequest.ACEFAOProfileReq[nLocalCounter].UniqueIdentifier = new byte[(int)TickerPlant_Common.tagConstants.ACE_FAO_UNIQUE_IDENT_NO_LEN + 1];
                        objACEFAOCntrlBCastRequest.ACEFAOProfileReq[nLocalCounter].Symbol = new byte[(int)TickerPlant_Common.tagConstants.ACE_FAO_SYMBOL_LEN + 1];
                        objACEFAOCntrlBCastRequest.ACEFAOProfileReq[nLocalCounter].FTCode = Convert.ToInt32(strArray[2]);
                        System.Buffer.BlockCopy(byUniqueIdentifier, 0, objACEFAOCntrlBCastRequest.ACEFAOProfileReq[nLocalCounter].UniqueIdentifier, 0, byUniqueIdentifier.Length);
                        System.Buffer.BlockCopy(bySymbol, 0, objACEFAOCntrlBCastRequest.ACEFAOProfileReq[nLocalCounter].Symbol, 0, bySymbol.Length);

                        // Local touchline and additional records are removed as soon as the delete
                        // is queued, not when the batch is actually sent.
                        m_objACEDataInfo.DeleteACEFAOTouchlineRecord(Convert.ToInt32(strArray[2]), byUniqueIdentifier, bySymbol);
                        m_objACEDataInfo.DeleteACEFAOAdditionalRecord(Convert.ToInt32(strArray[2]), byUniqueIdentifier, bySymbol);

                        nLocalCounter++;
                        m_nBCastSentItems++;
                    }
                }
                else
                {
                    // For types other than market watch arrangement or time update, only
                    // MW_LAST_SCRIP with a key still tracked by the monitor can send anything. In
                    // every other case nFixedAndNonFixed stays 0 and the key is skipped.
                    if ((f_nControlBCastType == (int)tagValues.MW_LAST_SCRIP) && true == m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strKey))
                    {
                        if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strKey, f_nControlBCastType, ref nFixedAndNonFixed))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessACEFAODelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", (short)enumErrorLevel.INFORM);
                            return -1;
                        }

                        // The detail is read after CheckAndDeleteScripInstances, so the counts
                        // below are the instances left once this one is removed.
                        CControlBCastDetail objControlBCast = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strKey];
                        int nBCastCount = 0;
                        // If other instances of the key remain, a re-request is prepared to
                        // restore them: fixed instances are checked first and non-fixed ones only
                        // when there are no fixed ones. For example, one remaining fixed instance
                        // gives a count of 1, so a profile goes into objCntrlArrayList.
                        if (1 == nFixedAndNonFixed && null != objControlBCast)
                        {
                            objControlBCast.GetFixedInstancesCount(ref nBCastCount);
                            if (nBCastCount > 0)
                            {
                                TickerPlant_ACE.tagInfoFeedACEFAOProfileReq objProfileReqDataFixedInst = new TickerPlant_ACE.tagInfoFeedACEFAOProfileReq();
                                string[] strArrFixed = (strKey.Split('|'));
                                int nFTCodeFixed;
                                nFTCodeFixed = Convert.ToInt32(strArrFixed[2]);
                                byte[] byByteArrFixed = System.Text.Encoding.ASCII.GetBytes(strArrFixed[3]);
                                byte[] byByteArrFixed2 = System.Text.Encoding.ASCII.GetBytes(strArrFixed[4]);
                                // These allocate the batch slot at nLocalCounter; because
                                // nFixedAndNonFixed is 1, the block after this branch refills the
                                // same slot with the key's delete record.
                                objACEFAOCntrlBCastRequest.ACEFAOProfileReq[nLocalCounter].UniqueIdentifier = new byte[(int)TickerPlant_Common.tagConstants.ACE_FAO_UNIQUE_IDENT_NO_LEN + 1];
                                objACEFAOCntrlBCastRequest.ACEFAOProfileReq[nLocalCounter].Symbol = new byte[(int)TickerPlant_Common.tagConstants.ACE_FAO_SYMBOL_LEN + 1];
                                // The re-request profile gets its own arrays, so it shares no
                                // buffers with the delete batch.
                                objProfileReqDataFixedInst.FTCode = nFTCodeFixed;
                                objProfileReqDataFixedInst.UniqueIdentifier = new byte[(int)TickerPlant_Common.tagConstants.ACE_FAO_UNIQUE_IDENT_NO_LEN + 1];
                                System.Buffer.BlockCopy(byByteArrFixed, 0, objProfileReqDataFixedInst.UniqueIdentifier, 0, byByteArrFixed.Length);
                                objProfileReqDataFixedInst.Symbol = new byte[(int)TickerPlant_Common.tagConstants.ACE_FAO_SYMBOL_LEN + 1];
                                System.Buffer.BlockCopy(byByteArrFixed2, 0, objProfileReqDataFixedInst.Symbol, 0, byByteArrFixed2.Length);
                                objCntrlArrayList.Add(objProfileReqDataFixedInst);
                                nCntrlBCastInstType = 1;
                                // The key is recorded in m_objHashAppliedBCastKeys only once,
                                // however many times it passes through here.
                                if (!m_objHashAppliedBCastKeys.ContainsKey(strKey))
                                {
                                    m_objHashAppliedBCastKeys.Add(strKey, strKey);
                                }
                            }
                            else
                            {
                                // With no fixed instances left, remaining non-fixed instances are
                                // re-requested the same way.
                                objControlBCast.GetNonFixedInstancesCount(ref nBCastCount);
                                if (nBCastCount > 0)
                                {
                                    TickerPlant_ACE.tagInfoFeedACEFAOProfileReq objProfileReqDataFixedInst = new TickerPlant_ACE.tagInfoFeedACEFAOProfileReq();
                                    string[] strArrFixed = (strKey.Split('|'));
                                    int nFTCodeFixed;
                                    nFTCodeFixed = Convert.ToInt32(strArrFixed[2]);
                                    byte[] byByteArrFixed = System.Text.Encoding.ASCII.GetBytes(strArrFixed[3]);
                                    byte[] byByteArrFixed2 = System.Text.Encoding.ASCII.GetBytes(strArrFixed[4]);
                                    objProfileReqDataFixedInst.FTCode = nFTCodeFixed;
                                    objACEFAOCntrlBCastRequest.ACEFAOProfileReq[nLocalCounter].UniqueIdentifier = new byte[(int)TickerPlant_Common.tagConstants.ACE_FAO_UNIQUE_IDENT_NO_LEN + 1];
                                    objACEFAOCntrlBCastRequest.ACEFAOProfileReq[nLocalCounter].Symbol = new byte[(int)TickerPlant_Common.tagConstants.ACE_FAO_SYMBOL_LEN + 1];
                                    objProfileReqDataFixedInst.UniqueIdentifier = new byte[(int)TickerPlant_Common.tagConstants.ACE_FAO_UNIQUE_IDENT_NO_LEN + 1];
                                    System.Buffer.BlockCopy(byByteArrFixed, 0, objProfileReqDataFixedInst.UniqueIdentifier, 0, byByteArrFixed.Length);
                                    objProfileReqDataFixedInst.Symbol = new byte[(int)TickerPlant_Common.tagConstants.ACE_FAO_SYMBOL_LEN + 1];
                                    System.Buffer.BlockCopy(byByteArrFixed2, 0, objProfileReqDataFixedInst.Symbol, 0, byByteArrFixed2.Length);

                                    objCntrlArrayList.Add(objProfileReqDataFixedInst);
                                    nCntrlBCastInstType = 1;
                                    if (!m_objHashAppliedBCastKeys.ContainsKey(strKey))
                                    {
                                        m_objHashAppliedBCastKeys.Add(strKey, strKey);
                                    }
                                }
                            }
                        }
                    }
                }

                // Reached when the monitor reported 1 for this key: the delete record is packed
                // and the local data for the scrip is dropped.
                if (1 == nFixedAndNonFixed)
                {
                    int nFTCode = Convert.ToInt32(strArray[2]);
                    byte[] byUniqueIdentifier = System.Text.Encoding.ASCII.GetBytes(strArray[3]);
                    byte[] bySymbol = System.Text.Encoding.ASCII.GetBytes(strArray[4]);
                    objACEFAOCntrlBCastRequest.ACEFAOProfileReq[nLocalCounter].UniqueIdentifier = new byte[(int)TickerPlant_Common.tagConstants.ACE_FAO_UNIQUE_IDENT_NO_LEN + 1];
                    objACEFAOCntrlBCastRequest.ACEFAOProfileReq[nLocalCounter].Symbol = new byte[(int)TickerPlant_Common.tagConstants.ACE_FAO_SYMBOL_LEN + 1];
                    objACEFAOCntrlBCastRequest.ACEFAOProfileReq[nLocalCounter].FTCode = nFTCode;
                    System.Buffer.BlockCopy(byUniqueIdentifier, 0, objACEFAOCntrlBCastRequest.ACEFAOProfileReq[nLocalCounter].UniqueIdentifier, 0, byUniqueIdentifier.Length);
                    System.Buffer.BlockCopy(bySymbol, 0, objACEFAOCntrlBCastRequest.ACEFAOProfileReq[nLocalCounter].Symbol, 0, bySymbol.Length);
                    m_objACEDataInfo.DeleteACEFAOTouchlineRecord(nFTCode, byUniqueIdentifier, bySymbol);
                    m_objACEDataInfo.DeleteACEFAOAdditionalRecord(nFTCode, byUniqueIdentifier, bySymbol);
                    nLocalCounter++;
                    m_nBCastSentItems++;
                }

                // The record counter advances before the flush check, so the flush on the last key
                // sees nRecordCounter equal to nTotalItems.
                nRecordCounter++;
                // Flushes on a full batch or on the last key. For example, 45 keys that are all
                // sent go out as batches of 20, 20 and 5.
                if (nLocalCounter >= 20 || nRecordCounter >= nTotalItems)
                {
                    // A batch can be empty when every key in it was skipped; nothing is sent then,
                    // but the counter is still reset.
                    if (nLocalCounter > 0)
                    {
                        objACEFAOCntrlBCastRequest.NoOfRecords = nLocalCounter;
                        // The declared length drops the unused slots. With 5 records it is the
                        // full message size minus (MAX_ACE_BCAST − 5) times the profile size.
                        objACEFAOCntrlBCastRequest.InfoFeedMsgHeader.MsgLength =
                            Marshal.SizeOf(typeof(TickerPlant_ACE.tagInfoFeedACEFAOCntrlBCastReqMsg)) - (((int)TickerPlant_Common.tagConstants.MAX_ACE_BCAST) * Marshal.SizeOf(typeof(TickerPlant_ACE.tagInfoFeedACEFAOProfileReq)))
                            + ((objACEFAOCntrlBCastRequest.NoOfRecords) * Marshal.SizeOf(typeof(TickerPlant_ACE.tagInfoFeedACEFAOProfileReq)));

                        // The buffer is sized to the trimmed length, so only the used records are
                        // carried into the network message.
                        byte[] byBytes = new byte[objACEFAOCntrlBCastRequest.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objACEFAOCntrlBCastRequest, ref byBytes))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessACEFAODelBCastRequest()", "ConvertHostMsgToNetworkMsg Failed. <SendMessageToCommCliInterface -- 3>", (short)enumErrorLevel.INFORM);
                            return -1;
                        }

                        int nMessageIndentifier = 100;
                        // A closed connection short-circuits the send and is not treated as an
                        // error. The batch is then not delivered, although its local records were
                        // already deleted.
                        if ((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) && (-1 == SendMessageToCommCliInterface(nMessageIndentifier, byBytes, byBytes.Length)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessACEFAODelBCastRequest:SendMessageToCommCliInterface()", "SendMessageToClientInterface failed <ProcessACEDelBCastRequest>", (short)enumErrorLevel.INFORM);
                            return -1;
                        }
                    }
                    // Resetting to 0 makes the next key rebuild the header and allocate a fresh
                    // profile array.
                    nLocalCounter = 0;
                }

                // Throttles only while work remains. For example, with 100 items in total, 40
                // processed and 20 sent, the thread sleeps 100 ms and the sent count is reset.
                // Once processed reaches the total, no further sleep happens.
                if ((m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems) && (m_nBCastSentItems >= 20))
                {
                    System.Threading.Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }

                // The re-request list holds only the current key's entry; it is cleared after it is
                // handed to ProcessACEFAOCntrlBCast with that key's counts.
                if (objCntrlArrayList.Count > 0)
                {
                    // The key's counts are read before the re-request and passed back to
                    // UpdateInstanceCount after it.
                    int nInstrumentIdentifier = 0;
                    int nFTCode = 0;

                    if (nCntrlBCastInstType == 1)
                    {
                        m_objControlBCastMonitor.GetInstanceCount(strKey, ref nInstrumentIdentifier, ref nFTCode);
                        // The re-request for remaining instances goes out as a market watch
                        // control broadcast through ProcessACEFAOCntrlBCast.
                        ProcessACEFAOCntrlBCast(objCntrlArrayList, (byte)enumControlBCastType.MARKET_WATCH);
                        m_nBCastSentForMarketWatch--;
                        m_objControlBCastMonitor.UpdateInstanceCount(strKey, nInstrumentIdentifier, nFTCode);
                    }
                    else if (nCntrlBCastInstType == 2)
                    {
                        m_objControlBCastMonitor.GetInstanceCount(strKey, ref nInstrumentIdentifier, ref nFTCode);
                        ProcessACEFAOCntrlBCast(objCntrlArrayList, (byte)enumControlBCastType.TOUCHLINE);
                        m_objControlBCastMonitor.UpdateInstanceCount(strKey, nInstrumentIdentifier, nFTCode);
                    }
                    objCntrlArrayList.Clear();
                }
            }

            // Success is 0 whether or not any record was actually sent.
            return 0;
        }

        /// <summary>
        /// Fetches the NSE spot touchline for one scrip and passes it to the given window, or to
        /// the other windows when no window is given. A missing touchline is not an error: a
        /// placeholder built from the scrip info is sent instead. Returns 0 on success or a denied
        /// privilege, and -1 when the scrip info or a window fails.
        /// </summary>
        public short ProcessNSELSPOTTouchlineScrip(TickerPlant_UI.IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, int f_nInstrumentIdentifier, byte[] f_btSymbol)
        {
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_Common.tagConstants.SMT_NSE_SPOT_SEGMENT_ID, (int)(tagValues.MSG_FROM_TS_CLIENT)))
            {
                return 0;
            }
            // nRetValue stays 1 while a live touchline exists; 0 marks that the touchline must be
            // built from scrip info.
            short nRetValue = 1;

            TickerPlant_NSEL.CTickerPlantNSELScripInfo objLorvaDexNSELScripInfo = new TickerPlant_NSEL.CTickerPlantNSELScripInfo();
            TickerPlant_NSEL.CTickerPlantNSELTouchline objLorvaDexNSELTouchlineInfo = new TickerPlant_NSEL.CTickerPlantNSELTouchline();
            if (-1 == m_objNSELDataInfo.GetNSELSPOTTouchlineRecord(f_nFTCode, f_nInstrumentIdentifier, f_btSymbol, objLorvaDexNSELTouchlineInfo))
            {
                nRetValue = 0;
            }
            // Scrip info is required in both cases, so a failure here returns -1 even if the
            // touchline was found.
            if (-1 == m_objNSELDataInfo.GetNSELSPOTScripInfo(f_nFTCode, f_nInstrumentIdentifier, f_btSymbol, objLorvaDexNSELScripInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSELSPOTTouchlineScrip()", "GetMCXSpotScripInfo() Failed.", (short)enumErrorLevel.INFORM);
                return -1;
            }
            if (nRetValue == 0)
            {
                // Header segment, instrument type and length are copied from the scrip info, and
                // message code 1 is set, so the placeholder looks like a normal touchline to the
                // windows.
                objLorvaDexNSELTouchlineInfo.m_objTickerPlantMsgHeader.m_nSegmentId = objLorvaDexNSELScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                objLorvaDexNSELTouchlineInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = objLorvaDexNSELScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                objLorvaDexNSELTouchlineInfo.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
                objLorvaDexNSELTouchlineInfo.m_objTickerPlantMsgHeader.m_nMsgLength = objLorvaDexNSELScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                objLorvaDexNSELTouchlineInfo.m_nFTCode = f_nFTCode;
                objLorvaDexNSELTouchlineInfo.m_nInstrumentIdentifier = f_nInstrumentIdentifier;
                // Exactly NSE_SPOT_SCRIP_CODE_LEN + 1 bytes are copied, so both the instrument
                // code and the symbol array must be at least that long or BlockCopy throws.
                System.Buffer.BlockCopy(objLorvaDexNSELScripInfo.m_objScripDetail.m_btInstrumentCode, 0, objLorvaDexNSELTouchlineInfo.m_btSymbol, 0, (int)(TickerPlant_Common.tagConstants.NSE_SPOT_SCRIP_CODE_LEN + 1));
            }

            // The same touchline object, viewed as a general message, is what every window
            // receives.
            TickerPlant_Common.CGeneralMessage objMessage = (TickerPlant_Common.CGeneralMessage)objLorvaDexNSELTouchlineInfo;

            // Dispatch depends on the window's name string. A window whose name matches none of
            // the five gets nothing, and the method still returns 0.
            if (null != f_objGeneralUIWindow)
            {
                if ((f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmMarketDepth.GetMarketDepthString()))
                {
                    TickerPlant_UI.CFrmMarketDepth objTempFrmMarketDepth = (TickerPlant_UI.CFrmMarketDepth)f_objGeneralUIWindow;
                    if (-1 == objTempFrmMarketDepth.ProcessMessage(objMessage, (short)tagValues.MESSAGE_BY_APP))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSELSPOTTouchlineScrip()", "ProcessMessage() for Market Depth Failed.", (short)enumErrorLevel.INFORM);
                        return -1;
                    }
                }
                if ((f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CfrmMarketWatch.GetMarketWatchString()))
                {
                    TickerPlant_UI.CfrmMarketWatch objTempCfrmMarketWatch = (TickerPlant_UI.CfrmMarketWatch)f_objGeneralUIWindow;
                    if (-1 == objTempCfrmMarketWatch.ProcessMessage(objMessage, (short)tagValues.MESSAGE_BY_APP))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSELSPOTTouchlineScrip()", "ProcessMessage() for Market Watch Failed.", (short)enumErrorLevel.INFORM);
                        return -1;
                    }
                }
                if ((f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmSelectChart.GetSelectChartString()))
                {
                    VelviNor.CFrmSelectChart objTempCFrmSelectChart = (VelviNor.CFrmSelectChart)f_objGeneralUIWindow;
                    if (-1 == objTempCFrmSelectChart.ProcessMessage(objMessage, (short)tagValues.MESSAGE_BY_APP))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSELSPOTTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", (short)enumErrorLevel.INFORM);
                        return -1;
                    }
                }
                if ((f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmPerformanceChart.GetPerformanceChartString()))
                {
                    VelviNor.CFrmPerformanceChart objTempCFrmPerformanceChart = (VelviNor.CFrmPerformanceChart)f_objGeneralUIWindow;
                    if (-1 == objTempCFrmPerformanceChart.ProcessMessage(objMessage, (short)tagValues.MESSAGE_BY_APP))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSELSPOTTouchlineScrip", " ProcessMessage() for Performance Chart Failed.", (short)enumErrorLevel.INFORM);
                        return -1;
                    }
                }
                if ((f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmCustomIndexChart.GetCustomChartString()))
                {
                    VelviNor.CFrmCustomIndexChart objTempCFrmCustomIndexChart = (VelviNor.CFrmCustomIndexChart)f_objGeneralUIWindow;
                    if (-1 == objTempCFrmCustomIndexChart.ProcessMessage(objMessage, (short)tagValues.MESSAGE_BY_APP))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSELSPOTTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", (short)enumErrorLevel.INFORM);
                        return -1;
                    }
                }
            }
            else
            {
                // With no target window, the message goes to the other open windows through
                // ProcessOtherWindowMessages.
                if (-1 == ProcessOtherWindowMessages(objMessage, (short)tagValues.MESSAGE_BY_APP))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSELSPOTTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", (short)enumErrorLevel.INFORM);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Sends NSE spot add requests for a list of profile records, in batches of up to 20. It
        /// asks the control broadcast monitor about each scrip first. Returns -1 on a failed key,
        /// monitor or send step, and 0 otherwise, including a denied privilege.
        /// </summary>
        private short ProcessNSELSPOTCntrlBCast(ArrayList f_objNSELSPOTTouchlineProfileData, short f_nControlBCastType)
        {
            // A user without the NSE spot privilege gets 0, and no counter changes.
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_Common.tagConstants.SMT_NSE_SPOT_SEGMENT_ID, (int)(tagValues.MSG_FROM_TS_CLIENT)))
            {
                return 0;
            }


            int nCounter = 0;
            int nLocalCounter = 0;
            int nTotalItems = f_objNSELSPOTTouchlineProfileData.Count;

            short nFixedAndNonFixed = 0;

            // One request object serves every batch; its header and array are rebuilt whenever
            // nLocalCounter is back at 0.
            TickerPlant_NSEL.tagInfoFeedNSELSpotCntrlBCastReqMsg objMCXSpotCntrlBCastRequest = new TickerPlant_NSEL.tagInfoFeedNSELSpotCntrlBCastReqMsg();
            foreach (Object objItem in f_objNSELSPOTTouchlineProfileData)
            {
                m_nBCastProcessedItems++;
                // Each item must be a tagInfoFeedNSELSpotProfileReq; any other type throws
                // InvalidCastException at this cast.
                TickerPlant_NSEL.tagInfoFeedNSELSpotProfileReq objProfileReqData = (TickerPlant_NSEL.tagInfoFeedNSELSpotProfileReq)objItem;
                if (0 == nLocalCounter)
                {
                    objMCXSpotCntrlBCastRequest.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    objMCXSpotCntrlBCastRequest.InfoFeedMsgHeader.InstrumentType = (short)1;
                    objMCXSpotCntrlBCastRequest.InfoFeedMsgHeader.SegmentId = (int)TickerPlant_Common.tagConstants.SMT_NSE_SPOT_SEGMENT_ID;
                    // Only MARKET_WATCH_ARRANGEMENT_BCAST gets the market watch add code; every
                    // other type, time update included, gets the touchline add code on the next
                    // line.
                    if (f_nControlBCastType == (int)(tagValues.MARKET_WATCH_ARRANGEMENT_BCAST))
                    {
                        objMCXSpotCntrlBCastRequest.InfoFeedMsgHeader.MsgCode = (short)(INFO_FEED_MSG_CODES)(INFO_FEED_MSG_CODES.INFOFEED_NSE_SPOT_CONTROL_MARKETWATCH_ADD_REQUEST);
                    }
                    else
                    {
                        objMCXSpotCntrlBCastRequest.InfoFeedMsgHeader.MsgCode = (short)(INFO_FEED_MSG_CODES)(INFO_FEED_MSG_CODES.INFOFEED_MCX_SPOT_CONTROL_TOUCHLINE_ADD_REQUEST);
                    }
                    // As in the ACE path, the literal flush threshold of 20 requires
                    // MAX_NSE_SPOT_BCAST to be at least 20.
                    objMCXSpotCntrlBCastRequest.NSELSPOTProfileReq = new TickerPlant_NSEL.tagInfoFeedNSELSpotProfileReq[(int)TickerPlant_Common.tagConstants.MAX_NSE_SPOT_BCAST];
                }

                String strKey = "";
                // The key is built from the NSE spot segment, instrument type 1, FTCode,
                // instrument identifier and symbol. It is trimmed every time it is passed to the
                // monitor.
                if (-1 == TickerPlant_NSEL.CNSELSPOTTouchlineDetail.CreateKey((int)TickerPlant_Common.tagConstants.SMT_NSE_SPOT_SEGMENT_ID, 1, objProfileReqData.FTCode, objProfileReqData.InstrumentIdentifier, objProfileReqData.Symbol, ref strKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSELSPOTCntrlBCast()", "CNSELSPOTTouchlineDetail.CreateKey() Failed.", (short)enumErrorLevel.INFORM);
                    return -1;
                }

                if ((f_nControlBCastType == (int)(tagValues.MARKET_WATCH_ARRANGEMENT_BCAST)) || (f_nControlBCastType == (int)(tagValues.MARKET_WATCH_TIME_UPDATE_TO_REPLAY_MESSAGE)))
                {
                    // The market-watch counter is raised only for a key the monitor does not yet
                    // hold as fixed, so re-adding a fixed key does not count twice.
                    if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast((strKey.Trim())))
                    {
                        m_nBCastSentForMarketWatch++;
                    }
                }

                nFixedAndNonFixed = 0;
                // The monitor records this instance and reports through nFixedAndNonFixed whether
                // the scrip still needs to be sent.
                if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, 1, ref nFixedAndNonFixed))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSELSPOTCntrlBCast()", "CheckAndAddScripInstances() Failed.", (short)enumErrorLevel.INFORM);
                    return -1;
                }

                // Here 0 means send, the reverse of the ACE delete path, where 1 adds the record.
                if (0 == nFixedAndNonFixed)
                {
                    objMCXSpotCntrlBCastRequest.NSELSPOTProfileReq[nLocalCounter].InstrumentIdentifier = objProfileReqData.InstrumentIdentifier;
                    // The symbol buffer holds MCX_SPOT_SYMBOL_LEN + 1 bytes, and the whole input
                    // symbol is copied, so a longer symbol makes BlockCopy throw.
                    objMCXSpotCntrlBCastRequest.NSELSPOTProfileReq[nLocalCounter].Symbol = new byte[(int)TickerPlant_Common.tagConstants.MCX_SPOT_SYMBOL_LEN + 1];
                    objMCXSpotCntrlBCastRequest.NSELSPOTProfileReq[nLocalCounter].FTCode = objProfileReqData.FTCode;
                    System.Buffer.BlockCopy(objProfileReqData.Symbol, 0, objMCXSpotCntrlBCastRequest.NSELSPOTProfileReq[nLocalCounter].Symbol, 0, (int)objProfileReqData.Symbol.Length);
                    nLocalCounter++;
                    m_nBCastSentItems++;
                }

                nCounter++;
                // nCounter counts every item, so the last item flushes a partial batch. For
                // example, 23 items to send go out as 20 and 3.
                if (nLocalCounter >= 20 || nCounter >= nTotalItems)
                {
                    if (nLocalCounter > 0)
                    {
                        objMCXSpotCntrlBCastRequest.NoOfRecords = nLocalCounter;
                        // The length is trimmed to the used records exactly as in the ACE path,
                        // using MAX_NSE_SPOT_BCAST and the NSE spot profile size.
                        objMCXSpotCntrlBCastRequest.InfoFeedMsgHeader.MsgLength =
                            Marshal.SizeOf(typeof(TickerPlant_NSEL.tagInfoFeedNSELSpotCntrlBCastReqMsg)) - (((int)TickerPlant_Common.tagConstants.MAX_NSE_SPOT_BCAST) * Marshal.SizeOf(typeof(TickerPlant_NSEL.tagInfoFeedNSELSpotProfileReq)))
                            + ((objMCXSpotCntrlBCastRequest.NoOfRecords) * Marshal.SizeOf(typeof(TickerPlant_NSEL.tagInfoFeedNSELSpotProfileReq)));

                        byte[] byBytes = new byte[objMCXSpotCntrlBCastRequest.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objMCXSpotCntrlBCastRequest, ref byBytes))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSELSPOTCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", (short)enumErrorLevel.INFORM);
                            return -1;
                        }

                        int nMessageIndentifier = 100;
                        // When the connection is closed the batch is skipped without an error, but
                        // the monitor has already recorded its instances.
                        if ((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) && (-1 == SendMessageToCommCliInterface(nMessageIndentifier, byBytes, byBytes.Length)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSELSPOTCntrlBCast()", "SendMessageToCommCliInterface() Failed.", (short)enumErrorLevel.INFORM);
                            return -1;
                        }
                    }
                    // Resetting to 0 starts a new header and profile array on the next item.
                    nLocalCounter = 0;
                }

                // Same throttle as the delete path: a 100 ms sleep after every 20 sent items while
                // processed items are still below the total.
                if ((m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems) && (m_nBCastSentItems >= 20))
                {
                    System.Threading.Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }
            // Returns 0 after every item has been visited, even if all of them were already known
            // to the monitor and none was sent.
            return 0;
        }
    }
}
