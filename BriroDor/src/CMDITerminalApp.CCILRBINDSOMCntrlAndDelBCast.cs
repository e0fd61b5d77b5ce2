/*
 * Turns lists of instrument profiles or monitor keys into batched add or delete request messages
 * for segment 24. Each batch is converted to network order and sent with collector command 100
 * when the connection is open. Both methods read and update the per-key instance counts in
 * m_objControlBCastMonitor, and those counts decide whether each key's record goes out. The two
 * methods call each other at most one level deep. A market depth add first deletes the key's fixed
 * or current touchline with m_bIsMDAddSent set. A market depth delete re-adds that touchline when
 * fixed or current instances remain. Shared counters throttle sending with a 100 ms pause after
 * every 20 records and track how many keys are held for fixed broadcast.
 */
using System;
using System.Text;
using System.Collections;
using System.Threading;
using System.Runtime.InteropServices;

using System.Windows.Forms ;

using TickerPlant_Common ;
using TickerPlant_Global ;
using TickerPlant_CCIL ;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        //To process the CCIL RBI NDS-OM Control BCast Request
        //**************************************************************************
        public short ProcessCCILRBINDSOMCntrlBCast(ArrayList    f_objCCILRBINDSOMTouchlineProfileData, 
                                                   short        f_nControlBCastType)
        {
            //Exit if user does not have Privileges
            if( 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 1) ) return 0;

            // nTotalIndices counts every input item seen, whether or not it was added.
            // nIndicesCount counts the records placed in the batch being built. A batch is flushed
            // when it holds 20 records or when nTotalIndices reaches nTotalCount.
            int nTotalIndices = 0;
            int nIndicesCount = 0;
            int nTotalCount   = f_objCCILRBINDSOMTouchlineProfileData.Count;

            // One message object is reused for every batch of this call. Its header and record
            // array are rebuilt each time nIndicesCount falls back to 0, so records from a
            // previous batch never leak into the next.
            tagInfoFeedCCILRBINDSOMCntrlBCastReqMsg LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg = new tagInfoFeedCCILRBINDSOMCntrlBCastReqMsg();
            // LsClientTxnId acts as a per-item flag. It is filled by ref from
            // CheckAndAddScripInstances and may be forced to 1 below. Only a value of 0 puts the
            // item's record into the outgoing batch.
            short LsClientTxnId = 0;
            tagInfoFeedCCILRBINDSOMProfileReq LoObjInfoFeedCCILRBINDSOMTouchlineProfileData;
            string LsKey = "";
            CControlBCastDetail LoObjControlBCastDetail;
            int LnInstancesCount = 0;
            ArrayList LoObjCCILRBINDSOMTouchlineProfileDataFixed;
            ArrayList LoObjCCILRBINDSOMTouchlineProfileDataNonFixed;
            CControlBCastDetail LoObjControlBCastMonitorDataForFixedBCast;
            int LnMarketDepthInstancesCount = 0;

            foreach(object loObject in f_objCCILRBINDSOMTouchlineProfileData)
            {
                // This counter is shared with ProcessCCILRBINDSOMDelBcast and with the nested
                // calls between the two methods. The throttle check at the end of the loop
                // therefore sees the progress of the whole broadcast run, not just this list.
                m_nBCastProcessedItems++;

                LoObjInfoFeedCCILRBINDSOMTouchlineProfileData = (tagInfoFeedCCILRBINDSOMProfileReq)loObject;

                // A new batch starts here. This happens on the first item and again after every
                // flush.
                if (nIndicesCount == 0)
                {
                    LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();

                    LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = 1;
                    LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId      = 24;

                    // Market depth requests use the plain profile code. Both fixed and current
                    // touchline requests use the DBL profile code. The delete method adds 1 to
                    // whichever code applies.
                    if(f_nControlBCastType == (short)CONTROL_BCAST.BCAST_FIXED_MARKETDEPTH_OPTIMIZED)
                    {
                        LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode        = (int)COMMSERVINF_CMD.CCIL_RBINDSOM_PROFILE_REQ ;
                    }
                    else
                    {
                        LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode        = (int)COMMSERVINF_CMD.CCIL_RBINDSOM_DBL_PROFILE_REQ ;
                    }

                    // Fifty slots are allocated, but a flush happens at 20 records, so at most the
                    // first 20 slots are ever filled.
                    LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq = new tagInfoFeedCCILRBINDSOMProfileReq[50];
                }

                //Create Key
                //---------------------------------------------------
                LsKey = "" ;
                // The key is built from the same profile fields that ProcessCCILRBINDSOMDelBcast
                // later splits back out on '|'. If key creation fails, the whole call is aborted.
                // Records batched in this call but not yet flushed are then never sent, while
                // earlier batches and monitor changes stand.
                if (CCCILRBINDSOMTouchlineInfo.CreateKey(24, 1, LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.FTCode, LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.ISIN, LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.Instrument, LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.SettlementIndicator, LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.InstrumentShortDescription, LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.MarketType, LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.BookIndicator, LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.SymbolType, ref LsKey) == -1)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                       "ProcessCCILRBINDSOMCntrlBCast()",
                                       "CCCILRBINDSOMTouchlineInfo.CreateKey() Failed.",
                                       1);
                    return -1;
                }

                //Counting the scrips newly sent for Fixed BCast
                if (f_nControlBCastType == (short)CONTROL_BCAST.BCAST_FIXED_OPTIMIZED ||
                    f_nControlBCastType == (short)CONTROL_BCAST.BCAST_FIXED_MARKETDEPTH_OPTIMIZED)
                {
                    // This check runs before CheckAndAddScripInstances registers the new instance.
                    // So the market watch count rises once per key, when the key is first taken
                    // for fixed broadcast, not once per repeated request.
                    if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(LsKey.Trim()) == 0)
                    {
                        m_nBCastSentForMarketWatch++;
                    }
                }

                LsClientTxnId = 0;

                //Handling for Market Depth Control BCast Adding
                if (f_nControlBCastType == (short)CONTROL_BCAST.BCAST_FIXED_MARKETDEPTH_OPTIMIZED)
                {
                    // If the key is already tracked, the first market depth subscription displaces
                    // its touchline. Before the depth instance is added, any existing fixed or
                    // current touchline for the key is deleted on the feed.
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(LsKey.Trim()))
                    {
                        LoObjControlBCastMonitorDataForFixedBCast = (CControlBCastDetail)(m_objControlBCastMonitor.m_objHashControlBCastMonitor[LsKey]);

                        LnInstancesCount = 0;
                        // LnInstancesCount is reused for three counts in turn: market depth
                        // instances, then fixed instances, then non-fixed instances. Each later
                        // read happens only when the earlier count came back zero.
                        LoObjControlBCastMonitorDataForFixedBCast.GetMarketDepthInstancesCount(ref LnInstancesCount);
                        if (LnInstancesCount == 0 && LoObjControlBCastMonitorDataForFixedBCast != null)
                        {
                            LoObjControlBCastMonitorDataForFixedBCast.GetFixedInstancesCount(ref LnInstancesCount);
                            if (LnInstancesCount > 0)
                            {
                                LoObjCCILRBINDSOMTouchlineProfileDataFixed = new ArrayList();
                                LoObjCCILRBINDSOMTouchlineProfileDataFixed.Add(LsKey);

                                // Setting the flag makes ProcessCCILRBINDSOMDelBcast build the
                                // delete record directly and skip CheckAndDeleteScripInstances.
                                // The key's fixed instances therefore stay recorded in the
                                // monitor, so a later market depth delete can find and re-add
                                // them. The flag is cleared right after the call.
                                m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                // The delete is sent as its own batch for this one key. Its return
                                // value is ignored, so a failure there does not stop this add.
                                ProcessCCILRBINDSOMDelBcast(LoObjCCILRBINDSOMTouchlineProfileDataFixed, (short)CONTROL_BCAST.BCAST_FIXED_OPTIMIZED);
                                // The delete path decrements the market watch count when
                                // IsLastInstancesForFixedBCast reports the last instance. With
                                // exactly one fixed instance, this increment restores the count,
                                // because the touchline instance is still held.
                                if (LnInstancesCount == 1)
                                {
                                    m_nBCastSentForMarketWatch++;
                                }
                                m_objControlBCastMonitor.m_bIsMDAddSent = false;
                            }
                            else
                            {
                                // The key has no fixed instances, so its current (non-fixed)
                                // instances are checked instead.
                                LoObjControlBCastMonitorDataForFixedBCast.GetNonFixedInstancesCount(ref LnInstancesCount);
                                if (LnInstancesCount > 0)
                                {
                                    LoObjCCILRBINDSOMTouchlineProfileDataNonFixed = new ArrayList();
                                    LoObjCCILRBINDSOMTouchlineProfileDataNonFixed.Add(LsKey);

                                    m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                    // The delete is sent as CURRENT_OPTIMIZED, so it uses the DBL
                                    // delete code. It also bypasses the fixed-broadcast market
                                    // watch decrement.
                                    ProcessCCILRBINDSOMDelBcast(LoObjCCILRBINDSOMTouchlineProfileDataNonFixed, (short)CONTROL_BCAST.BCAST_CURRENT_OPTIMIZED);
                                    m_objControlBCastMonitor.m_bIsMDAddSent = false;
                                }
                            }
                        }
                    }

                    // Registers the market depth instance. The monitor returns LsClientTxnId by
                    // ref. If it returns 0, the record joins the add batch below.
                    if ((-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(LsKey.Trim(), f_nControlBCastType, 1, ref LsClientTxnId)))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                          "ProcessCCILRBINDSOMCntrlBCast()",
                                          "CheckAndAddScripInstances() Failed.",
                                          1);
                        return -1;
                    }
                }

                //Handling for Control BCast Fixed and Current Optimized
                if (f_nControlBCastType == (short)CONTROL_BCAST.BCAST_FIXED_OPTIMIZED || f_nControlBCastType == (short)CONTROL_BCAST.BCAST_CURRENT_OPTIMIZED)
                {
                    // Fixed and current requests are registered in the monitor first. This happens
                    // even when the add is then suppressed, so the instance stays counted and can
                    // be re-added later.
                    if ((-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(LsKey.Trim(), f_nControlBCastType, 1, ref LsClientTxnId)))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                          "ProcessCCILRBINDSOMCntrlBCast()",
                                          "CheckAndAddScripInstances() Failed.",
                                          1);
                        return -1;
                    }

                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(LsKey.Trim()))
                    {
                        LoObjControlBCastDetail = (CControlBCastDetail)(m_objControlBCastMonitor.m_objHashControlBCastMonitor[LsKey.Trim()]);

                        LnMarketDepthInstancesCount = 0;
                        LoObjControlBCastDetail.GetMarketDepthInstancesCount(ref LnMarketDepthInstancesCount);
                        // While the key has any market depth instances, its touchline add is held
                        // back. The depth subscription already covers the key, and
                        // ProcessCCILRBINDSOMDelBcast re-adds the touchline once the depth is
                        // removed.
                        if (LnMarketDepthInstancesCount > 0)
                        {
                            LsClientTxnId = 1;
                        }

                    }                 
                }

                //For Broadcasting the Adds
                if (LsClientTxnId == 0)
                {
                    // Destination arrays have fixed sizes: 101, 5, 5, 21, 5 and 5 bytes. BlockCopy
                    // copies the source's full length. A longer source field makes it throw
                    // ArgumentException; a shorter one leaves zero bytes after the text.
                    LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[nIndicesCount].ISIN = new byte[101];
                    LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[nIndicesCount].FTCode                     = LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.FTCode  ;
                    LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[nIndicesCount].Instrument                 = new byte[5];
                    LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[nIndicesCount].SettlementIndicator        = new byte[5];
                    LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[nIndicesCount].InstrumentShortDescription = new byte[21];
                    LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[nIndicesCount].MarketType                 = new byte[5];
                    LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[nIndicesCount].BookIndicator              = new byte[5];
                    LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[nIndicesCount].SymbolType                 = LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.SymbolType;

                    Buffer.BlockCopy(LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.ISIN                      , 0, LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[nIndicesCount].ISIN                    , 0, LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.ISIN.Length);
                    Buffer.BlockCopy(LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.Instrument                , 0, LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[nIndicesCount].Instrument              , 0, LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.Instrument.Length);
                    Buffer.BlockCopy(LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.SettlementIndicator       , 0, LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[nIndicesCount].SettlementIndicator     , 0, LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.SettlementIndicator.Length);
                    Buffer.BlockCopy(LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.InstrumentShortDescription, 0, LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[nIndicesCount].InstrumentShortDescription, 0, LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.InstrumentShortDescription.Length);
                    Buffer.BlockCopy(LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.MarketType                , 0, LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[nIndicesCount].MarketType              , 0, LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.MarketType.Length);
                    Buffer.BlockCopy(LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.BookIndicator             , 0, LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[nIndicesCount].BookIndicator           , 0, LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.BookIndicator.Length);

                    // Only records actually added advance the batch position and the throttle
                    // count.
                    nIndicesCount++;
                    m_nBCastSentItems++;
                }

                nTotalIndices++;
                // Example: 45 items, all added, are sent in batches of 20, 20 and 5. The last
                // batch goes out when nTotalIndices reaches 45. A pending partial batch is flushed
                // on the last item even if that item was skipped. If every item is skipped,
                // nothing is sent.
                if (nIndicesCount >= 20 || nTotalIndices >= nTotalCount )
                {
                    if (nIndicesCount > 0)
                    {
                        LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.NoOfRecords = nIndicesCount;

                        // The full struct size includes all 50 record slots. The length subtracts
                        // those 50 and adds back only the filled ones, so the wire message is
                        // header plus NoOfRecords records. With 5 records, the result is the
                        // struct size less 45 record sizes.
                        LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf (new tagInfoFeedCCILRBINDSOMCntrlBCastReqMsg()) -
                                                            ( 50 *
                                                            Marshal.SizeOf(new tagInfoFeedCCILRBINDSOMProfileReq()) ) +
                                                            ( (int)LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedCCILRBINDSOMProfileReq()) ) ;
                        
                        // The buffer is sized to exactly MsgLength. The conversion writes the
                        // header and the filled records into it in network byte order.
                        byte[] LbMsgBuffer = new byte[LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength] ;

                        if (m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg, ref LbMsgBuffer) == -1)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                               "ProcessCCILRBINDSOMCntrlBCast()",
                                               "ConvertHostMsgToNetworkMsg() Failed.",
                                               1);
                            return -1;
                        }

                        // When GetConnectionOpenStatus is not 1, the && short-circuits. The
                        // converted batch is then dropped without an error, and processing goes on
                        // with the next item.
                        int nCollectorCommand = 100;

                        //sending to Collector Interface

                        if ((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) && 
                            (-1 == SendMessageToCommCliInterface(nCollectorCommand, LbMsgBuffer, LbMsgBuffer.Length)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, 
                                              "ProcessCCILRBINDSOMCntrlBCast()", 
                                              "SendMessageToCommCliInterface() Failed.", 
                                              1);
                            return -1;
                        }
                    }

                    // Resetting the position makes the next item start a fresh header and record
                    // array.
                    nIndicesCount = 0;

                }

                // Throttle: while the run still has unprocessed items, the method pauses 100 ms
                // each time 20 records have been sent, then resets the sent count. The final item
                // of the run never pauses.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems)
                {
                    if (m_nBCastSentItems >= 20)
                    {
                        System.Threading.Thread.Sleep(100);
                        m_nBCastSentItems = 0;
                    }
                }

            } //end of for loop

            // Returns 0 both on success and when the user lacks the privilege. A return of -1 can
            // follow earlier batches already sent and monitor counts already changed.
            return 0;
        }//End of Function



        //deletes the ccil info feed data from bcast container
        //**************************************************
        public short ProcessCCILRBINDSOMDelBcast(ArrayList  f_objCCILRBINDSOMArrayList, 
                                                  short     f_nControlBCastType)
        {
            //Exit if the list is not given
            if (f_objCCILRBINDSOMArrayList == null)
            {
                // A null list is logged and rejected with -1 before the privilege check. An empty
                // list falls through and returns 0 without sending anything.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                   "ProcessCCILRBINDSOMDelBcast()",
                                   "ArrayList Evaluation Failed.",
                                   1);
                return -1;
            }

            //Exit if user does not have Privileges
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 1) == 0)
                    return 0; // 0 is returned for outside this function 0 indicate did not send

            // A batch is flushed when LnIndicesCount reaches 20 or when every key has been
            // visited.
            int LnIndicesCount = 0    ;    // No'.of messages sent   
            int LnIndicesProcessed = 0;    //  No' of datas processed            

            int LnRecordCount = 0 ;
            int LnTotalCount = f_objCCILRBINDSOMArrayList.Count ;

            // One message object is reused across batches, exactly as in the add method.
            tagInfoFeedCCILRBINDSOMCntrlBCastReqMsg LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg = new tagInfoFeedCCILRBINDSOMCntrlBCastReqMsg();


            LnIndicesProcessed = 0 ;
            // LnIndicesProcessed indexes the list. It advances once per pass, so it stays equal to
            // LnRecordCount.
            for (LnRecordCount = 0; LnRecordCount < LnTotalCount; LnRecordCount++)
            {
                //Get Keys
                string LsObject = f_objCCILRBINDSOMArrayList[LnIndicesProcessed].ToString();
                // Keys are split on '|'. Fields 2 to 9 are read as feed token, ISIN, instrument,
                // settlement indicator, short description, market type, book indicator and symbol
                // type. A key with fewer than 10 fields throws IndexOutOfRangeException. Field 2
                // must be numeric, and field 9 must be exactly one character.
                string[] LsArKey = LsObject.Split('|');

                m_nBCastProcessedItems++;
                
                //-------------------------------------------------------------------------------------
                if (LnIndicesCount == 0)
                {
                    // The header matches the add message except that the message code is one
                    // higher.
                    LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();

                    LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType   = 1 ;
                    LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId        = 24 ;

                    if(f_nControlBCastType == (short)CONTROL_BCAST.BCAST_FIXED_MARKETDEPTH_OPTIMIZED)
                    {
                        LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode          = (int)COMMSERVINF_CMD.CCIL_RBINDSOM_PROFILE_REQ + 1 ;    // 10051
                    }
                    else
                    {
                        LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode          = (int)COMMSERVINF_CMD.CCIL_RBINDSOM_DBL_PROFILE_REQ + 1 ;  // 10089
                    }
                    LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq  = new tagInfoFeedCCILRBINDSOMProfileReq [50];
                }
                //-------------------------------------------------------------------------------------


                

                //For Checking the count when deletion condition is met
                if(f_nControlBCastType == (short)CONTROL_BCAST.BCAST_FIXED_OPTIMIZED || f_nControlBCastType == (short)CONTROL_BCAST.BCAST_FIXED_MARKETDEPTH_OPTIMIZED)
                {
                    // This runs before the monitor is updated. The market watch count drops only
                    // when this key's last fixed instance is being removed.
                    if(1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(LsObject))
                    {
                        m_nBCastSentForMarketWatch--;
                    }
                }


                //Delete from Control BCast Container.
                short LsClientTxnId = 0;

                // Fixed and current deletes go one of two ways. A normal delete goes through the
                // monitor. A delete raised by a market depth add (m_bIsMDAddSent set) is built
                // directly.
                if (f_nControlBCastType == (short)CONTROL_BCAST.BCAST_FIXED_OPTIMIZED || f_nControlBCastType == (short)CONTROL_BCAST.BCAST_CURRENT_OPTIMIZED)
                {
                    //When BCast Is Not Raised through this class itself.
                    if (m_objControlBCastMonitor.m_bIsMDAddSent != true)
                    {
                        // CheckAndDeleteScripInstances updates the key's instance counts. It
                        // returns by ref LsClientTxnId = 1 when the delete record should go out,
                        // and that record is handled in the shared block below.
                        if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(LsObject, f_nControlBCastType, ref LsClientTxnId))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                               "ProcessCCILRBINDSOMDelBcast()",
                                               " CheckAndDeleteScripInstances() Failed.",
                                               1);
                            return -1;
                        }
                    }
                    //When BCast Is Raised through this class itself. 
                    //For Market Depth Order Book Delete Broadcast Is Handled Here
                    else
                    {
                        //collecting the messages for each request of packet
                        int nFeedToken = Convert.ToInt32(LsArKey[2]);
                        // Raised by a market depth add: the delete record is filled and the
                        // touchline data removed here, and the monitor's counts are left
                        // untouched. LsClientTxnId stays 0, so the shared block below does not add
                        // the record a second time.
                        byte[] LbISIN = System.Text.Encoding.ASCII.GetBytes(LsArKey[3]);
                        byte[] LbInstrument = System.Text.Encoding.ASCII.GetBytes(LsArKey[4]);
                        byte[] LbSettlementIndicator = System.Text.Encoding.ASCII.GetBytes(LsArKey[5]);
                        byte[] LbInstrumentShortDescription = System.Text.Encoding.ASCII.GetBytes(LsArKey[6]);
                        byte[] LbMarketType = System.Text.Encoding.ASCII.GetBytes(LsArKey[7]);
                        byte[] LbBookIndicator = System.Text.Encoding.ASCII.GetBytes(LsArKey[8]);
                        // Convert.ToChar(string) throws unless field 9 is exactly one character.
                        // The character's code becomes the symbol type byte.
                        byte LbSymbolType = Convert.ToByte(Convert.ToChar(LsArKey[9]));

                        // The slot sizes match the add method: 101, 5, 5, 21, 5 and 5 bytes. A
                        // longer field value makes BlockCopy throw.
                        LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[LnIndicesCount].ISIN = new byte[101];
                        Buffer.BlockCopy(LbISIN, 0, LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[LnIndicesCount].ISIN, 0, LbISIN.Length);

                        LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[LnIndicesCount].Instrument = new byte[5];
                        Buffer.BlockCopy(LbInstrument, 0, LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[LnIndicesCount].Instrument, 0, LbInstrument.Length);

                        LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[LnIndicesCount].SettlementIndicator = new byte[5];
                        Buffer.BlockCopy(LbSettlementIndicator, 0, LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[LnIndicesCount].SettlementIndicator, 0, LbSettlementIndicator.Length);

                        LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[LnIndicesCount].InstrumentShortDescription = new byte[21];
                        Buffer.BlockCopy(LbInstrumentShortDescription, 0, LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[LnIndicesCount].InstrumentShortDescription, 0, LbInstrumentShortDescription.Length);

                        LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[LnIndicesCount].MarketType = new byte[5];
                        Buffer.BlockCopy(LbMarketType, 0, LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[LnIndicesCount].MarketType, 0, LbMarketType.Length);

                        LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[LnIndicesCount].BookIndicator = new byte[5];
                        Buffer.BlockCopy(LbBookIndicator, 0, LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[LnIndicesCount].BookIndicator, 0, LbBookIndicator.Length);

                        LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[LnIndicesCount].SymbolType = LbSymbolType;
                        //-------------------------------------------------------------------------------------

                        LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[LnIndicesCount].FTCode = nFeedToken;


                        //removing the touchline data
                        m_objCCILDataInfo.DeleteCCILRBINDSOMTouchlineInfo(nFeedToken, LbISIN, LbInstrument, LbSettlementIndicator, LbInstrumentShortDescription, LbMarketType, LbBookIndicator, LbSymbolType);

                        // The record counts toward the batch flush and the throttle just like the
                        // shared path.
                        LnIndicesCount++;
                        m_nBCastSentItems++;
                    }
                }
                else if (f_nControlBCastType == (int)CONTROL_BCAST.BCAST_FIXED_MARKETDEPTH_OPTIMIZED)
                {
                    // A market depth key that the monitor does not track is skipped: nothing is
                    // deleted or sent for it. It still counts as processed toward the flush.
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(LsObject))
                    {
                        if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(LsObject, f_nControlBCastType, ref LsClientTxnId))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                               "ProcessCCILRBINDSOMDelBcast()",
                                               " CheckAndDeleteScripInstances() Failed.",
                                               1);
                            return -1;
                        }


                        //Start For Broadcasting the Adds, On Removal of a Depth from the Marketdepth View.
                        CControlBCastDetail LoObjControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[LsObject];
                        // LnFixedInstancesCount is reused below for the non-fixed count when no
                        // fixed instances remain.
                        int LnFixedInstancesCount = 0;
                        // When LsClientTxnId is 1, the depth delete for the key goes out. Before
                        // that, the touchline the depth subscription displaced is re-added if
                        // fixed or current instances remain. The detail is read after the delete
                        // and may be null.
                        if (LsClientTxnId == 1 && LoObjControlBCastDetail != null)
                        {
                            // m_nTotalCount is a local variable despite its prefix. It and
                            // LnInstancesCount hold the counts saved before the nested add.
                            int m_nTotalCount = 0;
                            int LnInstancesCount = 0;

                            LoObjControlBCastDetail.GetFixedInstancesCount(ref LnFixedInstancesCount);
                            if (LnFixedInstancesCount > 0)
                            {
                                // A one-item profile list is rebuilt from the key's fields so
                                // ProcessCCILRBINDSOMCntrlBCast can re-add the touchline.
                                ArrayList   LoObjCCILRBINDSOMTouchlineProfileDataFixed = new ArrayList();
                                tagInfoFeedCCILRBINDSOMProfileReq LoObjInfoFeedCCILRBINDSOMTouchlineProfileData = new tagInfoFeedCCILRBINDSOMProfileReq();

                                string[] LsArKeyFixed = LsObject.Split('|');
                                int nFeedTokenFixed = Convert.ToInt32(LsArKeyFixed[2]);
                                byte[] LbISINFixed = System.Text.Encoding.ASCII.GetBytes(LsArKeyFixed[3]);
                                byte[] LbInstrumentFixed = System.Text.Encoding.ASCII.GetBytes(LsArKeyFixed[4]);
                                byte[] LbSettlementIndicatorFixed = System.Text.Encoding.ASCII.GetBytes(LsArKeyFixed[5]);
                                byte[] LbInstrumentShortDescriptionFixed = System.Text.Encoding.ASCII.GetBytes(LsArKeyFixed[6]);
                                byte[] LbMarketTypeFixed = System.Text.Encoding.ASCII.GetBytes(LsArKeyFixed[7]);
                                byte[] LbBookIndicatorFixed = System.Text.Encoding.ASCII.GetBytes(LsArKeyFixed[8]);
                                byte LbSymbolTypeFixed = Convert.ToByte(Convert.ToChar(LsArKeyFixed[9]));

                                LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.ISIN = new byte[101];
                                Buffer.BlockCopy(LbISINFixed, 0, LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.ISIN, 0, LbISINFixed.Length);

                                LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.Instrument = new byte[5];
                                Buffer.BlockCopy(LbInstrumentFixed, 0, LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.Instrument, 0, LbInstrumentFixed.Length);

                                LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.SettlementIndicator = new byte[5];
                                Buffer.BlockCopy(LbSettlementIndicatorFixed, 0, LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.SettlementIndicator, 0, LbSettlementIndicatorFixed.Length);

                                LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.InstrumentShortDescription = new byte[21];
                                Buffer.BlockCopy(LbInstrumentShortDescriptionFixed, 0, LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.InstrumentShortDescription, 0, LbInstrumentShortDescriptionFixed.Length);

                                LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.MarketType = new byte[5];
                                Buffer.BlockCopy(LbMarketTypeFixed, 0, LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.MarketType, 0, LbMarketTypeFixed.Length);

                                LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.BookIndicator = new byte[5];
                                Buffer.BlockCopy(LbBookIndicatorFixed, 0, LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.BookIndicator, 0, LbBookIndicatorFixed.Length);

                                LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.SymbolType = LbSymbolTypeFixed;
                                LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.FTCode = nFeedTokenFixed;

                                LoObjCCILRBINDSOMTouchlineProfileDataFixed.Add(LoObjInfoFeedCCILRBINDSOMTouchlineProfileData);

                                // The key's counts are saved here and written back by
                                // UpdateInstanceCount after the nested add. This way the nested
                                // CheckAndAddScripInstances call leaves the instance counts as
                                // they were.
                                m_objControlBCastMonitor.GetInstanceCount(LsObject, ref m_nTotalCount, ref LnInstancesCount);

                                // The nested add sends its single record in its own message,
                                // before this method's delete batch is flushed. Its return value
                                // is ignored. It holds the add back if the detail still reports
                                // market depth instances.
                                ProcessCCILRBINDSOMCntrlBCast(LoObjCCILRBINDSOMTouchlineProfileDataFixed,(int)CONTROL_BCAST.BCAST_FIXED_OPTIMIZED);

                                // Reverses the market watch increment the nested fixed add may
                                // have made. The fixed touchline instances were already counted
                                // before the depth was added.
                                m_nBCastSentForMarketWatch--;

                                m_objControlBCastMonitor.UpdateInstanceCount(LsObject, m_nTotalCount, LnInstancesCount);
                            }
                            else
                            {
                                // With no fixed instances, non-fixed ones are re-added as
                                // CURRENT_OPTIMIZED. The market watch count is left alone in that
                                // case.
                                LoObjControlBCastDetail.GetNonFixedInstancesCount(ref LnFixedInstancesCount);
                                if (LnFixedInstancesCount > 0)
                                {
                                    ArrayList   LoObjCCILRBINDSOMTouchlineProfileDataNonFixed = new ArrayList();
                                    tagInfoFeedCCILRBINDSOMProfileReq LoObjInfoFeedCCILRBINDSOMTouchlineProfileData = new tagInfoFeedCCILRBINDSOMProfileReq();

                                    string[] LsArKeyNonFixed = LsObject.Split('|');
                                    int nFeedTokenNonFixed = Convert.ToInt32(LsArKeyNonFixed[2]);
                                    byte[] LbISINNonFixed = System.Text.Encoding.ASCII.GetBytes(LsArKeyNonFixed[3]);
                                    byte[] LbInstrumentNonFixed = System.Text.Encoding.ASCII.GetBytes(LsArKeyNonFixed[4]);
                                    byte[] LbSettlementIndicatorNonFixed = System.Text.Encoding.ASCII.GetBytes(LsArKeyNonFixed[5]);
                                    byte[] LbInstrumentShortDescriptionNonFixed = System.Text.Encoding.ASCII.GetBytes(LsArKeyNonFixed[6]);
                                    byte[] LbMarketTypeNonFixed = System.Text.Encoding.ASCII.GetBytes(LsArKeyNonFixed[7]);
                                    byte[] LbBookIndicatorNonFixed = System.Text.Encoding.ASCII.GetBytes(LsArKeyNonFixed[8]);
                                    byte LbSymbolTypeNonFixed = Convert.ToByte(Convert.ToChar(LsArKeyNonFixed[9]));

                                    LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.ISIN = new byte[101];
                                    Buffer.BlockCopy(LbISINNonFixed, 0, LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.ISIN, 0, LbISINNonFixed.Length);

                                    LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.Instrument = new byte[5];
                                    Buffer.BlockCopy(LbInstrumentNonFixed, 0, LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.Instrument, 0, LbInstrumentNonFixed.Length);

                                    LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.SettlementIndicator = new byte[5];
                                    Buffer.BlockCopy(LbSettlementIndicatorNonFixed, 0, LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.SettlementIndicator, 0, LbSettlementIndicatorNonFixed.Length);

                                    LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.InstrumentShortDescription = new byte[21];
                                    Buffer.BlockCopy(LbInstrumentShortDescriptionNonFixed, 0, LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.InstrumentShortDescription, 0, LbInstrumentShortDescriptionNonFixed.Length);

                                    LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.MarketType = new byte[5];
                                    Buffer.BlockCopy(LbMarketTypeNonFixed, 0, LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.MarketType, 0, LbMarketTypeNonFixed.Length);

                                    LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.BookIndicator = new byte[5];
                                    Buffer.BlockCopy(LbBookIndicatorNonFixed, 0, LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.BookIndicator, 0, LbBookIndicatorNonFixed.Length);

                                    LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.SymbolType = LbSymbolTypeNonFixed;
                                    LoObjInfoFeedCCILRBINDSOMTouchlineProfileData.FTCode = nFeedTokenNonFixed;

                                    LoObjCCILRBINDSOMTouchlineProfileDataNonFixed.Add(LoObjInfoFeedCCILRBINDSOMTouchlineProfileData);

                                    m_objControlBCastMonitor.GetInstanceCount(LsObject, ref m_nTotalCount, ref LnInstancesCount);

                                    ProcessCCILRBINDSOMCntrlBCast(LoObjCCILRBINDSOMTouchlineProfileDataNonFixed,(int)CONTROL_BCAST.BCAST_CURRENT_OPTIMIZED);

                                    // Restores the counts saved before the nested current add.
                                    m_objControlBCastMonitor.UpdateInstanceCount(LsObject, m_nTotalCount, LnInstancesCount);
                                }
                            }                   
                        }
                        //End For Broadcasting the Adds, On Removal of a Depth from the Marketdepth View.
                    }
                }

                // Common delete path, used by both monitor-driven branches. A record is added and
                // the local touchline data is removed only when the monitor returned 1.
                if (LsClientTxnId == 1)
                {
                    //collecting the messages for each request of packet
                    int nFeedToken = Convert.ToInt32(LsArKey[2]);
                    // The fields are re-parsed from the same split key, with the same
                    // preconditions on field count and format.
                    byte[] LbISIN = System.Text.Encoding.ASCII.GetBytes(LsArKey[3]);
                    byte[] LbInstrument = System.Text.Encoding.ASCII.GetBytes(LsArKey[4]);
                    byte[] LbSettlementIndicator = System.Text.Encoding.ASCII.GetBytes(LsArKey[5]);
                    byte[] LbInstrumentShortDescription = System.Text.Encoding.ASCII.GetBytes(LsArKey[6]);
                    byte[] LbMarketType = System.Text.Encoding.ASCII.GetBytes(LsArKey[7]);
                    byte[] LbBookIndicator = System.Text.Encoding.ASCII.GetBytes(LsArKey[8]);
                    byte LbSymbolType = Convert.ToByte(Convert.ToChar(LsArKey[9]));

                    LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[LnIndicesCount].ISIN = new byte[101];
                    Buffer.BlockCopy(LbISIN, 0, LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[LnIndicesCount].ISIN, 0, LbISIN.Length);

                    LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[LnIndicesCount].Instrument = new byte[5];
                    Buffer.BlockCopy(LbInstrument, 0, LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[LnIndicesCount].Instrument, 0, LbInstrument.Length);

                    LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[LnIndicesCount].SettlementIndicator = new byte[5];
                    Buffer.BlockCopy(LbSettlementIndicator, 0, LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[LnIndicesCount].SettlementIndicator, 0, LbSettlementIndicator.Length);

                    LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[LnIndicesCount].InstrumentShortDescription = new byte[21];
                    Buffer.BlockCopy(LbInstrumentShortDescription, 0, LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[LnIndicesCount].InstrumentShortDescription, 0, LbInstrumentShortDescription.Length);

                    LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[LnIndicesCount].MarketType = new byte[5];
                    Buffer.BlockCopy(LbMarketType, 0, LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[LnIndicesCount].MarketType, 0, LbMarketType.Length);

                    LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[LnIndicesCount].BookIndicator = new byte[5];
                    Buffer.BlockCopy(LbBookIndicator, 0, LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[LnIndicesCount].BookIndicator, 0, LbBookIndicator.Length);

                    LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[LnIndicesCount].SymbolType = LbSymbolType;

                    //-------------------------------------------------------------------------
                    LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[LnIndicesCount].FTCode = nFeedToken;


                    //removing the touchline data
                    m_objCCILDataInfo.DeleteCCILRBINDSOMTouchlineInfo(nFeedToken, LbISIN, LbInstrument, LbSettlementIndicator, LbInstrumentShortDescription, LbMarketType, LbBookIndicator, LbSymbolType);


                    // The record advances the batch position and the throttle count.
                    LnIndicesCount++;
                    m_nBCastSentItems++;
                }

                LnIndicesProcessed++;
                // Same batching rule as the add method: flush at 20 records or after the last key.
                // A trailing partial batch is sent, and a batch with no records is skipped.
                if (LnIndicesCount >= 20 || LnIndicesProcessed >= LnTotalCount)
                {
                    if (LnIndicesCount > 0)
                    {
                        //message data is converted from host byte order to network byte order
                        LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.NoOfRecords = LnIndicesCount;
                        // The length covers the header plus only the filled records. The same
                        // formula is used in the add method.
                        LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(new tagInfoFeedCCILRBINDSOMCntrlBCastReqMsg()) -
                                                             (50 * Marshal.SizeOf(new tagInfoFeedCCILRBINDSOMProfileReq())) +
                                                             (int)(LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedCCILRBINDSOMProfileReq()));

                        // The buffer is sized to exactly MsgLength for the network-order
                        // conversion.
                        byte[] LbMsgBuffer = new byte[LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                        if (m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(LoObjInfoFeedCCILRBINDSOMCntrlBCastReqMsg, ref LbMsgBuffer) == -1)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                               "ProcessCCILRBINDSOMDelBcast()",
                                               "ConvertHostMsgToNetworkMsg() Failed.",
                                               1);
                            return -1;
                        }


                        //sending to Collector Interface
                        int nCollectorCommand = 100;

                        // If the connection is not open, the && short-circuits and the delete
                        // batch is dropped silently. Touchline data removed above stays removed.
                        if ((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) &&
                            (-1 == SendMessageToCommCliInterface(nCollectorCommand,
                                                                 LbMsgBuffer,
                                                                 LbMsgBuffer.Length)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                              "ProcessCCILRBINDSOMDelBcast()",
                                              "SendMessageToCommCliInterface() Failed.",
                                              1);
                            return -1;
                        }
                    }

                    // The next key starts a new header and a fresh record array.
                    LnIndicesCount = 0;
                    //-------------------------------------

                }

                //Inner For Slowing Down Speed For Bcasting
                //---------------------------------------------------------
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems)
                {
                    // Pauses 100 ms after every 20 records sent while the run still has
                    // unprocessed items. This uses the same shared counters as the add method.
                    if (m_nBCastSentItems >= 20)
                    {
                        System.Threading.Thread.Sleep(100);
                        m_nBCastSentItems = 0;
                    }
                }
                //---------------------------------------------------------
            }//end of for loop
            // Returns 0 once every key has been visited, including keys for which nothing was
            // sent.
            return 0;

        }//End of Function

    }//end of class
}//end of Namespace
