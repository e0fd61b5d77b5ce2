/*
 * Sends subscribe and unsubscribe requests for mutual fund and GBOTFAO touchline broadcasts to the
 * broadcast server in batches, and pushes one mutual fund touchline to a window. The two subscribe
 * methods and the delete method follow one pattern: return early when the user lacks the segment
 * privilege, build a key per item, and ask the control broadcast monitor whether the item must go
 * to the server. Items that must go are packed into a message of at most 20 records, converted to
 * network form and sent while the connection is open. All three update the shared counters
 * m_nBCastProcessedItems, m_nBCastSentItems and m_nBCastSentForMarketWatch, and pause after every
 * BCAST_CNTRL_FLOW_CHECK_COUNT sent items until m_nBCastTotalItemsToBeProcess is reached. Before
 * registering a FIXED_NON_FIXED_BCAST_TYPE request, the GBOTFAO subscribe path calls
 * ProcessGBOTFAODelBCastRequest to drop a plain subscription for the same key.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;

using TickerPlant_Common;
using TickerPlant_UI;
using VelviNor;

using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_GBOT;

using TickerPlant_MutualFund;

using TickerPlant_Global;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Subscribes each mutual fund profile in the list for the given control broadcast type.
        /// Every item must be a tagInfoFeedMUTUALFUNDProfileReq, or the cast throws. Returns 0 on
        /// success or when the privilege is missing, and -1 on the first key, monitor, conversion
        /// or send failure. Batches sent before a failure stay sent, and the counters keep their
        /// increments.
        /// </summary>
        private short ProcessMFCntrlBCast(ArrayList f_objMFTouchlineProfileData, short f_nControlBCastType)
        {
            // Without the mutual fund cash privilege nothing is requested and the call counts as
            // success, leaving the shared counters untouched.
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                        CSegmentAndInstrumentInfo.MUTUALFUND_SEGMENT_ID,
                        CSegmentAndInstrumentInfo.CASH_INSTRUMENT_TYPE))
            {
                return 0;
            }

            // nIndexLoopOuter counts items seen and drives the final flush; nIndexLoopInner counts
            // records packed into the current batch and doubles as the next free slot.
            int nIndexLoopOuter = 0;
            int nIndexLoopInner = 0;
            int nMFTouchlinesCount = f_objMFTouchlineProfileData.Count;

            short nIsSent = 0;
            string sKey = "";

            // One message is reused across batches; only its header and record array are replaced
            // when a batch starts.
            tagInfoFeedMUTUALFUNDCntrlBCastReqMsg tagInfoFeedMUTUALFUNDCntrlBCastReqMessage = new tagInfoFeedMUTUALFUNDCntrlBCastReqMsg();
            tagInfoFeedMUTUALFUNDProfileReq tagInfoFeedMUTUALFUNDProfileRequest = new tagInfoFeedMUTUALFUNDProfileReq();

            foreach (object objMFTouchlineProfile in f_objMFTouchlineProfileData)
            {
                // Counted before any check, so skipped items still advance the flow-control
                // comparison against m_nBCastTotalItemsToBeProcess.
                m_nBCastProcessedItems++;
                tagInfoFeedMUTUALFUNDProfileRequest = (tagInfoFeedMUTUALFUNDProfileReq)objMFTouchlineProfile;

                // An inner index of 0 means a new batch begins, either on the first item or right
                // after a flush.
                if (nIndexLoopInner == 0)
                {
                    tagInfoFeedMUTUALFUNDCntrlBCastReqMessage.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    tagInfoFeedMUTUALFUNDCntrlBCastReqMessage.InfoFeedMsgHeader.InstrumentType = 
                        CSegmentAndInstrumentInfo.CASH_INSTRUMENT_TYPE;

                    tagInfoFeedMUTUALFUNDCntrlBCastReqMessage.InfoFeedMsgHeader.SegmentId =
                        CSegmentAndInstrumentInfo.MUTUALFUND_SEGMENT_ID;

                    tagInfoFeedMUTUALFUNDCntrlBCastReqMessage.InfoFeedMsgHeader.MsgCode = CMessageCode.INFOFEED_MUTUALFUND_CNTRLBCAST_REQ;

                    // The array has 50 slots but a batch is flushed at 20 records, so the higher
                    // slots stay empty and are cut off by the length calculation below.
                    tagInfoFeedMUTUALFUNDCntrlBCastReqMessage.MUTUALFUNDProfileReq = new tagInfoFeedMUTUALFUNDProfileReq[50];
                }

                sKey = "";
                // The key combines segment, instrument type, FT code and scheme code and
                // identifies the scrip in the control broadcast monitor; a failure ends the whole
                // call with -1.
                if (-1 == CMFTouchlineDetail.CreateKey(CSegmentAndInstrumentInfo.MUTUALFUND_SEGMENT_ID, CSegmentAndInstrumentInfo.CASH_INSTRUMENT_TYPE,
                                                       tagInfoFeedMUTUALFUNDProfileRequest.FTCode,
                                                       tagInfoFeedMUTUALFUNDProfileRequest.TPSchemeCode,
                                                       ref sKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMFCntrlBCast()", "CMFTouchlineDetail.CreateKey() Failed.", CFileLogWriter.LOG_MODE_DATE_TIME);
                    return -1;
                }

                // For fixed broadcasts, a key not yet held as fixed counts as one more
                // market-watch subscription. The check runs before CheckAndAddScripInstances so it
                // sees the state before this item is registered.
                if (CControlBCastMonitor.FIXED_BCAST_TYPE == f_nControlBCastType &&
                    0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(sKey.Trim()))
                {
                    m_nBCastSentForMarketWatch++;
                }

                nIsSent = 0;
                // Adds one instance of the key for this broadcast type. Only when nIsSent stays 0
                // is a record packed; otherwise the item is left out of the batch but still counts
                // toward the flush.
                if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(sKey.Trim(), f_nControlBCastType, 1, ref nIsSent))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMFCntrlBCast()", "CheckAndAddScripInstances() Failed.", CFileLogWriter.LOG_MODE_DATE_TIME);
                    return -1;
                }

                if (0 == nIsSent)
                {
                    // Fills the next free slot with the FT code and a copy of the scheme code.
                    // BlockCopy copies the full source length, so a source scheme code longer than
                    // c_TP_SCHEME_CODE throws.
                    tagInfoFeedMUTUALFUNDCntrlBCastReqMessage.MUTUALFUNDProfileReq[nIndexLoopInner].FTCode =
                    tagInfoFeedMUTUALFUNDProfileRequest.FTCode;

                    tagInfoFeedMUTUALFUNDCntrlBCastReqMessage.MUTUALFUNDProfileReq[nIndexLoopInner].TPSchemeCode =
                    new byte[CMutualFundDataInfo.c_TP_SCHEME_CODE];

                    Buffer.BlockCopy(tagInfoFeedMUTUALFUNDProfileRequest.TPSchemeCode, 0,
                                     tagInfoFeedMUTUALFUNDCntrlBCastReqMessage.MUTUALFUNDProfileReq[nIndexLoopInner].TPSchemeCode, 0,
                                     tagInfoFeedMUTUALFUNDProfileRequest.TPSchemeCode.Length);

                    nIndexLoopInner = nIndexLoopInner + 1;
                    m_nBCastSentItems++;
                }

                // Flushes when 20 records are packed or the last item has been seen. Example: 45
                // new items go out as batches of 20, 20 and 5, and if the last item was skipped
                // the flush still happens on it.
                nIndexLoopOuter = nIndexLoopOuter + 1;
                if ((nIndexLoopInner >= 20) || (nIndexLoopOuter >= nMFTouchlinesCount))
                {
                    // A final pass with no packed records sends nothing.
                    if (nIndexLoopInner > 0)
                    {
                        tagInfoFeedMUTUALFUNDCntrlBCastReqMessage.NoOfRecords = nIndexLoopInner;

                        // The structure is sized for 50 records, so the length is its full size
                        // minus 50 record sizes plus one record size per packed record. For 5
                        // records that is the full size less 45 record sizes.
                        tagInfoFeedMUTUALFUNDCntrlBCastReqMessage.InfoFeedMsgHeader.MsgLength =
                            (Marshal.SizeOf(new tagInfoFeedMUTUALFUNDCntrlBCastReqMsg())) -
                            (50 *
                             Marshal.SizeOf(new tagInfoFeedMUTUALFUNDProfileReq())) +
                            (tagInfoFeedMUTUALFUNDCntrlBCastReqMessage.NoOfRecords *
                             Marshal.SizeOf(new tagInfoFeedMUTUALFUNDProfileReq()));

                        // The output buffer is sized to the computed length before the message is
                        // converted into it.
                        byte[] btArrayList = new byte[tagInfoFeedMUTUALFUNDCntrlBCastReqMessage.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(tagInfoFeedMUTUALFUNDCntrlBCastReqMessage, ref btArrayList))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMFCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", CFileLogWriter.LOG_MODE_DATE_TIME);
                            return -1;
                        }

                        int nDummyIdentifier = c_TERMINAL_TO_BCAST_SERVER_MSGS;
                        // When the connection is not open the send is skipped without an error.
                        // The batch is then dropped, yet the method can still return 0 and the
                        // monitor keeps the added instances.
                        if ((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) && -1 == SendMessageToCommCliInterface(nDummyIdentifier, btArrayList, btArrayList.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMFCntrlBCast()", "SendMessageToCommCliInterface() Failed.", CFileLogWriter.LOG_MODE_DATE_TIME);
                            return -1;
                        }
                    }

                    // Resetting the inner index makes the next item start a fresh batch.
                    nIndexLoopInner = 0;
                }

                // Flow control: while more items remain across the whole broadcast, the calling
                // thread sleeps BCAST_CNTRL_FLOW_WAIT_TIME after every
                // BCAST_CNTRL_FLOW_CHECK_COUNT packed items, and the sent counter starts over.
                if ((m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems) && (m_nBCastSentItems >= BCAST_CNTRL_FLOW_CHECK_COUNT))
                {
                    Thread.Sleep(BCAST_CNTRL_FLOW_WAIT_TIME);
                    m_nBCastSentItems = 0;
                }
            }

            // An empty list ends here without sending anything.
            return 0;
        }

        /// <summary>
        /// Unsubscribes mutual fund scrips given as '|'-separated strings, with field 2 the FT code
        /// and field 3 the scheme code; the whole string serves as the monitor key. Returns -1 for
        /// a null list or any monitor, conversion or send failure, and 0 otherwise, including when
        /// the privilege is missing.
        /// </summary>
        private short ProcessMFDelBCastRequest(ArrayList f_objMFArrayList, short f_nControlBCastType)
        {
            if (null == f_objMFArrayList)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMFDelBCastRequest()", "ArrayList Evaluation Failed.", CFileLogWriter.LOG_MODE_DATE_TIME);
                return -1;
            }

            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                        CSegmentAndInstrumentInfo.MUTUALFUND_SEGMENT_ID,
                        CSegmentAndInstrumentInfo.CASH_INSTRUMENT_TYPE))
            {
                return 0;
            }

            int nIndexLoopInner = 0;
            int nIndexLoopOuter = 0;
            int nArrayListIndexCount = 0;

            int nMFDelBCastArrayListCount = f_objMFArrayList.Count;

            // Unlike the subscribe path, the whole message is recreated at the start of each
            // batch.
            tagInfoFeedMUTUALFUNDCntrlBCastReqMsg tagInfoFeedMUTUALFUNDCntrlBCastReqMessage = new tagInfoFeedMUTUALFUNDCntrlBCastReqMsg();

            for (nArrayListIndexCount = 0; nArrayListIndexCount < nMFDelBCastArrayListCount; nArrayListIndexCount++)
            {
                // nIndexLoopOuter advances in step with the loop index, so both address the same
                // element.
                string tempString = f_objMFArrayList[nIndexLoopOuter].ToString();
                string[] oString = tempString.Split(new char[] { '|' });

                m_nBCastProcessedItems++;

                if (nIndexLoopInner == 0)
                {
                    tagInfoFeedMUTUALFUNDCntrlBCastReqMessage = new tagInfoFeedMUTUALFUNDCntrlBCastReqMsg();

                    tagInfoFeedMUTUALFUNDCntrlBCastReqMessage.InfoFeedMsgHeader.InstrumentType = CSegmentAndInstrumentInfo.CASH_INSTRUMENT_TYPE;

                    tagInfoFeedMUTUALFUNDCntrlBCastReqMessage.InfoFeedMsgHeader.SegmentId = CSegmentAndInstrumentInfo.MUTUALFUND_SEGMENT_ID;

                    tagInfoFeedMUTUALFUNDCntrlBCastReqMessage.InfoFeedMsgHeader.MsgCode = CMessageCode.INFOFEED_MUTUALFUND_DELBCAST_REQ;

                    tagInfoFeedMUTUALFUNDCntrlBCastReqMessage.MUTUALFUNDProfileReq = new tagInfoFeedMUTUALFUNDProfileReq[50];
                }

                // When this delete will release the last fixed instance of the key, the
                // market-watch count drops by one. The check runs before the delete so it sees the
                // instance count as it was.
                if (f_nControlBCastType == CControlBCastMonitor.FIXED_BCAST_TYPE && 1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(tempString))
                {
                    m_nBCastSentForMarketWatch--;
                }

                short isDeleted = 0;
                // Only when isDeleted comes back 1 is a delete record packed and the local
                // touchline removed; otherwise the item is counted but not sent.
                if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(tempString, f_nControlBCastType, ref isDeleted))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMFDelBCastRequest()", "CheckAndDeleteScripInstances() Failed.", CFileLogWriter.LOG_MODE_DATE_TIME);
                    return -1;
                }
                if (1 == isDeleted)
                {
                    // Convert.ToInt32 throws if field 2 is not numeric, and a string with fewer
                    // than four fields throws on indexing; neither is caught here.
                    int nFTCode = Convert.ToInt32(oString[2]);

                    byte[] btTPSchemeCode = new byte[CMutualFundDataInfo.c_TP_SCHEME_CODE];

                    // The ASCII bytes of field 3 must not exceed c_TP_SCHEME_CODE, or the
                    // BlockCopy below throws. A shorter code leaves trailing zero bytes in the
                    // slot.
                    btTPSchemeCode = System.Text.ASCIIEncoding.ASCII.GetBytes(oString[3]);

                    tagInfoFeedMUTUALFUNDCntrlBCastReqMessage.MUTUALFUNDProfileReq[nIndexLoopInner].TPSchemeCode = new byte[CMutualFundDataInfo.c_TP_SCHEME_CODE];

                    tagInfoFeedMUTUALFUNDCntrlBCastReqMessage.MUTUALFUNDProfileReq[nIndexLoopInner].FTCode = nFTCode;

                    Buffer.BlockCopy(btTPSchemeCode, 0,
                                     tagInfoFeedMUTUALFUNDCntrlBCastReqMessage.MUTUALFUNDProfileReq[nIndexLoopInner].TPSchemeCode, 0,
                                     btTPSchemeCode.Length);

                    // Drops the locally cached touchline for this FT code and scheme code once the
                    // record is packed for the server.
                    m_objMutualFundDataInfo.DeleteMFTouchlineInfo(nFTCode, btTPSchemeCode);
          
                    nIndexLoopInner = nIndexLoopInner + 1;
                    m_nBCastSentItems++;
                }

                nIndexLoopOuter = nIndexLoopOuter + 1;
                // Same flush rule as subscribing: flush at 20 packed records or on the last item.
                if ((nIndexLoopInner >= 20) || (nIndexLoopOuter >= nMFDelBCastArrayListCount))
                {
                    if (nIndexLoopInner > 0)
                    {
                        tagInfoFeedMUTUALFUNDCntrlBCastReqMessage.NoOfRecords = nIndexLoopInner;

                        // The length again trims the unused slots from the 50-record structure.
                        tagInfoFeedMUTUALFUNDCntrlBCastReqMessage.InfoFeedMsgHeader.MsgLength =
                            (Marshal.SizeOf(new tagInfoFeedMUTUALFUNDCntrlBCastReqMsg())) -
                            (50 *
                             Marshal.SizeOf(new tagInfoFeedMUTUALFUNDProfileReq())) +
                            (tagInfoFeedMUTUALFUNDCntrlBCastReqMessage.NoOfRecords *
                             Marshal.SizeOf(new tagInfoFeedMUTUALFUNDProfileReq()));

                        byte[] btArrayList = new byte[tagInfoFeedMUTUALFUNDCntrlBCastReqMessage.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(tagInfoFeedMUTUALFUNDCntrlBCastReqMessage, ref btArrayList))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMFDelBCastRequest()", "ConvertHostMsgToNetworkMsg() Failed.", CFileLogWriter.LOG_MODE_DATE_TIME);
                            return -1;
                        }

                        int nDummyIdentifier = c_TERMINAL_TO_BCAST_SERVER_MSGS;
                        // A closed connection skips the send without an error, so the batch is
                        // dropped.
                        if ((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) && -1 == SendMessageToCommCliInterface(nDummyIdentifier, btArrayList, btArrayList.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMFDelBCastRequest()t", "SendMessageToCommCliInterface() Failed.", CFileLogWriter.LOG_MODE_DATE_TIME);
                            return -1;
                        }
                    }

                    nIndexLoopInner = 0;
                }


                // Same flow control as subscribing, driven by the shared counters.
                if ((m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems) && (m_nBCastSentItems >= BCAST_CNTRL_FLOW_CHECK_COUNT))
                {
                    Thread.Sleep(BCAST_CNTRL_FLOW_WAIT_TIME);
                    m_nBCastSentItems = 0;
                }

            }

            // An empty list returns 0 without sending anything.
            return 0;
        }

        /// <summary>
        /// Builds a touchline message for one mutual fund scrip from the stored scrip info and any
        /// cached touchline. It then hands the message to the given window, or to
        /// ProcessOtherWindowMessages when the window is null. Returns -1 if the scrip info lookup
        /// or the receiving window fails, and 0 otherwise, including when the privilege is missing.
        /// </summary>
        public short ProcessMFTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, byte[] f_btPolicyCode)
        {
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                        CSegmentAndInstrumentInfo.MUTUALFUND_SEGMENT_ID,
                        CSegmentAndInstrumentInfo.CASH_INSTRUMENT_TYPE))
            {
                return 0;
            }

            CTickerPlantMFScripInfo objLorvaDexMFScripInfo = new CTickerPlantMFScripInfo();
            CTickerPlantMFTouchline objLorvaDexMFTouchline = new CTickerPlantMFTouchline();

            // Scrip info is required, since names, ISIN and the fallback header all come from it.
            if (-1 == m_objMutualFundDataInfo.GetMFScripInfo(f_nFTCode, f_btPolicyCode, ref objLorvaDexMFScripInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMFTouchlineScrip()", "  GetMFScripInfo() Failed.", CFileLogWriter.LOG_MODE_DATE_TIME);
                return -1;
            }

            // With no cached touchline, the header, FT code and scheme code are filled from the
            // scrip info so the message can still be shown. The message code becomes
            // LORVADEX_MF_TOUCHLINE.
            if (-1 == m_objMutualFundDataInfo.GetMFTouchlineInfo(f_nFTCode, f_btPolicyCode, objLorvaDexMFTouchline))
            {
                objLorvaDexMFTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = objLorvaDexMFScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                objLorvaDexMFTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = objLorvaDexMFScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                objLorvaDexMFTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = CMessageCode.LORVADEX_MF_TOUCHLINE;
                objLorvaDexMFTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = objLorvaDexMFScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                objLorvaDexMFTouchline.m_nFTCode = objLorvaDexMFScripInfo.m_objTickerPlantMFScripDetail.m_nFTCode;

                Buffer.BlockCopy(objLorvaDexMFScripInfo.m_objTickerPlantMFScripDetail.m_btTPSchemeCode, 0,
                                 objLorvaDexMFTouchline.m_btTPSchemeCode, 0,
                                 objLorvaDexMFScripInfo.m_objTickerPlantMFScripDetail.m_btTPSchemeCode.Length);
            }


            // Scheme name, ISIN and fund name are copied from the scrip info whether or not a
            // cached touchline was found. Each copy needs the touchline array to be at least as
            // long as its source.
            Buffer.BlockCopy(objLorvaDexMFScripInfo.m_objTickerPlantMFScripDetail.m_btSchemeName, 0,
                                 objLorvaDexMFTouchline.m_btSchemeName, 0,
                                 objLorvaDexMFScripInfo.m_objTickerPlantMFScripDetail.m_btSchemeName.Length);

            Buffer.BlockCopy(objLorvaDexMFScripInfo.m_objTickerPlantMFScripDetail.m_btISINCode, 0,
                                 objLorvaDexMFTouchline.m_btISINCode, 0,
                                 objLorvaDexMFScripInfo.m_objTickerPlantMFScripDetail.m_btISINCode.Length);

            Buffer.BlockCopy(objLorvaDexMFScripInfo.m_objTickerPlantMFScripDetail.m_btMutualFundName, 0,
                                 objLorvaDexMFTouchline.m_btMutualFundName, 0,
                                 objLorvaDexMFScripInfo.m_objTickerPlantMFScripDetail.m_btMutualFundName.Length);

            // Every window handler below takes the common message base type.
            CGeneralMessage objGeneralMessage = (CGeneralMessage)objLorvaDexMFTouchline;

            // Each window type is matched by comparing the window's name with that type's name
            // string. The checks are separate ifs, so a window matching none of them gets nothing
            // and the call returns 0.
            if (null != f_objGeneralUIWindow)
            {
                if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
                {
                    CFrmMarketDepth objFrmMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
                    if (-1 == objFrmMarketDepth.ProcessMessage(objGeneralMessage))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMFTouchlineScrip()", "ProcessMessage() for Market Depth Failed.", CFileLogWriter.LOG_MODE_DATE_TIME);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch objCfrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                    // The market watch, select chart and performance chart handlers take an extra
                    // argument, passed here as 0.
                    if (-1 == objCfrmMarketWatch.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMFTouchlineScrip()", "ProcessMessage() for Market Watch Failed.", CFileLogWriter.LOG_MODE_DATE_TIME);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                {
                    CFrmGetQuotes objCFrmGetQuotes = (CFrmGetQuotes)f_objGeneralUIWindow;
                    if (-1 == objCFrmGetQuotes.ProcessMessage(objGeneralMessage))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMFTouchlineScrip", " ProcessMessage() for Get Quote Failed.", CFileLogWriter.LOG_MODE_DATE_TIME);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {
                    CFrmSelectChart objCFrmSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;
                    if (-1 == objCFrmSelectChart.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMFTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", CFileLogWriter.LOG_MODE_DATE_TIME);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                {
                    CFrmPerformanceChart objCFrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
                    if (-1 == objCFrmPerformanceChart.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMFTouchlineScrip", " ProcessMessage() for Performance Chart Failed.", CFileLogWriter.LOG_MODE_DATE_TIME);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
                {
                    CFrmCustomIndexChart objCFrmCustomIndexChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;
                    if (-1 == objCFrmCustomIndexChart.ProcessMessage(objGeneralMessage))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMFTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", CFileLogWriter.LOG_MODE_DATE_TIME);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmParityCalculator.GetParityCalculatorString())
                {
                    CFrmParityCalculator objCFrmParityCalculator = (CFrmParityCalculator)f_objGeneralUIWindow;
                    if (-1 == objCFrmParityCalculator.ProcessMessage(objGeneralMessage))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMFTouchlineScrip()", " ProcessMessage() for Parity Calculator Failed.", CFileLogWriter.LOG_MODE_DATE_TIME);
                        return -1;
                    }
                }

            }
            else
            {
                // Without a target window, the message goes through the general dispatch with 0 as
                // its second argument.
                if (-1 == ProcessOtherWindowMessages(objGeneralMessage, (short)0))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMFTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", CFileLogWriter.LOG_MODE_DATE_TIME);
                    return -1;
                }
            }
            // Reached when the privilege is granted and no handler failed.
            return 0;
        }

        /// <summary>
        /// Subscribes GBOTFAO contracts with the same batching, counters and flow control as the
        /// mutual fund path. The key also includes underlying, expiry, strike and option type.
        /// FIXED_NON_FIXED_BCAST_TYPE requests first replace a plain subscription for the same key.
        /// Returns 0 on success or without the privilege, and -1 on the first key, monitor,
        /// conversion or send failure.
        /// </summary>
        private short ProcessGBOTFAOCntrlBCast(ArrayList f_objArrayListGBOTFAOTouchlineProfileData, short f_nControlBCastType)
        {
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                        CSegmentAndInstrumentInfo.GBOTFAO_SEGMENT_ID,
                        CSegmentAndInstrumentInfo.CASH_INSTRUMENT_TYPE))
            {
                return 0;
            }

            int nIndexLoopOuter = 0;
            int nIndexLoopInner = 0;
            int nGBOTFAOControlBCastArrayCount = f_objArrayListGBOTFAOTouchlineProfileData.Count;

            short nIsSent = 0;
            string sKey = "";
            // The message is reused across batches; its header and record array are renewed for
            // each batch.
            tagInfoFeedGBOTFAOCntrlBCastReqMsg tagInfoFeedGBOTFAOCntrlBCastReqMessage = new tagInfoFeedGBOTFAOCntrlBCastReqMsg();
            tagInfoFeedGBOTFAOProfileReq tagInfoFeedGBOTFAOProfileRequest = new tagInfoFeedGBOTFAOProfileReq();

            foreach (object objGBOTFAOTouchlineProfile in f_objArrayListGBOTFAOTouchlineProfileData)
            {
                m_nBCastProcessedItems++;
                tagInfoFeedGBOTFAOProfileRequest = (tagInfoFeedGBOTFAOProfileReq)objGBOTFAOTouchlineProfile;

                if (nIndexLoopInner == 0)
                {
                    tagInfoFeedGBOTFAOCntrlBCastReqMessage.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    tagInfoFeedGBOTFAOCntrlBCastReqMessage.InfoFeedMsgHeader.InstrumentType = CSegmentAndInstrumentInfo.CASH_INSTRUMENT_TYPE;

                    tagInfoFeedGBOTFAOCntrlBCastReqMessage.InfoFeedMsgHeader.SegmentId = CSegmentAndInstrumentInfo.GBOTFAO_SEGMENT_ID;

                    // FIXED_NON_FIXED_BCAST_TYPE gets the fixed request code; every other type,
                    // FIXED_BCAST_TYPE included, gets the non-fixed code.
                    if (f_nControlBCastType == CControlBCastMonitor.FIXED_NON_FIXED_BCAST_TYPE)
                    {
                        tagInfoFeedGBOTFAOCntrlBCastReqMessage.InfoFeedMsgHeader.MsgCode = CMessageCode.INFOFEED_GBOTFAO_MD_TOUCHLINE_FIXED_BCAST_REQ;
                    }
                    else
                    {
                        tagInfoFeedGBOTFAOCntrlBCastReqMessage.InfoFeedMsgHeader.MsgCode = CMessageCode.INFOFEED_GBOTFAO_MD_TOUCHLINE_NON_FIXED_BCAST_REQ;
                    }


                    tagInfoFeedGBOTFAOCntrlBCastReqMessage.GBOTFAOProfileReq = new tagInfoFeedGBOTFAOProfileReq[50];
                }

                sKey = "";
                // The key is built from segment, instrument type, FT code, underlying, expiry,
                // strike and option type; a failure ends the call with -1.
                if (-1 == CGBOTFAOTouchlineDetail.CreateKey(CSegmentAndInstrumentInfo.GBOTFAO_SEGMENT_ID, CSegmentAndInstrumentInfo.CASH_INSTRUMENT_TYPE,
                                                       tagInfoFeedGBOTFAOProfileRequest.FTCode,
                                                 tagInfoFeedGBOTFAOProfileRequest.IdentifierOfTheUnderlying,
                                                 tagInfoFeedGBOTFAOProfileRequest.ExpiryDate,
                                                 tagInfoFeedGBOTFAOProfileRequest.StrikePrice,
                                                 tagInfoFeedGBOTFAOProfileRequest.OptionType,
                                                       ref sKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGBOTFAOCntrlBCast()", "CGBOTFAOTouchlineDetail.CreateKey() Failed", CFileLogWriter.LOG_MODE_DATE_TIME);
                    return -1;
                }

                // Both fixed types count a key not yet held as fixed as one more market-watch
                // subscription, checked before the key is registered below.
                if (f_nControlBCastType == CControlBCastMonitor.FIXED_BCAST_TYPE ||
                    f_nControlBCastType == CControlBCastMonitor.FIXED_NON_FIXED_BCAST_TYPE
                    )
                {
                    if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(sKey.Trim()))
                    {
                        m_nBCastSentForMarketWatch++;
                    }
                }

                nIsSent = 0;


                if (f_nControlBCastType == CControlBCastMonitor.FIXED_NON_FIXED_BCAST_TYPE)
                {
                    #region FIXED_NON_FIXED_BCAST_TYPE 

                    // If the key is already monitored but has no market-depth instance, its fixed
                    // subscription is removed through ProcessGBOTFAODelBCastRequest, or else its
                    // non-fixed one. The key is then registered as fixed below.
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(sKey.Trim()))
                    {
                        CControlBCastDetail objCControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[sKey];
                        int nFixedCount = 0;
                        objCControlBCastDetail.GetMarketDepthInstancesCount(ref nFixedCount);


                        // nFixedCount is reused in turn for the market-depth count, the fixed
                        // count and then the non-fixed count.
                        if (nFixedCount == 0 && objCControlBCastDetail != null)
                        {
                            objCControlBCastDetail.GetFixedInstancesCount(ref nFixedCount);
                            if (nFixedCount > 0)
                            {
                                ArrayList objFixedBCastDelArrayList = new ArrayList();
                                objFixedBCastDelArrayList.Add(sKey);
                                // m_bIsMDAddSent is raised only for the duration of the delete
                                // call and cleared right after it; the delete's return value is
                                // not checked.
                                m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                ProcessGBOTFAODelBCastRequest(objFixedBCastDelArrayList, CControlBCastMonitor.FIXED_BCAST_TYPE);
                                // When exactly one fixed instance existed, the market-watch count
                                // is raised once more after the delete.
                                if (nFixedCount == 1)
                                    m_nBCastSentForMarketWatch++;

                                m_objControlBCastMonitor.m_bIsMDAddSent = false;
                            }
                            else
                            {
                                objCControlBCastDetail.GetNonFixedInstancesCount(ref nFixedCount);
                                if (nFixedCount > 0)
                                {
                                    ArrayList objFixedNonFixedBCastDelArrayList = new ArrayList();
                                    objFixedNonFixedBCastDelArrayList.Add(sKey);
                                    m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                    ProcessGBOTFAODelBCastRequest(objFixedNonFixedBCastDelArrayList, CControlBCastMonitor.NON_FIXED_BCAST_TYPE);

                                    m_objControlBCastMonitor.m_bIsMDAddSent = false;
                                }
                            }
                        }


                    }

                    // Registers the key under FIXED_BCAST_TYPE rather than the passed type; a
                    // failure ends the call with -1.
                    if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(sKey.Trim(), CControlBCastMonitor.FIXED_BCAST_TYPE, 1, ref nIsSent))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGBOTFAOCntrlBCast()", " CheckAndAddScripInstances() Failed.", CFileLogWriter.LOG_MODE_DATE_TIME);
                        return -1;
                    }
                    #endregion
                }
                else
                {
                    // Other types register the key under their own type.
                    if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(sKey.Trim(), f_nControlBCastType, 1, ref nIsSent))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGBOTFAOCntrlBCast()", "CheckAndAddScripInstances() Failed.", CFileLogWriter.LOG_MODE_DATE_TIME);
                        return -1;
                    }

                    // An existing market-depth instance for the key forces nIsSent to 1. This
                    // keeps the item out of the batch even when CheckAndAddScripInstances left
                    // nIsSent at 0.
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(sKey.Trim()))
                    {
                        CControlBCastDetail objCControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[sKey.Trim()];
                        int nFixedCount = 0;
                        objCControlBCastDetail.GetMarketDepthInstancesCount(ref nFixedCount);

                        if (nFixedCount > 0)
                        {
                            nIsSent = 1;
                        }
                    }


                }

                // Packs FT code, expiry, underlying, strike and option type into the next free
                // slot. OptionType is sized to c_MD_OPTION_TYPE, and a longer source makes
                // BlockCopy throw.
                if (nIsSent == 0)
                {
                    tagInfoFeedGBOTFAOCntrlBCastReqMessage.GBOTFAOProfileReq[nIndexLoopInner].OptionType = new byte[CGBOTFAOTouchlineDetail.c_MD_OPTION_TYPE];
                    tagInfoFeedGBOTFAOCntrlBCastReqMessage.GBOTFAOProfileReq[nIndexLoopInner].FTCode = tagInfoFeedGBOTFAOProfileRequest.FTCode;

                    tagInfoFeedGBOTFAOCntrlBCastReqMessage.GBOTFAOProfileReq[nIndexLoopInner].ExpiryDate =
                    tagInfoFeedGBOTFAOProfileRequest.ExpiryDate;

                    tagInfoFeedGBOTFAOCntrlBCastReqMessage.GBOTFAOProfileReq[nIndexLoopInner].IdentifierOfTheUnderlying =
                    tagInfoFeedGBOTFAOProfileRequest.IdentifierOfTheUnderlying;

                    tagInfoFeedGBOTFAOCntrlBCastReqMessage.GBOTFAOProfileReq[nIndexLoopInner].StrikePrice =
                    tagInfoFeedGBOTFAOProfileRequest.StrikePrice;

                    Buffer.BlockCopy(tagInfoFeedGBOTFAOProfileRequest.OptionType, 0,
                                     tagInfoFeedGBOTFAOCntrlBCastReqMessage.GBOTFAOProfileReq[nIndexLoopInner].OptionType, 0,
                                     tagInfoFeedGBOTFAOProfileRequest.OptionType.Length);

                    nIndexLoopInner = nIndexLoopInner + 1;
                    m_nBCastSentItems++;
                }

                nIndexLoopOuter = nIndexLoopOuter + 1;
                // Flushes at 20 packed records or on the last item, as in the mutual fund path.
                if ((nIndexLoopInner >= 20) || (nIndexLoopOuter >= nGBOTFAOControlBCastArrayCount))
                {
                    if (nIndexLoopInner > 0)
                    {
                        tagInfoFeedGBOTFAOCntrlBCastReqMessage.NoOfRecords = nIndexLoopInner;

                        // Full structure size minus its 50 record slots, plus one record size per
                        // packed record.
                        tagInfoFeedGBOTFAOCntrlBCastReqMessage.InfoFeedMsgHeader.MsgLength =
                            (Marshal.SizeOf(new tagInfoFeedGBOTFAOCntrlBCastReqMsg())) -
                            (50 *
                             Marshal.SizeOf(new tagInfoFeedGBOTFAOProfileReq())) +
                            (tagInfoFeedGBOTFAOCntrlBCastReqMessage.NoOfRecords *
                             Marshal.SizeOf(new tagInfoFeedGBOTFAOProfileReq()));

                        byte[] btArrayList = new byte[tagInfoFeedGBOTFAOCntrlBCastReqMessage.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(tagInfoFeedGBOTFAOCntrlBCastReqMessage, ref btArrayList))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGBOTFAOCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", CFileLogWriter.LOG_MODE_DATE_TIME);
                            return -1;
                        }

                        int nDummyIdentifier = c_TERMINAL_TO_BCAST_SERVER_MSGS;
                        // A closed connection skips the send without an error, so the batch is
                        // dropped.
                        if ((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) && -1 == SendMessageToCommCliInterface(nDummyIdentifier, btArrayList, btArrayList.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGBOTFAOCntrlBCast()", "SendMessageToCommCliInterface() Failed.", CFileLogWriter.LOG_MODE_DATE_TIME);
                            return -1;
                        }
                    }

                    nIndexLoopInner = 0;
                }

                // Same flow control as the other paths, sharing the same counters.
                if ((m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems) && (m_nBCastSentItems >= BCAST_CNTRL_FLOW_CHECK_COUNT))
                {
                    Thread.Sleep(BCAST_CNTRL_FLOW_WAIT_TIME);
                    m_nBCastSentItems = 0;
                }

            }

            // An empty list returns 0 without sending anything.
            return 0;
        }


    }


}
