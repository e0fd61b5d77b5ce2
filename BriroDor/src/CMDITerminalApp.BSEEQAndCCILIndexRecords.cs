/*
 * Handles index broadcast subscriptions and index records for several exchange segments inside the
 * MDI terminal form. Three private methods take a list of '|'-separated scrip-instance strings and
 * ask the shared control-broadcast monitor to drop each instance. For instances that were the last
 * of their key, they delete the local index records and send the collected FT codes, up to 20 per
 * control message, on the indices broadcast socket. The CCIL method works the other way for one
 * fixed benchmark: it registers an instance and sends a subscription request for it. The BSE and
 * MCX record methods load an index master record, fill or seed an index message from it, and pass
 * that message to the given UI window by matching its window name, or to
 * ProcessOtherWindowMessages when no window is given. All methods share m_objControlBCastMonitor,
 * m_nBCastSentForMarketWatch and the per-exchange data stores, and return 0 on success or when the
 * user lacks the privilege, and -1 on failure.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using TickerPlant_Common;
using TickerPlant_Global;
using VelviNor;
using NorviNor;
using TickerPlant_UI;
using TickerPlant_MCX;
using TickerPlant_BSE;
using TickerPlant_MCX_SE;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_CCIL;
namespace BriroDor
{
    /// <summary>
    ///  CMDITerminalApp is a MDI application as container for application windows
    /// </summary>
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {

        #region Private Members

        #region Exchange Data Info Members
       
        
        #endregion
        #endregion Private Members

        /// <summary>
        /// Removes a list of MCXSEEQ index instances from the control-broadcast monitor and tells
        /// the broadcast server to stop the FT codes no longer in use. Each entry is turned into a
        /// string and split on '|', and field 2 is read as the FT code. Entries are handled in list
        /// order. The first failing monitor, conversion or send step returns -1 at once; entries
        /// already removed stay removed and batches already sent stay sent. An empty list runs no
        /// pass and returns 0.
        /// </summary>
        private short ProcessMCXSEEQIndicesDeleteBCastRequest(ArrayList f_objMCXSEEQArrayList, short f_nControlBCastType)
        {
            // A null list is logged and rejected with -1 before the privilege check, so the caller
            // sees an error instead of the silent 0 below.
            if (f_objMCXSEEQArrayList == null)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessMCXSEEQIndicesDeleteBCastRequest()", "Arraylist cannot be null .", ERROR_LOG_ENUM_TYPE.Info);
                return -1;
            }

            // Without the control-broadcast privilege for the MCXSX indices segment, the method
            // returns 0, the same value as success, and leaves the monitor and the local index
            // records untouched.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)INFOFEEDCLIENT_ENUM_SEGMENTID.INFOFEEDCLIENT_TPBCASTSEGMENTID_MCXSXIndicesInfo, (int)PRIVILEGE_ENUM_BIT_FUNCTION_ID.INFOFEEDCLIENT_BIT_CONTROLBCAST_FUNCTION) == 0)
                return 0;

            // One request object serves every batch; its header and record array are rebuilt
            // whenever i is back at 0.
            tagInfoFeedMCXSEEQIndicesCntrlBCastReqMsg objControlDeleteBCastReq = new tagInfoFeedMCXSEEQIndicesCntrlBCastReqMsg();
            // nCounter drives the loop, while nMCXSEEQScripInstanceCounter indexes the list and
            // decides when the last batch is due; both advance by one per pass, so they stay
            // equal.
            int nCounter = 0;
            int nMCXSEEQScripInstanceCounter = 0;
            // i counts the FT codes in the current batch and is also the next free slot in the
            // record array.
            int i = 0;
            int nMCXSEEQScripInstanceCount = f_objMCXSEEQArrayList.Count;

            for (nCounter = 0; nCounter < nMCXSEEQScripInstanceCount; nCounter++)
            {
                string szInstanceString = f_objMCXSEEQArrayList[nMCXSEEQScripInstanceCounter].ToString();
                string[] szInstanceArray = szInstanceString.Split('|');

                // i is 0 on the first pass and after every flush, so each batch gets a fresh
                // header and a fresh 50-slot array, and no FT code from an earlier batch is
                // carried over.
                if (i == 0)
                {
                    objControlDeleteBCastReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    objControlDeleteBCastReq.InfoFeedMsgHeader.InstrumentType = (short)INFOFEEDCLIENT_ENUM_INSTRUMENTTYPE.INFOFEEDCLIENT_TPBCASTINSTRUMENT_INDICES;
                    objControlDeleteBCastReq.InfoFeedMsgHeader.SegmentId = (short)INFOFEEDCLIENT_ENUM_SEGMENTID.INFOFEEDCLIENT_TPBCASTSEGMENTID_MCXSXIndicesInfo;
                    objControlDeleteBCastReq.InfoFeedMsgHeader.MsgCode = (short)TPBCST_ENUM_FUNCTIONCODE.TPBCST_IF_MCXSX_INDICES_BCAST_CONTROL_MSG;
                    // The array has 50 slots, but a batch is flushed at 20 records, so index i is
                    // at most 19 when written.
                    objControlDeleteBCastReq.MCXSEEQIndicesProfileReq = new tagInfoFeedMCXSEEQIndicesProfileReq[50];
                }

                // For fixed bottom scrips, the market-watch broadcast counter is lowered when this
                // is the last instance of its key. The check runs before
                // CheckAndDeleteScripInstances, so it sees the instance while it is still
                // registered.
                if (f_nControlBCastType == (short)CONTROL_BCAST_TYPES_ENUM_TYPE.eFixed_BOTTOM_SCRIPS)
                {
                    if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(szInstanceString))
                    {
                        m_nBCastSentForMarketWatch--;
                    }
                }

                // nLastInstance is set by the monitor; a value of 1 means the removed instance was
                // the last one for its key.
                short nLastInstance = 0;
                if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(
                                                szInstanceString,
                                                f_nControlBCastType,
                                                ref nLastInstance))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessMCXSEEQIndicesDeleteBCastRequest()", "CheckAndDeleteScripInstances() Failed .", ERROR_LOG_ENUM_TYPE.Info);
                    return -1;
                }


                // Only a last instance puts its FT code into the request and drops the local index
                // info and additional info records, so an instance still held elsewhere adds
                // nothing to the packet. Convert.ToInt32 throws if the entry has fewer than three
                // fields or field 2 is not a number.
                if (nLastInstance == 1)
                {
                    objControlDeleteBCastReq.MCXSEEQIndicesProfileReq[i].FTCode = Convert.ToInt32(szInstanceArray[2]);
                    m_objMCXSEDataInfo.DeleteMCXSEEQIndexInfoRecord(objControlDeleteBCastReq.MCXSEEQIndicesProfileReq[i].FTCode);
                    m_objMCXSEDataInfo.DeleteMCXSEEQIndexAdditionalInfoRecord(objControlDeleteBCastReq.MCXSEEQIndicesProfileReq[i].FTCode);
                    i++;
                }

                // Advancing the counter before the flush test lets the final entry trigger the
                // closing batch on this same pass.
                nMCXSEEQScripInstanceCounter++;
                // A batch is flushed when it holds 20 FT codes or when the last entry has been
                // handled. Example: 45 entries that are all last instances give packets of 20, 20
                // and 5 records, sent after entries 20, 40 and 45.
                if (i >= 20 || nMCXSEEQScripInstanceCounter >= nMCXSEEQScripInstanceCount)
                {
                    // A flush point with no collected FT codes, as at the end of a list whose
                    // instances were all still in use, sends nothing but still resets the batch.
                    if (i > 0)
                    {
                        objControlDeleteBCastReq.NoOfRecords = i;
                        // The length leaves out the unused tail of the 50-slot array: the full
                        // struct size, minus 50 record sizes, plus i record sizes. With i = 5 the
                        // packet holds the fixed part and exactly five records.
                        objControlDeleteBCastReq.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(typeof(tagInfoFeedMCXSEEQIndicesCntrlBCastReqMsg)) -
                                                              50 * Marshal.SizeOf(typeof(tagInfoFeedMCXSEEQIndicesProfileReq)) +
                                                              i * Marshal.SizeOf(typeof(tagInfoFeedMCXSEEQIndicesProfileReq));

                        // The buffer is sized from MsgLength, and the host-to-network conversion
                        // fills it from the request object.
                        byte[] pMCXSEEQIndicesDeleteBCastReqPacket = new byte[objControlDeleteBCastReq.InfoFeedMsgHeader.MsgLength];
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objControlDeleteBCastReq, ref pMCXSEEQIndicesDeleteBCastReqPacket))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessMCXSEEQIndicesDeleteBCastRequest()", "Arraylist cannot be null .", ERROR_LOG_ENUM_TYPE.Info);
                            return -1;
                        }

                        int nSocketId = (int)NETWORK_CONFIG.eTP_SOCK_INDICES_BCAST_;
                        // When the communication interface reports its connection as not open, the
                        // packet is built but not sent and the loop continues, so local records
                        // are still deleted and 0 can still be returned.
                        if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == 1)
                        {
                            if (-1 == SendMessageToCommCliInterface(nSocketId, pMCXSEEQIndicesDeleteBCastReqPacket, pMCXSEEQIndicesDeleteBCastReqPacket.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessMCXSEEQIndicesDeleteBCastRequest()", "SendMessageToCommCliInterface() Failed .", ERROR_LOG_ENUM_TYPE.Info);
                                return -1;
                            }
                        }
                    }
                    // Resetting i closes the batch; the next pass rebuilds the header and the
                    // array.
                    i = 0;
                }

            }

            return 0;
        }
        /// <summary>
        /// Runs the same removal and batching as ProcessMCXSEEQIndicesDeleteBCastRequest, for the
        /// BFXFAO indices segment with the future instrument type. The privilege checked here is
        /// the broadcast bit, and the local records are deleted by segment, instrument type and FT
        /// code together.
        /// </summary>
        private short ProcessBFXFAOIndicesDelBCastRequest(ArrayList f_objBFXFAOArrayList, short f_nControlBCastType)
        {
            // A null list is logged and returns -1 before anything else is read.
            if (f_objBFXFAOArrayList == null)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessBFXFAOIndicesDelBCastRequest()", "Arraylist cannot be null .", ERROR_LOG_ENUM_TYPE.Info);
                return -1;
            }

            // A user without the broadcast privilege for the BFXFAO indices segment gets 0 and no
            // change to the monitor or the BFX data store.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)INFOFEEDCLIENT_ENUM_SEGMENTID.INFOFEEDCLIENT_TPBCASTSEGMENTID_BFXFAOIndicesInfo, (int)PRIVILEGE_ENUM_BIT_FUNCTION_ID.INFOFEEDCLIENT_BIT_BROADCAST_FUNCTION) == 0)
                return 0;
            tagInfoFeedBFXFAOIndicesCntrlBCastReqMsg objControlDeleteBCastReq = new tagInfoFeedBFXFAOIndicesCntrlBCastReqMsg();
            int nCounter = 0;
            int nBFXFAOScripInstanceCounter = 0;
            // i is the number of FT codes collected in the batch now being built and the slot the
            // next one goes into.
            int i = 0;
            int nBFXFAOScripInstanceCount = f_objBFXFAOArrayList.Count;

            // Segment and instrument type stay fixed for the whole call; they are the keys the BFX
            // data store needs, besides the FT code, to find the records to delete.
            int nSegmentId = (int)INFOFEEDCLIENT_ENUM_SEGMENTID.INFOFEEDCLIENT_TPBCASTSEGMENTID_BFXFAOIndicesInfo;
            int nInstrumentType = (int)INFOFEEDCLIENT_ENUM_INSTRUMENTTYPE.INFOFEEDCLIENT_TPBCASTINSTRUMENT_FUTURE;
            for (nCounter = 0; nCounter < nBFXFAOScripInstanceCount; nCounter++)
            {
                string szInstanceString = f_objBFXFAOArrayList[nBFXFAOScripInstanceCounter].ToString();
                string[] szInstanceArray = szInstanceString.Split('|');

                // A new header with the BFX control message code and a fresh 50-slot array are set
                // up at the start of every batch, not only on the first pass.
                if (i == 0)
                {
                    objControlDeleteBCastReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    objControlDeleteBCastReq.InfoFeedMsgHeader.InstrumentType = (short)INFOFEEDCLIENT_ENUM_INSTRUMENTTYPE.INFOFEEDCLIENT_TPBCASTINSTRUMENT_FUTURE;
                    objControlDeleteBCastReq.InfoFeedMsgHeader.SegmentId = (short)INFOFEEDCLIENT_ENUM_SEGMENTID.INFOFEEDCLIENT_TPBCASTSEGMENTID_BFXFAOIndicesInfo;
                    objControlDeleteBCastReq.InfoFeedMsgHeader.MsgCode = (short)TPBCST_ENUM_FUNCTIONCODE.TPBCST_IF_BFX_INDICES_BCAST_CONTROL_MSG;
                    objControlDeleteBCastReq.BFXFAOIndicesProfileReq = new tagInfoFeedBFXFAOIndicesProfileReq[50];
                }

                // For fixed bottom scrips, m_nBCastSentForMarketWatch drops by one when the
                // monitor reports this entry as the last instance for its key, asked before the
                // entry is deleted.
                if (f_nControlBCastType == (short)CONTROL_BCAST_TYPES_ENUM_TYPE.eFixed_BOTTOM_SCRIPS)
                {
                    if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(szInstanceString))
                    {
                        m_nBCastSentForMarketWatch--;
                    }
                }

                short nLastInstance = 0;
                // A failed deletion in the monitor stops the whole list with -1; FT codes
                // collected in the current batch but not yet flushed are not sent.
                if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(
                                                szInstanceString,
                                                f_nControlBCastType,
                                                ref nLastInstance))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessBFXFAOIndicesDelBCastRequest()", "CheckAndDeleteScripInstances() Failed.", ERROR_LOG_ENUM_TYPE.Info);
                    return -1;
                }

                // Only when the monitor sets nLastInstance to 1 is field 2 parsed into the next
                // slot and the BFX index info and additional info records removed.
                if (nLastInstance == 1)
                {
                    objControlDeleteBCastReq.BFXFAOIndicesProfileReq[i].FTCode = Convert.ToInt32(szInstanceArray[2]);
                    m_objBFXDataInfo.DeleteBFXIndexInfoRecord(nSegmentId,nInstrumentType, objControlDeleteBCastReq.BFXFAOIndicesProfileReq[i].FTCode);
                    m_objBFXDataInfo.DeleteBFXIndexAdditionalInfoRecord(nSegmentId,nInstrumentType, objControlDeleteBCastReq.BFXFAOIndicesProfileReq[i].FTCode);
                    i++;
                }

                nBFXFAOScripInstanceCounter++;
                // The flush comes at 20 codes or at the end of the list; 21 last-instance entries
                // give one packet of 20 and one of 1.
                if (i >= 20 || nBFXFAOScripInstanceCounter >= nBFXFAOScripInstanceCount)
                {
                    if (i > 0)
                    {
                        // NoOfRecords holds i as a short and is then used in the length
                        // calculation.
                        objControlDeleteBCastReq.NoOfRecords = (short)i;
                        // With 20 records the packet carries 20 of the 50 allocated record slots;
                        // the other 30 are cut from MsgLength.
                        objControlDeleteBCastReq.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(typeof(tagInfoFeedBFXFAOIndicesCntrlBCastReqMsg)) -
                                                             50 * Marshal.SizeOf(typeof(tagInfoFeedBFXFAOIndicesProfileReq)) +
                                                              objControlDeleteBCastReq.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedBFXFAOIndicesProfileReq));

                        byte[] pBFXFAOIndicesDeleteBCastReqPacket = new byte[objControlDeleteBCastReq.InfoFeedMsgHeader.MsgLength];
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objControlDeleteBCastReq, ref pBFXFAOIndicesDeleteBCastReqPacket))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessBFXFAOIndicesDelBCastRequest()", "ConvertHostMsgToNetworkMsg() Failed.", ERROR_LOG_ENUM_TYPE.Info);
                            return -1;
                        }

                        int nSocketId = (int)NETWORK_CONFIG.eTP_SOCK_INDICES_BCAST_;
                        // When the connection is not open, the send is skipped without an error
                        // and processing goes on.
                        if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == 1)
                        {
                            if (-1 == SendMessageToCommCliInterface(nSocketId, pBFXFAOIndicesDeleteBCastReqPacket, pBFXFAOIndicesDeleteBCastReqPacket.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessBFXFAOIndicesDelBCastRequest()", "SendMessageToCommCliInterface() Failed .", ERROR_LOG_ENUM_TYPE.Info);
                                return -1;
                            }
                        }
                    }
                    // i back at 0 makes the next pass start a new request.
                    i = 0;
                }

            }

            return 0;
        }

        /// <summary>
        /// Runs the same removal and batching for the GBOTFAO indices segment, with the future
        /// instrument type, the GBOT control message code and the GBOT data store. A null list
        /// returns -1, and a missing broadcast privilege returns 0.
        /// </summary>
        private short ProcessGBOTFAOIndicesDelBCastRequest(ArrayList f_objGBOTFAOArrayList, short f_nControlBCastType)
        {
            if (f_objGBOTFAOArrayList == null)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessGBOTFAOIndicesDelBCastRequest()", "Arraylist cannot be null .", ERROR_LOG_ENUM_TYPE.Info);
                return -1;
            }
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)INFOFEEDCLIENT_ENUM_SEGMENTID.INFOFEEDCLIENT_TPBCASTSEGMENTID_GBOTFAOIndicesInfo, (int)PRIVILEGE_ENUM_BIT_FUNCTION_ID.INFOFEEDCLIENT_BIT_BROADCAST_FUNCTION) == 0)
                return 0;
            tagInfoFeedGBOTFAOIndicesCntrlBCastReqMsg objControlDeleteBCastReq = new tagInfoFeedGBOTFAOIndicesCntrlBCastReqMsg();
            int nCounter = 0;
            int nGBOTFAOScripInstanceCounter = 0;
            int i = 0;
            int nGBOTFAOScripInstanceCount = f_objGBOTFAOArrayList.Count;

            // These fixed segment and instrument values select the records in the GBOT store for
            // each deleted FT code.
            int nSegmentId = (int)INFOFEEDCLIENT_ENUM_SEGMENTID.INFOFEEDCLIENT_TPBCASTSEGMENTID_GBOTFAOIndicesInfo;
            int nInstrumentType = (int)INFOFEEDCLIENT_ENUM_INSTRUMENTTYPE.INFOFEEDCLIENT_TPBCASTINSTRUMENT_FUTURE;
            for (nCounter = 0; nCounter < nGBOTFAOScripInstanceCount; nCounter++)
            {
                string szInstanceString = f_objGBOTFAOArrayList[nGBOTFAOScripInstanceCounter].ToString();
                string[] szInstanceArray = szInstanceString.Split('|');

                // Each batch starts with a new header and a fresh 50-slot record array.
                if (i == 0)
                {
                    objControlDeleteBCastReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    objControlDeleteBCastReq.InfoFeedMsgHeader.InstrumentType = (short)INFOFEEDCLIENT_ENUM_INSTRUMENTTYPE.INFOFEEDCLIENT_TPBCASTINSTRUMENT_FUTURE;
                    objControlDeleteBCastReq.InfoFeedMsgHeader.SegmentId = (short)INFOFEEDCLIENT_ENUM_SEGMENTID.INFOFEEDCLIENT_TPBCASTSEGMENTID_GBOTFAOIndicesInfo;
                    objControlDeleteBCastReq.InfoFeedMsgHeader.MsgCode = (short)TPBCST_ENUM_FUNCTIONCODE.TPBCST_IF_GBOT_INDICES_BCAST_CONTROL_MSG;
                    objControlDeleteBCastReq.GBOTFAOIndicesProfileReq = new tagInfoFeedGBOTFAOIndicesProfileReq[50];
                }

                // For fixed bottom scrips, the market-watch counter is decremented when this entry
                // is the last instance of its key, checked before the monitor deletes it.
                if (f_nControlBCastType == (short)CONTROL_BCAST_TYPES_ENUM_TYPE.eFixed_BOTTOM_SCRIPS)
                {
                    if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(szInstanceString))
                    {
                        m_nBCastSentForMarketWatch--;
                    }
                }

                short nLastInstance = 0;
                if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(
                                                szInstanceString,
                                                f_nControlBCastType,
                                                ref nLastInstance))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessGBOTFAOIndicesDelBCastRequest()", "CheckAndDeleteScripInstances() Failed.", ERROR_LOG_ENUM_TYPE.Info);
                    return -1;
                }

                // A last instance adds its FT code to the batch and removes both GBOT index
                // records; other instances only update the monitor.
                if (nLastInstance == 1)
                {
                    objControlDeleteBCastReq.GBOTFAOIndicesProfileReq[i].FTCode = Convert.ToInt32(szInstanceArray[2]);
                    m_objGBOTDataInfo.DeleteGBOTIndexInfoRecord(nSegmentId, nInstrumentType, objControlDeleteBCastReq.GBOTFAOIndicesProfileReq[i].FTCode);
                    m_objGBOTDataInfo.DeleteGBOTIndexAdditionalInfoRecord(nSegmentId, nInstrumentType, objControlDeleteBCastReq.GBOTFAOIndicesProfileReq[i].FTCode);
                    i++;
                }

                nGBOTFAOScripInstanceCounter++;
                // The flush limit is 20 codes per packet, and the end of the list flushes whatever
                // is left.
                if (i >= 20 || nGBOTFAOScripInstanceCounter >= nGBOTFAOScripInstanceCount)
                {
                    if (i > 0)
                    {
                        objControlDeleteBCastReq.NoOfRecords = (short)i;
                        // The packet length counts only the NoOfRecords filled slots out of the 50
                        // declared in the message struct.
                        objControlDeleteBCastReq.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(typeof(tagInfoFeedGBOTFAOIndicesCntrlBCastReqMsg)) -
                                                              50 * Marshal.SizeOf(typeof(tagInfoFeedGBOTFAOIndicesProfileReq)) +
                                                              objControlDeleteBCastReq.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedGBOTFAOIndicesProfileReq));

                        byte[] pGBOTFAOIndicesDeleteBCastReqPacket = new byte[objControlDeleteBCastReq.InfoFeedMsgHeader.MsgLength];
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objControlDeleteBCastReq, ref pGBOTFAOIndicesDeleteBCastReqPacket))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessGBOTFAOIndicesDelBCastRequest()", "ConvertHostMsgToNetworkMsg() Failed.", ERROR_LOG_ENUM_TYPE.Info);
                            return -1;
                        }

                        int nSocketId = (int)NETWORK_CONFIG.eTP_SOCK_INDICES_BCAST_;
                        // An unopened connection skips the send silently; a failed send returns -1
                        // and ends the list.
                        if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == 1)
                        {
                            if (-1 == SendMessageToCommCliInterface(nSocketId, pGBOTFAOIndicesDeleteBCastReqPacket, pGBOTFAOIndicesDeleteBCastReqPacket.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessGBOTFAOIndicesDelBCastRequest()", "SendMessageToCommCliInterface() Failed .", ERROR_LOG_ENUM_TYPE.Info);
                                return -1;
                            }
                        }
                    }
                    i = 0;
                }
            }
            return 0;
        }

        /// <summary>
        /// Loads the BSEEQ index master record for f_nFTCode, builds an index info message from the
        /// stored info record or, when none exists, from the master itself, and delivers it to the
        /// given window or to the other windows. It returns -1 when the master is not found exactly
        /// once or any lookup or delivery fails.
        /// </summary>
        public short ProcessBSEEQIndexRecord(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode)
        {
            // The method returns 0 only when both the broadcast and the delayed privilege bits for
            // the BSEEQINDEX segment are missing; either one alone is enough to continue.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)INFOFEEDCLIENT_ENUM_SEGMENTID.INFOFEEDCLIENT_TPBCASTSEGMENTID_BSEEQINDEX, (int)PRIVILEGE_ENUM_BIT_FUNCTION_ID.INFOFEEDCLIENT_BIT_BROADCAST_FUNCTION) == 0 &&
                m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)INFOFEEDCLIENT_ENUM_SEGMENTID.INFOFEEDCLIENT_TPBCASTSEGMENTID_BSEEQINDEX, (int)PRIVILEGE_ENUM_BIT_FUNCTION_ID.INFOFEEDCLIENT_BIT_DELAYED_FUNCTION) == 0)
                return 0;
            short nResultCount = 0;
            CTerminalGarnoTecMasterInfo objTerminalGarnoTecMasterInfo = new CTerminalGarnoTecMasterInfo();
            CTerminalBSEEQIndicesInfo objTerminalBSEEQIndicesInfo = new CTerminalBSEEQIndicesInfo();
            nResultCount = 0;
            // The master lookup reports in nResultCount how many records matched; a -1 return is
            // logged and ends the method.
            if (-1 == m_objBSEDataInfo.GetBSEEQIndexMasterRecord(f_nFTCode, ref nResultCount, ref objTerminalGarnoTecMasterInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessBSEEQIndexRecord()", " GetBSEEQIndexMasterRecord() Failed.", ERROR_LOG_ENUM_TYPE.Info);
                return -1;
            }
            // Only exactly one matching master is used; 0 or several matches fall to the else
            // branch, which logs and returns -1.
            if (nResultCount == 1)
            {
                nResultCount = 0;
                // Looks up the current index info by the segment, instrument type and FT code
                // taken from the master. A -1 return ends the method with -1 and no log entry.
                if (-1 == m_objBSEDataInfo.GetBSEIndicesInfoRecord(objTerminalGarnoTecMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                    objTerminalGarnoTecMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                    objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_nFTCode,
                    ref nResultCount,
                    objTerminalBSEEQIndicesInfo))
                {
                    return -1;
                }
                // No stored info yet: the header and reply are seeded from the master, with the
                // BSE broadcast message code and the index code narrowed to short, so a window
                // still gets a record it can show.
                if (nResultCount == 0)
                {
                    objTerminalBSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nSegmentId = objTerminalGarnoTecMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                    objTerminalBSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = objTerminalGarnoTecMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                    objTerminalBSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nMsgCode = (short)TPBCST_ENUM_FUNCTIONCODE.TPBCST_IF_BSE_BCAST_MSG;
                    objTerminalBSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nMsgLength = objTerminalGarnoTecMasterInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

                    objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nFTCode = objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_nFTCode;
                    objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nIndexCode = (short)objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_nIndexCode;
                }
                // The 25-byte index name comes from the master whether the info record existed or
                // was just seeded; both name arrays must hold at least 25 bytes, or BlockCopy
                // throws.
                System.Buffer.BlockCopy(objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_btIndexName, 0, objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_btIndexName, 0, 25);

                // The message passed on is objTerminalBSEEQIndicesInfo, typed as its
                // CGeneralMessage base.
                CGeneralMessage objGeneralMessage = new CTerminalBSEEQIndicesInfo();
                objGeneralMessage = objTerminalBSEEQIndicesInfo;

                // A given window is routed by comparing GetWindowName with each form type's static
                // name string and then casting to that form. The five tests are separate ifs; a
                // window matching none of them receives nothing, and 0 is returned.
                if (f_objGeneralUIWindow != null)
                {
                    if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CfrmMarketWatch.GetMarketWatchString())
                    {
                        TickerPlant_UI.CfrmMarketWatch objMarketWatch = (TickerPlant_UI.CfrmMarketWatch)f_objGeneralUIWindow;
                        if (-1 == objMarketWatch.ProcessMessage(objGeneralMessage, (short)INFOFEEDCLIENT_ENUM_SEGMENTID.INFOFEEDCLIENT_TPBCASTSEGMENTID_BSEEQINDEX))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessBSEEQIndexRecord", "ProcessMessage() for Market Watch Failed.", ERROR_LOG_ENUM_TYPE.InfoFeed);
                            return -1;
                        }
                    }

                    if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                    {
                        CFrmSelectChart objFrmSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;
                        if (-1 == objFrmSelectChart.ProcessMessage(objGeneralMessage, (short)INFOFEEDCLIENT_ENUM_SEGMENTID.INFOFEEDCLIENT_TPBCASTSEGMENTID_BSEEQINDEX))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEEQIndexRecord()", " ProcessMessage() for Normal Chart Failed.", ERROR_LOG_ENUM_TYPE.InfoFeed);
                            return -1;
                        }
                    }

                    if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                    {
                        CFrmPerformanceChart objFrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
                        if (-1 == objFrmPerformanceChart.ProcessMessage(objGeneralMessage, (short)INFOFEEDCLIENT_ENUM_SEGMENTID.INFOFEEDCLIENT_TPBCASTSEGMENTID_BSEEQINDEX))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEEQIndexRecord()", " ProcessMessage() for Performance Chart Failed.", ERROR_LOG_ENUM_TYPE.InfoFeed);
                            return -1;
                        }
                    }

                    if (f_objGeneralUIWindow.GetWindowName() == CFrmPivotPointCalculator.GetPivotPointCalculatorString())
                    {
                        CFrmPivotPointCalculator objFrmPivotPointCalculator = (CFrmPivotPointCalculator)f_objGeneralUIWindow;
                        if (-1 == objFrmPivotPointCalculator.ProcessMessage(objGeneralMessage, (short)INFOFEEDCLIENT_ENUM_SEGMENTID.INFOFEEDCLIENT_TPBCASTSEGMENTID_BSEEQINDEX))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEEQIndexRecord", " ProcessMessage() for Pivot Point Calculator Failed.", ERROR_LOG_ENUM_TYPE.InfoFeed);
                            return -1;
                        }
                    }

                    // A scrip watch window also receives BSEEQ index records here, unlike in
                    // ProcessMCXFAOIndexRecord.
                    if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmScripWatch.GetTickWatchString())
                    {
                        TickerPlant_UI.CFrmScripWatch objFrmMarketMovement = (TickerPlant_UI.CFrmScripWatch)f_objGeneralUIWindow;
                        if (-1 == objFrmMarketMovement.ProcessMessage(objGeneralMessage, (short)INFOFEEDCLIENT_ENUM_SEGMENTID.INFOFEEDCLIENT_TPBCASTSEGMENTID_BSEEQINDEX))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEEQIndexRecord", " ProcessMessage() for Market Movement Failed.", ERROR_LOG_ENUM_TYPE.InfoFeed);
                            return -1;
                        }
                    }
                }
                else
                {
                    // With no target window, the record goes to ProcessOtherWindowMessages under
                    // the BSEEQINDEX segment; its -1 is logged and passed back.
                    if (-1 == ProcessOtherWindowMessages(objGeneralMessage, (int)INFOFEEDCLIENT_ENUM_SEGMENTID.INFOFEEDCLIENT_TPBCASTSEGMENTID_BSEEQINDEX))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessBSEEQIndexRecord()", " ProcessOtherWindowMessages() Failed.", ERROR_LOG_ENUM_TYPE.InfoFeed);
                        return -1;
                    }

                }


            }
            else
            {
                // Reached when the master lookup succeeded but did not return exactly one record.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessBSEEQIndexRecord()", " GetBSEEQIndexMasterRecord() Failed.", ERROR_LOG_ENUM_TYPE.Info);
                return -1;
            }

            return 0;
        }

        #region CCIL Index Methods
        /// <summary>
        /// Subscribes the single RBICCILBINDSOMC benchmark instance whose FT code is read from
        /// f_objCCIL10YGSECArrayList.m_nFTCode, the only member of that argument the method uses.
        /// It registers the instance with the control-broadcast monitor and sends one control
        /// request on the indices broadcast socket.
        /// </summary>
        public short ProcessCCIL10YGSECIndexRecord(CIndicesSegment f_objCCIL10YGSECArrayList,
                                                    short f_nControlBCastType)
        {
            // Without the broadcast privilege for the RBICCILBINDSOMC segment, nothing is
            // registered or sent, and 0 is returned.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)INFOFEEDCLIENT_ENUM_SEGMENTID.INFOFEEDCLIENT_TPBCASTSEGMENTID_RBICCILBINDSOMC,
                                                                (int)PRIVILEGE_ENUM_BIT_FUNCTION_ID.INFOFEEDCLIENT_BIT_BROADCAST_FUNCTION) == 0)
                return 0;

            int nCounter = 0;
            int nCountScripInstances = 0;
            int i = 0;
            tagInfoFeedCCILRBINDSOMCntrlBCastReqMsg objControlBCastReq = new tagInfoFeedCCILRBINDSOMCntrlBCastReqMsg();
            // The instance count is fixed at 1, so the loop body runs exactly once and the flush
            // condition below is met on that pass.
            int nScripInstanceCount = 1;              
            int nExchCode = 1;

            for (nCounter = 0; nCounter < nScripInstanceCount; nCounter++)
            {
                if (i == 0)
                {
                    // The header uses the future instrument type and the CCIL control message
                    // code; the request array has 20 slots.
                    objControlBCastReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    objControlBCastReq.InfoFeedMsgHeader.InstrumentType = (short)INFOFEEDCLIENT_ENUM_INSTRUMENTTYPE.INFOFEEDCLIENT_TPBCASTINSTRUMENT_FUTURE;
                    objControlBCastReq.InfoFeedMsgHeader.SegmentId = (short)INFOFEEDCLIENT_ENUM_SEGMENTID.INFOFEEDCLIENT_TPBCASTSEGMENTID_RBICCILBINDSOMC;
                    objControlBCastReq.InfoFeedMsgHeader.MsgCode = (short)TPBCST_ENUM_FUNCTIONCODE.TPBCST_IF_CCIL_BINDSOMC_BCAST_CONTROL_MSG;
                    objControlBCastReq.CCILRBINDSOMProfileReq = new tagInfoFeedCCILRBINDSOMProfileReq[20];
                }
                // The key fields are fixed ASCII strings and a security type parsed to a byte;
                // CreateKey joins them with the segment, instrument type and FT code into
                // szInstanceString.
                string szInstanceString = "";
                string szInstrIDCodeField = "CGXX";
                string szSymbolSRField = "T1XX";
                string szDescriptionField = "10Y GSEC YLD";
                string szSettlementPeriodField = "CONT";
                string szInstitutionType = "RGLR";              
                string szSecurityType = "89";

                if (-1 == CCCILRBINDSOMTouchlineInfo.CreateKey(objControlBCastReq.InfoFeedMsgHeader.SegmentId,
                                                        objControlBCastReq.InfoFeedMsgHeader.InstrumentType,
                                                        f_objCCIL10YGSECArrayList.m_nFTCode,
                                                        new byte[0], // the ISIN: the yield benchmark has none; the fields below are, in the key's order, the instrument, settlement indicator, short description, market type and book indicator
                                                        System.Text.Encoding.ASCII.GetBytes(szInstrIDCodeField),
                                                        System.Text.Encoding.ASCII.GetBytes(szSymbolSRField),
                                                        System.Text.Encoding.ASCII.GetBytes(szDescriptionField),
                                                        System.Text.Encoding.ASCII.GetBytes(szSettlementPeriodField),
                                                        System.Text.Encoding.ASCII.GetBytes(szInstitutionType),
                                                        Convert.ToByte(szSecurityType),                                                    
                                                        ref szInstanceString))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessNSEEQIndicesBCastRequest()", "CNSEEQIndexInfo.CreateKey Failed .", ERROR_LOG_ENUM_TYPE.Info);
                    return -1;
                }

                // For fixed bottom scrips, the market-watch broadcast counter goes up only when
                // the key is not yet known to the monitor, the counterpart of the decrements in
                // the delete methods; it is checked before the instance is added.
                if (f_nControlBCastType == (short)CONTROL_BCAST_TYPES_ENUM_TYPE.eFixed_BOTTOM_SCRIPS)
                {
                    if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(szInstanceString))
                    {
                        m_nBCastSentForMarketWatch++;
                    }
                }
                


                short nFirstInstance = 0;
                // The trimmed key is registered under the touchline message code, and
                // nFirstInstance reports whether the key was already subscribed.
                m_objControlBCastMonitor.CheckAndAddScripInstances(szInstanceString.Trim(), f_nControlBCastType, (short)TPBCST_ENUM_FUNCTIONCODE.TPBCST_IF_CCIL_BINDSOMC_BCAST_TOUCHLINE_MSG, ref nFirstInstance);

                // 0 (not subscribed yet): the FT code goes into the request.
                if (nFirstInstance == 0)
                {
                    objControlBCastReq.CCILRBINDSOMProfileReq[i].FTCode = f_objCCIL10YGSECArrayList.m_nFTCode;
                    i++;
                }

                nCountScripInstances++;
                // With one instance, nCountScripInstances reaches nScripInstanceCount on the first
                // pass, so the request is built right after the single key is handled.
                if ((i >= (int)CONTROL_BCAST_ENUM_VALUES.NO_OF_RECORD_OF_ISO_INDICES_CONTROL_BCAST || nCountScripInstances >= nScripInstanceCount))
                {
                    // Unlike the delete methods, there is no test on i here, so the request is
                    // built and sent even when NoOfRecords is 0 because the key was already
                    // subscribed.
                    objControlBCastReq.NoOfRecords = i;
                    // The length keeps the fixed part plus NoOfRecords of the 20 declared record
                    // slots; one record gives the fixed part plus one slot.
                    objControlBCastReq.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(typeof(tagInfoFeedCCILRBINDSOMCntrlBCastReqMsg)) -
                                                          20 * Marshal.SizeOf(typeof(tagInfoFeedCCILRBINDSOMProfileReq)) +
                                                          objControlBCastReq.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedCCILRBINDSOMProfileReq));

                    byte[] pRBINDSOMIndicesControlBCastReqPacket = new byte[objControlBCastReq.InfoFeedMsgHeader.MsgLength];
                    if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objControlBCastReq, ref pRBINDSOMIndicesControlBCastReqPacket))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessNSEEQIndicesBCastRequest()", "ConvertHostMsgToNetworkMsg() Failed .", ERROR_LOG_ENUM_TYPE.Info);
                        return -1;
                    }

                    int nSocketId = (int)NETWORK_CONFIG.eTP_SOCK_INDICES_BCAST_;
                    // The request goes out only while the communication interface reports an open
                    // connection; otherwise the method still returns 0.
                    if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == 1)
                    {
                        if (-1 == SendMessageToCommCliInterface(nSocketId, pRBINDSOMIndicesControlBCastReqPacket, pRBINDSOMIndicesControlBCastReqPacket.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessNSEEQIndicesBCastRequest()", "SendMessageToCommCliInterface() Failed .", ERROR_LOG_ENUM_TYPE.Info);
                            return -1;
                        }
                        // The 500 ms pause applies only when nExchCode differs from
                        // nScripInstanceCount; both are 1 here, so no pause is taken.
                        if (nExchCode != nScripInstanceCount)
                            System.Threading.Thread.Sleep(500);
                    }
                    i = 0;
                }



            }


            return 0;
        }
        #endregion

        /// <summary>
        /// Loads the MCXFAO index master record for f_nFTCode, fills a CTickerPlantMCXIndex from
        /// the stored index info or, when the lookup fails, from the master, and delivers it to the
        /// given window or to the other windows.
        /// </summary>
        public short ProcessMCXFAOIndexRecord(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode)
        {
            // Without the broadcast privilege for the MCXFAOINDEX segment, 0 is returned and no
            // record is loaded or delivered.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)INFOFEEDCLIENT_ENUM_SEGMENTID.INFOFEEDCLIENT_TPBCASTSEGMENTID_MCXFAOINDEX, (int)PRIVILEGE_ENUM_BIT_FUNCTION_ID.INFOFEEDCLIENT_BIT_BROADCAST_FUNCTION) == 0)
                return 0;

            CTerminalMCXIndexMasterInfo objTerminalMCXIndexMasterInfo = new CTerminalMCXIndexMasterInfo();
            CTickerPlantMCXIndex objLorvaDexMCXIndex = new CTickerPlantMCXIndex();

            m_objMCXDataInfo.GetMCXIndexInfoRecord((int)INFOFEEDCLIENT_ENUM_SEGMENTID.INFOFEEDCLIENT_TPBCASTSEGMENTID_MCXFAOINDEX,
                                                    (int)INFOFEEDCLIENT_ENUM_INSTRUMENTTYPE.INFOFEEDCLIENT_TPBCASTINSTRUMENT_FUTURE,
                                                    objTerminalMCXIndexMasterInfo.m_objTerminalMCXIndexMaster.m_nFTCode,
                                                    objLorvaDexMCXIndex);

            // The master is fetched by the MCXFAOINDEX segment, the future instrument type and
            // f_nFTCode; a -1 is logged and returned.
            if (-1 == m_objMCXDataInfo.GetMCXIndexMasterRecord((int)INFOFEEDCLIENT_ENUM_SEGMENTID.INFOFEEDCLIENT_TPBCASTSEGMENTID_MCXFAOINDEX,
                                                                (int)INFOFEEDCLIENT_ENUM_INSTRUMENTTYPE.INFOFEEDCLIENT_TPBCASTINSTRUMENT_FUTURE,
                                                                f_nFTCode,
                                                                ref objTerminalMCXIndexMasterInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessMCXFAOIndexRecord()", " GetMCXIndexMasterRecord() Failed.", ERROR_LOG_ENUM_TYPE.Info);
                return -1;
            }

            // A -1 from the info lookup is not an error here: the message is seeded from the
            // master with the MCXFAO broadcast message code, the FT code and a 21-byte name. The
            // name is copied only on this path; a found record keeps its own.
            if (-1 == m_objMCXDataInfo.GetMCXIndexInfoRecord(objTerminalMCXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                            objTerminalMCXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                            objTerminalMCXIndexMasterInfo.m_objTerminalMCXIndexMaster.m_nFTCode,
                                                            objLorvaDexMCXIndex))
            {
                objLorvaDexMCXIndex.m_objTickerPlantMsgHeader.m_nSegmentId = objTerminalMCXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                objLorvaDexMCXIndex.m_objTickerPlantMsgHeader.m_nInstrumentType = objTerminalMCXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                objLorvaDexMCXIndex.m_objTickerPlantMsgHeader.m_nMsgCode = (short)TPBCST_ENUM_FUNCTIONCODE.TPBCST_IF_MCXFAO_INDICES_BCAST_MSG;
                objLorvaDexMCXIndex.m_objTickerPlantMsgHeader.m_nMsgLength = objTerminalMCXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                objLorvaDexMCXIndex.m_nFTCode = objTerminalMCXIndexMasterInfo.m_objTerminalMCXIndexMaster.m_nFTCode;
                System.Buffer.BlockCopy(objTerminalMCXIndexMasterInfo.m_objTerminalMCXIndexMaster.m_btMCXIndexName, 0, objLorvaDexMCXIndex.m_btMCXIndexName, 0, 21);
            }

            // The message handed on is objLorvaDexMCXIndex, typed as its CGeneralMessage base.
            CGeneralMessage objGeneralMessage = new CTickerPlantMCXIndex();
            objGeneralMessage = objLorvaDexMCXIndex;

            // A given window is matched by name against four form types: market watch, select
            // chart, performance chart and pivot point calculator. Any other window gets nothing,
            // and 0 is returned.
            if (f_objGeneralUIWindow != null)
            {
                if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CfrmMarketWatch.GetMarketWatchString())
                {
                    TickerPlant_UI.CfrmMarketWatch objMarketWatch = (TickerPlant_UI.CfrmMarketWatch)f_objGeneralUIWindow;
                    if (-1 == objMarketWatch.ProcessMessage(objGeneralMessage, (short)INFOFEEDCLIENT_ENUM_SEGMENTID.INFOFEEDCLIENT_TPBCASTSEGMENTID_MCXFAOINDEX))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessMCXFAOIndexRecord", "ProcessMessage() for Market Watch Failed.", ERROR_LOG_ENUM_TYPE.InfoFeed);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {
                    CFrmSelectChart objFrmSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;
                    if (-1 == objFrmSelectChart.ProcessMessage(objGeneralMessage, (short)INFOFEEDCLIENT_ENUM_SEGMENTID.INFOFEEDCLIENT_TPBCASTSEGMENTID_MCXFAOINDEX))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXFAOIndexRecord", " ProcessMessage() for Normal Chart Failed.", ERROR_LOG_ENUM_TYPE.InfoFeed);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                {
                    CFrmPerformanceChart objFrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
                    if (-1 == objFrmPerformanceChart.ProcessMessage(objGeneralMessage, (short)INFOFEEDCLIENT_ENUM_SEGMENTID.INFOFEEDCLIENT_TPBCASTSEGMENTID_MCXFAOINDEX))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXFAOIndexRecord()", " ProcessMessage() for Performance Chart Failed.", ERROR_LOG_ENUM_TYPE.InfoFeed);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmPivotPointCalculator.GetPivotPointCalculatorString())
                {
                    CFrmPivotPointCalculator objFrmPivotPointCalculator = (CFrmPivotPointCalculator)f_objGeneralUIWindow;
                    if (-1 == objFrmPivotPointCalculator.ProcessMessage(objGeneralMessage, (short)INFOFEEDCLIENT_ENUM_SEGMENTID.INFOFEEDCLIENT_TPBCASTSEGMENTID_MCXFAOINDEX))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXFAOIndexRecord", " ProcessMessage() for Pivot Point Calculator Failed.", ERROR_LOG_ENUM_TYPE.InfoFeed);
                        return -1;
                    }
                }
            }
            else
            {
                // With no target window, the record goes to ProcessOtherWindowMessages under the
                // MCXFAOINDEX segment, and a failure there returns -1.
                if (-1 == ProcessOtherWindowMessages(objGeneralMessage, (int)INFOFEEDCLIENT_ENUM_SEGMENTID.INFOFEEDCLIENT_TPBCASTSEGMENTID_MCXFAOINDEX))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessMCXFAOIndexRecord()", " ProcessOtherWindowMessages() Failed.", ERROR_LOG_ENUM_TYPE.InfoFeed);
                    return -1;
                }
            }


            return 0;
        }
    }
}
