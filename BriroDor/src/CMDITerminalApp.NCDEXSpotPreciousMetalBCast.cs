/*
 * Forwards NCDEX spot touchline data to terminal windows, and builds and sends batched subscribe
 * and unsubscribe control broadcast requests for the NCDEX spot and precious metal segments. The
 * touchline path reads cached records from m_objNCDEXDataInfo and hands one message either to a
 * named window or to ProcessOtherWindowMessages. The four control broadcast methods share one
 * pattern: check the user's privilege, register or drop each key with m_objControlBCastMonitor,
 * and pack only the scrips the monitor reports as changed into requests of up to 20 records. Each
 * request is converted to network order and sent only while the connection is open. They share the
 * counters m_nBCastProcessedItems, m_nBCastSentItems and m_nBCastSentForMarketWatch, and read
 * m_nBCastTotalItemsToBeProcess for pacing.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;

using Microsoft.Win32;
using VelviNor;
using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_TPContributors;
using TickerPlant_NSE;
using TickerPlant_NCX;
using TickerPlant_CCIL;
using NorviNor;
using TickerPlant_DowJonesNews;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_MCX_SE;
using TickerPlant_PRECIOUSMETAL;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        #region NCDEX SPOT Control BCast And Messages
        /// <summary>
        /// Builds a touchline message for one scrip from the cached records and delivers it. It
        /// returns 0 when the user lacks the NCDEX bid/ask privilege, when delivery succeeds, or
        /// when the window name matches none of the checked types. It returns -1 when the scrip
        /// info is missing or a window rejects the message.
        /// </summary>
        public Int16 ProcessNCDEXSpotTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, Byte[] f_btsymbol)
        {
            // A user without the privilege gets silent success (0), not an error, so callers
            // cannot tell "skipped" from "delivered".
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CPreferences.SEGMENT_ID_NCDEX_SPOT, CPreferences.NCDEX_BID_ASK) == 0)
                return 0;

            // Both objects are created fresh on each call, so fields not filled by the lookups
            // below keep the values the new objects start with.
            CTickerPlantNCDEXScripInfo l_objTickerPlantNCDEXScripInfo = new CTickerPlantNCDEXScripInfo();
            CTickerPlantNCDEXSpotTouchline l_objTickerPlantNCDEXSpotTouchline = new CTickerPlantNCDEXSpotTouchline();
            int l_nFlag = -1;

            // Fills the touchline object if a cached record exists. Only the repeated lookup below
            // has its result tested.
            m_objNCDEXDataInfo.GetNCDEXSpotTouchlineRecord(f_nFTCode, f_btsymbol, l_objTickerPlantNCDEXSpotTouchline);

            // Scrip info is required even when a touchline record exists, because the price and
            // quantity units are always taken from it. A failure here returns before any window
            // sees a message.
            if (-1 == m_objNCDEXDataInfo.GetNCDEXSpotScripInfo(f_nFTCode, f_btsymbol, ref l_objTickerPlantNCDEXScripInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXSpotTouchlineScrip()", "  GetNCDEXSpotScripInfo() Failed.", CGlobalErrorCode.ERROR_WARNING);
                return -1;
            }

            /*+If Touchline(Complete) Not Found, Evaluate From ScripInfo*/
            if (-1 == m_objNCDEXDataInfo.GetNCDEXSpotTouchlineRecord(f_nFTCode, f_btsymbol, l_objTickerPlantNCDEXSpotTouchline))
            {
                // No touchline record was found, so a minimal header is built from the scrip info
                // with the touchline message code. Windows then receive a touchline whose other
                // fields are still as first created.
                l_objTickerPlantNCDEXSpotTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = l_objTickerPlantNCDEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                l_objTickerPlantNCDEXSpotTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = l_objTickerPlantNCDEXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                l_objTickerPlantNCDEXSpotTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = CMessageMapperNCDEXSpot.CMD_NCDEX_SPOT_TOUCHLINE;
                l_objTickerPlantNCDEXSpotTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = l_objTickerPlantNCDEXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                l_objTickerPlantNCDEXSpotTouchline.m_nFTCode = l_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nFTCode;
                // The copy length is the scrip symbol's length, so the touchline symbol buffer
                // must be at least that long or BlockCopy throws ArgumentException.
                System.Buffer.BlockCopy(l_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btSymbol, 0, l_objTickerPlantNCDEXSpotTouchline.m_btSymbol, 0, l_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btSymbol.Length);
            }

            // Unit bytes are copied on both paths. The scrip info buffers and the touchline
            // buffers must each hold at least SIZE_FOR_PRICEUNIT_IN_BYTES and
            // SIZE_FOR_QTYUNIT_IN_BYTES bytes.
            System.Buffer.BlockCopy(l_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btPriceUnit, 0, l_objTickerPlantNCDEXSpotTouchline.m_btPriceUnit, 0, CPreferences.SIZE_FOR_PRICEUNIT_IN_BYTES);
            System.Buffer.BlockCopy(l_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btQtyUnit, 0, l_objTickerPlantNCDEXSpotTouchline.m_btQtyUnit, 0, CPreferences.SIZE_FOR_QTYUNIT_IN_BYTES);

            // The touchline is passed on through its CGeneralMessage base type so every window's
            // ProcessMessage can take it.
            CGeneralMessage l_objGeneralMessage = l_objTickerPlantNCDEXSpotTouchline;

            // With a target window only that window is updated. With null the message goes to
            // ProcessOtherWindowMessages instead.
            if (f_objGeneralUIWindow != null)
            {
                // Windows are matched by their name string, and the cast that follows relies on
                // that name belonging to this window type. An object reporting the name but of
                // another type would throw InvalidCastException.
                if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
                {
                    CFrmMarketDepth l_objFrmMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
                    // The first window that returns -1 ends the call with -1 after logging.
                    if (-1 == l_objFrmMarketDepth.ProcessMessage(l_objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXSpotTouchlineScrip()", "ProcessMessage() for Market Depth Failed.", CGlobalErrorCode.ERROR_WARNING);
                        return -1;
                    }
                }

                // Each name test is a separate if rather than else-if, so a window is checked
                // against every later name too; only a matching name leads to a call.
                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch l_objfrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if (-1 == l_objfrmMarketWatch.ProcessMessage(l_objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXSpotTouchlineScrip()", "ProcessMessage() for Market Watch Failed.", CGlobalErrorCode.ERROR_WARNING);
                        return -1;
                    }
                }

                // The chart window matched by GetSelectChartString is handled the same way, as
                // CFrmSelectChart.
                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {
                    CFrmSelectChart l_objfrmNormalChart = (CFrmSelectChart)f_objGeneralUIWindow;
                    if (-1 == l_objfrmNormalChart.ProcessMessage(l_objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXSpotTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", CGlobalErrorCode.ERROR_WARNING);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                {
                    CFrmPerformanceChart l_objFrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
                    if (-1 == l_objFrmPerformanceChart.ProcessMessage(l_objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXSpotTouchlineScrip", " ProcessMessage() for Performance Chart Failed.", CGlobalErrorCode.ERROR_WARNING);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
                {
                    CFrmCustomIndexChart l_objFrmCustomIndexChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;
                    if (-1 == l_objFrmCustomIndexChart.ProcessMessage(l_objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXSpotTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", CGlobalErrorCode.ERROR_WARNING);
                        return -1;
                    }
                }
            }
            else
            {
                // The cast 0 to short matches the parameter type of ProcessOtherWindowMessages.
                if (-1 == ProcessOtherWindowMessages(l_objGeneralMessage, (short)0))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXSpotTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", CGlobalErrorCode.ERROR_WARNING);
                    return -1;
                }
            }

            // Also reached when a window name matched none of the five checks, so an unhandled
            // window type is not reported as an error.
            return 0;
        }

        /// <summary>
        /// Subscribes the given NCDEX spot scrips. Each key is registered with the control
        /// broadcast monitor, and only scrips the monitor reports as not yet present go to the
        /// feed, in requests of at most 20 records. It returns 0 on completion or when the
        /// privilege is absent, and -1 on the first key, monitor, conversion or send failure.
        /// Earlier batches stay sent and earlier keys stay registered in that case.
        /// </summary>
        private Int16 ProcessNCDEXSpotCntrlBCast(ArrayList f_objNCDEXSpotTouchlineProfileData, Int16 f_nControlBCastType)
        {
            // Checked before the list is touched, so a null list with no privilege returns 0
            // rather than throwing.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CPreferences.SEGMENT_ID_NCDEX_SPOT, CPreferences.NCDEX_BID_ASK) == 0)
                return 0;

            // l_nPointer counts input items seen, to detect the last one. l_nInfoFeedArrPointer
            // counts records in the current outgoing batch.
            int l_nPointer = 0;
            int l_nInfoFeedArrPointer = 0;
            int l_ListCnt = f_objNCDEXSpotTouchlineProfileData.Count;

            Int16 l_nAlreadyExistStatus = 0;

            // One request object is reused across batches. Its header and record array are rebuilt
            // each time the batch counter returns to 0.
            tagInfoFeedNCDEXSpotCntrlBCastReqMsg l_objInfoFeedNCDEXSpotCntrlBCastReqMsg = new tagInfoFeedNCDEXSpotCntrlBCastReqMsg();

            // Every element must be a tagInfoFeedNCDEXSpotProfileReq, or the cast below throws
            // InvalidCastException.
            foreach (object l_objTouchLineProfileData in f_objNCDEXSpotTouchlineProfileData)
            {
                // Counted before any check, so items that turn out to be duplicates still advance
                // the processed total used by the pacing test at the end of the loop.
                m_nBCastProcessedItems++;
                tagInfoFeedNCDEXSpotProfileReq l_objNCDEXSpotTouchlineProfileReq = (tagInfoFeedNCDEXSpotProfileReq)l_objTouchLineProfileData;

                // Start of a new batch: a fresh header with instrument type 2 and the control
                // broadcast request code, and an empty record array.
                if (l_nInfoFeedArrPointer == 0)
                {
                    l_objInfoFeedNCDEXSpotCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    l_objInfoFeedNCDEXSpotCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = 2;
                    l_objInfoFeedNCDEXSpotCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = CPreferences.SEGMENT_ID_NCDEX_SPOT;
                    l_objInfoFeedNCDEXSpotCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = CMessageMapperNCDEXSpot.CMD_NCDEX_FAO_CONTROL_BCAST_REQ;
                    // The array has MAX_NUMBER_OF_RECORDER_IN_CONTROL_BCRAST slots, but batches
                    // flush at 20. The constant must therefore be at least 20 to keep indexing in
                    // range.
                    l_objInfoFeedNCDEXSpotCntrlBCastReqMsg.NCDEXSpotProfileReq = new tagInfoFeedNCDEXSpotProfileReq[CPreferences.MAX_NUMBER_OF_RECORDER_IN_CONTROL_BCRAST];
                }

                string l_strKey = "";

                // The key combines segment, the bid/ask type, FTCode and symbol. The same key is
                // trimmed before every monitor call so lookups match.
                if (-1 == CNCDEXSpotTouchlineDetail.CreateKey((int)(CPreferences.SEGMENT_ID_NCDEX_SPOT), CPreferences.NCDEX_BID_ASK, l_objNCDEXSpotTouchlineProfileReq.FTCode, l_objNCDEXSpotTouchlineProfileReq.Symbol, ref l_strKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXSpotCntrlBCast()", "CNCDEXSpotTouchlineDetail.CreateKey() Failed.", CGlobalErrorCode.ERROR_WARNING);
                    return -1;
                }

                if (f_nControlBCastType == CPreferences.BC_CONTROL_BCAST_MARKETWATCH_TYPE)
                {
                    // For the market watch type, the counter rises only when the key is not yet
                    // held as a fixed broadcast. This is tested before CheckAndAddScripInstances
                    // registers it.
                    if ((0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strKey.Trim())))
                        m_nBCastSentForMarketWatch++;
                }

                l_nAlreadyExistStatus = 0;
                // The monitor records another instance of the key for this broadcast type and
                // reports through l_nAlreadyExistStatus whether the key was already present.
                if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(l_strKey.Trim(), f_nControlBCastType, 1, ref l_nAlreadyExistStatus))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXSpotCntrlBCast()", "CheckAndAddScripInstances() Failed.", CGlobalErrorCode.ERROR_WARNING);
                    return -1;
                }

                // Only a key that was not already present is requested from the feed. A repeat
                // subscription is counted by the monitor but adds nothing to the message.
                if (l_nAlreadyExistStatus == 0)
                {
                    l_objInfoFeedNCDEXSpotCntrlBCastReqMsg.NCDEXSpotProfileReq[l_nInfoFeedArrPointer].FTCode = l_objNCDEXSpotTouchlineProfileReq.FTCode;
                    l_objInfoFeedNCDEXSpotCntrlBCastReqMsg.NCDEXSpotProfileReq[l_nInfoFeedArrPointer].Symbol = new Byte[CPreferences.NCDEX_SPOT_MAX_SYMBOL];

                    // The symbol goes into a zeroed NCDEX_SPOT_MAX_SYMBOL buffer. A longer source
                    // symbol makes BlockCopy throw ArgumentException.
                    System.Buffer.BlockCopy(l_objNCDEXSpotTouchlineProfileReq.Symbol, 0, l_objInfoFeedNCDEXSpotCntrlBCastReqMsg.NCDEXSpotProfileReq[l_nInfoFeedArrPointer].Symbol, 0, l_objNCDEXSpotTouchlineProfileReq.Symbol.Length);
                    l_nInfoFeedArrPointer++;
                    m_nBCastSentItems++;
                }
                // The batch is flushed when it reaches 20 records or when the last input item has
                // been seen. With 45 new keys, for example, requests of 20, 20 and 5 records go
                // out.
                l_nPointer++;

                // To avoid the UI Blockage
                if (l_nInfoFeedArrPointer >= 20 || l_nPointer >= l_ListCnt)
                {
                    // A flush point with no new records, such as an input made only of duplicates,
                    // sends nothing but still resets the batch.
                    if (l_nInfoFeedArrPointer > 0)
                    {
                        l_objInfoFeedNCDEXSpotCntrlBCastReqMsg.NoOfRecords = (int)l_nInfoFeedArrPointer;

                        // The length is the full structure size minus the unused record slots.
                        // With M slots of size R and N filled records, that is size − M·R + N·R,
                        // so only the filled records are counted in the length.
                        l_objInfoFeedNCDEXSpotCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = (int)Marshal.SizeOf(typeof(tagInfoFeedNCDEXFAOCntrlBCastReqMsg)) - CPreferences.MAX_NUMBER_OF_RECORDER_IN_CONTROL_BCRAST
                                                                                            * (int)Marshal.SizeOf(typeof(tagInfoFeedNCDEXFAOProfileReq))
                                                                                            + l_objInfoFeedNCDEXSpotCntrlBCastReqMsg.NoOfRecords
                                                                                            * (int)Marshal.SizeOf(typeof(tagInfoFeedNCDEXFAOProfileReq));

                        // The output buffer is sized to exactly the computed length before
                        // conversion fills it.
                        byte[] l_sbyMessage = new byte[l_objInfoFeedNCDEXSpotCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                        // Conversion to network byte order must succeed before sending. Failure
                        // aborts the whole remaining list.
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objInfoFeedNCDEXSpotCntrlBCastReqMsg, ref l_sbyMessage))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXSpotCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", CGlobalErrorCode.ERROR_WARNING);
                            return -1;
                        }

                        Int32 lnTotalMilliSec = 100;
                        // The && short-circuits, so with the connection closed nothing is sent and
                        // no error is raised. The monitor has already registered the keys, and the
                        // method goes on to return 0.
                        if ((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) && (-1 == SendMessageToCommCliInterface((int)lnTotalMilliSec, l_sbyMessage, l_sbyMessage.Length)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXSpotCntrlBCast()", "SendMessageToCommCliInterface() Failed.", CGlobalErrorCode.ERROR_WARNING);
                            return -1;
                        }
                    }
                    // Resetting to 0 makes the next item rebuild the header and record array.
                    l_nInfoFeedArrPointer = 0;
                }
                /*To avoid the UI Blockage*/
                if ((m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems) && (m_nBCastSentItems >= CPreferences.CONTROL_BCAST_MESSAGE_BURST_RATE))
                {
                    // Pacing: once CONTROL_BCAST_MESSAGE_BURST_RATE new records are counted and
                    // more items remain in the overall total, the calling thread sleeps 100 ms.
                    // The count then restarts. If that thread is the UI thread, the form stalls
                    // for those 100 ms.
                    System.Threading.Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }
            return 0;
        }

        /// <summary>
        /// Unsubscribes scrips given as '|' separated monitor keys. Each key is removed from the
        /// monitor, its cached NCDEX data is deleted, and delete requests go out in batches of up
        /// to 20. The return values and failure behaviour mirror the subscribe method.
        /// </summary>
        private Int16 ProcessNCDEXSpotDelBCastRequest(ArrayList f_objNCDEXSpotArrayList, Int16 f_nControlBCastType)
        {
            // A null list is rejected before the privilege check, so it returns -1 even for users
            // without the privilege.
            if (null == f_objNCDEXSpotArrayList)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXSpotDelBCastRequest()", "ArrayList Evaluation Failed.", CGlobalErrorCode.ERROR_WARNING);
                return -1;
            }

            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CPreferences.SEGMENT_ID_NCDEX_SPOT, CPreferences.NCDEX_BID_ASK) == 0)
                return 0;

            int l_nKeyCnt = 0;
            int l_nPointer = 0;
            int l_nInfoFeedArrPointer = 0;
            int l_nListCnt = f_objNCDEXSpotArrayList.Count;

            // The request object is recreated at the start of each batch below, so no header or
            // record data carries over from an earlier batch.
            tagInfoFeedNCDEXSpotCntrlBCastReqMsg l_objInfoFeedNCDEXSpotCntrlBCastReqMsg = new tagInfoFeedNCDEXSpotCntrlBCastReqMsg();

            l_nKeyCnt = 0;

            for (l_nKeyCnt = 0; l_nKeyCnt < l_nListCnt; l_nKeyCnt++)
            {
                // l_nPointer advances in step with l_nKeyCnt, so it indexes the same element.
                // ToString is used, so elements may be any object whose text is the key.
                string l_strKey = f_objNCDEXSpotArrayList[l_nPointer].ToString();
                // Fields 2 and 3 of the split key are read later as FTCode and symbol, so each key
                // needs at least four '|' separated fields.
                string[] strBuff = l_strKey.Split('|');

                m_nBCastProcessedItems++;

                if (l_nInfoFeedArrPointer == 0)
                {
                    l_objInfoFeedNCDEXSpotCntrlBCastReqMsg = new tagInfoFeedNCDEXSpotCntrlBCastReqMsg();
                    l_objInfoFeedNCDEXSpotCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = 2;
                    l_objInfoFeedNCDEXSpotCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = CPreferences.SEGMENT_ID_NCDEX_SPOT;
                    l_objInfoFeedNCDEXSpotCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = CMessageMapperNCDEXSpot.CMD_NCDEX_FAO_CONTROL_BCAST_DEL_REQ;
                    l_objInfoFeedNCDEXSpotCntrlBCastReqMsg.NCDEXSpotProfileReq = new tagInfoFeedNCDEXSpotProfileReq[CPreferences.MAX_NUMBER_OF_RECORDER_IN_CONTROL_BCRAST];
                }

                // Asked before the deletion, because afterwards the monitor no longer holds the
                // instance. The market watch count drops only when this is the key's last fixed
                // broadcast instance.
                if ((f_nControlBCastType == CPreferences.BC_CONTROL_BCAST_MARKETWATCH_TYPE) && (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(l_strKey)))
                {
                    m_nBCastSentForMarketWatch--;
                }

                Int16 l_nAlreadyExistStatus = 0;
                // The key is used as given, without the Trim applied when keys are added, so it
                // must match the stored key exactly.
                if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(l_strKey, f_nControlBCastType, ref l_nAlreadyExistStatus))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXSpotDelBCastRequest()", "CheckAndDeleteScripInstances() Failed.", CGlobalErrorCode.ERROR_WARNING);
                    return -1;
                }

                // Only when the monitor reports status 1 is the scrip added to the delete request
                // and its cached data removed. Other statuses just count the item.
                if (l_nAlreadyExistStatus == 1)
                {
                    // Convert.ToInt32 throws FormatException on a non-numeric field, and a key
                    // with fewer than four fields throws IndexOutOfRangeException. Neither is
                    // caught here.
                    Int32 l_nFTCode = Convert.ToInt32(strBuff[2]);
                    // The symbol is re-encoded as ASCII from the key text, so characters outside
                    // ASCII become '?' bytes.
                    Byte[] l_nSymbol = Encoding.ASCII.GetBytes(strBuff[3]);

                    l_objInfoFeedNCDEXSpotCntrlBCastReqMsg.NCDEXSpotProfileReq[l_nInfoFeedArrPointer].Symbol = new Byte[CPreferences.NCDEX_SPOT_MAX_SYMBOL];
                    l_objInfoFeedNCDEXSpotCntrlBCastReqMsg.NCDEXSpotProfileReq[l_nInfoFeedArrPointer].FTCode = l_nFTCode;
                    // A symbol longer than NCDEX_SPOT_MAX_SYMBOL bytes makes BlockCopy throw
                    // ArgumentException.
                    System.Buffer.BlockCopy(l_nSymbol, 0, l_objInfoFeedNCDEXSpotCntrlBCastReqMsg.NCDEXSpotProfileReq[l_nInfoFeedArrPointer].Symbol, 0, l_nSymbol.Length);
                    Int32 l_nReturn = -1;
                    // The cached touchline for the scrip is dropped locally even if the delete
                    // request is later not sent because the connection is closed.
                    l_nReturn = m_objNCDEXDataInfo.DeleteNCDEXSpotTouchlineRecord(l_nFTCode, l_nSymbol);
                    Byte Option = Convert.ToByte('N');
                    // The matching additional record is removed too, with option byte 'N' and the
                    // symbol just built.
                    m_objNCDEXDataInfo.DeleteNCDEXFAOAdditionalRecord(l_nFTCode, null, (int)0, (int)0, null, Option, l_nSymbol, 2);
                    l_nInfoFeedArrPointer++;
                    m_nBCastSentItems++;
                }
                l_nPointer++;

                // To avoid the UI Blockage
                if (l_nInfoFeedArrPointer >= 20 || l_nPointer >= l_nListCnt)
                {
                    if (l_nInfoFeedArrPointer > 0)
                    {
                        l_objInfoFeedNCDEXSpotCntrlBCastReqMsg.NoOfRecords = (int)l_nInfoFeedArrPointer;

                        // Same length rule as the subscribe path: only the N filled records of the
                        // fixed-size array are counted, here using the spot request and record
                        // types.
                        l_objInfoFeedNCDEXSpotCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = (int)Marshal.SizeOf(typeof(tagInfoFeedNCDEXSpotCntrlBCastReqMsg)) - CPreferences.MAX_NUMBER_OF_RECORDER_IN_CONTROL_BCRAST
                                                                                            * (int)Marshal.SizeOf(typeof(tagInfoFeedNCDEXSpotProfileReq))
                                                                                            + l_objInfoFeedNCDEXSpotCntrlBCastReqMsg.NoOfRecords
                                                                                            * (int)Marshal.SizeOf(typeof(tagInfoFeedNCDEXSpotProfileReq));

                        byte[] l_sbyMessage = new byte[l_objInfoFeedNCDEXSpotCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objInfoFeedNCDEXSpotCntrlBCastReqMsg, ref l_sbyMessage))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXSpotDelBCastRequest()", "ConvertHostMsgToNetworkMsg() Failed.", CGlobalErrorCode.ERROR_WARNING);
                            return -1;
                        }
                        Int32 lnTotalMilliSec = 100;

                        // With the connection closed, the local deletions above have already
                        // happened while the feed is never told.
                        if ((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) && (-1 == SendMessageToCommCliInterface((int)lnTotalMilliSec, l_sbyMessage, l_sbyMessage.Length)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXSpotDelBCastReques()t", "SendMessageToCommCliInterface() Failed.", CGlobalErrorCode.ERROR_WARNING);
                            return -1;
                        }
                    }
                    // Resetting the batch counter makes the next item create a new request object.
                    l_nInfoFeedArrPointer = 0;
                }
                /*To avoid the UI Blockage*/
                if ((m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems) && (m_nBCastSentItems >= CPreferences.CONTROL_BCAST_MESSAGE_BURST_RATE))
                {
                    // Same 100 ms pacing as the subscribe path, driven by the shared counters.
                    System.Threading.Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }
            return 0;
        }
        #endregion

        #region PRECIOUSMETAL Control BCast And Messages
        /// <summary>
        /// Subscribes precious metal scrips with the same batching, monitor and pacing rules as the
        /// NCDEX spot subscribe method. It differs in the PM_DEPTH privilege, instrument type 1,
        /// the precious metal message code and use of the exchange symbol in keys and records.
        /// </summary>
        private Int16 ProcessPRECIOUSMETALCntrlBCast(ArrayList f_objPRECIOUSMETALTouchlineProfileData, Int16 f_nControlBCastType)
        {
            // A missing PM_DEPTH privilege returns 0 without registering or sending anything.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CPreferences.SEGMENT_ID_OF_PRECIOUSMETAL, CPreferences.PM_DEPTH) == 0)
                return 0;

            int l_nPointer = 0;
            int l_nInfoFeedArrPointer = 0;
            int l_ListCnt = f_objPRECIOUSMETALTouchlineProfileData.Count;

            Int16 l_nAlreadyExistStatus = 0;

            tagInfoFeedPreciousMetalCntrlBCastReqMsg l_objInfoFeedPRECIOUSMETALCntrlBCastReqMsg = new tagInfoFeedPreciousMetalCntrlBCastReqMsg();

            foreach (object l_objTouchLineProfileData in f_objPRECIOUSMETALTouchlineProfileData)
            {
                m_nBCastProcessedItems++;
                // Each element must be a tagInfoFeedPreciousMetalProfileReq, or the cast throws
                // InvalidCastException.
                tagInfoFeedPreciousMetalProfileReq l_objPRECIOUSMETALTouchlineProfileReq = (tagInfoFeedPreciousMetalProfileReq)l_objTouchLineProfileData;

                if (l_nInfoFeedArrPointer == 0)
                {
                    l_objInfoFeedPRECIOUSMETALCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    // Instrument type 1 here, where the NCDEX spot requests use 2.
                    l_objInfoFeedPRECIOUSMETALCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = 1;
                    l_objInfoFeedPRECIOUSMETALCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = CPreferences.SEGMENT_ID_OF_PRECIOUSMETAL;
                    l_objInfoFeedPRECIOUSMETALCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = CMessageMapperPRECIOUSMETALSpot.CMD_PRECIOUSMETAL_CONTROL_BCAST_REQ;
                    // The record array must hold at least 20 entries, since batches flush at 20
                    // regardless of its size.
                    l_objInfoFeedPRECIOUSMETALCntrlBCastReqMsg.PreciousMetalProfileReq = new tagInfoFeedPreciousMetalProfileReq[CPreferences.MAX_NUMBER_OF_RECORDER_IN_CONTROL_BCRAST];
                }

                string l_strKey = "";

                // The key is built from ExchangeSymbol, not a plain symbol, so deletes must pass
                // keys produced the same way.
                if (-1 == CTickerPlantPreciousMetalDetail.CreateKey((int)(CPreferences.SEGMENT_ID_OF_PRECIOUSMETAL), CPreferences.PM_DEPTH, l_objPRECIOUSMETALTouchlineProfileReq.FTCode, l_objPRECIOUSMETALTouchlineProfileReq.ExchangeSymbol, ref l_strKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPRECIOUSMETALCntrlBCast()", "CTickerPlantPreciousMetalDetail.CreateKey() Failed.", CGlobalErrorCode.ERROR_WARNING);
                    return -1;
                }

                if (f_nControlBCastType == CPreferences.BC_CONTROL_BCAST_MARKETWATCH_TYPE)
                {
                    // The market watch count rises only for a key not yet held as a fixed
                    // broadcast, tested before it is added.
                    if ((0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strKey.Trim())))
                        m_nBCastSentForMarketWatch++;
                }

                l_nAlreadyExistStatus = 0;
                // Registers one more instance and reports whether the key already existed.
                if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(l_strKey.Trim(), f_nControlBCastType, 1, ref l_nAlreadyExistStatus))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPRECIOUSMETALCntrlBCast()", "CheckAndAddScripInstances() Failed.", CGlobalErrorCode.ERROR_WARNING);
                    return -1;
                }

                // Only first-time keys are placed in the outgoing request.
                if (l_nAlreadyExistStatus == 0)
                {
                    l_objInfoFeedPRECIOUSMETALCntrlBCastReqMsg.PreciousMetalProfileReq[l_nInfoFeedArrPointer].FTCode = l_objPRECIOUSMETALTouchlineProfileReq.FTCode;
                    l_objInfoFeedPRECIOUSMETALCntrlBCastReqMsg.PreciousMetalProfileReq[l_nInfoFeedArrPointer].ExchangeSymbol = new Byte[CPreferences.MAX_PRECIOUSMETAL_EXLOCALSYMBOL];

                    // ExchangeSymbol is copied into a MAX_PRECIOUSMETAL_EXLOCALSYMBOL buffer. A
                    // longer source throws ArgumentException.
                    System.Buffer.BlockCopy(l_objPRECIOUSMETALTouchlineProfileReq.ExchangeSymbol, 0, l_objInfoFeedPRECIOUSMETALCntrlBCastReqMsg.PreciousMetalProfileReq[l_nInfoFeedArrPointer].ExchangeSymbol, 0, l_objPRECIOUSMETALTouchlineProfileReq.ExchangeSymbol.Length);
                    l_nInfoFeedArrPointer++;
                    m_nBCastSentItems++;
                }
                l_nPointer++;

                // To avoid the UI Blockage
                if (l_nInfoFeedArrPointer >= 20 || l_nPointer >= l_ListCnt)
                {
                    // The flush happens at 20 records or the last item. An empty batch sends
                    // nothing.
                    if (l_nInfoFeedArrPointer > 0)
                    {
                        l_objInfoFeedPRECIOUSMETALCntrlBCastReqMsg.NoOfRecords = (int)l_nInfoFeedArrPointer;

                        // Only the filled records of the fixed-size array are counted in the
                        // length, by the same formula as the other requests.
                        l_objInfoFeedPRECIOUSMETALCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = (int)Marshal.SizeOf(typeof(tagInfoFeedPreciousMetalCntrlBCastReqMsg)) - CPreferences.MAX_NUMBER_OF_RECORDER_IN_CONTROL_BCRAST
                                                                                            * (int)Marshal.SizeOf(typeof(tagInfoFeedPreciousMetalProfileReq))
                                                                                            + l_objInfoFeedPRECIOUSMETALCntrlBCastReqMsg.NoOfRecords
                                                                                            * (int)Marshal.SizeOf(typeof(tagInfoFeedPreciousMetalProfileReq));

                        byte[] l_sbyMessage = new byte[l_objInfoFeedPRECIOUSMETALCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objInfoFeedPRECIOUSMETALCntrlBCastReqMsg, ref l_sbyMessage))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPRECIOUSMETALCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", CGlobalErrorCode.ERROR_WARNING);
                            return -1;
                        }

                        Int32 lnTotalMilliSec = 100;
                        // No send and no error while the connection is closed.
                        if ((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) && (-1 == SendMessageToCommCliInterface((int)lnTotalMilliSec, l_sbyMessage, l_sbyMessage.Length)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPRECIOUSMETALCntrlBCast()", "SendMessageToCommCliInterface() Failed.", CGlobalErrorCode.ERROR_WARNING);
                            return -1;
                        }
                    }
                    // Next item starts a new header and array.
                    l_nInfoFeedArrPointer = 0;
                }
                /*To avoid the UI Blockage*/
                if ((m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems) && (m_nBCastSentItems >= CPreferences.CONTROL_BCAST_MESSAGE_BURST_RATE))
                {
                    // The caller's thread pauses 100 ms after each burst while items remain in the
                    // overall total.
                    System.Threading.Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }
            return 0;
        }

        /// <summary>
        /// Unsubscribes precious metal keys given as '|' separated strings. Each key is removed
        /// from the monitor, its cached touchline is deleted, and delete requests are sent in
        /// batches of up to 20.
        /// </summary>
        private Int16 ProcessPRECIOUSMETALDelBCastRequest(ArrayList f_objPRECIOUSMETALArrayList, Int16 f_nControlBCastType)
        {
            // A null list fails with -1 before the privilege is checked.
            if (null == f_objPRECIOUSMETALArrayList)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPRECIOUSMETALDelBCastRequest()", "ArrayList Evaluation Failed.", CGlobalErrorCode.ERROR_WARNING);
                return -1;
            }

            // Without PM_DEPTH nothing is removed and 0 is returned.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CPreferences.SEGMENT_ID_OF_PRECIOUSMETAL, CPreferences.PM_DEPTH) == 0)
                return 0;

            int l_nKeyCnt = 0;
            int l_nPointer = 0;
            int l_nInfoFeedArrPointer = 0;
            int l_nListCnt = f_objPRECIOUSMETALArrayList.Count;

            tagInfoFeedPreciousMetalCntrlBCastReqMsg l_objInfoFeedPreciousMetalCntrlBCastReqMsg = new tagInfoFeedPreciousMetalCntrlBCastReqMsg();

            l_nKeyCnt = 0;

            for (l_nKeyCnt = 0; l_nKeyCnt < l_nListCnt; l_nKeyCnt++)
            {
                // Index l_nPointer equals l_nKeyCnt on every pass.
                string l_strKey = f_objPRECIOUSMETALArrayList[l_nPointer].ToString();
                string[] strBuff = l_strKey.Split('|');

                // Counted for every key, whether or not it is later removed.
                m_nBCastProcessedItems++;

                if (l_nInfoFeedArrPointer == 0)
                {
                    // Each batch gets a fresh request carrying the precious metal delete code.
                    l_objInfoFeedPreciousMetalCntrlBCastReqMsg = new tagInfoFeedPreciousMetalCntrlBCastReqMsg();
                    l_objInfoFeedPreciousMetalCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = 1;
                    l_objInfoFeedPreciousMetalCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = CPreferences.SEGMENT_ID_OF_PRECIOUSMETAL;
                    l_objInfoFeedPreciousMetalCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = CMessageMapperPRECIOUSMETALSpot.CMD_PRECIOUSMETAL_CONTROL_BCAST_DEL_REQ;
                    l_objInfoFeedPreciousMetalCntrlBCastReqMsg.PreciousMetalProfileReq = new tagInfoFeedPreciousMetalProfileReq[CPreferences.MAX_NUMBER_OF_RECORDER_IN_CONTROL_BCRAST];
                }

                // Checked before deletion so the last fixed instance can still be detected.
                if ((f_nControlBCastType == CPreferences.BC_CONTROL_BCAST_MARKETWATCH_TYPE) && (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(l_strKey)))
                {
                    m_nBCastSentForMarketWatch--;
                }

                Int16 l_nAlreadyExistStatus = 0;
                // The key is passed untrimmed and must match the stored key exactly.
                if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(l_strKey, f_nControlBCastType, ref l_nAlreadyExistStatus))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPRECIOUSMETALDelBCastRequest()", "CheckAndDeleteScripInstances() Failed.", CGlobalErrorCode.ERROR_WARNING);
                    return -1;
                }

                // Status 1 selects the key for the feed request and for local deletion.
                if (l_nAlreadyExistStatus == 1)
                {
                    // Fields 2 and 3 give FTCode and exchange symbol. A short or non-numeric key
                    // throws here.
                    Int32 l_nFTCode = Convert.ToInt32(strBuff[2]);
                    Byte[] l_nSymbol = new Byte[CPreferences.MAX_PRECIOUSMETAL_EXLOCALSYMBOL];
                    // The ASCII bytes replace the buffer allocated on the previous line, so its
                    // length is that of the key's symbol text.
                    l_nSymbol = Encoding.ASCII.GetBytes(strBuff[3]);

                    l_objInfoFeedPreciousMetalCntrlBCastReqMsg.PreciousMetalProfileReq[l_nInfoFeedArrPointer].ExchangeSymbol = new Byte[CPreferences.MAX_PRECIOUSMETAL_EXLOCALSYMBOL];
                    l_objInfoFeedPreciousMetalCntrlBCastReqMsg.PreciousMetalProfileReq[l_nInfoFeedArrPointer].FTCode = l_nFTCode;
                    // The symbol is padded into a MAX_PRECIOUSMETAL_EXLOCALSYMBOL buffer. A longer
                    // one throws ArgumentException.
                    System.Buffer.BlockCopy(l_nSymbol, 0, l_objInfoFeedPreciousMetalCntrlBCastReqMsg.PreciousMetalProfileReq[l_nInfoFeedArrPointer].ExchangeSymbol, 0, l_nSymbol.Length);
                    Int32 l_nReturn = -1;
                    // Cached touchline data for the scrip is removed locally before the request is
                    // sent.
                    l_nReturn = m_objPRECIOUSMETALDataInfo.DeletePRECIOUSMETALTouchlineInfo(l_nFTCode, l_nSymbol);
                    l_nInfoFeedArrPointer++;
                    m_nBCastSentItems++;
                }
                l_nPointer++;

                // To avoid the UI Blockage
                if (l_nInfoFeedArrPointer >= 20 || l_nPointer >= l_nListCnt)
                {
                    // Only a batch holding at least one record is converted and sent.
                    if (l_nInfoFeedArrPointer > 0)
                    {
                        l_objInfoFeedPreciousMetalCntrlBCastReqMsg.NoOfRecords = (int)l_nInfoFeedArrPointer;

                        // The length counts only the NoOfRecords filled slots, not the whole
                        // array.
                        l_objInfoFeedPreciousMetalCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = (int)Marshal.SizeOf(typeof(tagInfoFeedPreciousMetalCntrlBCastReqMsg)) - CPreferences.MAX_NUMBER_OF_RECORDER_IN_CONTROL_BCRAST
                                                                                            * (int)Marshal.SizeOf(typeof(tagInfoFeedPreciousMetalProfileReq))
                                                                                            + l_objInfoFeedPreciousMetalCntrlBCastReqMsg.NoOfRecords
                                                                                            * (int)Marshal.SizeOf(typeof(tagInfoFeedPreciousMetalProfileReq));

                        byte[] l_sbyMessage = new byte[l_objInfoFeedPreciousMetalCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objInfoFeedPreciousMetalCntrlBCastReqMsg, ref l_sbyMessage))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPRECIOUSMETALDelBCastRequest()", "ConvertHostMsgToNetworkMsg() Failed.", CGlobalErrorCode.ERROR_WARNING);
                            return -1;
                        }
                        Int32 lnTotalMilliSec = 100;

                        // With the connection closed, the local deletion stands while the feed is
                        // not told.
                        if ((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) && (-1 == SendMessageToCommCliInterface((int)lnTotalMilliSec, l_sbyMessage, l_sbyMessage.Length)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPRECIOUSMETALDelBCastRequest()t", "SendMessageToCommCliInterface() Failed.", CGlobalErrorCode.ERROR_WARNING);
                            return -1;
                        }
                    }
                    // Batch reset, so the next key builds a new request.
                    l_nInfoFeedArrPointer = 0;
                }
                /*To avoid the UI Blockage*/
                if ((m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems) && (m_nBCastSentItems >= CPreferences.CONTROL_BCAST_MESSAGE_BURST_RATE))
                {
                    // Same burst pacing: a 100 ms sleep, then the sent count restarts.
                    System.Threading.Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }
            // Reached after every key has been handled, including when the list is empty, in which
            // case nothing is sent.
            return 0;
        }
        #endregion

    }
}
