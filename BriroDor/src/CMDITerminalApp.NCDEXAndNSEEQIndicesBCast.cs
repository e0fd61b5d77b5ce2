/*
 * Builds and sends index control-broadcast request messages for the terminal form. Four delete
 * paths (MCX spot, NCDEX FAO, NCDEX spot, NSE EQ) take lists of pipe-separated index keys, and two
 * add paths (NCDEX spot, NSE EQ) each take one CIndicesSegment. Each path first updates shared
 * state, which is the instance tracking in m_objControlBCastMonitor and the
 * m_nBCastSentForMarketWatch count, and only then reads the l_nControlBCastOn flag to decide
 * whether the index goes into the outgoing message. Delete paths also remove local index records
 * and flush requests in batches of up to 20 FT codes. Every message is cut to its used entries,
 * converted by m_objHostToNetworkConversion, and sent only while m_objCommCliInterfaceInfo reports
 * an open connection.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Threading;

using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_MCX;
using TickerPlant_NSE;

using TickerPlant_NCDEX;
namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /*******************************PROCESS MCX SPOT INDICES DELETE BCAST REQUEST *************************************/
        #region "ProcessMCXSpotIndicesDelBCastRequest"
        private short ProcessMCXSpotIndicesDelBCastRequest(ArrayList f_objMCXSpotArrayList, short f_nControlBCastType)
        {
            // A null list is logged and reported as -1. An empty list passes this check, skips the
            // loop and returns 0 without sending anything.
            if (f_objMCXSpotArrayList == null)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessMCXSpotIndicesDelBCastRequest()", "Arraylist cannot be null.", 1);
                return -1;
            }

            // When the privilege check yields 0 the method returns 0, which callers cannot tell
            // apart from a successful run. Nothing is deleted from the monitor or the local data
            // in that case.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(2, 2) == 0)
            {
                return 0;
            }
            


            // One message object is reused across batches. Its header and entry array are replaced
            // each time a new batch starts, so one allocation serves the whole list.
            tagInfoFeedMCXSpotIndicesCntrlBCastReqMsg l_MCXSpotIndicesCntrlBCastReqMsg = new tagInfoFeedMCXSpotIndicesCntrlBCastReqMsg();
            int l_nCtr1, l_nCnt, l_nReqCtr = 0, l_nArrListCtr = 0;
            int ll_nInstrumentType, ll_nSegmentID;
            short l_nControlBCastOn;
            // The count is read once before the loop. l_nArrListCtr and l_nCtr1 both start at 0
            // and rise together, so l_nArrListCtr always indexes the current item and reaches
            // l_nArrListSize only on the last one.
            int l_nArrListSize = f_objMCXSpotArrayList.Count;
            ll_nInstrumentType = 1;
            ll_nSegmentID = 2;

            // Trace with 45 keys that all come back with l_nControlBCastOn 1: messages of 20, 20
            // and 5 FT codes go out. If only some keys are flagged, a batch closes at 20 flagged
            // keys or at the last key, whichever comes first.
            for (l_nCtr1 = 0; l_nCtr1 < l_nArrListSize; l_nCtr1++)
            {
                // ToString() is called on each element, so the list may hold any objects whose
                // text form is the key.
                string l_strArrKeys = f_objMCXSpotArrayList[l_nArrListCtr].ToString();
                // The key is split on '|' and field index 2 is read later as the FT code. A key
                // with fewer than three fields makes that read throw IndexOutOfRangeException.
                string[] l_CovertArray = l_strArrKeys.Split('|');
                // A new batch starts whenever the request counter is 0, at the first key and right
                // after each flush. Setting the header here keeps instrument type 1, segment 2 and
                // message code 40007 on every batch.
                if (l_nReqCtr == 0)
                {
                    l_MCXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    l_MCXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = 1;
                    l_MCXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = 2;

                    l_MCXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 40007;
                    // The entry array always holds 50 slots, but a batch fills at most 20. The
                    // length calculation below trims the unused slots from what is sent.
                    l_MCXSpotIndicesCntrlBCastReqMsg.MCXSpotIndicesProfileReq = new tagInfoFeedMCXSpotIndicesProfileReq[50];
                }
                // For control type 1 the market-watch count is lowered when the monitor reports
                // that this key is the last instance. The check runs before
                // CheckAndDeleteScripInstances, so it sees the instances as they were before this
                // key's removal.
                if (f_nControlBCastType == 1)
                {
                    if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(l_strArrKeys))
                    {
                        m_nBCastSentForMarketWatch--;
                    }
                }
                // The flag is reset for every key. Otherwise a 1 left over from the previous key
                // could add the wrong FT code when the call does not set it.
                l_nControlBCastOn = 0 ;
                // A -1 from the monitor aborts the whole method. Keys handled earlier stay
                // deleted, and batches already flushed stay sent.
                if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(l_strArrKeys, f_nControlBCastType, ref l_nControlBCastOn))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessMCXSpotIndicesDelBCastRequest()", "CheckAndDeleteScripInstances() Failed .", 1);
                    return -1;
                }
                // Only a flag of 1 puts the key into the request and removes its local record.
                // With any other value the key is still counted as consumed but adds no entry.
                if (l_nControlBCastOn == 1)
                {
                    // Convert.ToInt32 throws FormatException when the third field is not a whole
                    // number. In that case the monitor has already deleted the instance.
                    l_MCXSpotIndicesCntrlBCastReqMsg.MCXSpotIndicesProfileReq[l_nReqCtr].FTCode = Convert.ToInt32(l_CovertArray[2]);
                    // The local MCX index record is removed with the same segment 2 and instrument
                    // type 1 that the header carries, using the FT code just stored.
                    m_objMCXDataInfo.DeleteMCXIndexInfoRecord(ll_nSegmentID, ll_nInstrumentType, l_MCXSpotIndicesCntrlBCastReqMsg.MCXSpotIndicesProfileReq[l_nReqCtr].FTCode);
                    l_nReqCtr++;
                }
                // The list position advances for every key, flagged or not, so the end-of-list
                // test below works even when no key was flagged.
                l_nArrListCtr++;
                // A flush happens at 20 collected entries or at the last key. The request counter
                // is only checked for >= 20 after an increment, so at most 20 of the 50 slots are
                // ever filled.
                if (l_nReqCtr >= 20 || l_nArrListCtr >= l_nArrListSize)
                {
                    // If a flush point arrives with nothing collected, for example when no key in
                    // the tail was flagged, no message is built and the counter is simply reset.
                    if (l_nReqCtr > 0)
                    {
                        l_MCXSpotIndicesCntrlBCastReqMsg.NoOfRecords = l_nReqCtr;
                        // MsgLength is the full marshalled message size, minus 50 entry slots,
                        // plus NoOfRecords slots. So a 5-entry batch is 45 entry sizes shorter
                        // than the full structure, and a 20-entry batch is 30 entry sizes shorter.
                        l_MCXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength =
                            Marshal.SizeOf(new tagInfoFeedMCXSpotIndicesCntrlBCastReqMsg()) -
                            (50 * Marshal.SizeOf(new tagInfoFeedMCXSpotIndicesProfileReq())) +
                            (l_MCXSpotIndicesCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedMCXSpotIndicesProfileReq()));
                        // The byte buffer is sized from MsgLength. The conversion therefore writes
                        // only the header, the count and the used entries.
                        byte[] tmpByteVal = new byte[l_MCXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                        // A conversion failure returns -1 with the current batch's records already
                        // deleted locally and in the monitor.
                        if ((-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_MCXSpotIndicesCntrlBCastReqMsg, ref tmpByteVal)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessMCXSpotIndicesDelBCastRequest()", "CheckAndDeleteScripInstances() Failed .", 1);
                            return -1;
                        }
                        l_nCnt = 100;
                        // When the connection is not open the batch is dropped without an error.
                        // The local deletions stay in effect and the method goes on to return 0.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            if (-1 == this.SendMessageToCommCliInterface(l_nCnt, tmpByteVal, tmpByteVal.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessMCXSpotIndicesDelBCastRequest()", "SendMessageToCommCliInterface() Failed .", 1);
                                return -1;
                            }
                        }
                    }
                    // The counter is reset on every flush point, whether or not a message went
                    // out, so the next key starts a fresh header and entry array.
                    l_nReqCtr = 0;

                }
            }

            // 0 is returned after the last key, or straight away for an empty list.
            return 0;
        }
        #endregion

        /***************************PROCESS NCDEX FAO INDICES DELETE BROADCAST REQUEST**********************************/

        #region "ProcessNCDEXFAOIndicesDelBCastRequest"
        
        private short ProcessNCDEXFAOIndicesDelBCastRequest(ArrayList f_objNCDEXFAOArrayList, short f_nControlBCastType)
        {
            // The same null rule as the other delete paths applies: log and return -1. An empty
            // list is not an error.
            if (f_objNCDEXFAOArrayList == null)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessNCDEXFAOIndicesDelBCastRequest()", "Arraylist cannot be null .", 1);
                return -1;
            }

            // Lacking privilege (9, 1) ends the request quietly with 0, and no monitor or data
            // changes are made.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(9, 1) == 0)
            {
                return 0;

            }
            
            tagInfoFeedNCDEXFAOIndicesCntrlBCastReqMsg l_NCDEXFAOIndicesCntrlBCastReqMsg = new tagInfoFeedNCDEXFAOIndicesCntrlBCastReqMsg();
            int l_nCtr1, l_nByteSent, l_nReqCtr = 0, l_nArrListCtr = 0;
            int ll_nInstrumentType, ll_nSegmentID;
            short l_nControlBCastOn;
            int l_nArrListSize = f_objNCDEXFAOArrayList.Count;
            // Segment 9 and instrument type 1 are used both in the header below and for
            // DeleteNCDEXIndexInfoRecord, so the two must stay in step.
            ll_nSegmentID = 9;
            ll_nInstrumentType = 1;
            for (l_nCtr1 = 0; l_nCtr1 < l_nArrListSize; l_nCtr1++)
            {
                string l_strArrKeys = f_objNCDEXFAOArrayList[l_nArrListCtr].ToString();
                string[] l_CovertArray = l_strArrKeys.Split('|');
                // Each batch gets a fresh header with message code 40011 and a fresh 50-slot entry
                // array.
                if (l_nReqCtr == 0)
                {
                    l_NCDEXFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    l_NCDEXFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = 1;
                    l_NCDEXFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = 9;
                    l_NCDEXFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 40011;
                    l_NCDEXFAOIndicesCntrlBCastReqMsg.NCDEXFAOIndicesProfileReq = new tagInfoFeedNCDEXFAOIndicesProfileReq[50];
                }
                // For control type 1 the market-watch count drops only when the monitor reports
                // the key as its last instance. This is asked before the instance is deleted.
                if (f_nControlBCastType == 1)
                {
                    if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(l_strArrKeys))
                    {
                        m_nBCastSentForMarketWatch--;
                    }
                }
                l_nControlBCastOn = 0;
                // Any failure here returns -1 at once, leaving earlier keys deleted and earlier
                // batches sent.
                if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(l_strArrKeys, f_nControlBCastType, ref l_nControlBCastOn))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessNCDEXFAOIndicesDelBCastRequest()", "CheckAndDeleteScripInstances() Failed .", 1);
                    return -1;
                }
                // Only keys whose flag comes back as 1 are sent and removed from NCDEX local data.
                // The key's third pipe field must parse as an integer.
                if (l_nControlBCastOn == 1)
                {
                    l_NCDEXFAOIndicesCntrlBCastReqMsg.NCDEXFAOIndicesProfileReq[l_nReqCtr].FTCode = Convert.ToInt32(l_CovertArray[2]);
                    // The local NCDEX index record is removed right after the entry is filled,
                    // before the batch is sent. A later send failure does not bring it back.
                    m_objNCDEXDataInfo.DeleteNCDEXIndexInfoRecord(ll_nSegmentID, ll_nInstrumentType, l_NCDEXFAOIndicesCntrlBCastReqMsg.NCDEXFAOIndicesProfileReq[l_nReqCtr].FTCode);
                    l_nReqCtr++;
                }
                l_nArrListCtr++;
                // This flushes at 20 collected entries or at the final key, as in the MCX path.
                // The last batch can hold anywhere from 0 to 20 entries.
                if (l_nReqCtr >= 20 || l_nArrListCtr >= l_nArrListSize)
                {
                    if (l_nReqCtr > 0)
                    {
                        l_NCDEXFAOIndicesCntrlBCastReqMsg.NoOfRecords = l_nReqCtr;
                        // The length formula is the full struct size minus 50 entry sizes plus
                        // NoOfRecords entry sizes. With 7 records the message is 43 entry sizes
                        // shorter than the full structure.
                        l_NCDEXFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength =
                            Marshal.SizeOf(new tagInfoFeedNCDEXFAOIndicesCntrlBCastReqMsg()) -
                            (50 * Marshal.SizeOf(new tagInfoFeedNCDEXFAOIndicesProfileReq())) +
                            (l_NCDEXFAOIndicesCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedNCDEXFAOIndicesProfileReq()));
                        byte[] tmpByteVal = new byte[l_NCDEXFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                        if ((-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_NCDEXFAOIndicesCntrlBCastReqMsg, ref tmpByteVal)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessNCDEXFAOIndicesDelBCastRequest()", "ConvertHostMsgToNetworkMsg() Failed .", 1);
                            return -1;
                        }
                        l_nByteSent = 100;
                        // With no open connection the converted batch is discarded silently and
                        // processing continues.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            if (-1 == this.SendMessageToCommCliInterface(l_nByteSent, tmpByteVal, tmpByteVal.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessNCDEXFAOIndicesDelBCastRequest()", "SendMessageToCommCliInterface() Failed .", 1);
                                return -1;
                            }
                        }
                    }
                    // Resetting here makes the next key rebuild the header and entry array.
                    l_nReqCtr = 0;

                }
            }

            // 0 means every key was processed, or that the list was empty.
            return 0;
        }
        #endregion


        /********************************PROCESS NCDEX SPOT INDEX BROADCAST REQUEST***********************************/

        #region "ProcessNCDEXSpotIndexBCastRequest"
        public short ProcessNCDEXSpotIndexBCastRequest(CIndicesSegment f_objIndicesSegment, short f_nControlBCastType)
        {
            // l_nReqCtr counts the entries placed in the message, here at most one.
            int l_nCnt, l_nByteSent, l_nReqCtr = 0;
            short l_nControlBCastOn;
            tagInfoFeedNCDEXSpotIndicesCntrlBCastReqMsg l_NCDEXSpotIndicesCntrlBCastReqMsg = new tagInfoFeedNCDEXSpotIndicesCntrlBCastReqMsg();
            CTickerPlantNCDEXIndexMasterInfo l_objNCDEXSpotIndexMasterInfo;
            // The loop body runs once. l_nCnt is also raised inside the body to 1, which meets the
            // flush test below, and then the for-increment ends the loop.
            for (l_nCnt = 0; l_nCnt < 1; l_nCnt++)
            {
                // l_nReqCtr is 0 on the only pass, so the header is always built with instrument
                // type 2, segment 9 and message code 40008.
                if (l_nReqCtr == 0)
                {
                    l_NCDEXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    l_NCDEXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = 2;
                    l_NCDEXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = 9;
                    l_NCDEXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 40008;
                    l_NCDEXSpotIndicesCntrlBCastReqMsg.NCDEXSpotIndicesProfileReq = new tagInfoFeedNCDEXSpotIndicesProfileReq[50];
                }
                // The key starts empty and is filled by CreateKey from the segment's segment id,
                // instrument type and FT code.
                string l_strArrKeys = "";
                l_objNCDEXSpotIndexMasterInfo = new CTickerPlantNCDEXIndexMasterInfo();
                CTickerPlantNCDEXIndex l_objNCDEXIndex = new CTickerPlantNCDEXIndex();
                // Failing to build the key returns -1 before the monitor or the market-watch count
                // is touched.
                if (-1 == CNCDEXIndexInfo.CreateKey(f_objIndicesSegment.m_nSegmentId, f_objIndicesSegment.m_nInstrumentType, f_objIndicesSegment.m_nFTCode, ref l_strArrKeys))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessNCDEXSpotIndexBCastRequest()", "CNCDEXIndexInfo.CreateKey() Failed .", 1);
                    return -1;
                }
                // The master record must be found, or the method returns -1 before any monitor
                // change. The record is fetched here but the FT code sent comes from
                // f_objIndicesSegment.
                if (-1 == m_objNCDEXDataInfo.GetNCDEXIndexMasterRecord(f_objIndicesSegment.m_nSegmentId, f_objIndicesSegment.m_nInstrumentType, f_objIndicesSegment.m_nFTCode, ref l_objNCDEXSpotIndexMasterInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessNCDEXSpotIndexBCastRequest()", "GetNCDEXIndexMasterRecord() Failed .", 1);
                    return -1;
                }
                // For control type 1 the market-watch count rises only when the key was not yet
                // tracked for fixed broadcast. The check runs before the instance is added.
                if (f_nControlBCastType == 1)
                {
                    if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strArrKeys) == 0)
                    {
                        m_nBCastSentForMarketWatch++;
                    }
                }
                // The flag is reset so that only CheckAndAddScripInstances can set it for this
                // key.
                l_nControlBCastOn = 0;
                // The key is trimmed for the monitor, while the untrimmed key was used for the
                // existence check above. The return value of this call is not examined.
                m_objControlBCastMonitor.CheckAndAddScripInstances(l_strArrKeys.Trim(),f_nControlBCastType,2, ref l_nControlBCastOn);
                // On the add side a flag of 0 means the index is included in the request. This is
                // the opposite of the delete paths, which include on 1.
                if (l_nControlBCastOn == 0)
                {
                    // The FT code comes straight from the input segment, not from the master
                    // record.
                    l_NCDEXSpotIndicesCntrlBCastReqMsg.NCDEXSpotIndicesProfileReq[l_nReqCtr].FTCode = f_objIndicesSegment.m_nFTCode;
                    l_nReqCtr++;
                }
                // This raises l_nCnt to 1, so the flush test below always passes on the single
                // pass.
                l_nCnt++;
                // Unlike the delete paths, there is no l_nReqCtr > 0 check. The message is built
                // and, if the connection is open, sent even when NoOfRecords is 0.
                if (l_nReqCtr >= 20 || l_nCnt >= 1)
                {
                    l_NCDEXSpotIndicesCntrlBCastReqMsg.NoOfRecords = l_nReqCtr;
                    // Same length rule as elsewhere: full struct size minus 50 entry sizes plus
                    // NoOfRecords entry sizes. For one record that is the full size minus 49 entry
                    // sizes.
                    l_NCDEXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength =
                        Marshal.SizeOf(new tagInfoFeedNCDEXSpotIndicesCntrlBCastReqMsg()) -
                        (50 * Marshal.SizeOf(new tagInfoFeedNCDEXSpotIndicesProfileReq())) +
                        (l_NCDEXSpotIndicesCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedNCDEXSpotIndicesProfileReq()));
                    byte[] tmpByteVal = new byte[l_NCDEXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                    if ((-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_NCDEXSpotIndicesCntrlBCastReqMsg, ref tmpByteVal)))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessNCDEXSpotIndexBCastRequest()", "ConvertHostMsgToNetworkMsg() Failed .", 1);
                        return -1;
                    }
                    l_nByteSent = 100;
                    // A closed connection skips sending without error, though the monitor and the
                    // market-watch count have already changed.
                    if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                    {
                        if (-1 == this.SendMessageToCommCliInterface(l_nByteSent, tmpByteVal, tmpByteVal.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessNCDEXSpotIndexBCastRequest()", "SendMessageToCommCliInterface() Failed .", 1);
                            return -1;
                        }
                    }
                    // l_nCnt is already 1 here, so this pause is not reached.
                    if (1 > l_nCnt)
                    {
                        System.Threading.Thread.Sleep(500);
                    }
                    // The counter is reset at the end of the single pass.
                    l_nReqCtr = 0;
                }
            }
            // 0 is returned once the single request has been handled, whether or not it was
            // actually sent.
            return 0;
        }
        #endregion

        #region"ProcessNCDEXSpotIndicesDelBCastRequest"
        /******************PROCESS NCDEX SPOT INDICES DELETE BCAST REQUEST****************************************/
        private short ProcessNCDEXSpotIndicesDelBCastRequest(ArrayList f_objNCDEXSpotArrayList, short f_nControlBCastType)
        {
            // A null list is logged and returns -1. An empty list returns 0 with nothing sent.
            if (f_objNCDEXSpotArrayList == null)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessNCDEXSpotIndicesDelBCastRequest()", "ArraylList cannot be null .", 1);
                return -1;
            }

            // Privilege (9, 2) is required. Without it the method returns 0 and changes nothing.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(9, 2) == 0)
            {
                return 0;

            }

            tagInfoFeedNCDEXSpotIndicesCntrlBCastReqMsg l_NCDEXSpotIndicesCntrlBCastReqMsg = new tagInfoFeedNCDEXSpotIndicesCntrlBCastReqMsg();
            int l_nCtr1, l_nByteSent, l_nReqCtr = 0, l_nArrListCtr = 0;
            int ll_nInstrumentType, ll_nSegmentID;
            short l_nControlBCastOn;
            int l_nArrListSize = f_objNCDEXSpotArrayList.Count;
            // Instrument type 2 here separates NCDEX spot from NCDEX FAO, which uses type 1 in the
            // same segment 9. It is used both for the local delete and in the header.
            ll_nSegmentID = 9;
            ll_nInstrumentType = 2;
            for (l_nCtr1 = 0; l_nCtr1 < l_nArrListSize; l_nCtr1++)
            {
                string l_strArrKeys = f_objNCDEXSpotArrayList[l_nArrListCtr].ToString();
                string[] l_CovertArray = l_strArrKeys.Split('|');
                if (l_nReqCtr == 0)
                {
                    l_NCDEXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    l_NCDEXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = 2;
                    l_NCDEXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = 9;
                    // Message code 40009 is set for each batch, and a new 50-slot array clears the
                    // entries of the previous batch.
                    l_NCDEXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 40009;
                    l_NCDEXSpotIndicesCntrlBCastReqMsg.NCDEXSpotIndicesProfileReq = new tagInfoFeedNCDEXSpotIndicesProfileReq[50];
                }
                // For control type 1 the market-watch count is decremented before deletion, and
                // only for the last instance of the key.
                if (f_nControlBCastType == 1)
                {
                    if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(l_strArrKeys))
                    {
                        m_nBCastSentForMarketWatch--;
                    }
                }
                l_nControlBCastOn = 0;
                // A monitor failure stops the whole list with -1. Batches flushed before this
                // point are not undone.
                if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(l_strArrKeys, f_nControlBCastType, ref l_nControlBCastOn))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessNCDEXSpotIndicesDelBCastRequest()", "CheckAndDeleteScripInstances() Failed .", 1);
                    return -1;
                }
                if (l_nControlBCastOn == 1)
                {
                    // The FT code is the third pipe field of the key. A missing field or a
                    // non-numeric one throws rather than returning -1.
                    l_NCDEXSpotIndicesCntrlBCastReqMsg.NCDEXSpotIndicesProfileReq[l_nReqCtr].FTCode = Convert.ToInt32(l_CovertArray[2]);
                    m_objNCDEXDataInfo.DeleteNCDEXIndexInfoRecord(ll_nSegmentID, ll_nInstrumentType, l_NCDEXSpotIndicesCntrlBCastReqMsg.NCDEXSpotIndicesProfileReq[l_nReqCtr].FTCode);
                    l_nReqCtr++;
                }
                l_nArrListCtr++;
                // The flush rule matches the other delete paths: 20 collected entries or the end
                // of the list.
                if (l_nReqCtr >= 20 || l_nArrListCtr >= l_nArrListSize)
                {
                    // Nothing is sent for a flush point with no collected entries.
                    if (l_nReqCtr > 0)
                    {
                        l_NCDEXSpotIndicesCntrlBCastReqMsg.NoOfRecords = l_nReqCtr;
                        l_NCDEXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength =
                            Marshal.SizeOf(new tagInfoFeedNCDEXSpotIndicesCntrlBCastReqMsg()) -
                            (50 * Marshal.SizeOf(new tagInfoFeedNCDEXSpotIndicesProfileReq())) +
                            (l_NCDEXSpotIndicesCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedNCDEXSpotIndicesProfileReq()));
                        byte[] tmpByteVal = new byte[l_NCDEXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                        if ((-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_NCDEXSpotIndicesCntrlBCastReqMsg, ref tmpByteVal)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessNCDEXSpotIndicesDelBCastRequest()", "ConvertHostMsgToNetworkMsg() Failed .", 1);
                            return -1;
                        }
                        l_nByteSent = 100;
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            if (-1 == this.SendMessageToCommCliInterface(l_nByteSent, tmpByteVal, tmpByteVal.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessNCDEXSpotIndicesDelBCastRequest()", "SendMessageToCommCliInterface() Failed .", 1);
                                return -1;
                            }
                        }
                    }
                    // Whether sent or skipped, the batch is closed here and the next key starts a
                    // new one.
                    l_nReqCtr = 0;

                }
            }

            return 0;
        }
        #endregion



        #region"ProcessNSEEQIndicesBCastRequest"
        /********************PROCESS NSE EQ INDICES BROADCAST REQUEST*********************************/

        public short ProcessNSEEQIndicesBCastRequest(CIndicesSegment f_objIndicesSegment,short f_nControlBCastType)
        {
            // The request goes ahead when either privilege (4, 1) or (4, 7) is allowed. Only when
            // both yield 0 does it return 0 without any change.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 1) == 0 &&
                m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 7) == 0)
            {
                return 0;
            }
            int l_nCnt, l_nByteSent, l_nReqCtr = 0;
            short l_nControlBCastOn;
            tagInfoFeedNSEEQIndicesCntrlBCastReqMsg l_NSEEQIndicesCntrlBCastReqMsg = new tagInfoFeedNSEEQIndicesCntrlBCastReqMsg();
            CTickerPlantNSEEQIndexMasterInfo l_objNSEEQIndexMasterInfo;
            // As in the NCDEX spot add, the loop body runs exactly once. The inner increment of
            // l_nCnt triggers the flush on that pass.
            for (l_nCnt = 0; l_nCnt < 1; l_nCnt++)
            {
                if (l_nReqCtr == 0)
                {
                    l_NSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    l_NSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = 1;
                    l_NSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = 4;
                    l_NSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 40002;
                    l_NSEEQIndicesCntrlBCastReqMsg.NSEEQIndicesProfileReq = new tagInfoFeedNSEEQIndicesProfileReq[50];
                }
                string l_strArrKeys = "";
                l_objNSEEQIndexMasterInfo = new CTickerPlantNSEEQIndexMasterInfo();
                CTickerPlantNSEEQMultipleIndicesBcast l_objNSEEQMultipleIndicesBcast = new CTickerPlantNSEEQMultipleIndicesBcast();
                // The key is built from the input segment's ids and FT code. A failure returns -1
                // before any state changes.
                if (-1 == CNSEEQIndexInfo.CreateKey(f_objIndicesSegment.m_nSegmentId, f_objIndicesSegment.m_nInstrumentType,f_objIndicesSegment.m_nFTCode , ref l_strArrKeys))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessNSEEQIndicesBCastRequest()", "CNSEEQIndexInfo.CreateKey Failed .", 1);
                    return -1;
                }
                // The master record is required, because its FT code is what gets sent below.
                if (-1 == m_objNSEDataInfo.GetNSEIndexMasterRecord(f_objIndicesSegment.m_nSegmentId, f_objIndicesSegment.m_nInstrumentType, f_objIndicesSegment.m_nFTCode, ref l_objNSEEQIndexMasterInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessNSEEQIndicesBCastRequest()", "GetNSEIndexMasterRecord() Failed .", 1);
                    return -1;
                }
                // For control type 1 the market-watch count is increased only for a key not yet
                // present for fixed broadcast. The check must come before the add call.
                if (f_nControlBCastType == 1)
                {
                    if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strArrKeys) == 0)
                    {
                        m_nBCastSentForMarketWatch++;
                    }
                }
                l_nControlBCastOn = 0;
                // The trimmed key is registered with the monitor, which sets l_nControlBCastOn.
                // Its return value is not checked.
                m_objControlBCastMonitor.CheckAndAddScripInstances(l_strArrKeys.Trim(),f_nControlBCastType,(short)2, ref l_nControlBCastOn);
                if (l_nControlBCastOn == 0)
                {
                    // Unlike the NCDEX spot add, the FT code sent is taken from the fetched master
                    // record rather than from f_objIndicesSegment.
                    l_NSEEQIndicesCntrlBCastReqMsg.NSEEQIndicesProfileReq[l_nReqCtr].FTCode = l_objNSEEQIndexMasterInfo.m_objIndexMasterRecord.m_nFTCode;
                    l_nReqCtr++;
                }
                l_nCnt++;
                // This always passes on the single pass, so one message goes out carrying either 0
                // or 1 entries.
                if (l_nReqCtr >= 20 || l_nCnt >= 1)
                {
                    l_NSEEQIndicesCntrlBCastReqMsg.NoOfRecords = l_nReqCtr;
                    l_NSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength =
                        Marshal.SizeOf(new tagInfoFeedNSEEQIndicesCntrlBCastReqMsg()) -
                        (50 * Marshal.SizeOf(new tagInfoFeedNSEEQIndicesProfileReq())) +
                        (l_NSEEQIndicesCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedNSEEQIndicesProfileReq()));
                    byte[] tmpByteVal = new byte[l_NSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                    if ((-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_NSEEQIndicesCntrlBCastReqMsg, ref tmpByteVal)))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessNSEEQIndicesBCastRequest()", "ConvertHostMsgToNetworkMsg() Failed .", 1);
                        return -1;
                    }
                    l_nByteSent = 100;
                    // The message is sent only over an open connection. Otherwise it is dropped
                    // and the method still returns 0.
                    if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                    {
                        if (-1 == this.SendMessageToCommCliInterface(l_nByteSent, tmpByteVal, tmpByteVal.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessNSEEQIndicesBCastRequest()", "SendMessageToCommCliInterface() Failed .", 1);
                            return -1;
                        }
                    }
                    if (1 > l_nCnt)
                    {
                        System.Threading.Thread.Sleep(500);
                    }
                    l_nReqCtr = 0;

                }
            }

            // 0 is returned after the single request, including when privileges blocked it at the
            // top.
            return 0;
        }
        #endregion

        /*********************PROCESS NSE EQ INDICES DELETE BROADCAST REQUEST************************************/

        #region"ProcessNSEEQIndicesDeleteBCastRequest"
        /****************PROCESS NSE EQ INDICES DELETE BROADCAST REQUEST************************************/
        private short ProcessNSEEQIndicesDeleteBCastRequest(ArrayList f_objNSEEQArrayList, short f_nControlBCastType)
        {
            // The null list is rejected with -1, while an empty list falls through to return 0.
            if (f_objNSEEQArrayList == null)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessNSEEQIndicesDeleteBCastRequest()", "Arraylist cannot be null .", 1);
                return -1;
            }

            // As in the NSE EQ add, the delete is refused only when both (4, 1) and (4, 7) yield
            // 0.
            if ((m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 1) == 0)
                &&
                (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 7) == 0))
            {
                return 0;
            }
            
            tagInfoFeedNSEEQIndicesCntrlBCastReqMsg l_NSEEQIndicesCntrlBCastReqMsg = new tagInfoFeedNSEEQIndicesCntrlBCastReqMsg();
            int l_nCtr1, l_nByteSent, l_nReqCtr = 0, l_nArrListCtr = 0;
            int ll_nInstrumentType, ll_nSegmentID;
            short l_nControlBCastOn;
            int l_nArrListSize = f_objNSEEQArrayList.Count;
            // Segment 4 and instrument type 1 must match the header fields set below and the two
            // local delete calls.
            ll_nSegmentID = 4;
            ll_nInstrumentType = 1;
            for (l_nCtr1 = 0; l_nCtr1 < l_nArrListSize; l_nCtr1++)
            {
                string l_strArrKeys = f_objNSEEQArrayList[l_nArrListCtr].ToString();
                string[] l_CovertArray = l_strArrKeys.Split('|');
                if (l_nReqCtr == 0)
                {
                    l_NSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    l_NSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = 1;
                    l_NSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = 4;
                    // Each batch carries message code 40003 and a fresh 50-slot array.
                    l_NSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 40003;
                    l_NSEEQIndicesCntrlBCastReqMsg.NSEEQIndicesProfileReq = new tagInfoFeedNSEEQIndicesProfileReq[50];
                }
                if (f_nControlBCastType == 1)
                {
                    // For control type 1 the last-instance check runs before deletion. A positive
                    // answer logs the key and lowers the market-watch count.
                    if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(l_strArrKeys))
                    {
                        // The key is written to the broadcast log file at level 10 whenever it is
                        // the last fixed-broadcast instance.
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, l_strArrKeys, " l_strArrKeys Failed.", 10);
                        m_nBCastSentForMarketWatch--;
                    }
                }
                l_nControlBCastOn = 0;
                // A -1 here ends processing at once, and keys handled earlier are not restored.
                if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(l_strArrKeys, f_nControlBCastType, ref l_nControlBCastOn))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessNSEEQIndicesDeleteBCastRequest()", "CheckAndDeleteScripInstances() Failed .", 1);
                    return -1;
                }
                // When the flag is 1, the third pipe field becomes the FT code and both NSE EQ
                // local records for it are removed.
                if (l_nControlBCastOn == 1)
                {
                    l_NSEEQIndicesCntrlBCastReqMsg.NSEEQIndicesProfileReq[l_nReqCtr].FTCode = Convert.ToInt32(l_CovertArray[2]);
                    // The main index record is removed first, then the additional-info record,
                    // both keyed by segment 4, instrument type 1 and the FT code.
                    m_objNSEDataInfo.DeleteNSEEQIndexInfoRecord(ll_nSegmentID, ll_nInstrumentType, l_NSEEQIndicesCntrlBCastReqMsg.NSEEQIndicesProfileReq[l_nReqCtr].FTCode);
                    // Both deletions happen before the batch is sent, so they hold even if
                    // conversion or sending fails later.
                    m_objNSEDataInfo.DeleteNSEEQIndexAdditionalInfoRecord(ll_nSegmentID, ll_nInstrumentType, l_NSEEQIndicesCntrlBCastReqMsg.NSEEQIndicesProfileReq[l_nReqCtr].FTCode);
                    l_nReqCtr++;
                }
                l_nArrListCtr++;
                // A batch is flushed at 20 collected entries or on the last list item.
                if (l_nReqCtr >= 20 || l_nArrListCtr >= l_nArrListSize)
                {
                    if (l_nReqCtr > 0)
                    {
                        l_NSEEQIndicesCntrlBCastReqMsg.NoOfRecords = l_nReqCtr;
                        // This uses l_nReqCtr directly, which equals NoOfRecords just set. Three
                        // records yield the full size minus 47 entry sizes.
                        l_NSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength =
                            Marshal.SizeOf(new tagInfoFeedNSEEQIndicesCntrlBCastReqMsg()) -
                            (50 * Marshal.SizeOf(new tagInfoFeedNSEEQIndicesProfileReq())) +
                            (l_nReqCtr * Marshal.SizeOf(new tagInfoFeedNSEEQIndicesProfileReq()));
                        byte[] tmpByteVal = new byte[l_NSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                        // A conversion failure returns -1 with the batch's monitor and local
                        // deletions already applied.
                        if ((-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_NSEEQIndicesCntrlBCastReqMsg, ref tmpByteVal)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessNSEEQIndicesDeleteBCastRequest()", "Arraylist cannot be null .", 1);
                            return -1;
                        }
                        l_nByteSent = 100;
                        // If the connection is closed the batch is skipped silently and the loop
                        // carries on.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            if (-1 == this.SendMessageToCommCliInterface(l_nByteSent, tmpByteVal, tmpByteVal.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessNSEEQIndicesDeleteBCastRequest()", "SendMessageToCommCliInterface() Failed .", 1);
                                return -1;
                            }
                        }
                    }
                    // Resetting the counter makes the next key rebuild the header and entry array.
                    l_nReqCtr = 0;

                }
            }

            // 0 signals that the whole list was walked without a monitor, conversion or send
            // failure.
            return 0;
        }
        #endregion 
         
    }
}
