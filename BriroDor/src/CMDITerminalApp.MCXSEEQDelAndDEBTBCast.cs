/*
 * Turns batches of MCX SE scrip keys into control broadcast request messages for the feed
 * connection, and pushes debt-segment touchline snapshots to terminal windows. The equity delete
 * routine and the debt control routine both walk their input and ask m_objControlBCastMonitor,
 * scrip by scrip, whether a record belongs on the wire. They pack up to 20 records into a fixed
 * 50-slot request struct, convert it to network form and send it with id 100 when the connection
 * reports open. Both share the progress counters m_nBCastProcessedItems, m_nBCastSentItems,
 * m_nBCastTotalItemsToBeProcess and m_nBCastSentForMarketWatch, and the key set
 * m_objHashAppliedBCastKeys. Both can call other control broadcast routines with one-key lists,
 * with the monitor flag m_bIsMDAddSent marking some of those nested calls. The touchline routine
 * builds a CGeneralMessage from stored scrip and touchline data and hands it to the window whose
 * name matches, or to the general handler when no window is given.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Collections;
using System.Runtime.InteropServices;
using System.Threading;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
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
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;


namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        #region Constants
        #endregion

        #region Private Member Variables        


        #endregion        

        #region MCXSEEQ Broadcasts
        /// <summary>
        /// Sends equity control broadcast requests for keys made of '|'-separated fields, using
        /// message code 10273 for type 3 and 10275 otherwise. For types 1 and 2 the monitor's
        /// CheckAndDeleteScripInstances decides per key, unless m_bIsMDAddSent is set. Type 3 acts
        /// only on keys the monitor already tracks. Returns -1 on a null list or on any failed
        /// monitor, conversion or send step, and 0 otherwise, including when the privilege check
        /// refuses.
        /// </summary>
        private Int16 ProcessMCXSEEQDelBCastRequest(ArrayList f_objMCXSEEQArrayList, Int16 f_nControlBCastType)
        {
            // A null list is an error. An empty list is not: it runs no iterations and returns 0
            // with nothing sent.
            if (null == f_objMCXSEEQArrayList)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEEQDelBCastRequest()", "ArrayList Evaluation Failed.",1);
                return -1;
            }
            // The privilege pair (34, 3) matches the segment and instrument values written into
            // the header below; a refusal is reported as success with nothing sent.
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 3))
            {                
                return 0;
            }

            // i counts loop passes and j indexes the list; both advance once per pass so they stay
            // equal, and j also drives the end-of-list flush test.
            int i = 0;
            int j = 0;
            // nCount is the number of records packed into the current request; it returns to 0
            // after each flush so the next pass builds a new header.
            int nCount = 0;
            int nArrayListSize;

            // Holds at most one profile entry, for the current key, to be passed to
            // ProcessMCXSEEQCntrlBCast at the end of the pass.
            ArrayList objMCXSEEQTouchlineProfileDataFNO;
            objMCXSEEQTouchlineProfileDataFNO = new ArrayList();

            // Set by the monitor through a ref argument; a value of 1 puts this key's record into
            // the outgoing request.
            Int16 nDisplaySymbol = 0;
            // 0 means nothing to re-submit, 1 a fixed-instance re-submit, 2 a non-fixed one.
            Int16 nFNODeleteBCastFlag = 0;

            tagInfoFeedMCXSEEQCntrlBCastReqMsg objMCXSEEQTouchlineProfileReq = new tagInfoFeedMCXSEEQCntrlBCastReqMsg();

            nArrayListSize = f_objMCXSEEQArrayList.Count;

            for (i = 0; i < nArrayListSize; i++)
            {
                // The key needs at least five '|'-separated fields. Field 2 must parse as an
                // integer or Convert.ToInt32 throws, and field 4 supplies the series bytes.
                string pstrUnProcessedKey = f_objMCXSEEQArrayList[j].ToString();
                string strFinalKey = pstrUnProcessedKey;
                string[] strArrData = strFinalKey.Split('|');

                // Counted before any filtering, so keys that send nothing still advance the shared
                // progress used by the throttle test.
                m_nBCastProcessedItems++;

                // A new header and a fresh 50-slot record array are built at the start and after
                // every flush; at most 20 slots are filled because the batch flushes at 20.
                if (0 == nCount)
                {
                    objMCXSEEQTouchlineProfileReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    objMCXSEEQTouchlineProfileReq.InfoFeedMsgHeader.InstrumentType = 3;
                    objMCXSEEQTouchlineProfileReq.InfoFeedMsgHeader.SegmentId = 34; //MCXSE
                    if (3 == f_nControlBCastType)
                    {
                        objMCXSEEQTouchlineProfileReq.InfoFeedMsgHeader.MsgCode = 10273;  //CNTCBCASTREQ
                    }
                    else
                    {
                        objMCXSEEQTouchlineProfileReq.InfoFeedMsgHeader.MsgCode = 10275;  //DELCBCASTREQ
                    }
                    objMCXSEEQTouchlineProfileReq.MCXSEEQProfileReq = new tagInfoFeedMCXSEEQProfileReq[50];
                }

                // For types 1 and 3, a key reported as having its last fixed instance lowers the
                // market watch broadcast count by one.
                if (1 == f_nControlBCastType || 3 == f_nControlBCastType)
                {
                    if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(pstrUnProcessedKey))
                    {
                        m_nBCastSentForMarketWatch--;
                    }
                }

                // Reset on every pass so a value left over from the previous key cannot trigger
                // the record block near the end of the loop.
                nDisplaySymbol = 0;
                if (f_nControlBCastType == 1 || f_nControlBCastType == 2)
                {
                    // With the flag false the monitor decides through nDisplaySymbol. With it
                    // true, the record is written and counted directly, and nDisplaySymbol stays
                    // 0, so the later block does not add the same key again.
                    if (false == m_objControlBCastMonitor.m_bIsMDAddSent)
                    {
                        if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(pstrUnProcessedKey,
                                                                                      f_nControlBCastType,
                                                                                       ref nDisplaySymbol))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEEQDelBCastRequest()",
                                               " CheckAndDeleteScripInstances() Failed.", 1);
                            return -1;
                        }
                    }
                    else
                    {
                        // Market type is fixed at 2 for every record in this routine.
                        int FT   = Convert.ToInt32(strArrData[2]);
                        Int16 MT = 2;
                        byte[] series = new byte[3];
                        // Only the first two series bytes reach the 3-byte wire field, so the
                        // series text needs at least two ASCII characters or BlockCopy throws.
                        series = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);                                

                        objMCXSEEQTouchlineProfileReq.MCXSEEQProfileReq[nCount].Series = new byte[3];
                        objMCXSEEQTouchlineProfileReq.MCXSEEQProfileReq[nCount].FTCode = FT;
                        objMCXSEEQTouchlineProfileReq.MCXSEEQProfileReq[nCount].MarketType = MT;
                        Buffer.BlockCopy(series, 0, objMCXSEEQTouchlineProfileReq.MCXSEEQProfileReq[nCount].Series, 0, 2);

                        int nRetValTouchline = -1;
                        // Drops the stored touchline and additional records for the scrip, looked
                        // up by FT code, series bytes and market type.
                        nRetValTouchline = m_objMCXSEDataInfo.DeleteMCXSEEQTouchlineInfo(FT, series, MT);

                        int nRetValAdditional = -1;
                        nRetValAdditional = m_objMCXSEDataInfo.DeleteMCXSEEQAdditionalInfo(FT, series, MT);

                        // The record sits in slot nCount, so the increment must come after the
                        // slot writes.
                        nCount++;//record count

                        m_nBCastSentItems++;
                    }
                }
                else if ((3 == f_nControlBCastType) &&
                    m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(pstrUnProcessedKey))
                {
                    // Only keys already in the monitor table reach this branch; untracked type 3
                    // keys keep nDisplaySymbol at 0 and send nothing.
                    if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(pstrUnProcessedKey,
                                                                                  f_nControlBCastType,
                                                                                  ref nDisplaySymbol))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEEQDelBCastRequest()",
                                           " CheckAndDeleteScripInstances() Failed.", 1);
                        return -1;
                    }

                    CControlBCastDetail objControlBCastDetail;

                    objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[pstrUnProcessedKey];

                    int nCallMDCount = 0;
                    // When the key is to be shown, remaining fixed instances take priority over
                    // non-fixed ones in choosing what to re-submit. If neither count is positive,
                    // only the deletion record is sent.
                    if (1 == nDisplaySymbol && null != objControlBCastDetail)
                    {
                        objControlBCastDetail.GetFixedInstancesCount(ref nCallMDCount);
                        if (nCallMDCount > 0)
                        {
                            // Slot nCount is written here without advancing nCount; the
                            // nDisplaySymbol block after this branch writes the same values into
                            // that slot and then advances it.
                            tagInfoFeedMCXSEEQProfileReq objMCXSEEQTouchlineProfileReqFNO = new tagInfoFeedMCXSEEQProfileReq();

                            string[] strArrDataNse = pstrUnProcessedKey.Split('|');
                            int FT   = Convert.ToInt32(strArrData[2]);
                            Int16 MT = 2;
                            byte[] inst = new byte[3];
                            inst = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);

                            objMCXSEEQTouchlineProfileReq.MCXSEEQProfileReq[nCount].Series = new byte[3];
                            objMCXSEEQTouchlineProfileReq.MCXSEEQProfileReq[nCount].FTCode = FT;
                            objMCXSEEQTouchlineProfileReq.MCXSEEQProfileReq[nCount].MarketType = MT;
                            Buffer.BlockCopy(inst, 0, objMCXSEEQTouchlineProfileReq.MCXSEEQProfileReq[nCount].Series, 0, 2);

                            objMCXSEEQTouchlineProfileReqFNO.FTCode = FT;
                            objMCXSEEQTouchlineProfileReqFNO.MarketType = MT;
                            objMCXSEEQTouchlineProfileReqFNO.Series = new byte[3];
                            // Unlike the 2-byte wire copy, the whole series array is copied here,
                            // so its length must not exceed the 3 bytes allocated.
                            Buffer.BlockCopy(inst, 0, objMCXSEEQTouchlineProfileReqFNO.Series, 0, inst.Length);
                            objMCXSEEQTouchlineProfileDataFNO.Add(objMCXSEEQTouchlineProfileReqFNO);

                            // Flag 1 makes the loop-end block re-submit with type 1 and also lower
                            // the market watch count.
                            nFNODeleteBCastFlag = 1;

                            // Checked first so a key already recorded is not added a second time.
                            if (false == m_objHashAppliedBCastKeys.ContainsKey(pstrUnProcessedKey)) 
                            {
                                m_objHashAppliedBCastKeys.Add(pstrUnProcessedKey, pstrUnProcessedKey); 
                            }
                        }
                        else
                        {
                            // Only reached when no fixed instances remain; the same count variable
                            // is reused for the non-fixed count.
                            objControlBCastDetail.GetNonFixedInstancesCount(ref nCallMDCount);
                            if (nCallMDCount>0)
                            {
                                tagInfoFeedMCXSEEQProfileReq objMCXSEEQTouchlineProfileReqFNO = new tagInfoFeedMCXSEEQProfileReq();

                                string[] strArrDataNse = pstrUnProcessedKey.Split('|');
                                int FT   = Convert.ToInt32(strArrData[2]);
                                Int16 MT = 2;
                                byte[] inst = new byte[3];
                                inst = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);

                                objMCXSEEQTouchlineProfileReq.MCXSEEQProfileReq[nCount].Series = new byte[3];
                                objMCXSEEQTouchlineProfileReq.MCXSEEQProfileReq[nCount].FTCode = FT;
                                objMCXSEEQTouchlineProfileReq.MCXSEEQProfileReq[nCount].MarketType = MT;
                                Buffer.BlockCopy(inst, 0, objMCXSEEQTouchlineProfileReq.MCXSEEQProfileReq[nCount].Series, 0, 2);

                                objMCXSEEQTouchlineProfileReqFNO.FTCode = FT;
                                objMCXSEEQTouchlineProfileReqFNO.MarketType = MT;
                                objMCXSEEQTouchlineProfileReqFNO.Series = new byte[3];
                                Buffer.BlockCopy(inst, 0, objMCXSEEQTouchlineProfileReqFNO.Series, 0, inst.Length);
                                objMCXSEEQTouchlineProfileDataFNO.Add(objMCXSEEQTouchlineProfileReqFNO);

                                // Flag 2 re-submits with type 2 and leaves the market watch count
                                // unchanged.
                                nFNODeleteBCastFlag = 2;

                                if (false == m_objHashAppliedBCastKeys.ContainsKey(pstrUnProcessedKey))
                                {
                                    m_objHashAppliedBCastKeys.Add(pstrUnProcessedKey, pstrUnProcessedKey);
                                }
                            }
                        }
                    }
                }
                // Covers the monitor-driven paths: types 1 and 2 without m_bIsMDAddSent, and
                // tracked type 3 keys. A display value of 1 fills slot nCount, deletes the cached
                // data and counts the record as sent.
                if (1 == nDisplaySymbol)
                {
                    int FT   = Convert.ToInt32(strArrData[2]);
                    Int16 MT = 2;
                    byte[] series = new byte[3];
                    series = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);                        

                    objMCXSEEQTouchlineProfileReq.MCXSEEQProfileReq[nCount].Series = new byte[3];
                    objMCXSEEQTouchlineProfileReq.MCXSEEQProfileReq[nCount].FTCode = FT;
                    objMCXSEEQTouchlineProfileReq.MCXSEEQProfileReq[nCount].MarketType = MT;
                    Buffer.BlockCopy(series, 0, objMCXSEEQTouchlineProfileReq.MCXSEEQProfileReq[nCount].Series, 0, 2);

                    int nRetValTouchline = -1;
                    nRetValTouchline = m_objMCXSEDataInfo.DeleteMCXSEEQTouchlineInfo(FT, series, MT);

                    int nRetValAdditional = -1;
                    nRetValAdditional = m_objMCXSEDataInfo.DeleteMCXSEEQAdditionalInfo(FT, series, MT);

                    nCount++;//record count
                                          
                    m_nBCastSentItems++;
                }
                // j now points past the current key, so j >= nArrayListSize marks the last pass.
                j++;

                // A batch is sent once 20 records are packed or on the last key. For 45 keys that
                // all produce records, requests of 20, 20 and 5 records go out.
                if (nCount >= 20 || j >= nArrayListSize)
                {
                    // A batch with no records sends nothing, but nCount is still reset below.
                    if (nCount > 0)
                    {
                        // NoOfRecords tells the receiver how many leading slots are valid.
                        objMCXSEEQTouchlineProfileReq.NoOfRecords = nCount;
                        // The struct marshals with all 50 slots, so the length drops the unused
                        // ones: full size minus 50 record sizes, plus NoOfRecords record sizes.
                        // With 5 records that is the full size minus 45 record sizes.
                        objMCXSEEQTouchlineProfileReq.InfoFeedMsgHeader.MsgLength =
                               Marshal.SizeOf(new tagInfoFeedMCXSEEQCntrlBCastReqMsg()) - 50 * Marshal.SizeOf(new tagInfoFeedMCXSEEQProfileReq()) +
                               objMCXSEEQTouchlineProfileReq.NoOfRecords * Marshal.SizeOf(new tagInfoFeedMCXSEEQProfileReq());

                        byte[] arrBuffer100 = new byte[objMCXSEEQTouchlineProfileReq.InfoFeedMsgHeader.MsgLength];

                        // The buffer is sized to MsgLength before conversion, so only the filled
                        // records are carried.
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objMCXSEEQTouchlineProfileReq, ref arrBuffer100))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEEQDelBCastRequest()", "ConvertHostMsgToNetworkMsg() Failed.",1);
                            return -1;
                        }

                        // Both request routines in this file send with broadcast id 100.
                        int nBcastID1 = 100;

                        // If the connection is not open, the batch is skipped without an error;
                        // its records are not sent again, because nCount is reset below.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            if (-1 == SendMessageToCommCliInterface(nBcastID1, arrBuffer100, (arrBuffer100).Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEEQDelBCastRequest()", "SendMessageToCommCliInterface() Failed.", 1);
                                return -1;
                            }
                        }
                    }

                    // Resetting here makes the next pass rebuild the header and record array.
                    nCount = 0;
                }

                // After every 20 sent records, pause 100 ms unless the overall job has no items
                // left. For example, with 60 items to process and 30 processed, reaching 20 sent
                // records causes a pause and resets the sent count.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }

                // The FNO list is cleared after each re-submit, so a pass re-adds only the entry
                // collected for its own key.
                if (objMCXSEEQTouchlineProfileDataFNO.Count > 0)
                {
                    int nFixedInstances = 0;
                    int nNonFixedInstances = 0;
                    if (1 == nFNODeleteBCastFlag)
                    {
                        // The counts are read before the nested ProcessMCXSEEQCntrlBCast call and
                        // passed unchanged to UpdateInstanceCount after it.
                        m_objControlBCastMonitor.GetInstanceCount(pstrUnProcessedKey, ref nFixedInstances, ref nNonFixedInstances);
                        ProcessMCXSEEQCntrlBCast(objMCXSEEQTouchlineProfileDataFNO, 1);
                        // Only the fixed-instance re-submit lowers the market watch count here.
                        m_nBCastSentForMarketWatch--;
                        m_objControlBCastMonitor.UpdateInstanceCount(pstrUnProcessedKey, nFixedInstances, nNonFixedInstances);
                    }
                    else if (2 == nFNODeleteBCastFlag)
                    {
                        m_objControlBCastMonitor.GetInstanceCount(pstrUnProcessedKey, ref nFixedInstances, ref nNonFixedInstances);
                        ProcessMCXSEEQCntrlBCast(objMCXSEEQTouchlineProfileDataFNO, 2);
                        m_objControlBCastMonitor.UpdateInstanceCount(pstrUnProcessedKey, nFixedInstances, nNonFixedInstances);
                    }
                    objMCXSEEQTouchlineProfileDataFNO.Clear();
                    nFNODeleteBCastFlag = 0;
                }
            } 

            // Reached after every key is handled, even when sends were skipped because the
            // connection was closed.
            return 0;
        }
        #endregion      

        #region Touchline/Index General Window messages
        /// <summary>
        /// Builds a touchline message for one debt scrip from the stored scrip details and, when
        /// one exists, the stored touchline record, then delivers it. Returns 0 when the privilege
        /// check refuses or delivery succeeds, and -1 when the scrip lookup or any window handler
        /// fails.
        /// </summary>
        public Int16 ProcessMCXSEDEBTTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow, 
            int f_nFTCode, int f_nUniqueInstrumentIdentifier)
        {
            // The privilege pair (34, 5) matches segment 34 and instrument type 5 used for debt
            // requests below; a refusal is reported as success with nothing delivered.
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 5))
            {
                return 0;
            }

            CTickerPlantMCXSEDEBTScripInfo objMCXSEDEBTScripInfo;
            CTickerPlantMCXSEDEBTTouchline objMCXSEDEBTTouchline;
            objMCXSEDEBTScripInfo = new CTickerPlantMCXSEDEBTScripInfo();
            objMCXSEDEBTTouchline = new CTickerPlantMCXSEDEBTTouchline();
            // Stays 1 when a stored touchline exists. 0 marks a touchline built only from scrip
            // data, which keeps it away from the tick watch window.
            Int16 nScripExists = 1;

            // Without scrip details there is nothing to show, so a failed lookup ends the call; a
            // missing touchline record is not an error.
            if (-1 == m_objMCXSEDataInfo.GetMCXSEDEBTScrip(f_nFTCode, f_nUniqueInstrumentIdentifier, ref objMCXSEDEBTScripInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEFAOTouchlineScrip()", 
                    " GetMCXSEFAOScripInfo() Failed.", 1);
                return -1;
            }

            // When no stored touchline exists, the header and identifying fields are filled from
            // the scrip info, with message code 1 marking it as a touchline.
            if (-1 == m_objMCXSEDataInfo.GetMCXSEDEBTTouchlineRecord(f_nFTCode, f_nUniqueInstrumentIdentifier, objMCXSEDEBTTouchline))
            {
                nScripExists = 0;
                objMCXSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = objMCXSEDEBTScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                objMCXSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = objMCXSEDEBTScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                objMCXSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1; //TOUCHLINE
                objMCXSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = objMCXSEDEBTScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                objMCXSEDEBTTouchline.m_nMaturityDate = objMCXSEDEBTScripInfo.m_objScripDetail.m_nMaturityDate;
                objMCXSEDEBTTouchline.m_nFTCode = objMCXSEDEBTScripInfo.m_objScripDetail.m_nFTCode;
                objMCXSEDEBTTouchline.m_nUniqueInstrumentIdentifier = objMCXSEDEBTScripInfo.m_objScripDetail.m_nUniqueInstrumentIdentifier;
                objMCXSEDEBTTouchline.m_nDecimalLocator = objMCXSEDEBTScripInfo.m_objScripDetail.m_nDecimalLocator;
            }

            // These copies run whether or not a stored record was found, so the text fields come
            // from the scrip details. Each copy uses the source length, so each touchline field
            // must be at least as long as its source.
            Buffer.BlockCopy(objMCXSEDEBTScripInfo.m_objScripDetail.m_btISINNumber, 0,
                                objMCXSEDEBTTouchline.m_btISIN, 0,
                                objMCXSEDEBTScripInfo.m_objScripDetail.m_btISINNumber.Length);

            Buffer.BlockCopy(objMCXSEDEBTScripInfo.m_objScripDetail.m_btInstrumentDescription, 0,
                              objMCXSEDEBTTouchline.m_btDescription, 0,
                              objMCXSEDEBTScripInfo.m_objScripDetail.m_btInstrumentDescription.Length);

            Buffer.BlockCopy(objMCXSEDEBTScripInfo.m_objScripDetail.m_btInstrumentCode, 0,
                              objMCXSEDEBTTouchline.m_btSymbol, 0,
                              objMCXSEDEBTScripInfo.m_objScripDetail.m_btInstrumentCode.Length);

            Buffer.BlockCopy(objMCXSEDEBTScripInfo.m_objScripDetail.m_btInstrumentSeries, 0,
                             objMCXSEDEBTTouchline.m_btSeries, 0,
                             objMCXSEDEBTScripInfo.m_objScripDetail.m_btInstrumentSeries.Length);

            // QL takes the scrip's lot size.
            objMCXSEDEBTTouchline.m_nQL = objMCXSEDEBTScripInfo.m_objScripDetail.m_nLotSize;            

            // Every window handler receives the base message type, with a second argument of 0.
            CGeneralMessage objTouchline = (CGeneralMessage)objMCXSEDEBTTouchline;

            // The target window is matched by its name string. The tests are separate ifs, so
            // every matching test runs, and the first handler that fails returns -1.
            if (null != f_objGeneralUIWindow)
            {
                if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
                {
                    CFrmMarketDepth objFrmMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;

                    if (-1 == objFrmMarketDepth.ProcessMessage(objTouchline, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQTouchlineScrip()",
                            "ProcessMessage() for Market Depth Failed.",1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch objFrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;

                    if (-1 == objFrmMarketWatch.ProcessMessage(objTouchline, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQTouchlineScrip()",
                            "ProcessMessage() for Market Watch Failed.",1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                {
                    CFrmGetQuotes objFrmGetQuotes = (CFrmGetQuotes)f_objGeneralUIWindow;

                    if (-1 == objFrmGetQuotes.ProcessMessage(objTouchline, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEDEBTTouchlineScrip",
                            " ProcessMessage() for Get Quote Failed.",1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {
                    CFrmSelectChart objFrmNormalChart = (CFrmSelectChart)f_objGeneralUIWindow;

                    if (-1 == objFrmNormalChart.ProcessMessage(objTouchline, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEDEBTTouchlineScrip()",
                            " ProcessMessage() for Normal Chart Failed.",1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                {
                    CFrmPerformanceChart objFrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;

                    if (-1 == objFrmPerformanceChart.ProcessMessage(objTouchline, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEDEBTTouchlineScrip",
                            " ProcessMessage() for Performance Chart Failed.",1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
                {
                    CFrmCustomIndexChart objFrmCustomIndexChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;

                    if (-1 == objFrmCustomIndexChart.ProcessMessage(objTouchline, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEDEBTTouchlineScrip",
                            " ProcessMessage() for Custom Index Chart Failed.",1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString())
                {
                    CFrmTimeSales objFrmTimeSales = (CFrmTimeSales)f_objGeneralUIWindow;

                    if (-1 == objFrmTimeSales.ProcessMessage(objTouchline, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEDEBTTouchlineScrip",
                            " ProcessMessage() for TimeSales Failed.",1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmOptionCalculator.GetOptionCalculatorString())
                {
                    CFrmOptionCalculator objFrmOptionCalculator = (CFrmOptionCalculator)f_objGeneralUIWindow;

                    if (-1 == objFrmOptionCalculator.ProcessMessage(objTouchline, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEDEBTTouchlineScrip",
                            " ProcessMessage() for TimeSales Failed.",1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPivotPointCalculator.GetPivotPointCalculatorString())
                {
                    CFrmPivotPointCalculator objFrmPivotPointCalculator = (CFrmPivotPointCalculator)f_objGeneralUIWindow;

                    if (-1 == objFrmPivotPointCalculator.ProcessMessage(objTouchline, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEDEBTTouchlineScrip",
                            " ProcessMessage() for Pivot Point Calculator Failed.",1);
                        return -1;
                    }
                }
                // Tick watch receives the message only when a stored touchline record was found.
                if ((1 == nScripExists) && (f_objGeneralUIWindow.GetWindowName() == CFrmScripWatch.GetTickWatchString()))
                {
                    CFrmScripWatch objFrmTickWatch = (CFrmScripWatch)f_objGeneralUIWindow;

                    if (-1 == objFrmTickWatch.ProcessMessage(objTouchline, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEDEBTTouchlineScrip",
                            " ProcessMessage() for Tick Watch Failed.",1);
                        return -1;
                    }
                }
            }
            else
            {
                // With no target window, the message goes to ProcessOtherWindowMessages instead.
                if (-1 == ProcessOtherWindowMessages(objTouchline, 0))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEDEBTTouchlineScrip()",
                        "ProcessOtherWindowMessages() Failed.",1);
                    return -1;
                }                
            }

            return 0;
        }
        #endregion

        #region MCXSEDEBT CntrlBCast_P0
        /// <summary>
        /// Sends debt control broadcast requests for a list of profile entries, each carrying an FT
        /// code and a unique instrument identifier; the message code is 10290 for type 3 and 10292
        /// otherwise. The list is read without a null check, so callers must pass one; an empty
        /// list returns 0 with nothing sent. Returns -1 on a failure in key creation, the monitor,
        /// conversion or sending.
        /// </summary>
        private Int16 ProcessMCXSEDEBTCntrlBCast(ArrayList f_objMCXSEDEBTTouchlineProfileData, Int16 f_nControlBCastType)
        {
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 5))
            {
                return 0;
            }

            // i counts entries handled and j counts records packed into the current request; j
            // restarts at 0 after each flush.
            int i = 0;
            int j = 0;
            int nArrayListSize;
            nArrayListSize = f_objMCXSEDEBTTouchlineProfileData.Count;
            Int16 nDisplaySymbol = 0;

            tagInfoFeedMCXSEDEBTCntrlBCastReqMsg objMCXSEDEBTTouchlineProfileReq = new tagInfoFeedMCXSEDEBTCntrlBCastReqMsg();
            // Each element must be a boxed tagInfoFeedMCXSEDEBTProfileReq, or the cast inside the
            // loop throws.
            foreach (object objLoopVariable in f_objMCXSEDEBTTouchlineProfileData)
            {
                // Counted before filtering so the throttle test sees every handled entry.
                m_nBCastProcessedItems++;

                tagInfoFeedMCXSEDEBTProfileReq objMCXSEDEBTProfileReq =
                    (tagInfoFeedMCXSEDEBTProfileReq)objLoopVariable;

                // A fresh header and 50-slot array are built at the start and after each flush; at
                // most 20 slots are used.
                if (0 == j)
                {
                    objMCXSEDEBTTouchlineProfileReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    objMCXSEDEBTTouchlineProfileReq.InfoFeedMsgHeader.InstrumentType = 5;
                    objMCXSEDEBTTouchlineProfileReq.InfoFeedMsgHeader.SegmentId = 34; //MCXSE
                    if (3 == f_nControlBCastType)
                    {
                        objMCXSEDEBTTouchlineProfileReq.InfoFeedMsgHeader.MsgCode = 10290;  //CNTCBCASTREQ
                    }
                    else
                    {
                        objMCXSEDEBTTouchlineProfileReq.InfoFeedMsgHeader.MsgCode = 10292;  //DELCBCASTREQ
                    }
                    objMCXSEDEBTTouchlineProfileReq.MCXSEDEBTProfileReq = new tagInfoFeedMCXSEDEBTProfileReq[50];
                }

                string pstrUnProcessedKey = "";

                // The monitor key is derived from segment 34, instrument type 5, the FT code and
                // the identifier, so the same scrip always maps to the same key here.
                if (-1 == CMCXSEDEBTTouchlineInfo.CreateKey(34, 5, //MCXSE, public debt
                    objMCXSEDEBTProfileReq.FTCode,
                    objMCXSEDEBTProfileReq.UniqueInstrumentIdentifier,
                    ref pstrUnProcessedKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEDEBTCntrlBCast()",
                        "CMCXSEEQTouchlineDetail.CreateKey() Failed.", 1);
                    return -1;
                }

                // For types 1 and 3, a key with no fixed instance yet raises the market watch
                // count by one.
                if (1 == f_nControlBCastType || 3 == f_nControlBCastType)
                {
                    if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(pstrUnProcessedKey.Trim()))
                    {
                        m_nBCastSentForMarketWatch++;
                    }
                }

                // Here 0 means the record goes on the wire, the opposite of the equity delete
                // routine, where 1 does.
                nDisplaySymbol = 0;
                // For a tracked type 3 key with no market depth instances, this first calls
                // ProcessMCXSEDEBTDelBCastRequest with a one-key list: type 1 if fixed instances
                // exist, otherwise type 2 if non-fixed ones do. It then registers the type 3
                // instance.
                if (3 == f_nControlBCastType)
                {
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(pstrUnProcessedKey.Trim()))
                    {
                        CControlBCastDetail objControlBCastDetail;

                        objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[pstrUnProcessedKey];

                        int nMDInstanceCount = 0;
                        objControlBCastDetail.GetMarketDepthInstancesCount(ref nMDInstanceCount);
                        if (0 == nMDInstanceCount)
                        {
                            if (false == m_objHashAppliedBCastKeys.ContainsKey(pstrUnProcessedKey)) 
                            {
                                m_objHashAppliedBCastKeys.Add(pstrUnProcessedKey, pstrUnProcessedKey); 
                            }

                            if (null != objControlBCastDetail)
                            {
                                int nFixed = 0;
                                objControlBCastDetail.GetFixedInstancesCount(ref nFixed);
                                if (nFixed > 0)
                                {
                                    ArrayList objDummyArrayList = new ArrayList();
                                    objDummyArrayList.Add(pstrUnProcessedKey);
                                    // The flag is set only for the nested call and cleared right
                                    // after, so later entries in this loop see it false again.
                                    m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                    ProcessMCXSEDEBTDelBCastRequest(objDummyArrayList, 1);
                                    // When exactly one fixed instance existed, the market watch
                                    // count is raised by one after the nested call.
                                    if (1 == nFixed)
                                    {
                                        m_nBCastSentForMarketWatch++;
                                    }
                                    m_objControlBCastMonitor.m_bIsMDAddSent = false;
                                }
                                else
                                {
                                    int nNonFixed = 0;
                                    objControlBCastDetail.GetNonFixedInstancesCount(ref nNonFixed);
                                    if (nNonFixed > 0)
                                    {
                                        ArrayList objDummyArrayList = new ArrayList();
                                        objDummyArrayList.Add(pstrUnProcessedKey);
                                        m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                        ProcessMCXSEDEBTDelBCastRequest(objDummyArrayList, 2);
                                        m_objControlBCastMonitor.m_bIsMDAddSent = false;
                                    }
                                }
                            }
                        }
                    }
                    // Registration runs for every type 3 entry, tracked or not, and sets
                    // nDisplaySymbol.
                    if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(pstrUnProcessedKey.Trim(),
                                                                            f_nControlBCastType, 1, ref nDisplaySymbol))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEDEBTCntrlBCast()",
                                           "CheckAndAddScripInstances() Failed.", 1);
                        return -1;
                    }
                }

                // Types 1 and 2 register first; then a tracked key with any market depth instance
                // is held back by forcing nDisplaySymbol to 1.
                if ((1 == f_nControlBCastType) || (2 == f_nControlBCastType))
                {
                    if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(pstrUnProcessedKey.Trim(),
                                                                            f_nControlBCastType, 1, ref nDisplaySymbol))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEEQCntrlBCast()",
                                            "CheckAndAddScripInstances() Failed.", 1);
                        return -1;
                    }
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(pstrUnProcessedKey.Trim()))
                    {
                        CControlBCastDetail objControlBCastDetail;
                        objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[pstrUnProcessedKey.Trim()];

                        int nMDInstanceCount = 0;
                        objControlBCastDetail.GetMarketDepthInstancesCount(ref nMDInstanceCount);
                        if (nMDInstanceCount > 0)
                        {
                            nDisplaySymbol = 1;
                        }
                    }
                }

                // Only entries cleared by the monitor take a slot, and j advances after the slot
                // writes.
                if (0 == nDisplaySymbol)
                {
                    objMCXSEDEBTTouchlineProfileReq.MCXSEDEBTProfileReq[j].FTCode = objMCXSEDEBTProfileReq.FTCode;
                    objMCXSEDEBTTouchlineProfileReq.MCXSEDEBTProfileReq[j].UniqueInstrumentIdentifier =
                        objMCXSEDEBTProfileReq.UniqueInstrumentIdentifier;
                    j++;
                                          
                    m_nBCastSentItems++;
                }

                i++;

                // Same flush rule as the delete routine: 20 records or the last entry. For
                // example, 25 cleared entries go out as requests of 20 and 5.
                if (j >= 20 || i >= nArrayListSize)
                {
                    if (j > 0)
                    {
                        objMCXSEDEBTTouchlineProfileReq.NoOfRecords = j;
                        // The length excludes the unused slots of the 50-slot struct: full size
                        // minus (50 - NoOfRecords) record sizes.
                        objMCXSEDEBTTouchlineProfileReq.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(new tagInfoFeedMCXSEDEBTCntrlBCastReqMsg())
                            - 50 * Marshal.SizeOf(new tagInfoFeedMCXSEDEBTProfileReq()) + objMCXSEDEBTTouchlineProfileReq.NoOfRecords
                            * Marshal.SizeOf(new tagInfoFeedMCXSEDEBTProfileReq());

                        byte[] arrBuffer37 = new byte[objMCXSEDEBTTouchlineProfileReq.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objMCXSEDEBTTouchlineProfileReq, ref arrBuffer37))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEEQCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.",1);
                            return -1;
                        }

                        int nBcastID = 100;

                        // A closed connection skips the send without error, and the batch is
                        // dropped when j resets.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            if (-1 == SendMessageToCommCliInterface(nBcastID, arrBuffer37,arrBuffer37.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEEQCntrlBCast()", "SendMessageToCommCliInterface() Failed.", 1);
                                return -1;
                            }
                        }
                    }

                    j = 0;
                }

                // Same throttle as the delete routine: pause 100 ms after every 20 sent records
                // while items remain in the overall job.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    Thread.Sleep(100);

                    m_nBCastSentItems = 0;
                }
            }

            // Returned after all entries are handled, including when sends were skipped because
            // the connection was closed.
            return 0;
        }
        #endregion
    }
}
