/*
 * Turns CCIL CROMS scrip removals into batched delete control-broadcast requests for the comm
 * client. It also builds CCIL CROMS and Tullett bond touchline messages for one instrument and
 * passes them to a UI window. ProcessCCILCROMSDelBcast parses pipe-delimited scrip keys, asks
 * m_objControlBCastMonitor which keys still need a delete, clears the cached touchline record
 * through m_objCCILDataInfo, and flushes batches of up to 20 records through
 * ConvertHostMsgToNetworkMsg and SendMessageToCommCliInterface. It shares the counters
 * m_nBCastProcessedItems, m_nBCastSentItems, m_nBCastTotalItemsToBeProcess and
 * m_nBCastSentForMarketWatch with the rest of the class, and for control type 3 it can call
 * ProcessCCILCROMSCntrlBCast to re-request instances that remain. The two touchline methods load
 * scrip master data, use a stored touchline record when one exists or else fill a blank one from
 * the master, and then route it by window name or, with no window, to ProcessOtherWindowMessages.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;
using System.Security.Cryptography;
using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_UI;
using VelviNor;
using System.Xml.Serialization;
using System.Threading;
using System.Resources;
using Microsoft.Win32;
using TickerPlant_CCIL;
using TickerPlant_NSE;
using SelveLor;
using DalvaRix;
using TickerPlant_SGX;
using NorviNor;
using TickerPlant_MCX;
using TickerPlant_LME;
using TickerPlant_FIMMDA;
using TickerPlant_NCDEX;
using TickerPlant_BSEINX;
using TickerPlant_FBIL;
using TickerPlant_DGCX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using Tickerplant_SpreadSymbol;
using TickerPlant_MCX_SE;
using TorveZo;
using TordaVia;
using TickerPlant_Tullett;
using TickerPlant_AgriWatch;
using TickerPlant_NCX;
using TickerPlant_ICEX;
using TickerPlant_NSEL;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns -1 when the list is null or any step fails, and 0 both on success and when the
        /// privilege check with 24 and 8 fails. f_nControlBCastType selects the handling: 1 and 2
        /// let the monitor decide, or, once m_bIsMDAddSent is set, delete every key outright; 3
        /// acts only on keys the monitor tracks and may re-request surviving instances. Each
        /// element's ToString() must be a pipe-delimited key whose fields 2 to 6 are FTCode,
        /// instrument identifier, REPO indicator, settlement indicator and instrument indicator.
        /// </summary>
        public short ProcessCCILCROMSDelBcast(System.Collections.ArrayList f_objCCILCROMSArrayList, short f_nControlBCastType)
        {
            if (f_objCCILCROMSArrayList == null)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCROMSDelBcast()", "ArrayList Evaluation Failed.", 1);
                return -1;
            }
            // A missing privilege returns 0, so the caller cannot tell it apart from a completed
            // run; no counter or monitor state is touched.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 8) == 0)
                return 0;
            int nManupulate = 0;
            int nCounter = 0;
            int nLocValue = 0;
            int nFTCode = 0;
            // The count is read once. nManupulate only drives the loop while nCounter indexes the
            // list, and both advance by one per pass, so they stay equal.
            int nLoopCounter = f_objCCILCROMSArrayList.Count;
            // One request object is reused for every batch. Its header and record array are
            // rebuilt whenever nLocValue is 0, which is the first pass and every pass after a
            // flush.
            tagInfoFeedCCILRBICROMSCntrlBCastReqMsg objInfoFeedCCILRBICROMSCntrlBCastReqMsg = new tagInfoFeedCCILRBICROMSCntrlBCastReqMsg();

            for (nManupulate = 0; nManupulate < nLoopCounter; nManupulate++)
            {
                // The raw key string serves both as the lookup key in the control-broadcast
                // monitor and as the source of the parsed fields in strArr.
                string strTemp = f_objCCILCROMSArrayList[nCounter].ToString();
                string strTempString = strTemp;
                string[] strArr = strTempString.Split('|');
                // Counted for every item, whether or not it ends up in a batch; the throttle check
                // at the end of the loop compares it with m_nBCastTotalItemsToBeProcess.
                m_nBCastProcessedItems++;

                // The header carries segment 24 and instrument type 8, the same pair as the
                // privilege check above. Message code 10233 is used for control type 3 and 10235
                // for every other type.
                if (nLocValue == 0)
                {
                    objInfoFeedCCILRBICROMSCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    objInfoFeedCCILRBICROMSCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = 8;
                    objInfoFeedCCILRBICROMSCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = 24;

                    if (f_nControlBCastType == 3)
                    {
                        objInfoFeedCCILRBICROMSCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10233;
                    }
                    else
                    {
                        objInfoFeedCCILRBICROMSCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10235;
                    }
                    // The array has 50 slots, but a batch is flushed at 20 records, so the slots
                    // past the filled ones are left out of the message length computed at flush
                    // time.
                    objInfoFeedCCILRBICROMSCntrlBCastReqMsg.CCILRBICROMSProfileReq = new tagInfoFeedCCILRBICROMSProfileReq[50];
                }
                // For types 1 and 3, when the monitor reports that this key is its last
                // fixed-broadcast instance, the market-watch sent counter is lowered by one before
                // any deletion logic runs.
                if (f_nControlBCastType == 1 ||
                    f_nControlBCastType == 3)
                {
                    if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strTemp))
                    {
                        m_nBCastSentForMarketWatch--;
                    }
                }
                // Set to 1 through the ref argument of CheckAndDeleteScripInstances when the key
                // should be deleted from the feed. It stays 0 on every path that does not call
                // that method, and it decides the shared append step after this branch.
                short nOverallScripDelShouldSend = 0;
                if (f_nControlBCastType == 1 ||
                    f_nControlBCastType == 2)
                {
                    // Before m_bIsMDAddSent is set, the monitor decides through
                    // nOverallScripDelShouldSend whether the key is batched. Once it is set, the
                    // else branch batches the key and deletes its touchline record without
                    // consulting the monitor; because the flag stays 0, the shared append step
                    // does not add it a second time.
                    if (!m_objControlBCastMonitor.m_bIsMDAddSent)
                    {
                        if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strTemp, f_nControlBCastType, ref nOverallScripDelShouldSend))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCROMSDelBcast()", " CheckAndDeleteScripInstances() Failed.", 1);
                            return -1;
                        }
                    }
                    else
                    {
                        // The fixed-width fields are zero-filled arrays of 21 and 5 bytes, and the
                        // ASCII text is copied to the front; BlockCopy throws if a field's text is
                        // longer than its width. A key with fewer than seven fields throws on
                        // indexing, and a non-numeric field 2 throws in Convert.ToInt32.
                        nFTCode = System.Convert.ToInt32(strArr[2]);
                        byte[] btInsId = System.Text.Encoding.ASCII.GetBytes(strArr[3]);
                        objInfoFeedCCILRBICROMSCntrlBCastReqMsg.CCILRBICROMSProfileReq[nLocValue].InstrumentIdentifier = new byte[21];
                        System.Buffer.BlockCopy(btInsId, 0, objInfoFeedCCILRBICROMSCntrlBCastReqMsg.CCILRBICROMSProfileReq[nLocValue].InstrumentIdentifier, 0, btInsId.Length);
                        byte[] btInsIndic = System.Text.Encoding.ASCII.GetBytes(strArr[6]);
                        objInfoFeedCCILRBICROMSCntrlBCastReqMsg.CCILRBICROMSProfileReq[nLocValue].InstrumentIndicator = new byte[5];
                        System.Buffer.BlockCopy(btInsIndic, 0, objInfoFeedCCILRBICROMSCntrlBCastReqMsg.CCILRBICROMSProfileReq[nLocValue].InstrumentIndicator, 0, btInsIndic.Length);
                        byte[] btSettleIndic = System.Text.Encoding.ASCII.GetBytes(strArr[5]);
                        objInfoFeedCCILRBICROMSCntrlBCastReqMsg.CCILRBICROMSProfileReq[nLocValue].SettlementIndicator = new byte[5];
                        System.Buffer.BlockCopy(btSettleIndic, 0, objInfoFeedCCILRBICROMSCntrlBCastReqMsg.CCILRBICROMSProfileReq[nLocValue].SettlementIndicator, 0, btSettleIndic.Length);
                        byte[] btRepoIndic = System.Text.Encoding.ASCII.GetBytes(strArr[4]);
                        objInfoFeedCCILRBICROMSCntrlBCastReqMsg.CCILRBICROMSProfileReq[nLocValue].REPOIndicator = new byte[5];
                        System.Buffer.BlockCopy(btRepoIndic, 0, objInfoFeedCCILRBICROMSCntrlBCastReqMsg.CCILRBICROMSProfileReq[nLocValue].REPOIndicator, 0, btRepoIndic.Length);
                        objInfoFeedCCILRBICROMSCntrlBCastReqMsg.CCILRBICROMSProfileReq[nLocValue].FTCode = nFTCode;

                        int nStatus = -1;
                        // Removes the cached touchline record for the same five-part key that was
                        // just placed in the batch slot.
                        nStatus = m_objCCILDataInfo.DeleteCCILCROMSTouchlineInfo(
                            nFTCode,
                            btInsId,
                            btRepoIndic,
                            btSettleIndic,
                            btInsIndic
                            );
                        // nLocValue is both the next free slot and the record count of the current
                        // batch; m_nBCastSentItems feeds the throttle at the end of the loop.
                        nLocValue++;
                        m_nBCastSentItems++;
                    }
                }
                else if (f_nControlBCastType == 3)
                {
                    // Type 3 acts only on keys the monitor already tracks. An untracked key is
                    // neither batched nor deleted, though it still counts toward the flush and
                    // throttle checks.
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strTemp))
                    {
                        if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strTemp, f_nControlBCastType, ref nOverallScripDelShouldSend))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCROMSDelBcast()", " CheckAndDeleteScripInstances() Failed.", 1);
                            return -1;
                        }
                        // Fetched after CheckAndDeleteScripInstances has run for this key, and
                        // checked for null before use below.
                        CControlBCastDetail objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strTemp];
                        int nCount = 0;
                        // When the monitor says the overall delete should go out, instances that
                        // still need the scrip are re-requested first. If fixed instances remain,
                        // a type 1 control broadcast is sent and the market-watch counter is
                        // lowered; otherwise, if non-fixed instances remain, a type 2 broadcast is
                        // sent. The delete for the key is still appended to the batch afterwards.
                        if (nOverallScripDelShouldSend == 1 && objControlBCastDetail != null)
                        {
                            int nFixedCnt = 0;
                            int nNonFixedCnt = 0;
                            objControlBCastDetail.GetFixedInstancesCount(ref nCount);
                            if (nCount > 0)
                            {
                                // Builds a one-record list from the same key fields, using the
                                // same fixed widths as the batch records, for
                                // ProcessCCILCROMSCntrlBCast.
                                System.Collections.ArrayList CCILCROMSArrayList = new System.Collections.ArrayList();
                                tagInfoFeedCCILRBICROMSProfileReq objInfoFeedCCILRBICROMSProfileReq = new tagInfoFeedCCILRBICROMSProfileReq();
                                string strTemp11 = strTemp;
                                string[] strArr1 = strTemp11.Split('|');

                                nFTCode = System.Convert.ToInt32(strArr1[2]);
                                byte[] btInsId = System.Text.Encoding.ASCII.GetBytes(strArr1[3]);
                                objInfoFeedCCILRBICROMSProfileReq.InstrumentIdentifier = new byte[21];
                                System.Buffer.BlockCopy(btInsId, 0, objInfoFeedCCILRBICROMSProfileReq.InstrumentIdentifier, 0, btInsId.Length);
                                byte[] btInsIndic = System.Text.Encoding.ASCII.GetBytes(strArr1[6]);
                                objInfoFeedCCILRBICROMSProfileReq.InstrumentIndicator = new byte[5];
                                System.Buffer.BlockCopy(btInsIndic, 0, objInfoFeedCCILRBICROMSProfileReq.InstrumentIndicator, 0, btInsIndic.Length);
                                byte[] btSettleIndic = System.Text.Encoding.ASCII.GetBytes(strArr1[5]);
                                objInfoFeedCCILRBICROMSProfileReq.SettlementIndicator = new byte[5];
                                System.Buffer.BlockCopy(btSettleIndic, 0, objInfoFeedCCILRBICROMSProfileReq.SettlementIndicator, 0, btSettleIndic.Length);
                                byte[] btRepo = System.Text.Encoding.ASCII.GetBytes(strArr1[4]);
                                objInfoFeedCCILRBICROMSProfileReq.REPOIndicator = new byte[5];
                                System.Buffer.BlockCopy(btRepo, 0, objInfoFeedCCILRBICROMSProfileReq.REPOIndicator, 0, btRepo.Length);
                                objInfoFeedCCILRBICROMSProfileReq.FTCode = nFTCode;
                                CCILCROMSArrayList.Add(objInfoFeedCCILRBICROMSProfileReq);
                                // Instance counts for the key are read before the control
                                // broadcast and written back to the monitor after it.
                                m_objControlBCastMonitor.GetInstanceCount(strTemp, ref nFixedCnt, ref nNonFixedCnt);
                                ProcessCCILCROMSCntrlBCast(CCILCROMSArrayList, 1);
                                // Only the fixed-instance path lowers this counter; the non-fixed
                                // path below leaves it unchanged.
                                m_nBCastSentForMarketWatch--;
                                m_objControlBCastMonitor.UpdateInstanceCount(strTemp, nFixedCnt, nNonFixedCnt);
                            }
                            else
                            {
                                // Reached only when no fixed instances remain; the same nCount
                                // variable is overwritten with the non-fixed count.
                                objControlBCastDetail.GetNonFixedInstancesCount(ref nCount);
                                if (nCount > 0)
                                {
                                    System.Collections.ArrayList CCILCROMSArrayList = new System.Collections.ArrayList();
                                    tagInfoFeedCCILRBICROMSProfileReq objInfoFeedCCILRBICROMSProfileReq = new tagInfoFeedCCILRBICROMSProfileReq();
                                    string strTemp11 = strTemp;
                                    string[] strArr1 = strTemp11.Split('|');

                                    nFTCode = System.Convert.ToInt32(strArr1[2]);
                                    byte[] btInsId = System.Text.Encoding.ASCII.GetBytes(strArr1[3]);
                                    objInfoFeedCCILRBICROMSProfileReq.InstrumentIdentifier = new byte[21];
                                    System.Buffer.BlockCopy(btInsId, 0, objInfoFeedCCILRBICROMSProfileReq.InstrumentIdentifier, 0, btInsId.Length);
                                    byte[] btInsIndic = System.Text.Encoding.ASCII.GetBytes(strArr1[6]);
                                    objInfoFeedCCILRBICROMSProfileReq.InstrumentIndicator = new byte[5];
                                    System.Buffer.BlockCopy(btInsIndic, 0, objInfoFeedCCILRBICROMSProfileReq.InstrumentIndicator, 0, btInsIndic.Length);
                                    byte[] btSettleIndic = System.Text.Encoding.ASCII.GetBytes(strArr1[5]);
                                    objInfoFeedCCILRBICROMSProfileReq.SettlementIndicator = new byte[5];
                                    System.Buffer.BlockCopy(btSettleIndic, 0, objInfoFeedCCILRBICROMSProfileReq.SettlementIndicator, 0, btSettleIndic.Length);
                                    byte[] btRepo = System.Text.Encoding.ASCII.GetBytes(strArr1[4]);
                                    objInfoFeedCCILRBICROMSProfileReq.REPOIndicator = new byte[5];
                                    System.Buffer.BlockCopy(btRepo, 0, objInfoFeedCCILRBICROMSProfileReq.REPOIndicator, 0, btRepo.Length);
                                    objInfoFeedCCILRBICROMSProfileReq.FTCode = nFTCode;
                                    CCILCROMSArrayList.Add(objInfoFeedCCILRBICROMSProfileReq);
                                    m_objControlBCastMonitor.GetInstanceCount(strTemp, ref nFixedCnt, ref nNonFixedCnt);
                                    ProcessCCILCROMSCntrlBCast(CCILCROMSArrayList, 2);
                                    m_objControlBCastMonitor.UpdateInstanceCount(strTemp, nFixedCnt, nNonFixedCnt);
                                }
                            }
                        }
                    }
                }
                // Shared append step for every control type: copies the key into the next batch
                // slot and removes its cached touchline record. For type 3 with a re-request
                // above, that re-request has already been sent before this delete is queued.
                if (nOverallScripDelShouldSend == 1)
                {
                    nFTCode = System.Convert.ToInt32(strArr[2]);
                    byte[] btInsId = System.Text.Encoding.ASCII.GetBytes(strArr[3]);
                    objInfoFeedCCILRBICROMSCntrlBCastReqMsg.CCILRBICROMSProfileReq[nLocValue].InstrumentIdentifier = new byte[21];
                    System.Buffer.BlockCopy(btInsId, 0, objInfoFeedCCILRBICROMSCntrlBCastReqMsg.CCILRBICROMSProfileReq[nLocValue].InstrumentIdentifier, 0, btInsId.Length);
                    byte[] btInsIndic = System.Text.Encoding.ASCII.GetBytes(strArr[6]);
                    objInfoFeedCCILRBICROMSCntrlBCastReqMsg.CCILRBICROMSProfileReq[nLocValue].InstrumentIndicator = new byte[5];
                    System.Buffer.BlockCopy(btInsIndic, 0, objInfoFeedCCILRBICROMSCntrlBCastReqMsg.CCILRBICROMSProfileReq[nLocValue].InstrumentIndicator, 0, btInsIndic.Length);
                    byte[] btSettleIndic = System.Text.Encoding.ASCII.GetBytes(strArr[5]);
                    objInfoFeedCCILRBICROMSCntrlBCastReqMsg.CCILRBICROMSProfileReq[nLocValue].SettlementIndicator = new byte[5];
                    System.Buffer.BlockCopy(btSettleIndic, 0, objInfoFeedCCILRBICROMSCntrlBCastReqMsg.CCILRBICROMSProfileReq[nLocValue].SettlementIndicator, 0, btSettleIndic.Length);
                    byte[] btRepoIndic = System.Text.Encoding.ASCII.GetBytes(strArr[4]);
                    objInfoFeedCCILRBICROMSCntrlBCastReqMsg.CCILRBICROMSProfileReq[nLocValue].REPOIndicator = new byte[5];
                    System.Buffer.BlockCopy(btRepoIndic, 0, objInfoFeedCCILRBICROMSCntrlBCastReqMsg.CCILRBICROMSProfileReq[nLocValue].REPOIndicator, 0, btRepoIndic.Length);
                    objInfoFeedCCILRBICROMSCntrlBCastReqMsg.CCILRBICROMSProfileReq[nLocValue].FTCode = nFTCode;

                    int nStatus = -1;
                    nStatus = m_objCCILDataInfo.DeleteCCILCROMSTouchlineInfo(
                        nFTCode,
                        btInsId,
                        btRepoIndic,
                        btSettleIndic,
                        btInsIndic
                        );

                    nLocValue++;
                    m_nBCastSentItems++;
                }

                // Advanced only after the item is handled, so the flush check below sees the last
                // item once nCounter equals the list count.
                nCounter++;

                // A batch is flushed at 20 records or after the last item. For example, 45 keys
                // that are all appended go out as batches of 20, 20 and 5. Skipped keys use no
                // slot, so one batch can span more than 20 list entries.
                if (nLocValue >= 20 || nCounter >= nLoopCounter)
                {
                    // When no record was added, nothing is sent, but nLocValue is still reset so
                    // the next pass starts a fresh header.
                    if (nLocValue > 0)
                    {
                        objInfoFeedCCILRBICROMSCntrlBCastReqMsg.NoOfRecords = nLocValue;
                        // The marshaled struct size includes all 50 slots, so the unused ones are
                        // subtracted. With message size M and record size R, a batch of 5 records
                        // has length M - 50R + 5R = M - 45R.
                        objInfoFeedCCILRBICROMSCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = (int)(Marshal.SizeOf(typeof(TickerPlant_CCIL.tagInfoFeedCCILRBICROMSCntrlBCastReqMsg)) - (50 * Marshal.SizeOf(typeof(TickerPlant_CCIL.tagInfoFeedCCILRBICROMSProfileReq))) + (objInfoFeedCCILRBICROMSCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(typeof(TickerPlant_CCIL.tagInfoFeedCCILRBICROMSProfileReq))));
                        byte[] readSocket = new byte[objInfoFeedCCILRBICROMSCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                        // The network buffer is sized to exactly that length and filled by
                        // ConvertHostMsgToNetworkMsg. A -1 from it ends the whole call, so records
                        // already queued in this batch are not sent.
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedCCILRBICROMSCntrlBCastReqMsg, ref readSocket))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCROMSDelBcast()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
                            return -1;
                        }
                        int nArrayType = 100;

                        // The batch is sent only when the connection status is 1. Otherwise it is
                        // dropped without logging, processing continues, and the method can still
                        // return 0.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            // A failed send returns -1 at once: the remaining list items are not
                            // processed, and the shared counters keep the changes already made.
                            if (-1 == SendMessageToCommCliInterface(nArrayType, readSocket, readSocket.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCROMSDelBcast()", "SendMessageToCommCliInterface() Failed.", 1);
                                return -1;
                            }
                        }
                    }
                    // Resetting here makes the next pass rebuild the header and the 50-slot array.
                    nLocValue = 0;
                }

                // While items remain in the overall broadcast, every 20 sent items the calling
                // thread sleeps 100 ms and the sent count restarts, spacing out the stream to the
                // comm client. For example, with a total of 100 and 40 processed, reaching 20 sent
                // items triggers the pause.
                if ((m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems) && (m_nBCastSentItems >= 20))
                {
                    System.Threading.Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }
            return 0;
        }


        /// <summary>
        /// Returns 0 when the privilege check with 24 and 8 fails, or after the message is passed
        /// on. Returns -1 when the scrip lookup fails, when the scrip is not found (f_nExistStatus
        /// 0), or when a window rejects the message. f_nExistStatus is filled by GetCCILCROMSScrip
        /// and is visible to the caller.
        /// </summary>
        public short ProcessCCILCROMSTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode,
            byte[] f_btInstrumentIdentifier, byte[] f_btREPOIndicator, byte[] f_btSettlementIndicator, byte[] f_btInstrumentIndicator, ref short f_nExistStatus)
        {
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 8) == 0)
                return 0;

            CTickerPlantCCILCROMSScripInfo objLorvaDexNSEScripInfo = new CTickerPlantCCILCROMSScripInfo();
            CTickerPlantCCILCROMSTouchline objLorvaDexCCILCROMSTouchline = new CTickerPlantCCILCROMSTouchline();

            // Looks up the scrip master record by FTCode and the four byte keys. f_nExistStatus
            // reports whether the record exists, and 0 is treated as a failure just like a -1
            // return.
            if (-1 == m_objCCILDataInfo.GetCCILCROMSScrip(f_nFTCode, f_btInstrumentIdentifier, f_btREPOIndicator, f_btSettlementIndicator,
                f_btInstrumentIndicator, ref f_nExistStatus, ref objLorvaDexNSEScripInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCROMSTouchlineScrip()", "GetCCILCROMSScrip() Failed.", CommonConstants.TP_EXCEPTION_LEVEL_ERROR);
                return -1;
            }
            if (f_nExistStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCROMSTouchlineScrip()", "GetCCILCROMSScrip() Failed.", CommonConstants.TP_EXCEPTION_LEVEL_ERROR);
                return -1;
            }

            // A -1 from GetCCILCROMSTouchlineInfo means no stored touchline is available, so a
            // blank touchline is filled from the scrip master. Header segment, instrument type and
            // length come from the scrip, the message code is set to the CCIL CROMS touchline
            // code, and identifier fields are copied into freshly sized buffers. When a stored
            // record is found, it is used as returned and this block is skipped.
            if (-1 == m_objCCILDataInfo.GetCCILCROMSTouchlineInfo(f_nFTCode, f_btInstrumentIdentifier, f_btREPOIndicator, f_btSettlementIndicator, f_btInstrumentIndicator,
                objLorvaDexCCILCROMSTouchline))
            {
                objLorvaDexCCILCROMSTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = objLorvaDexNSEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                objLorvaDexCCILCROMSTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = objLorvaDexNSEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                objLorvaDexCCILCROMSTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (short)CommonEnums.TP_CCIL_CROMS_TOUCHLINE;
                objLorvaDexCCILCROMSTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = objLorvaDexNSEScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                // Each destination buffer has the enum's fixed length and receives the whole
                // source array. BlockCopy throws if a source array is longer than that length, and
                // shorter sources leave trailing zero bytes.
                objLorvaDexCCILCROMSTouchline.m_btBookIndicator = new byte[(int)CommonEnums.MAX_INDICATOR_LENGTH];
                System.Buffer.BlockCopy(objLorvaDexNSEScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btBookIndicator, 0, objLorvaDexCCILCROMSTouchline.m_btBookIndicator, 0,
                    objLorvaDexNSEScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btBookIndicator.Length);
                objLorvaDexCCILCROMSTouchline.m_btInstrumentIdentifier = new byte[(int)CommonEnums.MAX_INSTRUMENT_IDENTIFIER_LENGTH];
                System.Buffer.BlockCopy(objLorvaDexNSEScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btInstrumentIdentifier, 0,
                    objLorvaDexCCILCROMSTouchline.m_btInstrumentIdentifier, 0, objLorvaDexNSEScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btInstrumentIdentifier.Length);
                objLorvaDexCCILCROMSTouchline.m_btInstrumentIndicator = new byte[(int)CommonEnums.MAX_INDICATOR_LENGTH];
                System.Buffer.BlockCopy(objLorvaDexNSEScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btInstrumentIndicator, 0,
                    objLorvaDexCCILCROMSTouchline.m_btInstrumentIndicator, 0, objLorvaDexNSEScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btInstrumentIndicator.Length);
                objLorvaDexCCILCROMSTouchline.m_btMarketIndicator = new byte[(int)CommonEnums.MAX_INDICATOR_LENGTH];
                System.Buffer.BlockCopy(objLorvaDexNSEScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btMarketIndicator, 0,
                    objLorvaDexCCILCROMSTouchline.m_btMarketIndicator, 0, objLorvaDexNSEScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btMarketIndicator.Length);
                objLorvaDexCCILCROMSTouchline.m_btREPOIndicator = new byte[(int)CommonEnums.MAX_INDICATOR_LENGTH];
                System.Buffer.BlockCopy(objLorvaDexNSEScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btREPOIndicator, 0,
                    objLorvaDexCCILCROMSTouchline.m_btREPOIndicator, 0, objLorvaDexNSEScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btREPOIndicator.Length);
                objLorvaDexCCILCROMSTouchline.m_btSettlementIndicator = new byte[(int)CommonEnums.MAX_INDICATOR_LENGTH];
                System.Buffer.BlockCopy(objLorvaDexNSEScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btSettlementIndicator, 0,
                    objLorvaDexCCILCROMSTouchline.m_btSettlementIndicator, 0, objLorvaDexNSEScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btSettlementIndicator.Length);
                objLorvaDexCCILCROMSTouchline.m_btTenorIdentifier = new byte[(int)CommonEnums.MAX_TENOR_IDENTIFIER_LENGTH];
                System.Buffer.BlockCopy(objLorvaDexNSEScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btTenorIdentifier, 0,
                    objLorvaDexCCILCROMSTouchline.m_btTenorIdentifier, 0, objLorvaDexNSEScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btTenorIdentifier.Length);
                objLorvaDexCCILCROMSTouchline.m_btSymbolType = objLorvaDexNSEScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btSymbolType;
                objLorvaDexCCILCROMSTouchline.m_nFTCode = objLorvaDexNSEScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_nFTCode;
                objLorvaDexCCILCROMSTouchline.m_nPriceMultiplier = objLorvaDexNSEScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_nPriceMultiplier;
            }

            // The touchline object is passed on as its base message type, so every window receives
            // it through the same ProcessMessage signature.
            CGeneralMessage objGeneralMessage = objLorvaDexCCILCROMSTouchline;

            // With a window, its name is compared to each known form's name string, and on a match
            // the window is cast to that form and given the message as a broadcast. The checks are
            // independent, and a name that matches none does nothing and returns 0. With a null
            // window, the message goes to ProcessOtherWindowMessages with 0 instead. Bond
            // calculator and bond calculator view windows are handled here but not in the Tullett
            // method.
            if (f_objGeneralUIWindow != null)
            {
                if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
                {
                    CFrmMarketDepth locCFrmMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
                    if (-1 == locCFrmMarketDepth.ProcessMessage(objGeneralMessage, (short)TickerPlant_Common.CommonEnums.BROADCAST_MSGS))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCROMSTouchlineScrip()", "ProcessMessage() for Market Depth Failed.", CommonConstants.TP_EXCEPTION_LEVEL_ERROR);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch locCfrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if (-1 == locCfrmMarketWatch.ProcessMessage(objGeneralMessage, (short)TickerPlant_Common.CommonEnums.BROADCAST_MSGS))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCROMSTouchlineScrip()", "ProcessMessage() for Market Watch Failed.", CommonConstants.TP_EXCEPTION_LEVEL_ERROR);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                {
                    CFrmGetQuotes locCFrmGetQuotes = (CFrmGetQuotes)f_objGeneralUIWindow;
                    if (-1 == locCFrmGetQuotes.ProcessMessage(objGeneralMessage, (short)TickerPlant_Common.CommonEnums.BROADCAST_MSGS))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCROMSTouchlineScrip", " ProcessMessage() for Get Quote Failed.", CommonConstants.TP_EXCEPTION_LEVEL_ERROR);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {
                    CFrmSelectChart locCFrmSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;
                    if (-1 == locCFrmSelectChart.ProcessMessage(objGeneralMessage, (short)TickerPlant_Common.CommonEnums.BROADCAST_MSGS))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCROMSTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", CommonConstants.TP_EXCEPTION_LEVEL_ERROR);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                {
                    CFrmPerformanceChart locCFrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
                    if (-1 == locCFrmPerformanceChart.ProcessMessage(objGeneralMessage, (short)TickerPlant_Common.CommonEnums.BROADCAST_MSGS))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCROMSTouchlineScrip", " ProcessMessage() for Performance Chart Failed.", CommonConstants.TP_EXCEPTION_LEVEL_ERROR);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
                {
                    CFrmCustomIndexChart locCFrmCustomIndexChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;
                    if (-1 == locCFrmCustomIndexChart.ProcessMessage(objGeneralMessage, (short)TickerPlant_Common.CommonEnums.BROADCAST_MSGS))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILFOREXSpotTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", CommonConstants.TP_EXCEPTION_LEVEL_ERROR);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString())
                {
                    CFrmTimeSales locCFrmTimeSales = (CFrmTimeSales)f_objGeneralUIWindow;
                    if (-1 == locCFrmTimeSales.ProcessMessage(objGeneralMessage, (short)TickerPlant_Common.CommonEnums.BROADCAST_MSGS))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCROMSTouchlineScrip", " ProcessMessage() for TimeSales Failed.", CommonConstants.TP_EXCEPTION_LEVEL_ERROR);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmBondCalculator.GetBondCalculatorString())
                {
                    CFrmBondCalculator locCFrmBondCalculator = (CFrmBondCalculator)f_objGeneralUIWindow;
                    if (-1 == locCFrmBondCalculator.ProcessMessage(objGeneralMessage, (short)TickerPlant_Common.CommonEnums.BROADCAST_MSGS))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCROMSTouchlineScrip", " ProcessMessage() for TimeSales Failed.", CommonConstants.TP_EXCEPTION_LEVEL_ERROR);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmBondCalcView.GetBondCalculatorViewString())
                {
                    CFrmBondCalcView locCFrmBondCalculator = (CFrmBondCalcView)f_objGeneralUIWindow;
                    if (-1 == locCFrmBondCalculator.ProcessMessage(objGeneralMessage, (short)TickerPlant_Common.CommonEnums.BROADCAST_MSGS))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCROMSTouchlineScrip", " ProcessMessage() for TimeSales Failed.", CommonConstants.TP_EXCEPTION_LEVEL_ERROR);
                        return -1;
                    }
                }
            }
            else if (-1 == ProcessOtherWindowMessages(objGeneralMessage, 0))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", CommonConstants.TP_EXCEPTION_LEVEL_ERROR);
                return -1;
            }
            return 0;
        }

     

        /// <summary>
        /// Returns 0 when the privilege check with 41 and 4 fails, or after the message is passed
        /// on. Returns -1 when the scrip lookup fails or a window rejects the message. Unlike the
        /// CCIL method, it has no existence status to check.
        /// </summary>
        public short ProcessTullettBondTouchLineScrip(IGeneralUIWindow f_objGeneralUIWindow,
              int f_nFTCode,
              byte[] f_btExchangeSymbol)
        {
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41, 4) == 0)
                return 0;

            CTickerPlantTullettBondTouchline objLorvaDexTullettTouchline = new CTickerPlantTullettBondTouchline();
            CTickerPlantTullettScripInfo objLorvaDexTullettScripInfo = new CTickerPlantTullettScripInfo();

            // Scrip master data is needed on every path, because its descriptive fields are copied
            // into the touchline further down even when a stored record exists.
            if (-1 == m_objTullettDataInfo.GetTulletBondScripInfo(f_nFTCode, f_btExchangeSymbol, ref objLorvaDexTullettScripInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTullettBondTouchLineScrip()", " GetTulletBondScripInfo() Failed.", CommonConstants.TP_EXCEPTION_LEVEL_ERROR);
                return -1;
            }

            // When no stored touchline is returned, the header, FTCode, symbol and exchange symbol
            // come from the scrip master. These copies write into the touchline's existing arrays
            // without allocating them, so both source and destination must already hold at least
            // MAX_SYMBOL_LENGTH bytes or BlockCopy throws.
            if (-1 == m_objTullettDataInfo.GetTulletBondTouchlineRecord(f_nFTCode, f_btExchangeSymbol, objLorvaDexTullettTouchline))
            {
                objLorvaDexTullettTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = objLorvaDexTullettScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                objLorvaDexTullettTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = objLorvaDexTullettScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                objLorvaDexTullettTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (short)CommonEnums.TP_TULLETT_BOND_TOUCHLINE;
                objLorvaDexTullettTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = objLorvaDexTullettScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                objLorvaDexTullettTouchline.m_nFTCode = objLorvaDexTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode;
                Buffer.BlockCopy(objLorvaDexTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btSymbol, 0,
                    objLorvaDexTullettTouchline.m_btSymbol, 0, (int)CommonEnums.MAX_SYMBOL_LENGTH);
                Buffer.BlockCopy(objLorvaDexTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol, 0,
                    objLorvaDexTullettTouchline.m_btExchangeSymbol, 0, (int)CommonEnums.MAX_SYMBOL_LENGTH);
            }

            // Always runs, on both paths: description, ISIN, coupon rate, listing and maturity
            // dates and tenor are taken from the scrip master, overwriting whatever the stored
            // touchline held. Each copy moves a fixed count of bytes, so both arrays must be at
            // least that long.
            Buffer.BlockCopy(objLorvaDexTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription, 0,
                objLorvaDexTullettTouchline.m_btDescription, 0, (int)CommonEnums.MAX_COMPANY_NAME_LENGTH);
            Buffer.BlockCopy(objLorvaDexTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btISIN, 0,
                objLorvaDexTullettTouchline.m_btISIN, 0, (int)CommonEnums.MAX_SYMBOL_LENGTH);
            objLorvaDexTullettTouchline.m_nCouponRate = objLorvaDexTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nCouponRate;
            objLorvaDexTullettTouchline.m_nListingDate = objLorvaDexTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nListingDate;
            objLorvaDexTullettTouchline.m_nMaturityDate = objLorvaDexTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nMaturityDate;
            Buffer.BlockCopy(objLorvaDexTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btTenor, 0,
                objLorvaDexTullettTouchline.m_btTenor, 0, (int)CommonEnums.MAX_SYMBOL_LENGTH);

            CGeneralMessage objGeneralMessage = objLorvaDexTullettTouchline;

            // Uses the same name-based routing as the CCIL method over a smaller set of windows:
            // market depth, market watch, get quotes, select chart, performance chart and custom
            // index chart. Any other window name does nothing and returns 0, and a null window
            // sends the message to ProcessOtherWindowMessages.
            if (f_objGeneralUIWindow != null)
            {
                if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
                {
                    CFrmMarketDepth locCFrmMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
                    if (-1 == locCFrmMarketDepth.ProcessMessage(objGeneralMessage, (short)TickerPlant_Common.CommonEnums.BROADCAST_MSGS))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTullettBondTouchLineScrip()", "ProcessMessage() for Market Depth Failed.", CommonConstants.TP_EXCEPTION_LEVEL_ERROR);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch locCfrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if (-1 == locCfrmMarketWatch.ProcessMessage(objGeneralMessage, (short)TickerPlant_Common.CommonEnums.BROADCAST_MSGS))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTullettBondTouchLineScrip()", "ProcessMessage() for Market Watch Failed.", CommonConstants.TP_EXCEPTION_LEVEL_ERROR);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                {
                    CFrmGetQuotes locCFrmGetQuotes = (CFrmGetQuotes)f_objGeneralUIWindow;
                    if (-1 == locCFrmGetQuotes.ProcessMessage(objGeneralMessage, (short)TickerPlant_Common.CommonEnums.BROADCAST_MSGS))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTullettBondTouchLineScrip()", "ProcessMessage() for Get Quote Failed.", CommonConstants.TP_EXCEPTION_LEVEL_ERROR);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {
                    CFrmSelectChart locCFrmSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;
                    if (-1 == locCFrmSelectChart.ProcessMessage(objGeneralMessage, (short)TickerPlant_Common.CommonEnums.BROADCAST_MSGS))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTullettBondTouchLineScrip()", " ProcessMessage() for Normal Chart Failed.", CommonConstants.TP_EXCEPTION_LEVEL_ERROR);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                {
                    CFrmPerformanceChart locCFrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
                    if (-1 == locCFrmPerformanceChart.ProcessMessage(objGeneralMessage, (short)TickerPlant_Common.CommonEnums.BROADCAST_MSGS))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTullettBondTouchLineScrip", " ProcessMessage() for Performance Chart Failed.", CommonConstants.TP_EXCEPTION_LEVEL_ERROR);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
                {
                    CFrmCustomIndexChart locCFrmCustomIndexChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;
                    if (-1 == locCFrmCustomIndexChart.ProcessMessage(objGeneralMessage, (short)TickerPlant_Common.CommonEnums.BROADCAST_MSGS))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTullettBondTouchLineScrip", " ProcessMessage() for Custom Index Chart Failed.", CommonConstants.TP_EXCEPTION_LEVEL_ERROR);
                        return -1;
                    }
                }
            }
            else if (-1 == ProcessOtherWindowMessages(objGeneralMessage, 0))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTullettBondTouchLineScrip()", "ProcessOtherWindowMessages() Failed.", CommonConstants.TP_EXCEPTION_LEVEL_ERROR);
                return -1;
            }
            return 0;
        }

    }
}
