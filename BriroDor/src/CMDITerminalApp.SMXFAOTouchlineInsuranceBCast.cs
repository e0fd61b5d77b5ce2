/*
 * Turns cached scrip and touchline data into UI messages, and batches insurance broadcast add and
 * delete requests for the communication interface. The two touchline methods, one for SMX
 * futures-and-options and one for insurance, first check user privileges and load the scrip
 * record. Each then fills a touchline object, seeding its identity fields when no touchline record
 * exists yet, and hands it as a CGeneralMessage to the window whose name matches, or to
 * ProcessOtherWindowMessages when no window is given. The two control-broadcast methods walk a
 * list and update the instance counts kept by m_objControlBCastMonitor. They pack up to 20 records
 * per request, size and convert each request, and send it only while the connection reports open.
 * They share m_nBCastProcessedItems, m_nBCastSentItems and m_nBCastSentForMarketWatch with the
 * rest of the class, and every method returns 0 on success or skip and -1 after logging a failure.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Net.Sockets;
using System.Data.SqlClient;
using System.Collections;

using System.Windows.Forms;


using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using TickerPlant_Insurance;
using TickerPlant_SMX;

namespace BriroDor
{
public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds an SMX futures-and-options touchline for one contract and delivers it to a single
        /// window, or to all other windows when f_objGeneralUIWindow is null. The contract is
        /// identified by FT code, underlying identifier, expiry, strike and option type.
        /// </summary>
        private short ProcessSMXFAOTouchlineScrip( IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, int f_nIdentifierOfTheUnderLying, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, int f_nContractType)
        {
            // A user without the SMX_FAO futures privilege gets 0, the same code as success, so
            // callers cannot tell a skip from a delivered message.
            if( 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed( (int)CCommonFunctions.SEGMENT_IDENTIFIER.SMX_FAO, (int)CCommonFunctions.INSTRUMENT_TYPE.FUTURES))
                return 0;

            int nExpiryDate = 0;
            CTickerPlantSMXScripInfo objSMXScripInfo = new CTickerPlantSMXScripInfo();
            CTickerPlantSMXFAOTouchline objSMXTouchline = new CTickerPlantSMXFAOTouchline();
            // The caller's keys locate the scrip master record, which becomes the source of every
            // descriptive field copied below.
            if (-1 == m_objSMXDataInfo.GetSMXFAOScripInfo(f_nFTCode, f_nIdentifierOfTheUnderLying, f_nExpiryDate, f_nStrikePrice, f_btOptionType, objSMXScripInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessSMXFAOTouchlineScrip()", " GetSMXFAOScripInfo() Failed.", CErrorLog.LEVEL_TYPE_USER);
                return -1;
            }

            // Expiry is taken from the scrip record, not from f_nExpiryDate. A zero expiry skips
            // the expiry check entirely.
            nExpiryDate = objSMXScripInfo.m_objSMXFAOScripDetail.m_nContractExpiry;
            if (0 != nExpiryDate)
            {
                // The status starts as PENDING, so if CheckForExpiry leaves it unchanged the
                // contract is rejected by the test below.
                short nIsExpiry = (short)CCommonFunctions.VALIDITY_STATUS.PENDING;

                // Expiry is judged against m_nTimeStamp, the class's current time value, not the
                // system clock.
                if (-1 == CCommonFunctions.CheckForExpiry((int)CCommonFunctions.SEGMENT_IDENTIFIER.SMX_FAO, m_nTimeStamp, nExpiryDate, ref nIsExpiry))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessSMXFAOTouchlineScrip()", "CCommonFunctions.CheckForExpiry() Failed.", CErrorLog.LEVEL_TYPE_USER);
                    return -1;
                }

                // Any status other than ALLOWED, including PENDING, ends the method with -1 before
                // anything is sent to a window.
                if (nIsExpiry != (short)CCommonFunctions.VALIDITY_STATUS.ALLOWED)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessSMXFAOTouchlineScrip()", "CCommonFunctions.CheckForExpiry() Failed.", CErrorLog.LEVEL_TYPE_USER);
                    return -1;
                }
            }
            // A -1 here is not treated as an error: it means no touchline is cached yet, so the
            // header and identity fields are seeded from the scrip record. When a record is found,
            // its existing header and identity fields are kept.
            if (-1 == m_objSMXDataInfo.GetSMXFAOTouchlineRecord(f_nFTCode, f_nIdentifierOfTheUnderLying, f_nExpiryDate, f_nStrikePrice, f_btOptionType, objSMXTouchline))
            {
                objSMXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = objSMXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                objSMXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = objSMXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                // The message code is forced to TOUCH_LINE instead of copying the scrip header's
                // code, so windows treat the seeded object as a touchline.
                objSMXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (int)CCommonFunctions.MESSAGE_TYPE.TOUCH_LINE;
                objSMXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = objSMXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                objSMXTouchline.m_nFTCode = objSMXScripInfo.m_objSMXFAOScripDetail.m_nFTCode;
                // Exactly 3 bytes are copied. Buffer.BlockCopy throws ArgumentException if either
                // option-type array is shorter than that.
                Buffer.BlockCopy(objSMXScripInfo.m_objSMXFAOScripDetail.m_btOptionType, 0, objSMXTouchline.m_btOptionType, 0, 3);
                objSMXTouchline.m_nInstrumentIdentifier = objSMXScripInfo.m_objSMXFAOScripDetail.m_nUniqueIdentifier;
                objSMXTouchline.m_nIdentifierOfTheUnderlying = objSMXScripInfo.m_objSMXFAOScripDetail.m_nUnderlyingUniqueIdentifier;
                objSMXTouchline.m_nExpiryDate = objSMXScripInfo.m_objSMXFAOScripDetail.m_nContractExpiry;
            }

            // These descriptive fields are refreshed from the scrip record on every call, even
            // when a cached touchline was found, so they always match the scrip master.
            Buffer.BlockCopy(objSMXScripInfo.m_objSMXFAOScripDetail.m_btDescription, 0, objSMXTouchline.m_btDescription, 0, (int)CCommonFunctions.BroadCastStructValues.SMX_INSTRUMENT_NAME_LEN);
            Buffer.BlockCopy(objSMXScripInfo.m_objSMXFAOScripDetail.m_btUnderlyingGroup, 0, objSMXTouchline.m_btUnderlyingGroup, 0, (int)CCommonFunctions.BroadCastStructValues.SMX_UNDERLYING_GROUP_LEN);
            Buffer.BlockCopy(objSMXScripInfo.m_objSMXFAOScripDetail.m_btDisplaySymbol, 0, objSMXTouchline.m_btDisplaySymbol, 0, (int)CCommonFunctions.BroadCastStructValues.SMX_DISPLAY_SYMBOL_LEN);
            Buffer.BlockCopy(objSMXScripInfo.m_objSMXFAOScripDetail.m_btRecordType, 0, objSMXTouchline.m_btInstrumentName, 0, (int)CCommonFunctions.BroadCastStructValues.SMX_RECORD_TYPE_LEN);
            Buffer.BlockCopy(objSMXScripInfo.m_objSMXFAOScripDetail.m_btContractMonth, 0, objSMXTouchline.m_btContractMonth, 0, (int)CCommonFunctions.BroadCastStructValues.SMX_CONTRACT_MONTH_LEN);
            objSMXTouchline.m_nStrikePrice = objSMXScripInfo.m_objSMXFAOScripDetail.m_nStrikePrice;
            // Contract type comes from the caller, unlike the neighbouring fields, which come from
            // the scrip record.
            objSMXTouchline.m_nContractType = f_nContractType;
            objSMXTouchline.m_nInstrumentId = objSMXScripInfo.m_objSMXFAOScripDetail.m_nInstrumentId;
            objSMXTouchline.m_nTPPrecision = objSMXScripInfo.m_objSMXFAOScripDetail.m_nTPPrecision;
            // The touchline's market lot is filled from the scrip's tradable lot.
            objSMXTouchline.m_nMarketLot = objSMXScripInfo.m_objSMXFAOScripDetail.m_nTradableLot;

            // This is a reference conversion, so every window below receives the touchline object
            // itself.
            CGeneralMessage objGeneralMessage = (CGeneralMessage)objSMXTouchline;

            if (null != f_objGeneralUIWindow)
            {
                // These are separate if statements, not else-if, so the name is compared against
                // every form type. A name that matches none of them delivers nothing and still
                // returns 0.
                if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
                {
                    CFrmMarketDepth objFrmMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
                    // Every form except the parity calculator receives a second argument of 0; the
                    // parity calculator's ProcessMessage takes the message alone.
                    if (-1 == objFrmMarketDepth.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessSMXFAOTouchlineScrip()", " ProcessMessage() for Market Depth Failed.", CErrorLog.LEVEL_TYPE_USER);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch objCfrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if (-1 == objCfrmMarketWatch.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessSMXFAOTouchlineScrip()", " ProcessMessage() for Market Watch Failed.", CErrorLog.LEVEL_TYPE_USER);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                {
                    CFrmGetQuotes objCFrmGetQuotes = (CFrmGetQuotes)f_objGeneralUIWindow;
                    if (-1 == objCFrmGetQuotes.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessSMXFAOTouchlineScrip", " ProcessMessage() for Get Quote Failed.", CErrorLog.LEVEL_TYPE_USER);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmSelectChart.GetSelectChartString())
                {
                    VelviNor.CFrmSelectChart objCFrmGraph = (VelviNor.CFrmSelectChart)f_objGeneralUIWindow;
                    if (-1 == objCFrmGraph.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessSMXFAOTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", CErrorLog.LEVEL_TYPE_USER);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmPerformanceChart.GetPerformanceChartString())
                {
                    VelviNor.CFrmPerformanceChart objCFrmPerformanceGraph = (VelviNor.CFrmPerformanceChart)f_objGeneralUIWindow;
                    if (-1 == objCFrmPerformanceGraph.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessSMXFAOTouchlineScrip()", " ProcessMessage() for Performance Chart Failed.", CErrorLog.LEVEL_TYPE_USER);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmCustomIndexChart.GetCustomChartString())
                {
                    VelviNor.CFrmCustomIndexChart objCFrmCustomIndexChart = (VelviNor.CFrmCustomIndexChart)f_objGeneralUIWindow;
                    if (-1 == objCFrmCustomIndexChart.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessSMXFAOTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", CErrorLog.LEVEL_TYPE_USER);
                        return -1;
                    }
                }

                // Time-and-sales and pivot-point windows are served only in this SMX path; the
                // insurance touchline method has no branches for them.
                if (f_objGeneralUIWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString())
                {
                    CFrmTimeSales objCFrmTimeSales = (CFrmTimeSales)f_objGeneralUIWindow;
                    if (-1 == objCFrmTimeSales.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessSMXFAOTouchlineScrip()", " ProcessMessage() for TimeNSales Failed.", CErrorLog.LEVEL_TYPE_USER);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmPivotPointCalculator.GetPivotPointCalculatorString())
                {
                    CFrmPivotPointCalculator objCFrmPivotPointCalculator = (CFrmPivotPointCalculator)f_objGeneralUIWindow;
                    if (-1 == objCFrmPivotPointCalculator.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessSMXFAOTouchlineScrip", " ProcessMessage() for Pivot Point Calculator Failed.", CErrorLog.LEVEL_TYPE_USER);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmParityCalculator.GetParityCalculatorString())
                {
                    CFrmParityCalculator objCFrmParityCalculator = (CFrmParityCalculator)f_objGeneralUIWindow;
                    // Unlike the other forms, the parity calculator's ProcessMessage takes only
                    // the message.
                    if (-1 == objCFrmParityCalculator.ProcessMessage(objGeneralMessage))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessSMXFAOTouchlineScrip()", " ProcessMessage() for Parity Calculator Failed.", CErrorLog.LEVEL_TYPE_USER);
                        return -1;
                    }
                }
            }
            else
            {
                // With no target window, the message is passed to ProcessOtherWindowMessages with
                // 0 as the second argument.
                if (-1 == ProcessOtherWindowMessages(objGeneralMessage, 0))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessSMXFAOTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", CErrorLog.LEVEL_TYPE_USER);
                    return -1; ;
                }

            }

            return 0;
        }

        /// <summary>
        /// Sends insurance control-broadcast add requests for a list of profile records,
        /// registering each key with m_objControlBCastMonitor and batching the accepted ones 20 per
        /// message. f_nControlBCastType chooses the broadcast type, and FIXED also maintains the
        /// market-watch count.
        /// </summary>
        private short ProcessInsuranceCntrlBCast(ArrayList f_objInsuranceTouchlineProfileData, short f_nControlBCastType)
        {
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CCommonFunctions.SEGMENT_IDENTIFIER.INSURANCE, (int)CCommonFunctions.INSTRUMENT_TYPE.NORMAL))
                return 0;

            // nTotalCount counts every list item seen; nLocalCount counts the records placed in
            // the current batch.
            Int32 nTotalCount = 0;
            Int32 nLocalCount = 0;
            Int32 nTotalRecordsInList = f_objInsuranceTouchlineProfileData.Count;

            short nBCastInstanceCountStatus = 0;
            // One message object is reused for every batch. Each new batch gets a fresh header and
            // record array, so records from a sent batch do not carry into the next.
            tagInfoFeedINSURANCECntrlBCastReqMsg tempInfoFeedInsuranceCntrlBCastReqMsg = new tagInfoFeedINSURANCECntrlBCastReqMsg();
            tagInfoFeedINSURANCEProfileReq tempInfoFeedInsuranceProfileReq;


            // The list must be non-null and contain only tagInfoFeedINSURANCEProfileReq items; any
            // other element makes the cast below throw InvalidCastException. An empty list sends
            // nothing and returns 0.
            foreach (object ele in f_objInsuranceTouchlineProfileData)
            {
                // The shared processed counter rises for every item, sent or not, and feeds the
                // throttle check at the bottom of the loop.
                m_nBCastProcessedItems += 1;
                tempInfoFeedInsuranceProfileReq = (tagInfoFeedINSURANCEProfileReq)ele;

                if (nLocalCount == 0)
                {
                    tempInfoFeedInsuranceCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    tempInfoFeedInsuranceCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = (int)CCommonFunctions.INSTRUMENT_TYPE.NORMAL;
                    tempInfoFeedInsuranceCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = (Int32)CCommonFunctions.SEGMENT_IDENTIFIER.INSURANCE;
                    tempInfoFeedInsuranceCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (int)CCommonFunctions.MESSAGE_TYPE.INSURANCE_CONTROL_BCAST_REQ;
                    // The record array is sized by the capacity constant, while batches are
                    // flushed at 20 records.
                    tempInfoFeedInsuranceCntrlBCastReqMsg.INSURANCEProfileReq = new tagInfoFeedINSURANCEProfileReq[(int)CCommonFunctions.BroadCastStructValues.INFOFEED_INSURANCE_CNTRLBCASTREQ_NO_OF_RECORDS];
                }

                string strKey = "";
                // The key is built from segment, instrument type, FT code and policy code, and
                // trimmed before each use with the monitor.
                if (-1 == CInsuranceTouchlineDetail.CreateKey((int)CCommonFunctions.SEGMENT_IDENTIFIER.INSURANCE, (int)CCommonFunctions.INSTRUMENT_TYPE.NORMAL, tempInfoFeedInsuranceProfileReq.FTCode, tempInfoFeedInsuranceProfileReq.PolicyCode, ref strKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessInsuranceCntrlBCast()", "CInsuranceTouchlineDetail.CreateKey() Failed.", CErrorLog.LEVEL_TYPE_USER);
                    return -1;
                }
                // For FIXED broadcasts, a key the monitor does not yet hold counts as a new
                // market-watch subscription. This check runs before CheckAndAddScripInstances so
                // it sees the state prior to the add.
                if ((short)CCommonFunctions.BROADCAST_CONTROL_TYPE.FIXED == f_nControlBCastType && 0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()))
                {
                    ++m_nBCastSentForMarketWatch;
                }

                // The status is reset for each item because it is passed by ref and read
                // immediately after the call.
                nBCastInstanceCountStatus = 0;
                if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), (short)f_nControlBCastType, (short)CCommonFunctions.BROADCAST_CONTROL_REQ_TYPE.ADD, ref nBCastInstanceCountStatus))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessInsuranceCntrlBCast()", "CheckAndAddScripInstances() Failed.", CErrorLog.LEVEL_TYPE_USER);
                    return -1;
                }

                // Only a status of 0 puts the record into the outgoing batch; any other status
                // leaves it out, although its instance was still passed to the monitor.
                if (0 == nBCastInstanceCountStatus)
                {
                    tempInfoFeedInsuranceCntrlBCastReqMsg.INSURANCEProfileReq[nLocalCount].FTCode = tempInfoFeedInsuranceProfileReq.FTCode;
                    tempInfoFeedInsuranceCntrlBCastReqMsg.INSURANCEProfileReq[nLocalCount].PolicyCode = new byte[(int)CCommonFunctions.BroadCastStructValues.INFOFEED_INSURANCE_MAX_LEN];
                    // The policy code is copied into a zeroed buffer of INFOFEED_INSURANCE_MAX_LEN
                    // bytes. A shorter code is zero-padded; a longer one makes BlockCopy throw.
                    System.Buffer.BlockCopy(tempInfoFeedInsuranceProfileReq.PolicyCode, 0, tempInfoFeedInsuranceCntrlBCastReqMsg.INSURANCEProfileReq[nLocalCount].PolicyCode, 0, tempInfoFeedInsuranceProfileReq.PolicyCode.Length);

                    nLocalCount += 1;
                    m_nBCastSentItems += 1;
                }

                // nTotalCount rises for skipped items too, so the final flush still happens when
                // the last item in the list is not added.
                nTotalCount += 1;
                // A batch is flushed when it reaches 20 records or when the last list item has
                // been handled. Because of this, a partly filled batch is never left unsent at the
                // end of the list.
                if (20 <= nLocalCount || nTotalCount >= nTotalRecordsInList)
                {
                    // An empty batch is not sent, but nLocalCount is still reset so the next item
                    // starts a new message.
                    if (0 < nLocalCount)
                    {
                        tempInfoFeedInsuranceCntrlBCastReqMsg.NoOfRecords = nLocalCount;
                        // The length is the full struct size with the unused record slots removed.
                        // With, say, struct size 1000, capacity 20, record size 40 and 3 records,
                        // it is 1000 - 800 + 120 = 320 bytes.
                        tempInfoFeedInsuranceCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = System.Runtime.InteropServices.Marshal.SizeOf(typeof(tagInfoFeedINSURANCECntrlBCastReqMsg)) - (((int)CCommonFunctions.BroadCastStructValues.INFOFEED_INSURANCE_CNTRLBCASTREQ_NO_OF_RECORDS) * System.Runtime.InteropServices.Marshal.SizeOf(typeof(tagInfoFeedINSURANCEProfileReq))) + (tempInfoFeedInsuranceCntrlBCastReqMsg.NoOfRecords * System.Runtime.InteropServices.Marshal.SizeOf(typeof(tagInfoFeedINSURANCEProfileReq)));

                        // The buffer is sized to the trimmed length, and
                        // ConvertHostMsgToNetworkMsg fills it in network form.
                        byte[] pBuffer = new byte[tempInfoFeedInsuranceCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(tempInfoFeedInsuranceCntrlBCastReqMsg, ref pBuffer))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessInsuranceCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", CErrorLog.LEVEL_TYPE_USER);
                            return -1;
                        }

                        System.Int32 nWParam = (int)0x100;
                        // Because of the short-circuit, a closed connection skips the send without
                        // an error. The batch is then discarded, although the monitor has already
                        // recorded its instances.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() && -1 == SendMessageToCommCliInterface(nWParam, pBuffer, pBuffer.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessInsuranceCntrlBCast()", "SendMessageToCommCliInterface() Failed.", CErrorLog.LEVEL_TYPE_USER);
                            return -1;
                        }
                    }
                    // The batch counter is reset after every flush, sent or not, so the next item
                    // rebuilds the header and array.
                    nLocalCount = 0;
                }
                // The method pauses only while more items remain across the whole broadcast run
                // (m_nBCastTotalItemsToBeProcess), and only after at least 20 records have been
                // sent since the last pause.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    // This blocks the calling thread for 100 ms; resetting m_nBCastSentItems
                    // afterwards starts the next group of 20.
                    System.Threading.Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }

            return 0;
        }

        /// <summary>
        /// The delete counterpart of ProcessInsuranceCntrlBCast. It takes '|'-separated key
        /// strings, releases monitor instances and cached touchlines, and sends delete requests in
        /// batches of 20.
        /// </summary>
        private short ProcessInsuranceDelBCastRequest(ArrayList f_objInsuranceArrayList, short f_nControlBCastType)
        {
            // The null check comes before the privilege check, so a null list returns -1 even when
            // the insurance segment is not allowed.
            if (null == f_objInsuranceArrayList)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessInsuranceDelBCastRequest()", "ArrayList Evaluation Failed.", CErrorLog.LEVEL_TYPE_USER);
                return -1;
            }

            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CCommonFunctions.SEGMENT_IDENTIFIER.INSURANCE, (int)CCommonFunctions.INSTRUMENT_TYPE.NORMAL))
                return 0;

            int nIndex = 0;
            int nTotalCount = 0;
            int nLocalCount = 0;
            int nTotalRecordsInArrayList = f_objInsuranceArrayList.Count;

            // Each batch below replaces this message with a new instance.
            tagInfoFeedINSURANCECntrlBCastReqMsg tempInfoFeedInsuranceCntrlBCastReqMsg = new tagInfoFeedINSURANCECntrlBCastReqMsg();


            for (nIndex = 0; nIndex < nTotalRecordsInArrayList; nIndex++)
            {
                // The list is indexed with nTotalCount, which equals nIndex on every pass because
                // both rise once per iteration.
                string strKey = f_objInsuranceArrayList[nTotalCount].ToString();
                // FT code and policy code are read from the split key at the positions given by
                // INSURANCE_KEY. A key with too few fields makes the indexing below throw.
                string[] arrString = (strKey).Split('|');


                 m_nBCastProcessedItems += 1;

                if (0 == nLocalCount)
                {
                    // Unlike the add path, a whole new message is created for each batch.
                    tempInfoFeedInsuranceCntrlBCastReqMsg = new tagInfoFeedINSURANCECntrlBCastReqMsg();
                    tempInfoFeedInsuranceCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = (int)CCommonFunctions.INSTRUMENT_TYPE.NORMAL;
                    tempInfoFeedInsuranceCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = (int)CCommonFunctions.SEGMENT_IDENTIFIER.INSURANCE;
                    tempInfoFeedInsuranceCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (int)CCommonFunctions.MESSAGE_TYPE.INSURANCE_CONTROL_BCAST_DEL;
                    tempInfoFeedInsuranceCntrlBCastReqMsg.INSURANCEProfileReq = new tagInfoFeedINSURANCEProfileReq[(int)CCommonFunctions.BroadCastStructValues.INFOFEED_INSURANCE_CNTRLBCASTREQ_NO_OF_RECORDS];
                }

                // For FIXED broadcasts, removing the last instance of a key lowers the
                // market-watch count. This is checked before the delete so the monitor still holds
                // that instance.
                if ((short)CCommonFunctions.BROADCAST_CONTROL_TYPE.FIXED == f_nControlBCastType && 1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strKey))
                {
                    --m_nBCastSentForMarketWatch;
                }

                short nBCastInstanceCountStatus = 0;
                if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strKey, (short)f_nControlBCastType, ref nBCastInstanceCountStatus))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessInsuranceDelBCastRequest()", "CheckAndDeleteScripInstances() Failed.", CErrorLog.LEVEL_TYPE_USER);
                    return -1;
                }

                // Only status 1 from the delete puts the key into the outgoing request, and only
                // then is the cached touchline removed.
                if (1 == nBCastInstanceCountStatus)
                {
                    // Convert.ToInt32 throws FormatException if the FT code field is not numeric.
                    Int32 nFTCode = Convert.ToInt32(arrString[(int)CCommonFunctions.INSURANCE_KEY.FTCODE]);
                    byte[] btPolicyCode = new byte[(int)CCommonFunctions.BroadCastStructValues.INFOFEED_INSURANCE_MAX_LEN];
                    // GetBytes returns a new array, replacing the one allocated above, so
                    // btPolicyCode is exactly as long as the policy code text.
                    btPolicyCode =System.Text.Encoding.ASCII.GetBytes(arrString[(int)CCommonFunctions.INSURANCE_KEY.POLICYCODE]);

                    tempInfoFeedInsuranceCntrlBCastReqMsg.INSURANCEProfileReq[nLocalCount].PolicyCode = new byte[(int)CCommonFunctions.BroadCastStructValues.INFOFEED_INSURANCE_MAX_LEN];
                    tempInfoFeedInsuranceCntrlBCastReqMsg.INSURANCEProfileReq[nLocalCount].FTCode = nFTCode;
                    // A policy code longer than INFOFEED_INSURANCE_MAX_LEN bytes makes this copy
                    // throw; shorter codes are zero-padded.
                    System.Buffer.BlockCopy(btPolicyCode, 0, tempInfoFeedInsuranceCntrlBCastReqMsg.INSURANCEProfileReq[nLocalCount].PolicyCode, 0, btPolicyCode.Length);

                    //Remove the stale BCast Instance from Scrip Touchline Database.
                    m_objInsuranceDataInfo.DeleteInsuranceTouchlineInfo(nFTCode, btPolicyCode);


                    nLocalCount += 1;
                    m_nBCastSentItems += 1;
                }
                 // Every key is counted, sent or not, so the final flush also fires when the last
                 // key is not sent.
                 nTotalCount += 1;
                if (20 <= nLocalCount || nTotalCount >= nTotalRecordsInArrayList)
                {
                    if (0 < nLocalCount)
                    {
                        tempInfoFeedInsuranceCntrlBCastReqMsg.NoOfRecords = nLocalCount;
                        // The length is computed the same way as in the add path: the full struct
                        // size, minus the unused record slots.
                        tempInfoFeedInsuranceCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = System.Runtime.InteropServices.Marshal.SizeOf(typeof(tagInfoFeedINSURANCECntrlBCastReqMsg)) - (((int)CCommonFunctions.BroadCastStructValues.INFOFEED_INSURANCE_CNTRLBCASTREQ_NO_OF_RECORDS) * System.Runtime.InteropServices.Marshal.SizeOf(typeof(tagInfoFeedINSURANCEProfileReq))) + (tempInfoFeedInsuranceCntrlBCastReqMsg.NoOfRecords * System.Runtime.InteropServices.Marshal.SizeOf(typeof(tagInfoFeedINSURANCEProfileReq)));

                        byte[] pBuffer = new byte[tempInfoFeedInsuranceCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(tempInfoFeedInsuranceCntrlBCastReqMsg, ref pBuffer))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessInsuranceDelBCastRequest()", "ConvertHostMsgToNetworkMsg() Failed.", CErrorLog.LEVEL_TYPE_USER);
                            return -1;
                        }

                        System.Int32 nWParam = (int)0x100;
                        // When the connection is not open, the batch is dropped silently, although
                        // the instances and cached touchlines are already removed.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() && -1 == SendMessageToCommCliInterface(nWParam, pBuffer, pBuffer.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessInsuranceDelBCastRequest()t", "SendMessageToCommCliInterface() Failed.", CErrorLog.LEVEL_TYPE_USER);
                            return -1;
                        }
                    }
                    nLocalCount = 0;
                }
                // Uses the same shared counters as the add path, so adds and deletes in one run
                // are throttled together.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    System.Threading.Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }

            return 0;
        }

        /// <summary>
        /// Builds an insurance touchline for one FT code and policy code and delivers it the same
        /// way as the SMX method. There is no expiry check and no contract fields.
        /// </summary>
        public short ProcessInsuranceTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, byte[] f_btPolicyCode)
        {
            if( 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed( (int)CCommonFunctions.SEGMENT_IDENTIFIER.INSURANCE, (int)CCommonFunctions.INSTRUMENT_TYPE.NORMAL))
                return 0;

            CTickerPlantInsuranceInfoScripInfo objInsuranceInfoScripInfo = new CTickerPlantInsuranceInfoScripInfo();
            CTickerPlantINSURANCETouchline objInsuranceTouchline = new CTickerPlantINSURANCETouchline();
            // The scrip record is loaded first; its header and detail are used to seed a missing
            // touchline.
            if (-1 == m_objInsuranceDataInfo.GetInsuranceScripInfo(f_nFTCode, f_btPolicyCode, ref objInsuranceInfoScripInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessInsuranceTouchlineScrip()", "  GetInsuranceScripInfo() Failed.", CErrorLog.LEVEL_TYPE_USER);
                return -1;
            }
            // A -1 means no touchline is cached yet, so its header, FT code and policy code are
            // seeded from the scrip record.
            if (-1 == m_objInsuranceDataInfo.GetInsuranceTouchlineInfo(f_nFTCode, f_btPolicyCode, objInsuranceTouchline))
            {
                objInsuranceTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = objInsuranceInfoScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                objInsuranceTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = objInsuranceInfoScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                objInsuranceTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (int)CCommonFunctions.MESSAGE_TYPE.TOUCH_LINE;
                objInsuranceTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = objInsuranceInfoScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

                objInsuranceTouchline.m_nFTCode = objInsuranceInfoScripInfo.m_objInsuranceInfoScripDetail.m_nFTCode;
                // The copy length is the scrip's policy-code length, so the touchline's
                // policy-code array must be at least that long or BlockCopy throws.
                System.Buffer.BlockCopy(objInsuranceInfoScripInfo.m_objInsuranceInfoScripDetail.m_btTPPolicyCode, 0, objInsuranceTouchline.m_btPolicyCode, 0, objInsuranceInfoScripInfo.m_objInsuranceInfoScripDetail.m_btTPPolicyCode.Length);
            }
            // Policy and insurance names are refreshed from the scrip record on every call,
            // whether or not a cached touchline was found.
            System.Buffer.BlockCopy(objInsuranceInfoScripInfo.m_objInsuranceInfoScripDetail.m_btPolicyName, 0, objInsuranceTouchline.m_btPolicyName, 0, objInsuranceInfoScripInfo.m_objInsuranceInfoScripDetail.m_btPolicyName.Length);
            System.Buffer.BlockCopy(objInsuranceInfoScripInfo.m_objInsuranceInfoScripDetail.m_btInsuranceName, 0, objInsuranceTouchline.m_btInsuranceName, 0, objInsuranceInfoScripInfo.m_objInsuranceInfoScripDetail.m_btInsuranceName.Length);
            CGeneralMessage objGeneralMessage = (CGeneralMessage)objInsuranceTouchline;

            // This dispatch has no time-and-sales or pivot-point branches. Those windows receive
            // nothing here, and the method still returns 0.
            if (null != f_objGeneralUIWindow)
            {
                if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
                {
                    CFrmMarketDepth objFrmMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
                    if (-1 == objFrmMarketDepth.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessInsuranceTouchlineScrip()", "ProcessMessage() for Market Depth Failed.", CErrorLog.LEVEL_TYPE_USER);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch objCfrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if (-1 == objCfrmMarketWatch.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessInsuranceTouchlineScrip()", "ProcessMessage() for Market Watch Failed.", CErrorLog.LEVEL_TYPE_USER);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                {
                    CFrmGetQuotes objCFrmGetQuotes = (CFrmGetQuotes)f_objGeneralUIWindow;
                    if (-1 == objCFrmGetQuotes.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessInsuranceTouchlineScrip", " ProcessMessage() for Get Quote Failed.", CErrorLog.LEVEL_TYPE_USER);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmSelectChart.GetSelectChartString())
                {
                    VelviNor.CFrmSelectChart objCFrmGraph = (VelviNor.CFrmSelectChart)f_objGeneralUIWindow;
                    if (-1 == objCFrmGraph.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessInsuranceTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", CErrorLog.LEVEL_TYPE_USER);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmPerformanceChart.GetPerformanceChartString())
                {
                    VelviNor.CFrmPerformanceChart objCFrmPerformanceGraph = (VelviNor.CFrmPerformanceChart)f_objGeneralUIWindow;
                    if (-1 == objCFrmPerformanceGraph.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessInsuranceTouchlineScrip", " ProcessMessage() for Performance Chart Failed.", CErrorLog.LEVEL_TYPE_USER);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmCustomIndexChart.GetCustomChartString())
                {
                    VelviNor.CFrmCustomIndexChart objCFrmCustomIndexChart = (VelviNor.CFrmCustomIndexChart)f_objGeneralUIWindow;
                    if (-1 == objCFrmCustomIndexChart.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessInsuranceTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", CErrorLog.LEVEL_TYPE_USER);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmParityCalculator.GetParityCalculatorString())
                {
                    CFrmParityCalculator objCFrmParityCalculator = (CFrmParityCalculator)f_objGeneralUIWindow;
                    if (-1 == objCFrmParityCalculator.ProcessMessage(objGeneralMessage))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessInsuranceTouchlineScrip()", " ProcessMessage() for Parity Calculator Failed.", CErrorLog.LEVEL_TYPE_USER);
                        return -1;
                    }
                }
            }
            else
            {
                // With no target window, the touchline goes to ProcessOtherWindowMessages.
                if (-1 == ProcessOtherWindowMessages(objGeneralMessage, 0))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessInsuranceTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", CErrorLog.LEVEL_TYPE_USER);
                    return -1;
                }
            }

            return 0;
        }

  
    }
}
