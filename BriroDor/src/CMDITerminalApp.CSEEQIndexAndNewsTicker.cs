/*
 * Subscribes to and unsubscribes from CSE equity index broadcasts, delivers BFX, GBOT and CSE
 * equity index records to open windows, and drives the scrolling news ticker strip. The three
 * Process*IndexRecord methods share one shape: an FT code is looked up in the segment's master
 * data, the result is copied into a display message, and that message goes either to the given
 * window by its name or to ProcessOtherWindowMessages. The two CSEEQ broadcast methods use
 * m_objControlBCastMonitor's instance counts to decide which indices must be added to or removed
 * from the feed. They then send a length-trimmed request only while the CommCli connection is
 * open. The ticker timer picks the next headline and starts CallFunAsync on a pool thread, which
 * posts the text to the label one character at a time.
 */
#region "References"

using System;
using System.Threading;
using System.Windows.Forms;
using System.Collections;
using System.Runtime.InteropServices;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_BSE;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_NSE;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_FIMMDA;
using TickerPlant_MoneyMarket;
using TickerPlant_NorviNor;
using TickerPlant_TPContributors;
using TickerPlant_CMOTSNews;
using TickerPlant_MCX_SE;
using TickerPlant_LME;
using TorveZo;
using TordaVia;
using DalvaRix;
using SelveLor;
using TickerPlant_BFX;
using TickerPlant_Insurance;
using TickerPlant_GBOT;
using TickerPlant_FBIL;
using TickerPlant_DowJonesNews;
using NorviNor;
using TickerPlant_CSE;

#endregion "References"

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region Indices BFX eq Processing

        /// <summary>
        /// Builds the display message for one BFX index and hands it to a window. The FT code
        /// selects the master record, and the master's segment, instrument type and FT code then
        /// select the live index record. Returns SUCCESS without doing anything when the user lacks
        /// BFX UI privileges, and returns ERROR on a failed lookup or a failed window call.
        /// </summary>
        public short ProcessBFXFAOIndexRecord(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode)
        {
            // A result of 0 means the privilege is not granted; the call still counts as a
            // success, so callers cannot tell a skipped record from a delivered one.
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)TickerPlant.BFX, (short)InterfaceIds.InterfaceId_UI))
            {
                return CConstants.SUCCESS;
            }

            // The master info supplies the key fields and the name; the index object is the
            // message actually passed to windows.
            CTickerPlantBFXIndexMasterInfo objKeyBFXIndexMasterInfo = new CTickerPlantBFXIndexMasterInfo();
            CTickerPlantBFXIndex objSelectedBFXIndexMasterInfo = new CTickerPlantBFXIndex();
            CGeneralMessage f_objGeneralMessage;

            // Without a master record there is no key for the second lookup, so this failure ends
            // the call.
            if (-1 == m_objBFXDataInfo.GetBFXIndexMasterRecord((short)TickerPlant.BFX, (short)InterfaceIds.InterfaceId_UI, f_nFTCode, objKeyBFXIndexMasterInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessBFXFAOIndexRecord()", " GetBFXIndexMasterRecord() Failed.", (short)enumSeverityLevels.SEVERITY_LEVEL_2);
                return CConstants.ERROR;
            }
            // When no live record exists, a bare header marked JUST_TICK is built from the master,
            // so a window still gets a row for the index that carries only its name and identity.
            if (-1 == m_objBFXDataInfo.GetBFXIndexInfoRecord(objKeyBFXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId, objKeyBFXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, objKeyBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nFTCode, objSelectedBFXIndexMasterInfo))
            {
                objSelectedBFXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId = objKeyBFXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                objSelectedBFXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = objKeyBFXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                objSelectedBFXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgCode = (short)enumMessageCode.MESSAGE_CODE_JUST_TICK;
                objSelectedBFXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgLength = objKeyBFXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                objSelectedBFXIndexMasterInfo.m_nFTCode = objKeyBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nFTCode;
            }
            // The name is copied whether or not the live lookup succeeded, so the message always
            // carries the master's name; 51 bytes are copied from the start of each array.
            Buffer.BlockCopy(objKeyBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_btIndexName, CConstants.ZERO, objSelectedBFXIndexMasterInfo.m_btIndexName, CConstants.ZERO, 51);
            objSelectedBFXIndexMasterInfo.m_nInstrumentID = objKeyBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nInstrumentId;
            // The index object is passed as its CGeneralMessage base so the same variable serves
            // every window type below.
            f_objGeneralMessage = objSelectedBFXIndexMasterInfo;

            // A null window means the record is not for one particular window; it is routed
            // through ProcessOtherWindowMessages instead.
            if (null != f_objGeneralUIWindow)
            {

                // The window type is recognised by comparing its name with each form's own name
                // string before the cast. Each test is a separate if, so only the one matching
                // name does any work.
                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch objInstanceMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if (-1 == objInstanceMarketWatch.ProcessMessage(f_objGeneralMessage, (short)0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessBFXFAOIndexRecord", "ProcessMessage() for Market Watch Failed.", (short)enumSeverityLevels.SEVERITY_LEVEL_2);
                        return CConstants.ERROR;
                    }
                }

                // Same message, sent to the select-chart form when that is the target window.
                if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmSelectChart.GetSelectChartString())
                {
                    VelviNor.CFrmSelectChart m_objFrmSelectChart = (VelviNor.CFrmSelectChart)f_objGeneralUIWindow;
                    if (-1 == m_objFrmSelectChart.ProcessMessage(f_objGeneralMessage, (short)0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBFXFAOIndexRecord", " ProcessMessage() for Normal Chart Failed.", (short)enumSeverityLevels.SEVERITY_LEVEL_2);
                        return CConstants.ERROR;
                    }
                }

                // Same message, sent to the performance chart form.
                if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmPerformanceChart.GetPerformanceChartString())
                {
                    VelviNor.CFrmPerformanceChart m_objfrmPerfChart = (VelviNor.CFrmPerformanceChart)f_objGeneralUIWindow;
                    if (-1 == m_objfrmPerfChart.ProcessMessage(f_objGeneralMessage, (short)0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBFXFAOIndexRecord()", " ProcessMessage() for Performance Chart Failed.", (short)enumSeverityLevels.SEVERITY_LEVEL_2);
                        return CConstants.ERROR;
                    }
                }
                // Same message, sent to the pivot point calculator form. A window whose name
                // matches none of the four tests gets nothing, and the call still returns SUCCESS.
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPivotPointCalculator.GetPivotPointCalculatorString())
                {
                    CFrmPivotPointCalculator m_objPivotPointCalculator = (CFrmPivotPointCalculator)f_objGeneralUIWindow;
                    if (-1 == m_objPivotPointCalculator.ProcessMessage(f_objGeneralMessage, (short)0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBFXFAOIndexRecord", " ProcessMessage() for Pivot Point Calculator Failed.", (short)enumSeverityLevels.SEVERITY_LEVEL_2);
                        return CConstants.ERROR;
                    }
                }
            }
            else
            {
                // The second argument is CConstants.NULL cast to int, passed as is to the shared
                // dispatcher.
                if (-1 == ProcessOtherWindowMessages(f_objGeneralMessage, (int)CConstants.NULL))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessBFXFAOIndexRecord()", " ProcessOtherWindowMessages() Failed.", (short)enumSeverityLevels.SEVERITY_LEVEL_2);
                    return CConstants.ERROR;
                }
            }
            // Reached after delivery, or after a window of an unlisted type was ignored.
            return CConstants.SUCCESS;
        }

        #endregion Indices BFX eq Processing

        #region IndicesGBOT eq Processing

        /// <summary>
        /// GBOT counterpart of ProcessBFXFAOIndexRecord, with the same lookup, fallback and window
        /// dispatch. It differs in two ways: the live lookup takes its key from the master's
        /// index-master part, and the fallback header does not copy a message length.
        /// </summary>
        public short ProcessGBOTFAOIndexRecord(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode)
        {
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)TickerPlant.GBOT, (short)InterfaceIds.InterfaceId_UI))
            {
                return CConstants.SUCCESS;
            }

            CTickerPlantGBOTIndexMasterInfo objKeyGBOTIndexMasterInfo = new CTickerPlantGBOTIndexMasterInfo();
            CTickerPlantGBOTIndex objSelectedGBOTIndexMasterInfo = new CTickerPlantGBOTIndex();
            CGeneralMessage f_objGeneralMessage;

            // Master lookup by FT code; failure ends the call with ERROR.
            if (-1 == m_objGBOTDataInfo.GetGBOTIndexMasterRecord((short)TickerPlant.GBOT, (short)InterfaceIds.InterfaceId_UI, f_nFTCode, objKeyGBOTIndexMasterInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessGBOTFAOIndexRecord()", " GetGBOTIndexMasterRecord() Failed.", (short)enumSeverityLevels.SEVERITY_LEVEL_2);
                return CConstants.ERROR;
            }

            // Segment and instrument type come from m_objTickerPlantIndexMaster here, while the
            // fallback header copies them from m_objTickerPlantMsgHeader.
            if (-1 == m_objGBOTDataInfo.GetGBOTIndexInfoRecord(objKeyGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nSegmentId, objKeyGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nInstrumentType, objKeyGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nFTCode, objSelectedGBOTIndexMasterInfo))
            {
                objSelectedGBOTIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId = objKeyGBOTIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                objSelectedGBOTIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = objKeyGBOTIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                objSelectedGBOTIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgCode = (short)enumMessageCode.MESSAGE_CODE_JUST_TICK;
                objSelectedGBOTIndexMasterInfo.m_nFTCode = objKeyGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nFTCode;
            }
            // As in the BFX path, 51 name bytes and the instrument id are always taken from the
            // master.
            Buffer.BlockCopy(objKeyGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_btIndexName, CConstants.ZERO, objSelectedGBOTIndexMasterInfo.m_btIndexName, CConstants.ZERO, 51);
            objSelectedGBOTIndexMasterInfo.m_nInstrumentID = objKeyGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nInstrumentId;
            f_objGeneralMessage = objSelectedGBOTIndexMasterInfo;

            // Window dispatch identical to the BFX method: name comparison, cast, ProcessMessage,
            // and ERROR on a -1 result.
            if (null != f_objGeneralUIWindow)
            {

                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch objInstanceMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if (-1 == objInstanceMarketWatch.ProcessMessage(f_objGeneralMessage, (short)0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessGBOTFAOIndexRecord", "ProcessMessage() for Market Watch Failed.", (short)enumSeverityLevels.SEVERITY_LEVEL_2);
                        return CConstants.ERROR;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmSelectChart.GetSelectChartString())
                {
                    VelviNor.CFrmSelectChart m_objFrmSelectChart = (VelviNor.CFrmSelectChart)f_objGeneralUIWindow;
                    if (-1 == m_objFrmSelectChart.ProcessMessage(f_objGeneralMessage, (short)0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGBOTFAOIndexRecord", " ProcessMessage() for Normal Chart Failed.", (short)enumSeverityLevels.SEVERITY_LEVEL_2);
                        return CConstants.ERROR;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmPerformanceChart.GetPerformanceChartString())
                {
                    VelviNor.CFrmPerformanceChart m_objfrmPerfChart = (VelviNor.CFrmPerformanceChart)f_objGeneralUIWindow;
                    if (-1 == m_objfrmPerfChart.ProcessMessage(f_objGeneralMessage, (short)0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGBOTFAOIndexRecord()", " ProcessMessage() for Performance Chart Failed.", (short)enumSeverityLevels.SEVERITY_LEVEL_2);
                        return CConstants.ERROR;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPivotPointCalculator.GetPivotPointCalculatorString())
                {
                    CFrmPivotPointCalculator m_objPivotPointCalculator = (CFrmPivotPointCalculator)f_objGeneralUIWindow;
                    if (-1 == m_objPivotPointCalculator.ProcessMessage(f_objGeneralMessage, (short)0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGBOTFAOIndexRecord", " ProcessMessage() for Pivot Point Calculator Failed.", (short)enumSeverityLevels.SEVERITY_LEVEL_2);
                        return CConstants.ERROR;
                    }
                }
            }
            else
            {
                // A null window routes the message to ProcessOtherWindowMessages.
                if (-1 == ProcessOtherWindowMessages(f_objGeneralMessage, (int)CConstants.NULL))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessGBOTFAOIndexRecord()", " ProcessOtherWindowMessages() Failed.", (short)enumSeverityLevels.SEVERITY_LEVEL_2);
                    return CConstants.ERROR;
                }
            }
            return CConstants.SUCCESS;
        }

        #endregion IndicesGBOT Processing

        #region Indices CSEEQ Processing

        /// <summary>
        /// Asks the feed to start broadcasting one CSE equity index, the one named by
        /// f_objIndicesSegment, for the given control broadcast type. Only the first subscriber for
        /// a key causes the index to be placed in the request. The batching loop is sized by
        /// nNumberofRecordsToFetch_Request, which is fixed at one here, so it makes a single pass
        /// and sends at most one message.
        /// </summary>
        public short ProcessCSEEQIndexBCastRequest(CIndicesSegment f_objIndicesSegment, short f_nControlBCastType)
        {

            // Without CSE UI privileges no subscription is registered and no request is sent.
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)TickerPlant.CSE, (short)InterfaceIds.InterfaceId_UI))
            {
                return CConstants.SUCCESS;
            }

            int nCnt = 0, nCnt1 = 0, index = 0;
            short nCBastCount = 0;
            // One request message is reused for the whole loop; its header and row array are
            // recreated each time index returns to zero.
            tagInfoFeedCSEEQIndicesCntrlBCastReqMsg ststagInfoFeedCSEEQIndicesCntrlBCastReqMsg = new TickerPlant_CSE.tagInfoFeedCSEEQIndicesCntrlBCastReqMsg();
            CTerminalCSEEQIndexMasterInfo objCSEEQIndexMasterInfo;
            // With this set to one, the loop body runs once and the batch-flush test below is
            // always true on that pass.
            int nNumberofRecordsToFetch_Request = (int)CConstants.ONE;
            for (nCnt = (int)CConstants.ZERO; nCnt < nNumberofRecordsToFetch_Request; nCnt++)
            {
                // A new batch begins whenever index is zero, which is on the first pass and after
                // every flush.
                if (index == (int)CConstants.ZERO)
                {
                    ststagInfoFeedCSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    ststagInfoFeedCSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = (short)TickerPlant.IndicesManual;
                    ststagInfoFeedCSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = (short)TickerPlant.CSE;
                    ststagInfoFeedCSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (int)enumInfoFeedMessageCodes.MESSAGE_CODE_CSEEQ_INDICES_PROFIEL_REQ;
                    // The row array is allocated at its full fixed size; the unused tail is cut
                    // off later through MsgLength.
                    ststagInfoFeedCSEEQIndicesCntrlBCastReqMsg.CSEEQIndicesProfileReq = new tagInfoFeedCSEEQIndicesProfileReq[(int)enumConstants.Common_Constants_For_Any_Rows];
                }
                // strKey is the key under which the broadcast monitor counts subscribers to this
                // index.
                string strKey = "";
                objCSEEQIndexMasterInfo = new CTerminalCSEEQIndexMasterInfo();

                // A key that cannot be built ends the call, because no subscription can be counted
                // without it.
                if (-1 == TickerPlant_CSE.CCSEEQIndexMasterInfo.CreateKey(f_objIndicesSegment.m_nSegmentId, f_objIndicesSegment.m_nInstrumentType, f_objIndicesSegment.m_nFTCode, ref strKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessCSEEQIndexBCastRequest()", "CCSEEQIndexInfo.CreateKey Failed .", (short)enumSeverityLevels.SEVERITY_LEVEL_2);
                    return CConstants.ERROR;
                }

                // A failed master lookup is only logged. The loop goes on with an empty master
                // object, whose FT code and name are then used if a row is added.
                if (-1 == m_objCSEDataInfo.GetCSEEQIndexMasterRecord(f_objIndicesSegment.m_nSegmentId, f_objIndicesSegment.m_nInstrumentType, f_objIndicesSegment.m_nFTCode, objCSEEQIndexMasterInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessCSEEQIndexBCastRequest()", "GetCSEEQIndexMasterRecord() Failed .", (short)enumSeverityLevels.SEVERITY_LEVEL_2);
                }

                // For market watch subscriptions, the shared counter m_nBCastSentForMarketWatch
                // rises only when the key is not yet held as a fixed broadcast.
                if (f_nControlBCastType == (int)enumControlBroadcastType.CTRL_BCAST_DATA_MARKET_WATCH)
                {
                    if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey))
                    {
                        m_nBCastSentForMarketWatch++;
                    }
                }

                nCBastCount = (int)CConstants.ZERO;
                // The monitor records this instance and returns the number of instances that
                // existed beforehand in nCBastCount. The key is trimmed here but not in
                // IsKeyExistForFixedBCast above.
                m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, (int)InterfaceIds.InterfaceId_Broadcast, ref nCBastCount);

                // A count of 0 means no one was subscribed to this key yet, so the feed must be
                // asked for it. A later subscriber only raises the count and adds no row.
                if (nCBastCount == 0)
                {

                    ststagInfoFeedCSEEQIndicesCntrlBCastReqMsg.CSEEQIndicesProfileReq[index].FTCode = objCSEEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_nFTCode;
                    ststagInfoFeedCSEEQIndicesCntrlBCastReqMsg.CSEEQIndicesProfileReq[index].IndexName = new byte[(int)enumFieldWidths.WIDTH_SEG_INDX_SYMBOL];
                    // The whole master name array is copied into a WIDTH_SEG_INDX_SYMBOL-sized
                    // buffer, so the master name must not be longer than that width.
                    Buffer.BlockCopy(objCSEEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_btIndexName, CConstants.ZERO, ststagInfoFeedCSEEQIndicesCntrlBCastReqMsg.CSEEQIndicesProfileReq[index].IndexName, CConstants.ZERO, objCSEEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_btIndexName.Length);
                    index++;
                }

                nCnt1++;
                // A batch is flushed when it holds TPTrlCstServStock_ReqCount rows or when the
                // last record has been handled. Unlike the delete path, the message here is built
                // and sent even if no row was added, with NoOfRecords 0.
                if (index >= (int)enumConstants.TPTrlCstServStock_ReqCount || nCnt1 >= nNumberofRecordsToFetch_Request)
                {
                    ststagInfoFeedCSEEQIndicesCntrlBCastReqMsg.NoOfRecords = index;
                    // The wire length drops the unused rows. For example, if the struct marshalled
                    // to 1000 bytes with 10 rows of 40 bytes each, one filled row would give 1000
                    // - (10 - 1) * 40 = 640 bytes.
                    ststagInfoFeedCSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(typeof(tagInfoFeedCSEEQIndicesCntrlBCastReqMsg)) - (((int)enumConstants.Common_Constants_For_Any_Rows - ststagInfoFeedCSEEQIndicesCntrlBCastReqMsg.NoOfRecords) * Marshal.SizeOf(typeof(tagInfoFeedCSEEQIndicesProfileReq)));

                    // The buffer is sized to that trimmed length before the host message is
                    // converted into network form.
                    byte[] btBuffer = new byte[ststagInfoFeedCSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                    if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(ststagInfoFeedCSEEQIndicesCntrlBCastReqMsg, ref btBuffer))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessCSEEQIndexBCastRequest()", "ConvertHostMsgToNetworkMsg() Failed .", (short)enumSeverityLevels.SEVERITY_LEVEL_2);
                        return CConstants.ERROR;
                    }

                    int nDataSendStatus = 100;
                    // The send is attempted only while the CommCli connection reports open. When
                    // the connection is closed the request is dropped, but the call still returns
                    // SUCCESS and the monitor keeps the new instance.
                    if (CConstants.TRUE == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() && -1 == SendMessageToCommCliInterface(nDataSendStatus, btBuffer, btBuffer.Length))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessCSEEQIndexBCastRequest()", "SendMessageToCommCliInterface() Failed .", (short)enumSeverityLevels.SEVERITY_LEVEL_2);
                        return CConstants.ERROR;
                    }
                    // Pauses 500 ms between batches only while records remain; with a single
                    // record this pause never happens.
                    if (nNumberofRecordsToFetch_Request > nCnt1) Thread.Sleep(500);
                    // Resetting index makes the next pass start a fresh header and row array.
                    index = (int)CConstants.ZERO;
                }

            }
            // Also reached when the subscription only raised an existing count and no row was
            // requested.
            return CConstants.SUCCESS;
        }

        /// <summary>
        /// Unsubscribes a list of CSE equity index keys, where each entry's string form is the
        /// monitor key with fields separated by '|'. Rows go into a request only for keys whose
        /// last instance is being removed. They are sent in batches of at most
        /// TPTrlCstServStock_ReqCount, and an empty batch is never sent.
        /// </summary>
        private short ProcessCSEEQIndexDeleteBCastRequest(ArrayList f_objCSEEQArrayList, short f_nControlBCastType)
        {
            // A null list is rejected before the privilege check, so it is logged as an error even
            // for users without CSE rights.
            if (null == f_objCSEEQArrayList)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessCSEEQIndexDeleteBCastRequest()", "Arraylist cannot be null .", (short)enumSeverityLevels.SEVERITY_LEVEL_2);
                return CConstants.ERROR;
            }
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)TickerPlant.CSE, (short)InterfaceIds.InterfaceId_UI))
            {
                return CConstants.SUCCESS;
            }
            // One request message serves every batch; index counts the rows filled in the current
            // batch.
            tagInfoFeedCSEEQIndicesCntrlBCastReqMsg ststagInfoFeedCSEEQIndicesCntrlBCastReqMsg = new TickerPlant_CSE.tagInfoFeedCSEEQIndicesCntrlBCastReqMsg();
            int nCnt = (int)CConstants.ZERO, nCnt1 = (int)CConstants.ZERO, index = (int)CConstants.ZERO;
            // An empty list makes the loop body never run, and the method returns SUCCESS without
            // sending anything.
            int nNumberofRecordsToFetch_Request = f_objCSEEQArrayList.Count;

            for (nCnt = (int)CConstants.ZERO; nCnt < nNumberofRecordsToFetch_Request; nCnt++)
            {

                // nCnt1 advances in step with nCnt, so this reads the current entry.
                string strCSEEQIndexInfoString = f_objCSEEQArrayList[nCnt1].ToString();
                // The third field of the split, at index 2, is later parsed as the FT code. An
                // entry with fewer than three fields throws out of the method, because there is no
                // catch here.
                string[] ar = strCSEEQIndexInfoString.Split(new char[] { '|' });

                // A new batch header with the delete message code is built when index is zero.
                if (index == (int)CConstants.ZERO)
                {
                    ststagInfoFeedCSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    ststagInfoFeedCSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = (short)TickerPlant.IndicesManual;
                    ststagInfoFeedCSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = (short)TickerPlant.CSE;
                    ststagInfoFeedCSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (int)enumInfoFeedMessageCodes.MESSAGE_CODE_CSEEQ_INDICES_PROFIEL_DELETE_REQ;
                    ststagInfoFeedCSEEQIndicesCntrlBCastReqMsg.CSEEQIndicesProfileReq = new tagInfoFeedCSEEQIndicesProfileReq[(int)enumConstants.Common_Constants_For_Any_Rows];
                }

                // The market watch counter drops when this removal takes away the last
                // fixed-broadcast instance of the key.
                if (f_nControlBCastType == (int)enumControlBroadcastType.CTRL_BCAST_DATA_MARKET_WATCH)
                {
                    if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strCSEEQIndexInfoString))
                    {
                        m_nBCastSentForMarketWatch--;
                    }
                }
                short nCBastCount = (int)CConstants.ZERO;
                // The monitor removes one instance and reports in nCBastCount the count before
                // removal. A -1 result stops the whole list, and any rows already gathered in an
                // unsent batch are not sent.
                if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strCSEEQIndexInfoString, f_nControlBCastType, ref nCBastCount))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessCSEEQIndexDeleteBCastRequest()", "CheckAndDeleteScripInstances() Failed .", (short)enumSeverityLevels.SEVERITY_LEVEL_2);
                    return CConstants.ERROR;
                }

                // A count of 1 means this was the only subscriber, so the feed is told to stop.
                // For example, an entry whose third field is 42 then adds a row with FTCode 42 and
                // a zeroed name buffer.
                if (nCBastCount == 1)
                {
                    ststagInfoFeedCSEEQIndicesCntrlBCastReqMsg.CSEEQIndicesProfileReq[index].IndexName = new byte[(int)enumFieldWidths.WIDTH_SEG_INDX_SYMBOL];
                    // Convert.ToInt32 throws FormatException if the third field is not a number.
                    ststagInfoFeedCSEEQIndicesCntrlBCastReqMsg.CSEEQIndicesProfileReq[index].FTCode = Convert.ToInt32(ar[(int)CConstants.TWO]);
                    index++;
                }
                nCnt1++;

                // Flush when the batch is full or the last entry has been handled.
                if (index >= (int)enumConstants.TPTrlCstServStock_ReqCount || nCnt1 >= nNumberofRecordsToFetch_Request)
                {
                    // Batches in which no key reached its last instance are skipped, so no empty
                    // request is sent.
                    if (index > (int)CConstants.ZERO)
                    {

                        ststagInfoFeedCSEEQIndicesCntrlBCastReqMsg.NoOfRecords = index;
                        // The same trimming as in the add path, using the rows filled in this
                        // batch.
                        ststagInfoFeedCSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(typeof(tagInfoFeedCSEEQIndicesCntrlBCastReqMsg)) - (((int)enumConstants.Common_Constants_For_Any_Rows - index) * Marshal.SizeOf(typeof(tagInfoFeedCSEEQIndicesProfileReq)));

                        byte[] btBuffer = new byte[ststagInfoFeedCSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(ststagInfoFeedCSEEQIndicesCntrlBCastReqMsg, ref btBuffer))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessCSEEQIndexDeleteBCastRequest()", "Arraylist cannot be null .", (short)enumSeverityLevels.SEVERITY_LEVEL_2);
                            return CConstants.ERROR;
                        }

                        int nDataSendStatus = 100;
                        // As in the add path, a closed connection means the request is not sent,
                        // and the call still succeeds.
                        if (CConstants.TRUE == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() && -1 == SendMessageToCommCliInterface(nDataSendStatus, btBuffer, btBuffer.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessCSEEQIndexDeleteBCastRequest()", "SendMessageToCommCliInterface() Failed .", (short)enumSeverityLevels.SEVERITY_LEVEL_2);
                            return CConstants.ERROR;
                        }
                    }
                    // index is reset after every flush test that fired, even when nothing was
                    // sent, so each new batch starts with a clean header.
                    index = (int)CConstants.ZERO;
                }
            }
            return CConstants.SUCCESS;
        }

        /// <summary>
        /// CSE equity counterpart of the BFX and GBOT record methods. The display message is a
        /// CTickerPlantCSEEQIndexInformation filled through GetCSEEQIndexMasterRecord, and its name
        /// is copied WIDTH_SEG_INDX_SYMBOL bytes long.
        /// </summary>
        public short ProcessCSEEQIndexRecord(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode)
        {
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)TickerPlant.CSE, (short)InterfaceIds.InterfaceId_UI))
            {
                return CConstants.SUCCESS;
            }

            CTerminalCSEEQIndexMasterInfo objKeyCSEEQIndexMasterInfo = new CTerminalCSEEQIndexMasterInfo();
            CTickerPlantCSEEQIndexInformation objSelectedCSEEQIndexMasterInfo = new CTickerPlantCSEEQIndexInformation();
            CGeneralMessage f_objGeneralMessage;

            // The first lookup passes the CSE plant id and the UI interface id as its first two
            // arguments, with the FT code third.
            if (-1 == m_objCSEDataInfo.GetCSEEQIndexMasterRecord((int)TickerPlant.CSE, (int)InterfaceIds.InterfaceId_UI, f_nFTCode, objKeyCSEEQIndexMasterInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessCSEEQIndexRecord()", " GetCSEEQIndexMasterRecord() Failed.", (short)enumSeverityLevels.SEVERITY_LEVEL_2);
                return CConstants.ERROR;
            }

            // The second call uses the master's own segment, instrument type and FT code. If it
            // fails, a JUST_TICK header with the master's length and FT code is built.
            if (-1 == m_objCSEDataInfo.GetCSEEQIndexMasterRecord(objKeyCSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId, objKeyCSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, objKeyCSEEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_nFTCode, objSelectedCSEEQIndexMasterInfo))
            {
                objSelectedCSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId = objKeyCSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                objSelectedCSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = objKeyCSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                objSelectedCSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgCode = (short)enumMessageCode.MESSAGE_CODE_JUST_TICK;
                objSelectedCSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgLength = objKeyCSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                objSelectedCSEEQIndexMasterInfo.m_nFTCode = objKeyCSEEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_nFTCode;
            }

            // Unlike the BFX and GBOT paths, no instrument id is copied here; only the name is
            // taken from the master.
            Buffer.BlockCopy(objKeyCSEEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_btIndexName, CConstants.ZERO, objSelectedCSEEQIndexMasterInfo.m_btIndexName, CConstants.ZERO, (int)enumFieldWidths.WIDTH_SEG_INDX_SYMBOL);

            f_objGeneralMessage = objSelectedCSEEQIndexMasterInfo;

            // Same four-way window dispatch by name as the other record methods.
            if (null != f_objGeneralUIWindow)
            {

                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch objInstanceMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if (-1 == objInstanceMarketWatch.ProcessMessage(f_objGeneralMessage, (short)0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessCSEEQIndexRecord", "ProcessMessage() for Market Watch Failed.", (short)enumSeverityLevels.SEVERITY_LEVEL_2);
                        return CConstants.ERROR;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmSelectChart.GetSelectChartString())
                {
                    VelviNor.CFrmSelectChart m_objFrmSelectChart = (VelviNor.CFrmSelectChart)f_objGeneralUIWindow;
                    if (-1 == m_objFrmSelectChart.ProcessMessage(f_objGeneralMessage, (short)0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCSEEQIndexRecord", " ProcessMessage() for Normal Chart Failed.", (short)enumSeverityLevels.SEVERITY_LEVEL_2);
                        return CConstants.ERROR;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmPerformanceChart.GetPerformanceChartString())
                {
                    VelviNor.CFrmPerformanceChart m_objfrmPerfChart = (VelviNor.CFrmPerformanceChart)f_objGeneralUIWindow;
                    if (-1 == m_objfrmPerfChart.ProcessMessage(f_objGeneralMessage, (short)0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCSEEQIndexRecord()", " ProcessMessage() for Performance Chart Failed.", (short)enumSeverityLevels.SEVERITY_LEVEL_2);
                        return CConstants.ERROR;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPivotPointCalculator.GetPivotPointCalculatorString())
                {
                    CFrmPivotPointCalculator m_objPivotPointCalculator = (CFrmPivotPointCalculator)f_objGeneralUIWindow;
                    if (-1 == m_objPivotPointCalculator.ProcessMessage(f_objGeneralMessage, (short)0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCSEEQIndexRecord", " ProcessMessage() for Pivot Point Calculator Failed.", (short)enumSeverityLevels.SEVERITY_LEVEL_2);
                        return CConstants.ERROR;
                    }
                }
            }
            else
            {
                // A null window routes the message to ProcessOtherWindowMessages.
                if (-1 == ProcessOtherWindowMessages(f_objGeneralMessage, (int)CConstants.NULL))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessCSEEQIndexRecord()", " ProcessOtherWindowMessages() Failed.", (short)enumSeverityLevels.SEVERITY_LEVEL_2);
                    return CConstants.ERROR;
                }
            }
            return CConstants.SUCCESS;
        }

        #endregion Indices CSEEQ  Processing

        #region NEWSTICKER

        /// <summary>
        /// Builds the news ticker strip: a fixed image button on the left and a wide label for the
        /// headline. It also wires the async typing delegate, the timer and the context menu. Any
        /// exception is discarded, which can leave the strip partly built.
        /// </summary>
        private void IntializeNewsTicker()
        {

            try
            {
                // The strip must exist before InitializeContextMenuComponent runs, because that
                // method attaches the menu to it.
                m_ToolStripNewsTickerTools = new CLorvaDexToolStrip();
                m_ToolStripNewsTickerTools.BackColor = NORVINORTICKER_BACKCOLOR;
                m_BtnNewsTicker = new ToolStripButton();
                m_BtnNewsTicker.BackColor = System.Drawing.Color.Transparent;
                m_BtnNewsTicker.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
                m_BtnNewsTicker.Size = new System.Drawing.Size((int)CConstants.HUNDRED, (int)CConstants.TWENTY_EIGHT);
                m_BtnNewsTicker.Image = global::BriroDor.Properties.Resources.TPN;
                m_BtnNewsTicker.Name = "m_BtnNewsTicker";
                m_BtnNewsTicker.ImageScaling = ToolStripItemImageScaling.None;
                m_BtnNewsTicker.Dock = DockStyle.Left;
                m_ToolStripNewsTickerTools.Items.Add(m_BtnNewsTicker);
                m_LabelNewsTicker = new ToolStripLabel();
                m_LabelNewsTicker.BackColor = NORVINORTICKER_BACKCOLOR;
                m_LabelNewsTicker.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
                m_LabelNewsTicker.Name = "m_LabelNewsTicker";

                // The label has a fixed 850-pixel width, and AutoSize is turned off below, so long
                // headlines are clipped rather than widening the strip.
                m_LabelNewsTicker.Size = new System.Drawing.Size(850, (int)CConstants.TWENTY_EIGHT);
                m_LabelNewsTicker.ForeColor = NORVINORTICKER_FORECOLOR;
                m_LabelNewsTicker.AutoSize = false;
                m_LabelNewsTicker.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                m_ToolStripNewsTickerTools.Items.Add(m_LabelNewsTicker);
                // CallFunAsync is wrapped in a delegate so the timer can run it on a pool thread
                // through BeginInvoke.
                m_objExecuteFunctionAsyncTicker = new ExecuteFunctionAsyncTicker(CallFunAsync);
                // This turns off the WinForms check that throws when a control is used from a
                // thread other than the one that created it; it applies to every form in the
                // process.
                CheckForIllegalCrossThreadCalls = false;
                // The timer is configured and hooked up here but not started; starting it is left
                // to other code.
                m_objNewsTickerTimer.Interval = NORVINORTICKER_INTERVAL;
                m_objNewsTickerTimer.Tick += new EventHandler(m_objNewsTickerTimer_Tick);
                // Must run after m_ToolStripNewsTickerTools is assigned above.
                InitializeContextMenuComponent();
            }
            catch (Exception ex)
            {
                ex = null;
            }
        }

        /// <summary>
        /// Adds a context menu with a single Visual Settings item to the ticker strip; failures are
        /// discarded.
        /// </summary>
        private void InitializeContextMenuComponent()
        {
            try
            {
                m_ContextMenu = new ContextMenuStrip();
                m_ToolStripMenuItemVisualSettings = new ToolStripMenuItem();
                this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
                this.m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
                this.m_ToolStripMenuItemVisualSettings.Click += new EventHandler(m_ToolStripMenuItemVisualSettings_Click);
                m_ContextMenu.Items.Add(m_ToolStripMenuItemVisualSettings);
                m_ContextMenu.Name = "m_ContextMenuStrip";
                // Right-clicking anywhere on the strip opens this menu.
                m_ToolStripNewsTickerTools.ContextMenuStrip = m_ContextMenu;

            }
            catch (Exception ex)
            {
                ex = null;
            }
        }

        /// <summary>
        /// On each call, chooses the ticker colours, advances to the next headline in round-robin
        /// order and starts the typing routine on a pool thread. The headline is chosen here before
        /// the thread starts, so CallFunAsync always types whatever m_strLatestNews holds at that
        /// point.
        /// </summary>
        private void m_objNewsTickerTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // A timer passes itself as sender, so online colours are used only when this
                // handler is called directly with a null sender while the online flag is set.
                // Clearing the flag makes the next call fall back to the normal colours.
                if (sender == null && m_bOnlineTickReceived == true)
                {
                    m_bOnlineTickReceived = false;

                    // Workspace visual settings, when present, take priority over the built-in
                    // online colours.
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_LabelNewsTicker.ForeColor = m_objVisualSettingWorkSpace.m_objColumnForeColor;
                        m_LabelNewsTicker.BackColor = m_objVisualSettingWorkSpace.m_objColumnBackColor;
                        m_ToolStripNewsTickerTools.BackColor = m_objVisualSettingWorkSpace.m_objColumnBackColor;
                    }
                    else
                    {
                        m_LabelNewsTicker.ForeColor = NORVINORTICKER_FORECOLOR_ONLINE;
                        m_LabelNewsTicker.BackColor = NORVINORTICKER_BACKCOLOR_ONLINE;
                        m_ToolStripNewsTickerTools.BackColor = NORVINORTICKER_BACKCOLOR_ONLINE;
                    }
                }
                else
                {
                    // Normal colours: the workspace grid and foreground colours if a workspace is
                    // set, otherwise the ticker defaults.
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_LabelNewsTicker.BackColor = m_objVisualSettingWorkSpace.m_stGridColor;
                        m_LabelNewsTicker.ForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                        m_ToolStripNewsTickerTools.BackColor = m_objVisualSettingWorkSpace.m_stGridColor;
                    }
                    else
                    {
                        m_LabelNewsTicker.BackColor = NORVINORTICKER_BACKCOLOR;
                        m_LabelNewsTicker.ForeColor = NORVINORTICKER_FORECOLOR;
                        m_ToolStripNewsTickerTools.BackColor = NORVINORTICKER_BACKCOLOR;
                    }

                }

                // With no headlines, m_strLatestNews keeps its previous value and that text is
                // typed again.
                if (m_ArrayListFlareNews.Count > CConstants.ZERO)
                {
                    // m_nNewsCount is the index of the next headline. For example, with 3
                    // headlines and m_nNewsCount at 3, the test fails, the index wraps to 0,
                    // headline 0 is shown and the count becomes 1.
                    if (m_ArrayListFlareNews.Count > m_nNewsCount)
                    {
                        m_strLatestNews = ((FlareNewsStruct)m_ArrayListFlareNews[m_nNewsCount]).m_strNewsHeadline;
                    }
                    else
                    {
                        // Wrapping here also covers a list that shrank below the stored index.
                        m_nNewsCount = CConstants.ZERO;
                        m_strLatestNews = ((FlareNewsStruct)m_ArrayListFlareNews[m_nNewsCount]).m_strNewsHeadline;
                    }

                    // In WinForms a single '&' in ToolStrip item text marks a mnemonic and is not
                    // shown; doubling it displays a literal ampersand.
                    m_strLatestNews = m_strLatestNews.Replace("&", "&&");
                    // The index is advanced after use so the next tick shows the following
                    // headline.
                    m_nNewsCount++;
                }

                // The delegate's BeginInvoke queues CallFunAsync on the thread pool;
                // CallbackWhenAsyncCallDoneTicker then completes the call with EndInvoke.
                m_objExecuteFunctionAsyncTicker.BeginInvoke(CallbackWhenAsyncCallDoneTicker, null);
            }
            catch (Exception ex)
            {
                ex = null;
            }
        }

        /// <summary>
        /// Types m_strLatestNews into the label one character about every millisecond. The lock on
        /// the label lets only one run type at a time, so a run started by a later tick waits until
        /// the earlier one finishes.
        /// </summary>
        public void CallFunAsync()
        {
            try
            {
                // Any object shared by every run would serialise them; the label is used as that
                // shared lock object.
                lock (m_LabelNewsTicker)
                {
                    // Clearing the event at the start means only a Set made during this run can
                    // stop it.
                    CancelEvent.Reset();
                    // The label is set on the window's thread: under Mono a ToolStripItem repaints its strip from the thread
                    // that sets its text, beside the window's own paint of it, and the two freed one GDI+ region twice.
                    string l_strTyped = "";
                    // The label is cleared first so each headline starts from an empty line.
                    BeginInvoke(new MethodInvoker(delegate { m_LabelNewsTicker.Text = ""; }));
                    for (int i = (int)CConstants.ZERO; i < m_strLatestNews.Length; i++)
                    {
                        // A zero timeout polls the event without blocking; when the event has been
                        // set, typing stops at the current character.
                        if (CancelEvent.WaitOne((int)CConstants.ZERO, false))
                        {
                            return;
                        }
                        l_strTyped = l_strTyped + m_strLatestNews[i];
                        // A fresh local per iteration gives each queued delegate its own snapshot.
                        // Capturing l_strTyped, which is declared outside the loop, would make
                        // every delegate read its latest value.
                        string l_strShown = l_strTyped;
                        BeginInvoke(new MethodInvoker(delegate { m_LabelNewsTicker.Text = l_strShown; }));
                        // The pause sets the typing speed, and it also keeps the lock held for
                        // about one millisecond per character.
                        Thread.Sleep((int)CConstants.ONE);
                    }
                }
            }
            catch (Exception ex)
            {
                ex = null;
            }
        }

        /// <summary>
        /// Finishes the asynchronous call that the timer started. Every exception is discarded, so
        /// a failure in EndInvoke does not reach the pool thread.
        /// </summary>
        public void CallbackWhenAsyncCallDoneTicker(IAsyncResult f_objAsyncResult)
        {
            try
            {
                // The IAsyncResult returned by a delegate's BeginInvoke is a remoting AsyncResult,
                // which exposes the delegate that was invoked.
                System.Runtime.Remoting.Messaging.AsyncResult objAsynResult = (System.Runtime.Remoting.Messaging.AsyncResult)f_objAsyncResult;
                ExecuteFunctionAsyncTicker objExecuteFunctionAsyncTicker = (ExecuteFunctionAsyncTicker)objAsynResult.AsyncDelegate;
                // Every delegate BeginInvoke needs a matching EndInvoke, so the resources of the
                // call are released once typing ends.
                objExecuteFunctionAsyncTicker.EndInvoke(f_objAsyncResult);
            }
            catch (Exception ex)
            {
                ex = null;
            }
        }

        #endregion NEWSTICKER
    }
}
