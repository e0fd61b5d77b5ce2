/*
 * Keeps the server's broadcast subscriptions for RBI NDS call money instruments in step with the
 * control broadcast monitor, and pushes one instrument's touchline to a UI window. The add and
 * delete paths pack records into a request message with room for
 * MAX_RBI_NDS_CALL_MONEY_PROFILE_INFO_COUNT entries. They trim its length to the records used,
 * convert it to network order, and send it only while CommCli is connected as server. Both paths
 * share the progress counters and pause 100 ms once 20 records are queued and work remains. A
 * market-depth add first deletes the touchline subscription, and a market-depth delete adds
 * remaining touchline viewers back.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;
using System.Configuration.Install;
using System.IO.Ports;
using System.Threading;
using System.Data;
using System.Data.SqlClient;

using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
using TickerPlant_Global;
using BriroDor;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region CCIL RBI NDS-CALL MONEY Broadcast Messages Functions

        #region Process CCIL RBI NDS-CALL MONEY DEL BroadCast Function
        /// <summary>
        /// Sends delete-from-broadcast requests for the monitor keys in the list and drops their
        /// cached touchlines. Each key is a '|'-separated string whose fields 2 to 5 hold the FT
        /// code, instrument identity, instrument indicator and settlement indicator. It returns -1
        /// on a null list or on any failed step, and batches already sent stay sent. It returns 0
        /// otherwise, including for an empty list or a user without the broadcast privilege. The
        /// control type picks the message code and the monitor bookkeeping that runs.
        /// </summary>
        private short ProcessCCILRBINDSCALLMONEYDelBCast(ArrayList f_objCCILRBINDSCALLMONEYArrayList, short f_nControlBCastType)
        {
            if (null == f_objCCILRBINDSCALLMONEYArrayList)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILRBINDSCALLMONERYDelBCast()",
                            "ArrayList Evaluation Failed.", CErrorLog.LOG_ERROR);
                return (short)-1;
            }
            // Privilege 24 with the market-data broadcast status gates all three methods here. A
            // result of 0 means nothing is sent or deleted, and the caller still sees success.
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, CErrorCodes.MARKET_DATA_BROADCAST_STATUS))
                return 0;
            // Records which category a saved instrument is re-added under: MARKETWATCH_UPDATED for
            // remaining fixed instances, SNAPSHOT_UPDATED for non-fixed ones. It is only read
            // while the saved list is non-empty, and that happens only in the pass that set it.
            short nDelBCastFlag = 0;
            int nLoopCount = 0;
            int nScripCount = 0;
            // nDelCount is both the number of records in the batch being built and the next free
            // slot in the profile array. It goes back to 0 after every flush, whether or not the
            // batch was sent.
            int nDelCount = 0;
            int nTotalScrip = f_objCCILRBINDSCALLMONEYArrayList.Count;
            // Holds an instrument whose market-depth subscription was deleted while touchline
            // instances remain for it. The instrument is handed to
            // ProcessCCILRBINDSCALLMONEYCntrlBCast once the delete is out.
            ArrayList objCCILRBINDSCALLMONEYSavedTouchsToAddArrayList = new ArrayList();
            tagInfoFeedCCILRBINDSCALLMONEYCntrlBCastReqMsg objCCILRBINDSCALLMONEYCntrlBCastReqMsg;
            objCCILRBINDSCALLMONEYCntrlBCastReqMsg = new tagInfoFeedCCILRBINDSCALLMONEYCntrlBCastReqMsg();

            for (nLoopCount = 0; nLoopCount < nTotalScrip; nLoopCount++)
            {
                // nScripCount is advanced once per pass, so it always equals nLoopCount here. When
                // fields 2 to 5 are read, a key with fewer than six fields throws
                // IndexOutOfRangeException, and a non-numeric field 2 makes Convert.ToInt32 throw
                // FormatException.
                string strKeyValue = f_objCCILRBINDSCALLMONEYArrayList[nScripCount].ToString();
                string[] strArrayScripDetail = strKeyValue.Split(new Char[] { '|' });
                // Counts toward the overall progress that the throttle compares with
                // m_nBCastTotalItemsToBeProcess. Nested add calls made from this method raise it
                // as well.
                m_nBCastProcessedItems++;
                // A fresh header and profile array are built at the start of each batch.
                // INCREMENT_PRIORITY gets the snapshot delete code, and the fixed and non-fixed
                // types get the touchline delete code.
                if (0 == nDelCount)
                {
                    objCCILRBINDSCALLMONEYCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    objCCILRBINDSCALLMONEYCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = (Int16)teInstrumentType.INSTRUMENT_TYPE_CBLO;
                    objCCILRBINDSCALLMONEYCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = TickerPlant_Common.CExchangeTable.EXCHANGE_ID_RBI_NDS_CALL_MONEY;
                    if ((Int16)teControlCodeDataBCast.CONTROL_DATABCAST_TYPE_INCREMENT_PRIORITY == f_nControlBCastType)
                        objCCILRBINDSCALLMONEYCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (Int32)TickerPlant_Common.eControlCode.SNAPSHOT_CONTROL_REQ_DEL_FROM_BCAST;
                    else
                        objCCILRBINDSCALLMONEYCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (Int32)TickerPlant_Common.eControlCode.TOUCHLINE_CONTROL_REQ_DEL_FROM_BCAST;

                    // Batches flush at MAX_RBI_NDS_CALL_MONEY_INFO_CONTROL_BCAST_COUNT records, so
                    // that limit must not exceed this array's length, or nDelCount would index
                    // past its end.
                    objCCILRBINDSCALLMONEYCntrlBCastReqMsg.CCILRBINDSCALLMONEYProfileReq = new tagInfoFeedCCILRBINDSCALLMONEYProfileReq[TickerPlant_CCIL.CRBINDSCALLMONEYProfile.MAX_RBI_NDS_CALL_MONEY_PROFILE_INFO_COUNT];
                }
                if ((Int16)teControlCodeDataBCast.CONTROL_DATABCAST_TYPE_FIXED_CATEGORY == f_nControlBCastType
                    || (Int16)teControlCodeDataBCast.CONTROL_DATABCAST_TYPE_INCREMENT_PRIORITY == f_nControlBCastType)
                {
                    // Fixed and snapshot deletes lower m_nBCastSentForMarketWatch when the monitor
                    // reports this key's last fixed instance.
                    if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strKeyValue))
                        m_nBCastSentForMarketWatch--;
                }
                // Set by CheckAndDeleteScripInstances. Only a value of 1 makes the common block
                // below queue a delete record for this key and drop its touchline; while it stays
                // 0 the key is counted as processed but nothing is sent for it.
                Int16 nIsInMDInstance = 0;
                if ((Int16)teControlCodeDataBCast.CONTROL_DATABCAST_TYPE_FIXED_CATEGORY == f_nControlBCastType
                        || (Int16)teControlCodeDataBCast.CONTROL_DATABCAST_TYPE_NON_FIXED_CATEGORY == f_nControlBCastType)
                {
                    // m_bIsMDAddSent is true only while ProcessCCILRBINDSCALLMONEYCntrlBCast swaps
                    // a touchline subscription for market depth. In that case the monitor's
                    // instance counts are left alone and the key goes straight into the batch.
                    // nIsInMDInstance stays 0, so the common block does not queue the key a second
                    // time.
                    if (false == m_objControlBCastMonitor.m_bIsMDAddSent)
                    {
                        // A normal delete: the monitor drops one instance of the key for this
                        // control type and reports through nIsInMDInstance whether a server delete
                        // follows. A result of -1 aborts the whole call.
                        if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strKeyValue, f_nControlBCastType, ref nIsInMDInstance))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILRBINDSCALLMONEYDelBCast()",
                                " CheckAndDeleteScripInstances() Failed.", CErrorLog.LOG_ERROR);
                            return -1;
                        }
                    }
                    else
                    {
                        // Builds the delete record directly from the key fields. Each ASCII field
                        // is copied into a zeroed buffer of the protocol size. A shorter field
                        // leaves trailing zero bytes, and a field longer than its buffer makes
                        // BlockCopy throw ArgumentException.
                        int nFTCode;
                        nFTCode = Convert.ToInt32(strArrayScripDetail[2]);
                        byte[] chInstrumentIdentity = System.Text.Encoding.ASCII.GetBytes(strArrayScripDetail[3]);
                        objCCILRBINDSCALLMONEYCntrlBCastReqMsg.CCILRBINDSCALLMONEYProfileReq[nDelCount].InstrumentIdentity = new System.Byte[TickerPlant_CCIL.CRBINDSCALLMONEYProfile.RBI_NDS_CALL_MONEY_INSTRUMENT_IDENTITY_SIZE];
                        System.Buffer.BlockCopy(chInstrumentIdentity, 0, objCCILRBINDSCALLMONEYCntrlBCastReqMsg.CCILRBINDSCALLMONEYProfileReq[nDelCount].InstrumentIdentity, 0, chInstrumentIdentity.Length);
                        byte[] chInstrumentIndicator = System.Text.Encoding.ASCII.GetBytes(strArrayScripDetail[4]);
                        objCCILRBINDSCALLMONEYCntrlBCastReqMsg.CCILRBINDSCALLMONEYProfileReq[nDelCount].InstrumentIndicator = new System.Byte[TickerPlant_CCIL.CRBINDSCALLMONEYProfile.RBI_NDS_CALL_MONEY_INSTRUMENT_INDICATOR_SIZE];
                        System.Buffer.BlockCopy(chInstrumentIndicator, 0, objCCILRBINDSCALLMONEYCntrlBCastReqMsg.CCILRBINDSCALLMONEYProfileReq[nDelCount].InstrumentIndicator, 0, chInstrumentIndicator.Length);
                        byte[] chSettlementIndicator = System.Text.Encoding.ASCII.GetBytes(strArrayScripDetail[5]);
                        objCCILRBINDSCALLMONEYCntrlBCastReqMsg.CCILRBINDSCALLMONEYProfileReq[nDelCount].SettlementIndicator = new System.Byte[TickerPlant_CCIL.CRBINDSCALLMONEYProfile.RBI_NDS_CALL_MONEY_INSTRUMENT_INDICATOR_SIZE];
                        System.Buffer.BlockCopy(chSettlementIndicator, 0, objCCILRBINDSCALLMONEYCntrlBCastReqMsg.CCILRBINDSCALLMONEYProfileReq[nDelCount].SettlementIndicator, 0, chSettlementIndicator.Length);

                        string strInstrumentName;
                        strInstrumentName = "";

                        objCCILRBINDSCALLMONEYCntrlBCastReqMsg.CCILRBINDSCALLMONEYProfileReq[nDelCount].FTCode = nFTCode;
                        CTickerPlantCCILRBINDSCALLMONEYTouchline objCCILRBINDSCALLMONEYTouchline;
                        objCCILRBINDSCALLMONEYTouchline = new CTickerPlantCCILRBINDSCALLMONEYTouchline();
                        // Drops the cached touchline for the instrument identified by the FT code
                        // and the three byte fields. This happens when the record is queued,
                        // before the batch is actually sent.
                        m_objCCILDataInfo.DeleteCCILRBINDSCALLMONEYTouchlineInfo(nFTCode,
                                                                                 chInstrumentIdentity,
                                                                                 chInstrumentIndicator,
                                                                                 chSettlementIndicator,
                                                                                 strInstrumentName,
                                                                                 objCCILRBINDSCALLMONEYTouchline);
                        // Counts the record in the current batch and toward the 20-record
                        // throttle.
                        nDelCount++;
                        m_nBCastSentItems++;
                    }

                }
                else if ((Int16)teControlCodeDataBCast.CONTROL_DATABCAST_TYPE_INCREMENT_PRIORITY == f_nControlBCastType)
                {
                    // Snapshot delete: only keys the monitor still tracks are handled. An unknown
                    // key leaves nIsInMDInstance at 0 and sends nothing.
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strKeyValue))
                    {
                        // Drops one INCREMENT_PRIORITY instance of the key and sets
                        // nIsInMDInstance. That flag decides both the server delete below and
                        // whether remaining viewers are re-added.
                        if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strKeyValue, f_nControlBCastType, ref nIsInMDInstance))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILRBINDSCALLMONEYDelBCast()",
                                " CheckAndDeleteScripInstances() Failed.", CErrorLog.LOG_ERROR);
                            return -1;
                        }
                        CControlBCastDetail objControlBCastDetail;
                        // The detail is read after CheckAndDeleteScripInstances has run, so the
                        // fixed and non-fixed counts checked below reflect that call.
                        objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strKeyValue];
                        int fnFixedCount = 0;
                        // When a server delete follows and touchline instances remain, the
                        // instrument is saved for re-adding. Fixed instances take priority, and
                        // fnFixedCount is reused for the non-fixed count. For example, with 0
                        // fixed and 2 non-fixed instances left, the key is saved with
                        // SNAPSHOT_UPDATED and is later re-added as NON_FIXED_CATEGORY.
                        if (nIsInMDInstance == 1 && objControlBCastDetail != null)
                        {
                            objControlBCastDetail.GetFixedInstancesCount(ref fnFixedCount);
                            if (fnFixedCount > 0)
                            {
                                // Builds the record to re-add in the shape
                                // ProcessCCILRBINDSCALLMONEYCntrlBCast reads: FT code plus the
                                // three byte fields in protocol-sized buffers.
                                tagInfoFeedCCILRBINDSCALLMONEYProfileReq objCCILRBINDSCALLMONEYProfileReq;
                                objCCILRBINDSCALLMONEYProfileReq = new tagInfoFeedCCILRBINDSCALLMONEYProfileReq();
                                string[] strArrayScripDetail1 = strKeyValue.Split(new Char[] { '|' });
                                // The FT code comes from a fresh split of the same key, so it
                                // matches strArrayScripDetail[2].
                                int nFTCode1 = Convert.ToInt32(strArrayScripDetail1[2]);
                                byte[] chInstrumentIdentity1 = System.Text.Encoding.ASCII.GetBytes(strArrayScripDetail[3]);
                                objCCILRBINDSCALLMONEYProfileReq.InstrumentIdentity = new System.Byte[TickerPlant_CCIL.CRBINDSCALLMONEYProfile.RBI_NDS_CALL_MONEY_INSTRUMENT_IDENTITY_SIZE];
                                System.Buffer.BlockCopy(chInstrumentIdentity1, 0, objCCILRBINDSCALLMONEYProfileReq.InstrumentIdentity, 0, chInstrumentIdentity1.Length);
                                byte[] chInstrumentIndicator1 = System.Text.Encoding.ASCII.GetBytes(strArrayScripDetail[4]);
                                objCCILRBINDSCALLMONEYProfileReq.InstrumentIndicator = new System.Byte[TickerPlant_CCIL.CRBINDSCALLMONEYProfile.RBI_NDS_CALL_MONEY_MAX_SETTLEMENT_INDICATOR_SIZE];
                                System.Buffer.BlockCopy(chInstrumentIndicator1, 0, objCCILRBINDSCALLMONEYProfileReq.InstrumentIndicator, 0, chInstrumentIndicator1.Length);
                                byte[] chSettlementIndicator1 = System.Text.Encoding.ASCII.GetBytes(strArrayScripDetail[5]);
                                objCCILRBINDSCALLMONEYProfileReq.SettlementIndicator = new System.Byte[TickerPlant_CCIL.CRBINDSCALLMONEYProfile.RBI_NDS_CALL_MONEY_MAX_SETTLEMENT_INDICATOR_SIZE];
                                System.Buffer.BlockCopy(chSettlementIndicator1, 0, objCCILRBINDSCALLMONEYProfileReq.SettlementIndicator, 0, chSettlementIndicator1.Length);
                                objCCILRBINDSCALLMONEYProfileReq.FTCode = nFTCode1;
                                // At most one entry is saved per pass, and the list is cleared at
                                // the end of that pass, so it never holds more than one
                                // instrument.
                                objCCILRBINDSCALLMONEYSavedTouchsToAddArrayList.Add(objCCILRBINDSCALLMONEYProfileReq);
                                // MARKETWATCH_UPDATED later selects a FIXED_CATEGORY re-add.
                                nDelBCastFlag = CUpdateTypeFlag.MARKETWATCH_UPDATED;
                            }
                            else
                            {
                                objControlBCastDetail.GetNonFixedInstancesCount(ref fnFixedCount);
                                if (fnFixedCount > 0)
                                {
                                    tagInfoFeedCCILRBINDSCALLMONEYProfileReq objCCILRBINDSCALLMONEYProfileReq;
                                    objCCILRBINDSCALLMONEYProfileReq = new tagInfoFeedCCILRBINDSCALLMONEYProfileReq();
                                    string[] strArrayScripDetail2 = strKeyValue.Split(new Char[] { '|' });
                                    int nFTCode2 = Convert.ToInt32(strArrayScripDetail2[2]);
                                    byte[] chInstrumentIdentity2 = System.Text.Encoding.ASCII.GetBytes(strArrayScripDetail[3]);
                                    objCCILRBINDSCALLMONEYProfileReq.InstrumentIdentity = new System.Byte[TickerPlant_CCIL.CRBINDSCALLMONEYProfile.RBI_NDS_CALL_MONEY_INSTRUMENT_IDENTITY_SIZE];
                                    System.Buffer.BlockCopy(chInstrumentIdentity2, 0, objCCILRBINDSCALLMONEYProfileReq.InstrumentIdentity, 0, chInstrumentIdentity2.Length);
                                    byte[] chInstrumentIndicator2 = System.Text.Encoding.ASCII.GetBytes(strArrayScripDetail[4]);
                                    objCCILRBINDSCALLMONEYProfileReq.InstrumentIndicator = new System.Byte[TickerPlant_CCIL.CRBINDSCALLMONEYProfile.RBI_NDS_CALL_MONEY_MAX_SETTLEMENT_INDICATOR_SIZE];
                                    System.Buffer.BlockCopy(chInstrumentIndicator2, 0, objCCILRBINDSCALLMONEYProfileReq.InstrumentIndicator, 0, chInstrumentIndicator2.Length);
                                    byte[] chSettlementIndicator2 = System.Text.Encoding.ASCII.GetBytes(strArrayScripDetail[5]);
                                    objCCILRBINDSCALLMONEYProfileReq.SettlementIndicator = new System.Byte[TickerPlant_CCIL.CRBINDSCALLMONEYProfile.RBI_NDS_CALL_MONEY_MAX_SETTLEMENT_INDICATOR_SIZE];
                                    System.Buffer.BlockCopy(chSettlementIndicator2, 0, objCCILRBINDSCALLMONEYProfileReq.SettlementIndicator, 0, chSettlementIndicator2.Length);
                                    string strLastSubscribeTime;
                                    strLastSubscribeTime = strArrayScripDetail[6];
                                    objCCILRBINDSCALLMONEYProfileReq.FTCode = nFTCode2;
                                    objCCILRBINDSCALLMONEYSavedTouchsToAddArrayList.Add(objCCILRBINDSCALLMONEYProfileReq);
                                    nDelBCastFlag = CUpdateTypeFlag.SNAPSHOT_UPDATED;
                                }
                            }
                        }                            
                    }
                }
                // Common delete step for normal fixed, non-fixed and snapshot deletes. The key's
                // fields fill the next batch slot and the cached touchline is dropped, as in the
                // direct branch above.
                if (nIsInMDInstance == 1)
                {
                    int FTCode;
                    FTCode = Convert.ToInt32(strArrayScripDetail[2]);
                    byte[] chInstrumentIdentity = System.Text.Encoding.ASCII.GetBytes(strArrayScripDetail[3]);
                    objCCILRBINDSCALLMONEYCntrlBCastReqMsg.CCILRBINDSCALLMONEYProfileReq[nDelCount].InstrumentIdentity = new System.Byte[TickerPlant_CCIL.CRBINDSCALLMONEYProfile.RBI_NDS_CALL_MONEY_INSTRUMENT_IDENTITY_SIZE];
                    System.Buffer.BlockCopy(chInstrumentIdentity, 0, objCCILRBINDSCALLMONEYCntrlBCastReqMsg.CCILRBINDSCALLMONEYProfileReq[nDelCount].InstrumentIdentity, 0, chInstrumentIdentity.Length);
                    byte[] chInstrumentIndicator = System.Text.Encoding.ASCII.GetBytes(strArrayScripDetail[4]);
                    objCCILRBINDSCALLMONEYCntrlBCastReqMsg.CCILRBINDSCALLMONEYProfileReq[nDelCount].InstrumentIndicator = new System.Byte[TickerPlant_CCIL.CRBINDSCALLMONEYProfile.RBI_NDS_CALL_MONEY_MAX_SETTLEMENT_INDICATOR_SIZE];
                    System.Buffer.BlockCopy(chInstrumentIndicator, 0, objCCILRBINDSCALLMONEYCntrlBCastReqMsg.CCILRBINDSCALLMONEYProfileReq[nDelCount].InstrumentIndicator, 0, chInstrumentIndicator.Length);
                    byte[] chSettlementIndicator = System.Text.Encoding.ASCII.GetBytes(strArrayScripDetail[5]);
                    objCCILRBINDSCALLMONEYCntrlBCastReqMsg.CCILRBINDSCALLMONEYProfileReq[nDelCount].SettlementIndicator = new System.Byte[TickerPlant_CCIL.CRBINDSCALLMONEYProfile.RBI_NDS_CALL_MONEY_MAX_SETTLEMENT_INDICATOR_SIZE];
                    System.Buffer.BlockCopy(chSettlementIndicator, 0, objCCILRBINDSCALLMONEYCntrlBCastReqMsg.CCILRBINDSCALLMONEYProfileReq[nDelCount].SettlementIndicator, 0, chSettlementIndicator.Length);
                    string strInstrumentName;
                    strInstrumentName = "";
                    CTickerPlantCCILRBINDSCALLMONEYTouchline objCCILRBINDSCALLMONEYTouchline;
                    objCCILRBINDSCALLMONEYTouchline = new CTickerPlantCCILRBINDSCALLMONEYTouchline();
                    objCCILRBINDSCALLMONEYCntrlBCastReqMsg.CCILRBINDSCALLMONEYProfileReq[nDelCount].FTCode = FTCode;
                    m_objCCILDataInfo.DeleteCCILRBINDSCALLMONEYTouchlineInfo(FTCode,
                                                                            chInstrumentIdentity,
                                                                            chInstrumentIndicator,
                                                                            chSettlementIndicator,
                                                                            strInstrumentName,
                                                                            objCCILRBINDSCALLMONEYTouchline);
                    nDelCount++;
                    m_nBCastSentItems++;
                }
                // Advanced before the flush test, so the test is true on the last item. For
                // example, with a batch limit of 50 and 120 keys and no re-adds, messages of 50,
                // 50 and 20 records are sent.
                nScripCount++;
                // A batch is flushed when it reaches
                // MAX_RBI_NDS_CALL_MONEY_INFO_CONTROL_BCAST_COUNT records, when the last input
                // item has been handled, or when an instrument is waiting to be added back. A
                // final batch with no records sends nothing.
                if (nDelCount >= TickerPlant_CCIL.CRBINDSCALLMONEYControlBCast.MAX_RBI_NDS_CALL_MONEY_INFO_CONTROL_BCAST_COUNT
                || nScripCount >= nTotalScrip
                || objCCILRBINDSCALLMONEYSavedTouchsToAddArrayList.Count > 0)
                {
                    if (nDelCount > 0)
                    {
                        objCCILRBINDSCALLMONEYCntrlBCastReqMsg.NoOfRecords = nDelCount;
                        // The struct marshals with room for every profile slot. The length
                        // subtracts all of them and adds back only the slots used. For example,
                        // with a 40-byte fixed part, 30-byte records and 3 records, MsgLength is
                        // 40 + 3 * 30 = 130.
                        objCCILRBINDSCALLMONEYCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength =
                                            System.Runtime.InteropServices.Marshal.SizeOf(objCCILRBINDSCALLMONEYCntrlBCastReqMsg)
                                            - TickerPlant_CCIL.CRBINDSCALLMONEYProfile.MAX_RBI_NDS_CALL_MONEY_PROFILE_INFO_COUNT
                                            * System.Runtime.InteropServices.Marshal.SizeOf(
                             new tagInfoFeedCCILRBINDSCALLMONEYProfileReq())
                                            + objCCILRBINDSCALLMONEYCntrlBCastReqMsg.NoOfRecords
                                            * System.Runtime.InteropServices.Marshal.SizeOf(
                             new tagInfoFeedCCILRBINDSCALLMONEYProfileReq());
                        // The buffer is sized to MsgLength, and its full length is what gets sent.
                        byte[] chAfterByteOrdering = new byte[objCCILRBINDSCALLMONEYCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objCCILRBINDSCALLMONEYCntrlBCastReqMsg,
                                                                                           ref chAfterByteOrdering))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILRBINDSCALLMONEYDelBcast()",
                                            "ConvertHostMsgToNetworkMsg() Failed.", CErrorLog.LOG_ERROR);
                            return -1;
                        }
                        int nMessageToSend = eCommCliToMessageMap.COMMCLI_REQUEST_MSG;
                        // The request goes out only while CommCli is connected as server. In any
                        // other state no error is returned, nDelCount still resets, and the
                        // touchlines queued in this batch are already deleted.
                        if ((CConnectionStatus.COMMCLI_CONNECTION_TYPE_SERVER_WITH_COMMCLI == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                             &&
                             (-1 == SendMessageToCommCliInterface(nMessageToSend, chAfterByteOrdering,
                                 chAfterByteOrdering.Length)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILRBINDSCALLMONEYDelBcast()",
                                "SendMessageToCommCliInterface() Failed.", CErrorLog.LOG_ERROR);
                            return -1;
                        }
                    }
                    nDelCount = 0;
                }
                // Throttle shared with the add path: once 20 or more records have been queued
                // since the last pause and more items remain overall, the thread sleeps 100 ms and
                // the count restarts.
                if (true == (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems) && (m_nBCastSentItems >= 20))
                {
                    System.Threading.Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
                // Re-adding happens after the delete has been sent, so the server sees the delete
                // before the add. The saved list is cleared after the add, so later passes in
                // the same call do not send it again.
                if (objCCILRBINDSCALLMONEYSavedTouchsToAddArrayList.Count > 0)
                {
                    int fnFixedCount = 0;
                    int fnNonfixedCount = 0;
                    // The monitor's fixed and non-fixed counts are read before re-adding, because
                    // the add path registers an instance through CheckAndAddScripInstances. The
                    // counts read here are then passed to UpdateInstanceCount, so the monitor is
                    // given the values from before the re-add.
                    if (nDelBCastFlag == CUpdateTypeFlag.MARKETWATCH_UPDATED)
                    {
                        m_objControlBCastMonitor.GetInstanceCount(strKeyValue, ref fnFixedCount, ref fnNonfixedCount);
                        ProcessCCILRBINDSCALLMONEYCntrlBCast(objCCILRBINDSCALLMONEYSavedTouchsToAddArrayList,
                                                        (Int16)teControlCodeDataBCast.CONTROL_DATABCAST_TYPE_FIXED_CATEGORY);
                        // Offsets the increment that the add path makes when the key is new to
                        // fixed broadcast.
                        m_nBCastSentForMarketWatch--;
                        m_objControlBCastMonitor.UpdateInstanceCount(strKeyValue, fnFixedCount, fnNonfixedCount);
                    }
                    else if (nDelBCastFlag == CUpdateTypeFlag.SNAPSHOT_UPDATED)
                    {
                        // The non-fixed re-add saves and restores counts the same way.
                        // m_nBCastSentForMarketWatch is left alone because the non-fixed add path
                        // never changes it.
                        m_objControlBCastMonitor.GetInstanceCount(strKeyValue, ref fnFixedCount, ref fnNonfixedCount);
                        ProcessCCILRBINDSCALLMONEYCntrlBCast(objCCILRBINDSCALLMONEYSavedTouchsToAddArrayList,
                                                        (Int16)teControlCodeDataBCast.CONTROL_DATABCAST_TYPE_NON_FIXED_CATEGORY);
                        m_objControlBCastMonitor.UpdateInstanceCount(strKeyValue, fnFixedCount, fnNonfixedCount);
                    }
                    objCCILRBINDSCALLMONEYSavedTouchsToAddArrayList.Clear();
                }                
            }
            // Reached after every key is handled; it returns 0 even when no batch was sent.
            return (0);
        }
        #endregion
        /// <summary>
        /// Hands one instrument's current touchline to a UI window; this method itself sends no
        /// broadcast request. f_nExistStatus is set by the scrip lookup. An unknown instrument, a
        /// failed lookup or a failed window update returns -1. A missing privilege returns 0 with
        /// f_nExistStatus untouched and nothing shown.
        /// </summary>
        public short ProcessCCILRBINDSCALLMONEYTouchlineScrip(TickerPlant_UI.IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, byte[] f_btInstrumentIdentity, byte[] f_btInstrumentIndicator, byte[] f_btSettlementIndicator, ref short f_nExistStatus)
        {
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, CErrorCodes.MARKET_DATA_BROADCAST_STATUS))
                return 0;
            CTickerPlantCCILRBINDSCALLMONEYScripInfo objCCILRBINDSCALLMONEYScripInfo = new CTickerPlantCCILRBINDSCALLMONEYScripInfo();
            CTickerPlantCCILRBINDSCALLMONEYTouchline objCCILRBINDSCALLMONEYTouchline = new CTickerPlantCCILRBINDSCALLMONEYTouchline();
            // Looks up the scrip record. f_nExistStatus of 0 after a successful call means the
            // instrument was not found, which is also treated as failure below.
            if (-1 == m_objCCILDataInfo.GetCCILRBINDSCALLMONEYScrip(f_nFTCode, f_btInstrumentIdentity, f_btInstrumentIndicator, f_btSettlementIndicator, ref f_nExistStatus, ref objCCILRBINDSCALLMONEYScripInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILRBINDSCALLMONEYTouchlineScrip()", "GetCCILRBINDSCALLMONEYScrip() Failed.", CErrorLog.LOG_ERROR);
                return -1;
            }
            if (0 == f_nExistStatus)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILRBINDSCALLMONEYTouchlineScrip()", "GetCCILRBINDSCALLMONEYScrip() Failed.", CErrorLog.LOG_ERROR);
                return -1;
            }
            // When the touchline lookup returns -1, the touchline is filled from the scrip record
            // instead. It gets the scrip's header fields, FT code, maturity and settlement dates,
            // price multiplier, and the three identity fields in protocol-sized buffers. The
            // scrip's last update time is used as the last trade time stamp.
            if (-1 == m_objCCILDataInfo.GetCCILRBINDSCALLMONEYTouchlineInfo(f_nFTCode, f_btInstrumentIdentity, f_btInstrumentIndicator, f_btSettlementIndicator, objCCILRBINDSCALLMONEYTouchline))
            {
                objCCILRBINDSCALLMONEYTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = objCCILRBINDSCALLMONEYScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                objCCILRBINDSCALLMONEYTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = objCCILRBINDSCALLMONEYScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                objCCILRBINDSCALLMONEYTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = objCCILRBINDSCALLMONEYScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
                objCCILRBINDSCALLMONEYTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = objCCILRBINDSCALLMONEYScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                    objCCILRBINDSCALLMONEYTouchline.m_nFTCode = objCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_nFTCode;
                    objCCILRBINDSCALLMONEYTouchline.m_nMaturityDate = objCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_nMaturityDate;
                    objCCILRBINDSCALLMONEYTouchline.m_btInstrumentIdentity = new byte[TickerPlant_CCIL.CRBINDSCALLMONEYProfile.RBI_NDS_CALL_MONEY_INSTRUMENT_IDENTITY_SIZE];
                    System.Buffer.BlockCopy(objCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_btInstrumentIdentity, 0, objCCILRBINDSCALLMONEYTouchline.m_btInstrumentIdentity, 0, objCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_btInstrumentIdentity.Length);
                    objCCILRBINDSCALLMONEYTouchline.m_btInstrumentIndicator = new byte[TickerPlant_CCIL.CRBINDSCALLMONEYProfile.RBI_NDS_CALL_MONEY_INSTRUMENT_INDICATOR_SIZE];
                    System.Buffer.BlockCopy(objCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_btInstrumentIndicator, 0, objCCILRBINDSCALLMONEYTouchline.m_btInstrumentIndicator, 0, objCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_btInstrumentIndicator.Length);
                    objCCILRBINDSCALLMONEYTouchline.m_btSettlementIndicator = new byte[TickerPlant_CCIL.CRBINDSCALLMONEYProfile.RBI_NDS_CALL_MONEY_INSTRUMENT_INDICATOR_SIZE];
                    System.Buffer.BlockCopy(objCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_btSettlementIndicator, 0, objCCILRBINDSCALLMONEYTouchline.m_btSettlementIndicator, 0, objCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_btSettlementIndicator.Length);
                    objCCILRBINDSCALLMONEYTouchline.m_nLastTradeTimeStamp = objCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_nLastUpdateTime;
                    objCCILRBINDSCALLMONEYTouchline.m_nSettlementDate = objCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_nSettlementDate;
                    objCCILRBINDSCALLMONEYTouchline.m_nPriceMultiplier = objCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_nPriceMultiplier;

                
            }
            // The touchline is passed as the base message type, so each window type receives the
            // same object through ProcessMessage with NO_UPDATES_TO_BE_SENT.
            CGeneralMessage objMessageToSend = objCCILRBINDSCALLMONEYTouchline;
            // Each check compares the window's name with one window type's name string and casts
            // only on a match. A name that matches none of them returns 0 with nothing shown.
            if (null != f_objGeneralUIWindow)
            {
                if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
                {
                    CFrmMarketDepth objMarketDepthWindow = (CFrmMarketDepth)f_objGeneralUIWindow;
                    if (-1 == objMarketDepthWindow.ProcessMessage(objMessageToSend, CErrorCodes.NO_UPDATES_TO_BE_SENT))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILRBINDSCALLMONEYTouchlineScrip()", "ProcessMessage() for Market Depth Failed.", CErrorLog.LOG_ERROR);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch objMarketWatchWindow = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if (-1 == objMarketWatchWindow.ProcessMessage(objMessageToSend, CErrorCodes.NO_UPDATES_TO_BE_SENT))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILRBINDSCALLMONEYTouchlineScrip()", "ProcessMessage() for Market Watch Failed.", CErrorLog.LOG_ERROR);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                {
                    CFrmGetQuotes objGetQuoteWindow = (CFrmGetQuotes)f_objGeneralUIWindow;
                    if (-1 == objGetQuoteWindow.ProcessMessage(objMessageToSend, CErrorCodes.NO_UPDATES_TO_BE_SENT))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILRBINDSCALLMONEYTouchlineScrip", " ProcessMessage() for Get Quote Failed.", CErrorLog.LOG_ERROR);
                        return -1;
                    }
                }
                // The VelviNor chart windows are matched and updated the same way as the market
                // windows above; any failed ProcessMessage returns -1.
                if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmSelectChart.GetSelectChartString())
                {
                    VelviNor.CFrmSelectChart objIndexChartWindow = (VelviNor.CFrmSelectChart)f_objGeneralUIWindow;
                    if (-1 == objIndexChartWindow.ProcessMessage(objMessageToSend, CErrorCodes.NO_UPDATES_TO_BE_SENT))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILRBINDSCALLMONEYTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", CErrorLog.LOG_ERROR);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmPerformanceChart.GetPerformanceChartString())
                {
                    VelviNor.CFrmPerformanceChart objIndexChartWindow = (VelviNor.CFrmPerformanceChart)f_objGeneralUIWindow;
                    if (-1 == objIndexChartWindow.ProcessMessage(objMessageToSend, CErrorCodes.NO_UPDATES_TO_BE_SENT))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILRBINDSCALLMONEYTouchlineScrip", " ProcessMessage() for Performance Chart Failed.", CErrorLog.LOG_ERROR);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmCustomIndexChart.GetCustomChartString())
                {
                    VelviNor.CFrmCustomIndexChart objCustomIndexChartWindow = (VelviNor.CFrmCustomIndexChart)f_objGeneralUIWindow;
                    if (-1 == objCustomIndexChartWindow.ProcessMessage(objMessageToSend, CErrorCodes.NO_UPDATES_TO_BE_SENT))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILRBINDSCALLMONEYTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", CErrorLog.LOG_ERROR);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString())
                {
                    CFrmTimeSales objTimeSalesWindow = (CFrmTimeSales)f_objGeneralUIWindow;
                    if (-1 == objTimeSalesWindow.ProcessMessage(objMessageToSend, CErrorCodes.NO_UPDATES_TO_BE_SENT))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILRBINDSCALLMONEYTouchlineScrip", " ProcessMessage() for TimeAndSales Failed.", CErrorLog.LOG_ERROR);
                        return -1;
                    }
                }
            }
            else if (-1 == ProcessOtherWindowMessages(objMessageToSend,CErrorCodes.NO_UPDATES_TO_BE_SENT))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILRBINDSCALLMONEYTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", CErrorLog.LOG_ERROR);
                return -1;
            }
            return (0);
        }
        #region Process CCIL RBI NDS-CALL MONEY CNTRL BroadCast Function
        /// <summary>
        /// Sends add-to-broadcast requests for a list of profile records and registers each key
        /// with the control broadcast monitor. Every list item must be a
        /// tagInfoFeedCCILRBINDSCALLMONEYProfileReq, or the cast throws. It returns -1 when key
        /// creation, monitor registration, byte-order conversion or sending fails, and 0 otherwise.
        /// INCREMENT_PRIORITY first deletes an existing touchline subscription for the key. Fixed
        /// and non-fixed adds are not sent while market depth exists for the key.
        /// </summary>
        private short ProcessCCILRBINDSCALLMONEYCntrlBCast(ArrayList f_objCCILRBINDSCALLMONEYTouchlineProfileData, short f_nControlBCastType)
        {
            // This check compares against 0, as the delete path does.
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, CErrorCodes.MARKET_DATA_BROADCAST_STATUS))
                return 0;
            // nLoopCount counts every item, including ones left out as already fulfilled, so the
            // last batch flushes on the final item.
            int nLoopCount = 0;
            int nCntrlBCastCount = 0;
            int nTotalScrips = f_objCCILRBINDSCALLMONEYTouchlineProfileData.Count;
            tagInfoFeedCCILRBINDSCALLMONEYCntrlBCastReqMsg objCCILRBINDSCALLMONEYCntrlBCastReqMsg;
            objCCILRBINDSCALLMONEYCntrlBCastReqMsg = new tagInfoFeedCCILRBINDSCALLMONEYCntrlBCastReqMsg();
            foreach (object objTemp in f_objCCILRBINDSCALLMONEYTouchlineProfileData)
            {
                // Counted toward overall progress for every item, whether or not a record is
                // queued.
                m_nBCastProcessedItems++;
                tagInfoFeedCCILRBINDSCALLMONEYProfileReq objCCILRBINDSCALLMONEYProfileReq = (tagInfoFeedCCILRBINDSCALLMONEYProfileReq)objTemp;
                // A new header is built after each flush. INCREMENT_PRIORITY uses the snapshot add
                // code, and the other types use the touchline add code.
                if (0 == nCntrlBCastCount)
                {
                    objCCILRBINDSCALLMONEYCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    objCCILRBINDSCALLMONEYCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = (Int16)teInstrumentType.INSTRUMENT_TYPE_CBLO;
                    objCCILRBINDSCALLMONEYCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = TickerPlant_Common.CExchangeTable.EXCHANGE_ID_RBI_NDS_CALL_MONEY;

                    if ((Int16)teControlCodeDataBCast.CONTROL_DATABCAST_TYPE_INCREMENT_PRIORITY == f_nControlBCastType)
                        objCCILRBINDSCALLMONEYCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (Int32)TickerPlant_Common.eControlCode.SNAPSHOT_CONTROL_REQ_ADD_TO_BCAST;
                    else
                        objCCILRBINDSCALLMONEYCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (Int32)TickerPlant_Common.eControlCode.TOUCHLINE_CONTROL_REQ_ADD_TO_BCAST;

                    // A batch holds at most MAX_RBI_NDS_CALL_MONEY_INFO_CONTROL_BCAST_COUNT
                    // records before it flushes, so that limit must fit in this array.
                    objCCILRBINDSCALLMONEYCntrlBCastReqMsg.CCILRBINDSCALLMONEYProfileReq = new tagInfoFeedCCILRBINDSCALLMONEYProfileReq[TickerPlant_CCIL.CRBINDSCALLMONEYProfile.MAX_RBI_NDS_CALL_MONEY_PROFILE_INFO_COUNT];
                }
                string strKeyValue = "";
                // Builds the monitor key from the record's FT code and byte fields for this
                // segment and MARKET_INFO_REQUEST. Keys like this are what
                // ProcessCCILRBINDSCALLMONEYDelBCast splits on '|'.
                if (-1 == CCCILRBINDSCALLMONEYTouchlineInfo.CreateKey(TickerPlant_Common.CExchangeTable.EXCHANGE_ID_RBI_NDS_CALL_MONEY,
                    TickerPlant_Common.eMessageType.MARKET_INFO_REQUEST,
                    objCCILRBINDSCALLMONEYProfileReq.FTCode, objCCILRBINDSCALLMONEYProfileReq.InstrumentIdentity, objCCILRBINDSCALLMONEYProfileReq.InstrumentIndicator, objCCILRBINDSCALLMONEYProfileReq.SettlementIndicator, ref strKeyValue))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILRBINDSCALLMONEYCntrlBCast()", "CreateKey() Failed.", CErrorLog.LOG_ERROR);
                    return -1;
                }
                if ((Int16)teControlCodeDataBCast.CONTROL_DATABCAST_TYPE_FIXED_CATEGORY == f_nControlBCastType
                    || (Int16)teControlCodeDataBCast.CONTROL_DATABCAST_TYPE_INCREMENT_PRIORITY == f_nControlBCastType)
                {
                    // Counterpart of the decrement in the delete path: a key not yet present for
                    // fixed broadcast raises m_nBCastSentForMarketWatch.
                    if ((0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKeyValue.Trim())))
                        m_nBCastSentForMarketWatch++;
                }
                // Set by CheckAndAddScripInstances or by the market-depth check below. A value of
                // 1 leaves this key out of the batch.
                Int16 nIsAlreadyFullfilled = 0;
                if ((Int16)teControlCodeDataBCast.CONTROL_DATABCAST_TYPE_INCREMENT_PRIORITY == f_nControlBCastType)
                {

                    // Market-depth add for a key the monitor already tracks. If the key has no
                    // market-depth instance but has touchline instances, its touchline
                    // subscription is deleted first. m_bIsMDAddSent makes that delete skip the
                    // monitor's instance bookkeeping, and the flag is cleared right after the
                    // call.
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strKeyValue.Trim()))
                    {
                        CControlBCastDetail objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strKeyValue];
                        int fnMarketDepthCount = 0;
                        objControlBCastDetail.GetMarketDepthInstancesCount(ref fnMarketDepthCount);
                        if (0 == fnMarketDepthCount && null != objControlBCastDetail)
                        {
                            int fnFixedCount = 0;
                            objControlBCastDetail.GetFixedInstancesCount(ref fnFixedCount);
                            if (fnFixedCount > 0)
                            {
                                ArrayList objCCILRBINDSCALLMONEYTouchlineProfileDels = new ArrayList();
                                objCCILRBINDSCALLMONEYTouchlineProfileDels.Add(strKeyValue);
                                m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                // A single-key list is passed, so the nested delete sends one
                                // record in its own message before this add is queued. Being fixed
                                // or non-fixed, it never calls back into this method.
                                ProcessCCILRBINDSCALLMONEYDelBCast(objCCILRBINDSCALLMONEYTouchlineProfileDels,
                                                                    (Int16)teControlCodeDataBCast.CONTROL_DATABCAST_TYPE_FIXED_CATEGORY);
                                // With exactly one fixed instance, this offsets the decrement the
                                // nested delete makes when IsLastInstancesForFixedBCast reports 1.
                                if (1 == fnFixedCount)
                                    m_nBCastSentForMarketWatch++;
                                m_objControlBCastMonitor.m_bIsMDAddSent = false;
                            }
                            else
                            {
                                // fnFixedCount is reused for the non-fixed count. No market-watch
                                // adjustment follows, because a non-fixed delete never changes
                                // that counter.
                                objControlBCastDetail.GetNonFixedInstancesCount(ref fnFixedCount);
                                if (fnFixedCount > 0)
                                {
                                    ArrayList objCCILRBINDSCALLMONEYTouchlineProfileDels1 = new ArrayList();
                                    objCCILRBINDSCALLMONEYTouchlineProfileDels1.Add(strKeyValue);
                                    m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                    ProcessCCILRBINDSCALLMONEYDelBCast(objCCILRBINDSCALLMONEYTouchlineProfileDels1,
                                                                    (Int16)teControlCodeDataBCast.CONTROL_DATABCAST_TYPE_NON_FIXED_CATEGORY);
                                    m_objControlBCastMonitor.m_bIsMDAddSent = false;
                                }
                            }
                        }
                    }
                    // Registers the market-depth instance whether or not a touchline delete was
                    // sent. A result of -1 aborts the whole call.
                    if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKeyValue.Trim(),
                                                        f_nControlBCastType,
                                                         1, ref nIsAlreadyFullfilled))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILRBINDSOMCntrlBCast()", "CheckAndAddScripInstances() Failed.", CErrorLog.LOG_ERROR);
                        return -1;
                    }
                }
                else if ((Int16)teControlCodeDataBCast.CONTROL_DATABCAST_TYPE_FIXED_CATEGORY == f_nControlBCastType
                    || (Int16)teControlCodeDataBCast.CONTROL_DATABCAST_TYPE_NON_FIXED_CATEGORY == f_nControlBCastType)
                {
                    // Fixed and non-fixed adds register first and check for market depth
                    // afterwards, so the instance is counted even when no request is sent.
                    if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKeyValue.Trim(),
                                                        f_nControlBCastType,
                                                        1, ref nIsAlreadyFullfilled))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILRBINDSOMCntrlBCast()", "CheckAndAddScripInstances() Failed.", CErrorLog.LOG_ERROR);
                        return -1;
                    }
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strKeyValue.Trim()))
                    {
                        CControlBCastDetail objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strKeyValue.Trim()];
                        int fnMarketDepthCount = 0;
                        objControlBCastDetail.GetMarketDepthInstancesCount(ref fnMarketDepthCount);
                        // While any market-depth instance exists for the key, no touchline add is
                        // sent for it.
                        if (fnMarketDepthCount > 0)
                            nIsAlreadyFullfilled = 1;
                    }
                }
                // Only keys that still need an add fill the next slot. Byte fields follow the same
                // copy rules as the delete path, so a source longer than its buffer throws.
                if (0 == nIsAlreadyFullfilled)
                {
                    {
                        objCCILRBINDSCALLMONEYCntrlBCastReqMsg.CCILRBINDSCALLMONEYProfileReq[nCntrlBCastCount].FTCode = objCCILRBINDSCALLMONEYProfileReq.FTCode;
                        objCCILRBINDSCALLMONEYCntrlBCastReqMsg.CCILRBINDSCALLMONEYProfileReq[nCntrlBCastCount].InstrumentIdentity = new System.Byte[TickerPlant_CCIL.CRBINDSCALLMONEYProfile.RBI_NDS_CALL_MONEY_INSTRUMENT_IDENTITY_SIZE];
                        System.Buffer.BlockCopy(objCCILRBINDSCALLMONEYProfileReq.InstrumentIdentity, 0, objCCILRBINDSCALLMONEYCntrlBCastReqMsg.CCILRBINDSCALLMONEYProfileReq[nCntrlBCastCount].InstrumentIdentity, 0, objCCILRBINDSCALLMONEYProfileReq.InstrumentIdentity.Length);
                        objCCILRBINDSCALLMONEYCntrlBCastReqMsg.CCILRBINDSCALLMONEYProfileReq[nCntrlBCastCount].InstrumentIndicator = new System.Byte[TickerPlant_CCIL.CRBINDSCALLMONEYProfile.RBI_NDS_CALL_MONEY_INSTRUMENT_INDICATOR_SIZE];
                        System.Buffer.BlockCopy(objCCILRBINDSCALLMONEYProfileReq.InstrumentIndicator, 0, objCCILRBINDSCALLMONEYCntrlBCastReqMsg.CCILRBINDSCALLMONEYProfileReq[nCntrlBCastCount].InstrumentIndicator, 0, objCCILRBINDSCALLMONEYProfileReq.InstrumentIndicator.Length);
                        objCCILRBINDSCALLMONEYCntrlBCastReqMsg.CCILRBINDSCALLMONEYProfileReq[nCntrlBCastCount].SettlementIndicator = new System.Byte[TickerPlant_CCIL.CRBINDSCALLMONEYProfile.RBI_NDS_CALL_MONEY_MAX_SETTLEMENT_INDICATOR_SIZE];
                        System.Buffer.BlockCopy(objCCILRBINDSCALLMONEYProfileReq.SettlementIndicator, 0, objCCILRBINDSCALLMONEYCntrlBCastReqMsg.CCILRBINDSCALLMONEYProfileReq[nCntrlBCastCount].SettlementIndicator, 0, objCCILRBINDSCALLMONEYProfileReq.SettlementIndicator.Length);
                        nCntrlBCastCount++;
                        m_nBCastSentItems++;
                    }
                }
                // Advanced for every item, so the final batch flushes even if the last item was
                // left out.
                nLoopCount++;
                // Unlike the delete path, there is no re-add trigger here: a batch flushes only
                // when it is full or after the last item.
                if (nCntrlBCastCount >= TickerPlant_CCIL.CRBINDSCALLMONEYControlBCast.MAX_RBI_NDS_CALL_MONEY_INFO_CONTROL_BCAST_COUNT 
                    || nLoopCount >= nTotalScrips)
                {
                    if (nCntrlBCastCount > 0)
                    {
                        objCCILRBINDSCALLMONEYCntrlBCastReqMsg.NoOfRecords = nCntrlBCastCount;
                        // Same trimming as the delete path: the struct's full size, minus every
                        // profile slot, plus NoOfRecords of them.
                        objCCILRBINDSCALLMONEYCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength =
                                            System.Runtime.InteropServices.Marshal.SizeOf(objCCILRBINDSCALLMONEYCntrlBCastReqMsg)
                                            - TickerPlant_CCIL.CRBINDSCALLMONEYProfile.MAX_RBI_NDS_CALL_MONEY_PROFILE_INFO_COUNT
                                            * System.Runtime.InteropServices.Marshal.SizeOf(
                             new tagInfoFeedCCILRBINDSCALLMONEYProfileReq())
                                            + objCCILRBINDSCALLMONEYCntrlBCastReqMsg.NoOfRecords
                                            * System.Runtime.InteropServices.Marshal.SizeOf(
                             new tagInfoFeedCCILRBINDSCALLMONEYProfileReq());
                        byte[] chAfterByteOrdering = new byte[objCCILRBINDSCALLMONEYCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objCCILRBINDSCALLMONEYCntrlBCastReqMsg,
                                                                                           ref chAfterByteOrdering))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILRBINDSCALLMONEYCntrlBCast()",
                                                "ConvertHostMsgToNetworkMsg() Failed.", CErrorLog.LOG_ERROR);
                            return -1;
                        }
                        int nMessageToSend = eCommCliToMessageMap.COMMCLI_REQUEST_MSG;
                        // As in the delete path, nothing is sent and no error is reported unless
                        // CommCli is connected as server.
                        if ((CConnectionStatus.COMMCLI_CONNECTION_TYPE_SERVER_WITH_COMMCLI == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                             &&
                             (-1 == SendMessageToCommCliInterface(nMessageToSend, chAfterByteOrdering,
                                 chAfterByteOrdering.Length)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILRBINDSCALLMONEYCntrlBCast()",
                                "SendMessageToCommCliInterface() Failed.", CErrorLog.LOG_ERROR);
                            return -1;
                        }
                    }
                    // Reset after each flush, so the next item starts a new message with a fresh
                    // header and array.
                    nCntrlBCastCount = 0;
                }
                // Same 20-record, 100 ms throttle as the delete path. m_nBCastSentItems is shared,
                // so records queued by nested deletes count toward it too.
                if (true == (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems) && (m_nBCastSentItems >= 20))
                {
                    System.Threading.Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }
            // Returns 0 once every record is handled, including for an empty list, where nothing
            // is sent.
            return (0);
        }
        #endregion
        #endregion
    }
}
