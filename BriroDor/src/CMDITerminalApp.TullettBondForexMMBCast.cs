/*
 * Builds batched control-broadcast requests for Tullett bond and MM scrips and sends them, and
 * fills Tullett forex spot and MM touchline records and passes them to UI windows. The control
 * methods walk a request list and build a key for each scrip. They ask m_objControlBCastMonitor
 * whether an instance is already registered, or whether the last one is being removed, and pack
 * only those scrips into a message of at most 20 records. Each message is converted to network
 * order and sent while the connection is open. The control methods share class counters for
 * processed and sent items, which pause the thread for 100 ms after every 20 records sent. The
 * touchline methods read scrip info and any stored touchline from m_objTullettDataInfo, copy
 * static scrip fields into the touchline, and route it to one named window or to
 * ProcessOtherWindowMessages.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Threading;

namespace BriroDor
{
    
    /// <summary>
    /// This Window Handles the individual message Broadcast process.
    /// FileName            : BroadCastApp.cs
    /// </summary>
    public partial class CMDITerminalApp
    {
        
        /// <summary>
        /// Shared Tullett data store. The touchline methods read scrip info and stored touchline
        /// records from it, and the bond delete path removes a record through it. It is not
        /// assigned in this file, so it must hold an object before any of these methods run, or the
        /// first call on it throws NullReferenceException.
        /// </summary>
        private TickerPlant_Tullett.CTullettDataInfo m_objTullettDataInfo;


        #region Tullett Bond Specific Functions

        /// <summary>
        /// It process the Tullett Bond Control Secondary Broadcast
        /// CALLED BY FUNCTION:- ProcessBCastRequest()
        /// </summary>
        /// <param name="f_objTullettBondArraylist">Bond profile requests to be broadcast</param>
        /// <param name="f_nControlBCastType">Control Secondary Broadcast Type</param>
        /// <returns>
        /// 0 on success
        /// -1 on error.
        /// </returns>
        public short ProcessTullettBondCntrlBCast(ArrayList f_objTullettBondArraylist,
                                                       short f_nControlBCastType)
        {
            // When the privilege check for the pair (41, 4) answers 0, the method returns 0 as if
            // it had succeeded, and no key is built and nothing is sent. The same two numbers are
            // written below as SegmentId and InstrumentType in every message header.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41, 4) == 0)
            {
                return 0;
            }
            // Counts items taken from the request list so far. It is compared with the list count
            // to find the last item, which forces a final flush of a partly filled batch.
            Int32 anTotalItemsInBCastRequestQuery = 0;
            // Number of records packed into the message being built. It returns to 0 after each
            // flush, and that 0 is what makes the next item start a fresh header and record array.
            Int32 nTotalItemsInBCastMsg = 0;
            // For an empty list the loop never runs, so the method returns 0 without building or
            // sending any message.
            int nTotalItemsInBCastRequestQuery = f_objTullettBondArraylist.Count;
            // Output of CheckAndAddScripInstances. A value of 0 means the monitor held no prior
            // instance of the key, and only then does the scrip go into the outgoing message.
            short nScripInstancesExist = 0;
            // One message struct is reused for every batch; when a new batch starts, only its
            // header and record array are replaced.
            TickerPlant_Tullett.tagInfoFeedTullettBondCntrlBCastReqMsg bondCntrlBCastReqMsg =
                new TickerPlant_Tullett.tagInfoFeedTullettBondCntrlBCastReqMsg();
            TickerPlant_Tullett.tagInfoFeedTullettBondProfileReq objProfileReq;
            string strKey;
            // Each element must be a tagInfoFeedTullettBondProfileReq, or the cast below throws
            // InvalidCastException.
            foreach (object oTullettBond in f_objTullettBondArraylist)
            {
                // Class-level counter shared with the other control methods. It is compared with
                // m_nBCastTotalItemsToBeProcess at the bottom of the loop to decide whether a
                // pause is still needed.
                m_nBCastProcessedItems++;
                objProfileReq = (TickerPlant_Tullett.tagInfoFeedTullettBondProfileReq) oTullettBond;
                // A zero count means this is the first item or the previous batch was just
                // flushed, so a new header and a new 50-slot record array are created.
                if (nTotalItemsInBCastMsg == 0)
                {
                    bondCntrlBCastReqMsg.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();
                    bondCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = 4;
                    bondCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = 41;
                    bondCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10114;
                    // The array has 50 slots, but batches are flushed at 20, so no more than 20
                    // slots are ever filled. The length calculation below takes out the slots that
                    // stay unused.
                    bondCntrlBCastReqMsg.InfoFeedTullettBondProfileReq =
                        new TickerPlant_Tullett.tagInfoFeedTullettBondProfileReq[50];
                }
                // CreateKey fills strKey from the segment, the instrument type, the FT code and
                // the exchange symbol. Both monitor calls below use the same trimmed key, so add
                // and existence checks refer to one entry.
                strKey = "";
                if (-1 ==
                    TickerPlant_Tullett.CTulletBondTouchlineDetail.CreateKey(
                        41,
                        4, objProfileReq.FTCode,
                        objProfileReq.ExchangeSymbol, ref strKey))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                                          "ProcessTullettBondCntrlBCast()",
                                                          "CTulletBondTouchlineDetail.CreateKey() Failed.",
                                                          1);
                    // A key failure stops the whole list. Batches already sent stay sent, and the
                    // class counters already incremented are not rolled back.
                    return -1;
                }
                // Only for control type 1: a key not yet known for fixed broadcast adds one to
                // m_nBCastSentForMarketWatch. The delete path subtracts one when the last instance
                // of a key goes.
                if (f_nControlBCastType == 1)
                {
                    if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()))
                    {
                        m_nBCastSentForMarketWatch++;
                    }
                }
                // Reset before every call so that a value left over from the previous item cannot
                // stop this one from being packed.
                nScripInstancesExist = 0;
                // Registers this instance of the key under the control type and reports through
                // nScripInstancesExist whether one already existed. A -1 return is logged and
                // aborts the list.
                if (-1 ==
                    m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType,
                                                                        1,
                                                                       ref nScripInstancesExist))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                                          "ProcessTullettBondCntrlBCast()",
                                                          "CheckAndAddScripInstances() Failed.",
                                                          1);
                    return -1;
                }
                // Keys the monitor already had are counted as processed but not packed, so a list
                // made up only of known keys sends no message at all.
                if (nScripInstancesExist == 0)
                {
                    // Each filled slot gets its own 21-byte symbol buffer. The copy below moves
                    // the whole source symbol, so a source longer than 21 bytes makes
                    // Buffer.BlockCopy throw.
                    bondCntrlBCastReqMsg.InfoFeedTullettBondProfileReq[nTotalItemsInBCastMsg].ExchangeSymbol =
                        new byte[21];
                    bondCntrlBCastReqMsg.InfoFeedTullettBondProfileReq[nTotalItemsInBCastMsg].FTCode =
                        objProfileReq.FTCode;
                    Buffer.BlockCopy(objProfileReq.ExchangeSymbol, 0,
                                     bondCntrlBCastReqMsg.InfoFeedTullettBondProfileReq[nTotalItemsInBCastMsg].
                                         ExchangeSymbol, 0,
                                     objProfileReq.ExchangeSymbol.Length);
                    nTotalItemsInBCastMsg++;
                    // Counts records sent for the throttle at the bottom of the loop. Unlike the
                    // batch count, it is not reset on flush, only by that throttle.
                    m_nBCastSentItems++;
                }
                anTotalItemsInBCastRequestQuery++;
                // Flush when 20 records are packed or when the last list item has been handled.
                // For 45 new scrips this gives batches of 20, 20 and 5, and the reset at 20 keeps
                // writes inside the 50-slot array.
                if (nTotalItemsInBCastMsg >= 20 ||
                    anTotalItemsInBCastRequestQuery >= nTotalItemsInBCastRequestQuery)
                {
                    // A batch can be empty when every scrip in it was already registered. In that
                    // case nothing is converted or sent, but the batch count still resets below.
                    if (nTotalItemsInBCastMsg > 0)
                    {
                        bondCntrlBCastReqMsg.NoOfRecords = nTotalItemsInBCastMsg;
                        // The struct is marshalled as if all 50 slots were present, so the length
                        // removes 50 slot sizes and adds back only the filled ones. With struct
                        // size S, slot size P and 3 records this gives S - 50P + 3P = S - 47P
                        // bytes.
                        bondCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength =
                            Marshal.SizeOf(bondCntrlBCastReqMsg) -
                            (50 *
                             Marshal.SizeOf(bondCntrlBCastReqMsg.InfoFeedTullettBondProfileReq[0])) +
                            (bondCntrlBCastReqMsg.NoOfRecords *
                             Marshal.SizeOf(bondCntrlBCastReqMsg.InfoFeedTullettBondProfileReq[0]));
                        // The buffer is sized exactly to MsgLength, so the conversion writes the
                        // header and the filled records and nothing more.
                        byte[] btBCastRequest = new byte[bondCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(bondCntrlBCastReqMsg, ref btBCastRequest))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                                                  "ProcessTullettBondCntrlBCast()",
                                                                  "ConvertHostMsgToNetworkMsg() Failed.",
                                                                  1);
                            return -1;

                        }
                        int objCommTermCliId = 100;
                        // The send is tried only while the connection status is 1. Otherwise the
                        // batch is skipped without an error and the loop goes on; a send that
                        // returns -1 stops the rest of the list.
                        if (1==m_objCommCliInterfaceInfo.GetConnectionOpenStatus() && -1 ==
                            SendMessageToCommCliInterface(objCommTermCliId, btBCastRequest, btBCastRequest.Length))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                                                  "ProcessTullettBondCntrlBCast()",
                                                                  "SendMessageToCommCliInterface() Failed.",
                                                                  1);
                            return -1;
                        }
                    }
                    // Starts a new batch whether or not anything was sent, so the next packed item
                    // reinitialises the header and array.
                    nTotalItemsInBCastMsg = 0;
                }
                // Throttle: once 20 or more records have been sent, the calling thread sleeps 100
                // ms and the sent count starts again. This happens only while the processed count
                // is still below the overall total, so the last item is not followed by a pause.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }
            return 0;
        }

        /// <summary>
        /// It process the Tullett bond Control Secondary Broadcast Delete
        /// CALLED BY FUNCTION: ProcessBCastRequest()
        /// CALLS: CheckAndDeleteScripInstances()
        /// This function is used to send the delete request that removes 
        /// the scrip subscription from the Exchange.
        /// </summary>
        /// <param name="f_objTulletBondArraylist">Reference to the ArrayList that holds the 
        /// keys of the scrips to be deleted.</param>
        /// <param name="f_nControlBCastType">BCast for which the link table is to be searched</param>
        /// <returns>
        /// 0 on success
        /// -1 on error.
        /// </returns>
        /// <para>If the arraylist passed to this function is null, the function returns -1.</para>
        private short ProcessTullettBondDelBCastRequest(ArrayList f_objTulletBondArraylist, short f_nControlBCastType)
        {
            // A null list is logged and rejected with -1 before the privilege check runs.
            if (null == f_objTulletBondArraylist)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTullettBondDelBCastRequest()",
                    "       ProcessTullettBondDelBCastRequest() Failed.", 1);
                return -1;
            }

            // Same privilege pair as the bond add path. If it is missing, the method returns 0 and
            // no delete is registered, packed or sent.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41, 4) == 0)
            {
                return 0;
            }
            TickerPlant_Tullett.tagInfoFeedTullettBondCntrlBCastReqMsg objBondCntrlBCastReqMsg =
                new TickerPlant_Tullett.tagInfoFeedTullettBondCntrlBCastReqMsg();
            // Loop index. anCounter moves in step with it, and anCounter is what indexes the list
            // and detects the last entry.
            int nCntrlRecCount = 0;
            int anCounter = 0;
            // Delete records packed into the current message; set back to 0 after each flush,
            // which starts a new header and array.
            int anTotalItemsInBCastMsg = 0;
            // For an empty list the loop never runs and the method returns 0 without sending.
            int nTotalItems = f_objTulletBondArraylist.Count;


            for (nCntrlRecCount = 0; nCntrlRecCount < nTotalItems; nCntrlRecCount++)
            {
                // The entry's whole string form is the key given to the monitor, and it is split
                // on '|'. Fields 2 and 3 are read as the FT code and the exchange symbol, so an
                // entry that gets packed needs at least four fields.
                string strValue = f_objTulletBondArraylist[anCounter].ToString();
                string result = strValue;
                string[] saValues = result.Split('|');
                // Counted before any check, so the throttle compares the total against entries
                // examined rather than entries sent.
                m_nBCastProcessedItems++;
                //we Need to send MaxNoOfScripsPerBCast in one Bcast.
                if (anTotalItemsInBCastMsg == 0) //this indicates new msg started.
                {
                    objBondCntrlBCastReqMsg.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();
                    objBondCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = 4;
                    objBondCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = 41;
                    objBondCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10115;//Tullett BondDeleteCntrlMsg

                    // Same 50-slot array as the add path, but at most 20 slots are filled before
                    // each flush.
                    objBondCntrlBCastReqMsg.InfoFeedTullettBondProfileReq =
                        new TickerPlant_Tullett.tagInfoFeedTullettBondProfileReq[50];
                }
                // Only for control type 1: when this entry is the last instance for fixed
                // broadcast, the market watch count drops by one, which balances the increment
                // made when the key was first added.
                if (f_nControlBCastType == 1)
                {
                    if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strValue))
                    {
                        m_nBCastSentForMarketWatch--;
                    }
                }
                // Output of CheckAndDeleteScripInstances. Only a value of 1 packs a delete record;
                // any other value leaves the entry out of the message, though it still counts as
                // processed.
                short nScripDeleteInMemory=0;
                if (-1 ==
                    m_objControlBCastMonitor.CheckAndDeleteScripInstances(strValue, f_nControlBCastType,
                                                                          ref nScripDeleteInMemory))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                                          "ProcessTullettBondDelBCastRequest()",
                                                          " CheckAndDeleteScripInstances() Failed.",
                                                          1);
                    return (-1);
                }
                if (nScripDeleteInMemory == 1)
                {
                    // Convert.ToInt32 throws FormatException on a non-numeric FT code field. ASCII
                    // encoding gives one byte per character, so a symbol longer than 21 characters
                    // makes the BlockCopy below throw.
                    int nFTCode = Convert.ToInt32(saValues[2]);
                    byte[] btExchangeSymbol = System.Text.Encoding.ASCII.GetBytes(saValues[3]);
                    objBondCntrlBCastReqMsg.InfoFeedTullettBondProfileReq[anTotalItemsInBCastMsg].ExchangeSymbol =
                        new byte[21];
                    objBondCntrlBCastReqMsg.InfoFeedTullettBondProfileReq[anTotalItemsInBCastMsg].FTCode = nFTCode;
                    Buffer.BlockCopy(btExchangeSymbol, 0,
                                     objBondCntrlBCastReqMsg.InfoFeedTullettBondProfileReq[anTotalItemsInBCastMsg].
                                         ExchangeSymbol, 0, btExchangeSymbol.Length);
                    // The stored record keyed by the same FT code and symbol bytes is removed
                    // through m_objTullettDataInfo as soon as the entry is packed. This happens
                    // before the batch is converted or sent.
                    m_objTullettDataInfo.DeleteTulletFOREXFwdTouchlineRecord(nFTCode, btExchangeSymbol);
                    anTotalItemsInBCastMsg++;
                    m_nBCastSentItems++;

                }
                // Once anCounter reaches nTotalItems the entry is the last one, and the flush
                // check below sends any partial batch.
                anCounter++;

                // Same rule as the add path: send at 20 packed deletes or at the last entry. For
                // 25 deletable entries this gives messages of 20 and 5.
                if (anTotalItemsInBCastMsg >= 20 ||
                         anCounter >= nTotalItems)
                {
                    if (anTotalItemsInBCastMsg > 0)
                    {
                        objBondCntrlBCastReqMsg.NoOfRecords = anTotalItemsInBCastMsg;
                        // The length formula matches the add path. With a full batch of 20 it is S
                        // - 50P + 20P = S - 30P, where S is the struct size and P the slot size.
                        objBondCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength =
                            Marshal.SizeOf(objBondCntrlBCastReqMsg) -
                            (50 *
                             Marshal.SizeOf(objBondCntrlBCastReqMsg.InfoFeedTullettBondProfileReq[0])) +
                            (objBondCntrlBCastReqMsg.NoOfRecords *
                             Marshal.SizeOf(objBondCntrlBCastReqMsg.InfoFeedTullettBondProfileReq[0]));
                        // Sized exactly to the computed length, so only the filled delete records
                        // are converted.
                        byte[] btBCastRequest = new byte[objBondCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objBondCntrlBCastReqMsg, ref btBCastRequest))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTullettBondDelBCastRequest()",
                                 "ConvertHostMsgToNetworkMsg Failed. <SendMessageToCommCliInterface -- 3>", 1);
                            return (-1);
                        }
                        int objCommTermCliId = 100;
                        // As in the add path, the send is tried only while the connection status
                        // is 1. A closed connection skips the batch silently, while a failed send
                        // returns -1 and stops the loop.
                        if (1==m_objCommCliInterfaceInfo.GetConnectionOpenStatus() && -1 == SendMessageToCommCliInterface(objCommTermCliId, btBCastRequest, btBCastRequest.Length))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTullettBondDelBCastRequest:SendMessageToCommCliInterface()",
                                "SendMessageToClientInterface failed ", 1);
                            return (-1);
                        }
                    }
                    // Starts a new delete batch even when this one was empty because no entry
                    // reached a delete count of 1.
                    anTotalItemsInBCastMsg = 0;
                }
                // Same throttle as the add path, using the same class counters. Records sent by
                // any control method count toward the 20 that trigger the 100 ms pause.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }
            return 0;
        }
        #endregion

        #region Tullett Forex Specific Functions
        /// <summary>
        /// It fills the Tullett Forex Spot touchline for the scrip and passes it to the windows.
        /// </summary>
        /// <param name="f_objGeneralUIWindow">Window to be updated; null for all other windows</param>
        /// <param name="f_nFTCode">FT code of the scrip</param>
        /// <param name="f_btExchangeSymbol">Exchange symbol of the scrip</param>
        /// <returns>
        /// 0 on success
        /// -1 on error.
        /// </returns>
        private short ProcessTullettForexSpotTouchLineScrip(TickerPlant_UI.IGeneralUIWindow f_objGeneralUIWindow,
                                                            Int32 f_nFTCode, byte[] f_btExchangeSymbol)
        {
            // The privilege pair (41, 2) gates the whole method. A 0 answer returns success
            // without looking anything up or updating any window.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41, 2) == 0)
            {
                return 0;
            }
            // A fresh touchline object for each call. It is filled either from a stored record or,
            // if there is none, from the scrip info below.
            TickerPlant_Tullett.CTickerPlantTullettFOREXTouchline objLorvaDexTullettForexTl =
                new TickerPlant_Tullett.CTickerPlantTullettFOREXTouchline();

            TickerPlant_Tullett.CTickerPlantTullettScripInfo objLorvaDexTullettFeedForexScripInf =
                new TickerPlant_Tullett.CTickerPlantTullettScripInfo();
            // Scrip info is required. If it is missing, the method logs, returns -1 and no window
            // is updated, even when a stored touchline exists.
            if (-1 ==
                m_objTullettDataInfo.GetTulletFOREXSpotScripInfo(f_nFTCode, f_btExchangeSymbol,
                                                                 ref objLorvaDexTullettFeedForexScripInf))
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                                      "ProcessTullettForexSpotTouchLineScrip()",
                                                      " GetTulletFOREXSpotScripInfo() Failed.",
                                                      1);
                return -1;
            }

            if (-1 ==
                m_objTullettDataInfo.GetTulletFOREXSpotTouchlineRecord(f_nFTCode, f_btExchangeSymbol, objLorvaDexTullettForexTl))
            {
                // this indicates that TL record was not found
                // then fill scrip record now in TL Record
                objLorvaDexTullettForexTl.m_objTickerPlantMsgHeader.m_nSegmentId =
                    objLorvaDexTullettFeedForexScripInf.m_objTickerPlantMsgHeader.m_nSegmentId;
                objLorvaDexTullettForexTl.m_objTickerPlantMsgHeader.m_nInstrumentType =
                    objLorvaDexTullettFeedForexScripInf.m_objTickerPlantMsgHeader.m_nInstrumentType;
                // Only this branch sets the message code, to 1; a stored record found by the
                // lookup keeps the header it already had.
                objLorvaDexTullettForexTl.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
                objLorvaDexTullettForexTl.m_objTickerPlantMsgHeader.m_nMsgLength =
                    objLorvaDexTullettFeedForexScripInf.m_objTickerPlantMsgHeader.m_nMsgLength;
                objLorvaDexTullettForexTl.m_nFTCode =
                    objLorvaDexTullettFeedForexScripInf.m_objTickerPlantTullettScripDetail.m_nFTCode;
                // Both copies move a fixed 21 bytes, so the source and target symbol buffers must
                // each be at least 21 bytes long, or Buffer.BlockCopy throws.
                Buffer.BlockCopy(
                    objLorvaDexTullettFeedForexScripInf.m_objTickerPlantTullettScripDetail.m_btSymbol, 0,
                    objLorvaDexTullettForexTl.m_btSymbol, 0, 21);
                Buffer.BlockCopy(
                    objLorvaDexTullettFeedForexScripInf.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol, 0,
                    objLorvaDexTullettForexTl.m_btExchangeSymbol, 0, 21);
            }

            // Description, ISIN, coupon rate, listing and maturity dates, and tenor are copied
            // from the scrip info on every call, overwriting values in a stored record. Only the
            // header, FT code and symbols depend on whether a record was found. The 101- and
            // 21-byte copies need buffers at least that long.
            Buffer.BlockCopy(
                objLorvaDexTullettFeedForexScripInf.m_objTickerPlantTullettScripDetail.m_btLongDescription, 0,
                objLorvaDexTullettForexTl.m_btDescription, 0, 101);

            // Fill the other table information
            Buffer.BlockCopy(objLorvaDexTullettFeedForexScripInf.m_objTickerPlantTullettScripDetail.m_btISIN,
                      0, objLorvaDexTullettForexTl.m_btISIN, 0,
                      21);
            objLorvaDexTullettForexTl.m_nCouponRate =
                objLorvaDexTullettFeedForexScripInf.m_objTickerPlantTullettScripDetail.m_nCouponRate;
            objLorvaDexTullettForexTl.m_nListingDate =
                objLorvaDexTullettFeedForexScripInf.m_objTickerPlantTullettScripDetail.m_nListingDate;
            objLorvaDexTullettForexTl.m_nMaturityDate =
                objLorvaDexTullettFeedForexScripInf.m_objTickerPlantTullettScripDetail.m_nMaturityDate;
            Buffer.BlockCopy(objLorvaDexTullettFeedForexScripInf.m_objTickerPlantTullettScripDetail.m_btTenor,
                0, objLorvaDexTullettForexTl.m_btTenor, 0, 21);


            // Upcast so that the same object can be handed to any window's ProcessMessage or to
            // ProcessOtherWindowMessages.
            TickerPlant_Common.CGeneralMessage objBroadCastMessage = objLorvaDexTullettForexTl;
            // With a window given, its name is compared with each form's name string in turn. The
            // checks are separate ifs, so a name that matches none of them updates nothing and
            // still returns 0.
            if (null != f_objGeneralUIWindow)
            {
                // A matching window is cast to its form type and given the message with 0 as the
                // second argument. A -1 from it is logged and returned at once.
                if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmMarketDepth.GetMarketDepthString())
                {
                    TickerPlant_UI.CFrmMarketDepth objMktDepth =
                        (TickerPlant_UI.CFrmMarketDepth) f_objGeneralUIWindow;
                    if (-1 ==
                        objMktDepth.ProcessMessage(objBroadCastMessage,
                                                   0))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                                              "ProcessTullettForexSpotTouchLineScrip()",
                                                              "ProcessMessage() for Market Depth Failed.",
                                                              1);
                        return -1;
                    }
                }
                // The remaining checks follow the same pattern for market watch, get quote and the
                // three chart windows; each is reached even after an earlier match.
                if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CfrmMarketWatch.GetMarketWatchString())
                {
                    TickerPlant_UI.CfrmMarketWatch objMktWatch = (TickerPlant_UI.CfrmMarketWatch)
                                                                 f_objGeneralUIWindow;
                    if (-1 ==
                        objMktWatch.ProcessMessage(objBroadCastMessage,
                                                   0))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                                              "ProcessTullettForexSpotTouchLineScrip()",
                                                              "ProcessMessage() for Market Watch Failed.",
                                                              1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmGetQuotes.GetGetQuoteString())
                {
                    TickerPlant_UI.CFrmGetQuotes objGetQuote = (TickerPlant_UI.CFrmGetQuotes)
                                                               f_objGeneralUIWindow;
                    if (-1 ==
                        objGetQuote.ProcessMessage(objBroadCastMessage,
                                                   0))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                                              "ProcessTullettForexSpotTouchLineScrip()",
                                                              "ProcessMessage() for Get Quote Failed.",
                                                              1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmSelectChart.GetSelectChartString())
                {
                    VelviNor.CFrmSelectChart objSelectChart =
                        (VelviNor.CFrmSelectChart)
                        f_objGeneralUIWindow;
                    if (-1 ==
                        objSelectChart.ProcessMessage(objBroadCastMessage,
                                                      0))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                                              "ProcessTullettForexSpotTouchLineScrip()",
                                                              " ProcessMessage() for Normal Chart Failed.",
                                                              1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() ==
                    VelviNor.CFrmPerformanceChart.GetPerformanceChartString())
                {
                    VelviNor.CFrmPerformanceChart objPerfChart =
                        (VelviNor.CFrmPerformanceChart)
                        f_objGeneralUIWindow;
                    if (-1 ==
                        objPerfChart.ProcessMessage(objBroadCastMessage,
                                                    0))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                                              "ProcessTullettForexSpotTouchLineScrip",
                                                              " ProcessMessage() for Performance Chart Failed.",
                                                              1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() ==
                    VelviNor.CFrmCustomIndexChart.GetCustomChartString())
                {
                    VelviNor.CFrmCustomIndexChart objCustChart = (VelviNor.
                                                                               CFrmCustomIndexChart)
                                                                          f_objGeneralUIWindow;
                    if (-1 ==
                        objCustChart.ProcessMessage(objBroadCastMessage,
                                                    0))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                                              "ProcessTullettForexSpotTouchLineScrip",
                                                              " ProcessMessage() for Custom Index Chart Failed.",
                                                              1);
                        return -1;
                    }
                }
            }
            else
            {
                // With no window given, the message goes to ProcessOtherWindowMessages instead,
                // and a -1 from it is logged and returned.
                if (-1 == ProcessOtherWindowMessages(objBroadCastMessage, 0))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                                          "ProcessTullettForexSpotTouchLineScrip()",
                                                          "ProcessOtherWindowMessages() Failed.",
                                                          1);
                    return -1;
                }
            }
            return 0;
        }
        #endregion


        #region Tullett MM Specific Functions
        /// <summary>
        /// It process the Tullett MM Control Secondary Broadcast
        /// CALLED BY FUNCTION:- ProcessBCastRequest()
        /// </summary>
        /// <param name="f_objTullettMMTouchlineArraylist">MM profile requests to be broadcast</param>
        /// <param name="f_nControlBCastType">Control Secondary Broadcast Type</param>
        /// <returns>
        /// 0 on success
        /// -1 on error.
        /// </returns>
        private short ProcessTullettMMCntrlBCast(ArrayList f_objTullettMMTouchlineArraylist,
                                                 short f_nControlBCastType)
        {
            // Returns 0 without sending anything when the privilege check answers 0, as in the
            // other methods in this file.
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41, 3))
            {
                return 0;
            }

            // Items taken from the list so far, used with the list count to find the last item and
            // force the final flush.
            Int32 anTotalItemsInBCastRequestQuery = 0;
            // Records in the current MM message; back to 0 after each flush, which starts a fresh
            // header and array.
            Int32 nTotalItemsInBCastMsg = 0;
            // For an empty list the loop never runs and the method returns 0 without sending.
            int nTotalItemsInBCastRequestQuery = f_objTullettMMTouchlineArraylist.Count;
            short nScripInstancesExist = 0;

            // One message struct is reused for every batch, as in the bond path, with the MM
            // profile request array in place of the bond one.
            TickerPlant_Tullett.tagInfoFeedTullettMMCntrlBCastReqMsg MMCntrlBCastReqMsg =
                new TickerPlant_Tullett.tagInfoFeedTullettMMCntrlBCastReqMsg();

            TickerPlant_Tullett.tagInfoFeedTullettMMProfileReq objProfileReq;
            string strKey;

            // Each element must be a tagInfoFeedTullettMMProfileReq, or the cast below throws
            // InvalidCastException.
            foreach (object oTullettMMObject in f_objTullettMMTouchlineArraylist)
            {
                m_nBCastProcessedItems++;
                objProfileReq = (TickerPlant_Tullett.tagInfoFeedTullettMMProfileReq) oTullettMMObject;

                if (nTotalItemsInBCastMsg == 0)
                {
                    MMCntrlBCastReqMsg.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();
                    // The header takes instrument type 3, the same number the privilege check and
                    // CreateKey use for MM scrips, and message code 10112.
                    MMCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = 3;
                    MMCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = 41;
                    MMCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10112;
                    MMCntrlBCastReqMsg.InfoFeedTullettMMProfileReq =
                        new TickerPlant_Tullett.tagInfoFeedTullettMMProfileReq[50];
                }

                strKey = "";
                // Builds the monitor key from segment 41, type 3, the FT code and the exchange
                // symbol, using the MM touchline key builder.
                if (-1 ==
                    TickerPlant_Tullett.CTullettMMTouchlineDetail.CreateKey(
                        41,
                        3, objProfileReq.FTCode,
                        objProfileReq.ExchangeSymbol, ref strKey))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                                          "ProcessTullettMMCntrlBCast()",
                                                          "CTullettMMTouchlineDetail.CreateKey() Failed.",
                                                          1);
                    return -1;
                }
                // Control type 1 only: a key not yet known for fixed broadcast raises
                // m_nBCastSentForMarketWatch. That counter is shared with the bond methods.
                if (f_nControlBCastType == 1)
                {
                    if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()))
                    {
                        m_nBCastSentForMarketWatch++;
                    }
                }
                // Cleared before each call so that the previous item's result cannot carry over.
                nScripInstancesExist = 0;
                if (-1 ==
                    m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType,
                                                                       1,
                                                                       ref nScripInstancesExist))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                                          "ProcessCCILCALLCntrlBCast()",
                                                          "CheckAndAddScripInstances() Failed.",
                                                          1);
                    return -1;
                }

                // Only scrips with no prior instance are packed. Each packed slot gets a 21-byte
                // symbol buffer, and a longer source symbol makes Buffer.BlockCopy throw.
                if (nScripInstancesExist == 0)
                {
                    MMCntrlBCastReqMsg.InfoFeedTullettMMProfileReq[nTotalItemsInBCastMsg].ExchangeSymbol =
                        new byte[21];
                    MMCntrlBCastReqMsg.InfoFeedTullettMMProfileReq[nTotalItemsInBCastMsg].FTCode =
                        objProfileReq.FTCode;
                    Buffer.BlockCopy(objProfileReq.ExchangeSymbol, 0,
                                     MMCntrlBCastReqMsg.InfoFeedTullettMMProfileReq[nTotalItemsInBCastMsg].ExchangeSymbol
                                         , 0,
                                     objProfileReq.ExchangeSymbol.Length);
                    nTotalItemsInBCastMsg++;
                    m_nBCastSentItems++;
                }

                anTotalItemsInBCastRequestQuery++;
                // Flush at 20 packed records or after the last list item; for 7 new scrips a
                // single message of 7 records is sent.
                if (nTotalItemsInBCastMsg >= 20 ||
                    anTotalItemsInBCastRequestQuery >= nTotalItemsInBCastRequestQuery)
                {
                    if (nTotalItemsInBCastMsg > 0)
                    {
                        MMCntrlBCastReqMsg.NoOfRecords = nTotalItemsInBCastMsg;
                        // Same length rule as the bond messages: the marshalled size with all 50
                        // slots, minus 50 slot sizes, plus the filled ones.
                        MMCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength =
                            Marshal.SizeOf(MMCntrlBCastReqMsg) -
                            (50 *
                             Marshal.SizeOf(MMCntrlBCastReqMsg.InfoFeedTullettMMProfileReq[0])) +
                            (MMCntrlBCastReqMsg.NoOfRecords *
                             Marshal.SizeOf(MMCntrlBCastReqMsg.InfoFeedTullettMMProfileReq[0]));
                        byte[] btBCastRequest = new byte[MMCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(MMCntrlBCastReqMsg, ref btBCastRequest))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                                                  "ProcessTullettMMCntrlBCast()",
                                                                  "ConvertHostMsgToNetworkMsg() Failed.",
                                                                  1);
                            return -1;
                        }

                        int objCommTermCliId = 100;
                        // Sent only while the connection status is 1. If it is not, the batch is
                        // dropped without error; a failed send returns -1.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() && -1 ==
                            SendMessageToCommCliInterface(objCommTermCliId, btBCastRequest, btBCastRequest.Length))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                                                  "ProcessTullettMMCntrlBCast()",
                                                                  "SendMessageToCommCliInterface() Failed.",
                                                                  1);
                            return -1;
                        }
                    }
                    nTotalItemsInBCastMsg = 0;
                }
                // m_nBCastSentItems is the same field the bond methods use, so records sent there
                // also count toward this 100 ms pause.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }
            return 0;
        }

        /// <summary>
        /// It fills the Tullett MM touchline for the scrip and passes it to the windows.
        /// </summary>
        /// <param name="f_objGeneralUIWindow">Window to be updated; null for all other windows</param>
        /// <param name="f_nFTCode">FT code of the scrip</param>
        /// <param name="f_btExchangeSymbol">Exchange symbol of the scrip</param>
        /// <returns>
        /// 0 on success
        /// -1 on error.
        /// </returns>
        private short ProcessTullettMMTouchLineScrip(TickerPlant_UI.IGeneralUIWindow f_objGeneralUIWindow,
                                                     Int32 f_nFTCode, byte[] f_btExchangeSymbol)
        {
            // Same privilege pair as the MM control path. A 0 answer returns success and no window
            // is touched.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41, 3) == 0)
            {
                return 0;
            }

            TickerPlant_Tullett.CTickerPlantTullettMMTouchline objLorvaDexTullettMMTl =
                new TickerPlant_Tullett.CTickerPlantTullettMMTouchline();

            TickerPlant_Tullett.CTickerPlantTullettScripInfo objLorvaDexTullettMMScripInf =
                new TickerPlant_Tullett.CTickerPlantTullettScripInfo();

            // Scrip info is required; on failure the method returns -1 before any touchline is
            // read or any window is updated.
            if (-1 ==
                m_objTullettDataInfo.GetTulletMMScripInfo(f_nFTCode, f_btExchangeSymbol,
                                                          ref objLorvaDexTullettMMScripInf))
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                                      "ProcessTullettMMTouchLineScrip()",
                                                      " GetTulletMMScripInfo() Failed.",
                                                      1);
                return -1;
            }

            // if the TL record was not found, fill the scrip record in the TL record
            if (-1 == m_objTullettDataInfo.GetTulletMMTouchlineRecord(f_nFTCode, f_btExchangeSymbol, objLorvaDexTullettMMTl))
            {
                // No stored MM touchline was found, so header, FT code, symbols and description
                // come from the scrip info, and the message code is set to 2.
                objLorvaDexTullettMMTl.m_objTickerPlantMsgHeader.m_nSegmentId =
                    objLorvaDexTullettMMScripInf.m_objTickerPlantMsgHeader.m_nSegmentId;
                objLorvaDexTullettMMTl.m_objTickerPlantMsgHeader.m_nInstrumentType =
                    objLorvaDexTullettMMScripInf.m_objTickerPlantMsgHeader.m_nInstrumentType;
                objLorvaDexTullettMMTl.m_objTickerPlantMsgHeader.m_nMsgCode = 2;
                objLorvaDexTullettMMTl.m_objTickerPlantMsgHeader.m_nMsgLength =
                    objLorvaDexTullettMMScripInf.m_objTickerPlantMsgHeader.m_nMsgLength;
                objLorvaDexTullettMMTl.m_nFTCode =
                    objLorvaDexTullettMMScripInf.m_objTickerPlantTullettScripDetail.m_nFTCode;
                Buffer.BlockCopy(objLorvaDexTullettMMScripInf.m_objTickerPlantTullettScripDetail.m_btSymbol, 0,
                                 objLorvaDexTullettMMTl.m_btSymbol, 0,
                                 21);
                Buffer.BlockCopy(
                    objLorvaDexTullettMMScripInf.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol, 0,
                    objLorvaDexTullettMMTl.m_btExchangeSymbol, 0,
                    21);
                // The description copied here is copied again below after trimming, so the later
                // copy decides what the touchline holds.
                Buffer.BlockCopy(
                    objLorvaDexTullettMMScripInf.m_objTickerPlantTullettScripDetail.m_btLongDescription, 0,
                    objLorvaDexTullettMMTl.m_btDescription, 0,
                    101);
            }

            // The scrip info's description buffer is passed to RemoveTrailingNullChar before the
            // 101-byte copy. The touchline therefore gets the buffer as that call leaves it,
            // whether or not a stored record was found.
            TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objLorvaDexTullettMMScripInf.m_objTickerPlantTullettScripDetail.m_btLongDescription);
            Buffer.BlockCopy(
                objLorvaDexTullettMMScripInf.m_objTickerPlantTullettScripDetail.m_btLongDescription, 0,
                objLorvaDexTullettMMTl.m_btDescription, 0, 101);

            // Fill the other table information
            Buffer.BlockCopy(objLorvaDexTullettMMScripInf.m_objTickerPlantTullettScripDetail.m_btISIN, 0,
                             objLorvaDexTullettMMTl.m_btISIN, 0,
                             21);
            // Coupon rate, dates, ISIN and tenor are overwritten from the scrip info on every
            // call, as in the forex spot method.
            objLorvaDexTullettMMTl.m_nCouponRate =
                objLorvaDexTullettMMScripInf.m_objTickerPlantTullettScripDetail.m_nCouponRate;
            objLorvaDexTullettMMTl.m_nListingDate =
                objLorvaDexTullettMMScripInf.m_objTickerPlantTullettScripDetail.m_nListingDate;
            objLorvaDexTullettMMTl.m_nMaturityDate =
                objLorvaDexTullettMMScripInf.m_objTickerPlantTullettScripDetail.m_nMaturityDate;
            Buffer.BlockCopy(objLorvaDexTullettMMScripInf.m_objTickerPlantTullettScripDetail.m_btTenor,
                0, objLorvaDexTullettMMTl.m_btTenor, 0, 21);

            TickerPlant_Common.CGeneralMessage objBroadCastMessage = objLorvaDexTullettMMTl;

            // The window name is checked against market watch, get quote and the three chart
            // windows in separate ifs. A name matching none of them updates nothing and returns 0.
            if (null != f_objGeneralUIWindow)
            {
                if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CfrmMarketWatch.GetMarketWatchString())
                {
                    TickerPlant_UI.CfrmMarketWatch objMktWatch = (TickerPlant_UI.CfrmMarketWatch)
                                                                 f_objGeneralUIWindow;
                    if (-1 ==
                        objMktWatch.ProcessMessage(objBroadCastMessage,
                                                   0))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                                              "ProcessTullettMMTouchLineScrip()",
                                                              "ProcessMessage() for Market Watch Failed.",
                                                              1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmGetQuotes.GetGetQuoteString())
                {
                    TickerPlant_UI.CFrmGetQuotes objGetQuote = (TickerPlant_UI.CFrmGetQuotes)
                                                               f_objGeneralUIWindow;
                    if (-1 ==
                        objGetQuote.ProcessMessage(objBroadCastMessage,
                                                   0))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                                              "ProcessTullettMMTouchLineScrip()",
                                                              "ProcessMessage() for Get Quote Failed.",
                                                              1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmSelectChart.GetSelectChartString())
                {
                    VelviNor.CFrmSelectChart objSelectChart =
                        (VelviNor.CFrmSelectChart)
                        f_objGeneralUIWindow;
                    if (-1 ==
                        objSelectChart.ProcessMessage(objBroadCastMessage,
                                                      0))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                                              "ProcessTullettMMTouchLineScrip()",
                                                              " ProcessMessage() for Normal Chart Failed.",
                                                              1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() ==
                    VelviNor.CFrmPerformanceChart.GetPerformanceChartString())
                {
                    VelviNor.CFrmPerformanceChart objPerfChart =
                        (VelviNor.CFrmPerformanceChart)
                        f_objGeneralUIWindow;
                    if (-1 ==
                        objPerfChart.ProcessMessage(objBroadCastMessage,
                                                    0))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                                              "ProcessTullettMMTouchLineScrip",
                                                              " ProcessMessage() for Performance Chart Failed.",
                                                              1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() ==
                    VelviNor.CFrmCustomIndexChart.GetCustomChartString())
                {
                    VelviNor.CFrmCustomIndexChart objCustChart = (VelviNor.
                                                                               CFrmCustomIndexChart)
                                                                          f_objGeneralUIWindow;
                    if (-1 ==
                        objCustChart.ProcessMessage(objBroadCastMessage,
                                                    0))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                                              "ProcessTullettMMTouchLineScrip",
                                                              " ProcessMessage() for Custom Index Chart Failed.",
                                                              1);
                        return -1;
                    }
                }
            }
            else
            {
                // With no window given, the MM touchline goes to ProcessOtherWindowMessages, and a
                // -1 from it is logged and returned.
                if (-1 == ProcessOtherWindowMessages(objBroadCastMessage, 0))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                                          "ProcessTullettForexSpotTouchLineScrip()",
                                                          "ProcessOtherWindowMessages() Failed.",
                                                          1);
                    return -1;
                }
            }
            return 0;
        }
        #endregion
    }
}
