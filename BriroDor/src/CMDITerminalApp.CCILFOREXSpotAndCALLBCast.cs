/*
 * Turns control-broadcast add and delete requests for CCIL foreign-exchange spot and CCIL
 * call-money instruments into batched network messages and sends them through the comm client
 * interface. It also delivers a single CCIL call-money touchline to one UI window, and routes
 * forward-calculator delete keys to one handler per instrument. The batching methods follow the
 * same pattern: for each input, register or unregister the key with m_objControlBCastMonitor, pack
 * only the keys that pass that check, and flush when a batch fills or the input runs out. They
 * share the form-level counters m_nBCastProcessedItems, m_nBCastSentItems,
 * m_nBCastTotalItemsToBeProcess and m_nBCastSentForMarketWatch. SendDeleteRequestFWDCalculator
 * resets the first two before it dispatches.
 */
using System;
using System.Data;
using System.Threading;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_CCIL;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MutualFund;
using TickerPlant_MoneyMarket;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_GeneralFeed;
using TickerPlant_CMOTSNews;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_UI;
using VelviNor;
using Tickerplant_SpreadSymbol;
using SelveLor;

using System.Configuration.Install;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {


        /// <summary>
        /// Subscribes CCIL forex spot instruments for control broadcast. Each input must be a
        /// tagInfoFeedCCILFOREXSpotProfileReq, or the cast throws InvalidCastException. Returns 0
        /// when every item is handled, or when the user lacks the privilege. Returns -1 at the
        /// first failure, and then the remaining items are not processed. Batches already sent stay
        /// sent, and keys already added stay registered in the monitor.
        /// </summary>
        public short ProcessCCILFOREXSpotCntrlBCast(ArrayList f_objCCILFOREXSpotTouchlineProfileData, short f_nControlBCastType)
        {
            // A missing privilege is not an error: the method returns 0 without touching the
            // monitor or the counters, so a caller handling several instrument types carries on.
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                             CGlobalVariables.IND_CCIL, (int)InstrumentTypeIndex.CCIL_FOREIGN_EXCHANGE_SPOT_INDEX))
                return 0;

            // l_nLoop counts every input consumed and decides when the final partial batch is
            // flushed. l_nLoopSend counts only the records packed into the current batch and
            // doubles as the next free slot in the record array.
            int l_nLoop = 0;
            int l_nLoopSend = 0;
            int l_nMsgCount = f_objCCILFOREXSpotTouchlineProfileData.Count;

            short l_nExistStatus = new short();

            // One message object is reused for all batches. Its header and record array are
            // rebuilt whenever l_nLoopSend is back at zero.
            tagInfoFeedCCILFOREXSpotCntrlBCastReqMsg l_objCCILFOREXSpotProfileReqMsg = new tagInfoFeedCCILFOREXSpotCntrlBCastReqMsg();
            tagInfoFeedCCILFOREXSpotProfileReq l_objCCILFOREXSpotProfileReq = new tagInfoFeedCCILFOREXSpotProfileReq();

            foreach (Object l_objTemp in f_objCCILFOREXSpotTouchlineProfileData)
            {
                // Counted before any check, so inputs that are already subscribed or that fail
                // still count as processed. The throttle at the end of the loop compares this
                // count with m_nBCastTotalItemsToBeProcess.
                m_nBCastProcessedItems++;

                l_objCCILFOREXSpotProfileReq = (tagInfoFeedCCILFOREXSpotProfileReq)l_objTemp;

                // True on the first item and again after every flush, so each outgoing message
                // starts with a fresh header and a fresh, empty record array.
                if (l_nLoopSend == 0)
                {
                    l_objCCILFOREXSpotProfileReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    l_objCCILFOREXSpotProfileReqMsg.InfoFeedMsgHeader.InstrumentType = (int)InstrumentType.CCIL_FOREIGN_EXCHANGE_SPOT;
                    l_objCCILFOREXSpotProfileReqMsg.InfoFeedMsgHeader.SegmentId = (int)SegmentType.SEGMENT_IND_CCIL;
                    l_objCCILFOREXSpotProfileReqMsg.InfoFeedMsgHeader.MsgCode = (int)CCCILStructFieldIndex.CCIL_FOREIGN_EXCHANGE_SPOT_CNTRL_BCAST;
                    // The array is sized by the spot symbol-count constant. Records beyond
                    // NoOfRecords stay default and are cut off later by the MsgLength calculation.
                    l_objCCILFOREXSpotProfileReqMsg.CCILFOREXSpotProfileReq = new tagInfoFeedCCILFOREXSpotProfileReq[CGlobalVariables.MAX_CCIL_FOREIGN_EXCHANGE_SPOT_SYMBOL_COUNT];
                }

                string l_strKey = "";

                // Builds the monitor key from segment, instrument type, FTCode and composite
                // symbol. The same key identifies the scrip in the fixed-broadcast check and in
                // the instance registry below.
                if (-1 == CCCILFOREXSpotTouchlineInfo.CreateKey(
                          (int)SegmentType.SEGMENT_IND_CCIL,
                          (int)InstrumentType.CCIL_FOREIGN_EXCHANGE_SPOT,
                          l_objCCILFOREXSpotProfileReq.FTCode,
                          l_objCCILFOREXSpotProfileReq.CompositeSymbol,
                          ref l_strKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILFOREXSpotCntrlBCast()",
                    "CCCILFOREXSpotTouchlineInfo.CreateKey() Failed.", (short)FeedLoggingLevel.LOG_MAJOR);
                    return -1;
                }

                // For fixed scrip broadcasts, m_nBCastSentForMarketWatch goes up only when
                // IsKeyExistForFixedBCast returns 0 for this key, so a repeated key is counted
                // once. The delete method does the matching decrement.
                if (f_nControlBCastType == (short)ControlBCastType.FIXED_SCRIP_BCAST)
                {
                    if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strKey.Trim()) == 0)
                        m_nBCastSentForMarketWatch += 1;
                }

                // Reset before each call so that a value left over from the previous item cannot
                // decide whether this item is packed.
                l_nExistStatus = 0;
                if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(
                    l_strKey.Trim(),
                    f_nControlBCastType,
                    CGlobalVariables.NOT_CONSIDERED,
                    ref l_nExistStatus))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILFOREXSpotCntrlBCast()",
                    "CheckAndAddScripInstances() Failed.", (short)FeedLoggingLevel.LOG_MAJOR);
                    return -1;
                }

                // Only a status of 0 from CheckAndAddScripInstances puts the scrip into the
                // outgoing batch. For other statuses the key is still registered, but no request
                // goes out for it.
                if (l_nExistStatus == 0)
                {
                    // A fresh fixed-length buffer per record. BlockCopy then copies the whole
                    // source symbol, which therefore must not be longer than
                    // MAX_COMPOSITE_SYMBOL_LEN or BlockCopy throws ArgumentException.
                    l_objCCILFOREXSpotProfileReqMsg.CCILFOREXSpotProfileReq[l_nLoopSend].CompositeSymbol = new byte[CGlobalVariables.MAX_COMPOSITE_SYMBOL_LEN];
                    l_objCCILFOREXSpotProfileReqMsg.CCILFOREXSpotProfileReq[l_nLoopSend].FTCode = l_objCCILFOREXSpotProfileReq.FTCode;
                    Buffer.BlockCopy(l_objCCILFOREXSpotProfileReq.CompositeSymbol, 0, l_objCCILFOREXSpotProfileReqMsg.CCILFOREXSpotProfileReq[l_nLoopSend].CompositeSymbol, 0, l_objCCILFOREXSpotProfileReq.CompositeSymbol.Length);

                    l_nLoopSend += 1;
                    // m_nBCastSentItems counts packed records, not messages. The throttle below
                    // uses it to decide when to pause.
                    m_nBCastSentItems++;

                }

                // Flush when the batch reaches MAX_MAX_FORWARD_CALCULATOR_SCRIPS records or when
                // the last input has been consumed. Example with a limit of 50 and 120 new keys:
                // batches go out after items 50 and 100, and a final batch of 20 goes out at item
                // 120.
                l_nLoop += 1;
                if (l_nLoopSend >= CGlobalVariables.MAX_MAX_FORWARD_CALCULATOR_SCRIPS ||
                    l_nLoop >= l_nMsgCount)
                {
                    // If the last stretch of inputs were all already subscribed, the batch is
                    // empty and nothing is sent, but l_nLoopSend is still reset.
                    if (l_nLoopSend > 0)
                    {
                        l_objCCILFOREXSpotProfileReqMsg.NoOfRecords = l_nLoopSend;
                        // The wire length is the full struct size minus the unused record slots.
                        // Suppose the message marshals to 1000 bytes with 20 slots of 40 bytes
                        // each, and 3 records are filled: the length is 1000 − 20×40 + 3×40 = 320
                        // bytes.
                        l_objCCILFOREXSpotProfileReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(
                                new tagInfoFeedCCILFOREXSpotCntrlBCastReqMsg()) -
                                (CGlobalVariables.MAX_CCIL_FOREIGN_EXCHANGE_SPOT_SYMBOL_COUNT * Marshal.SizeOf(
                                new tagInfoFeedCCILFOREXSpotProfileReq())) +
                                (l_objCCILFOREXSpotProfileReqMsg.NoOfRecords * Marshal.SizeOf(
                                new tagInfoFeedCCILFOREXSpotProfileReq()));

                        // The buffer has exactly MsgLength bytes, so the converter writes only the
                        // header, the count and the filled records.
                        Byte[] l_btBuffer = new Byte[l_objCCILFOREXSpotProfileReqMsg.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(
                               l_objCCILFOREXSpotProfileReqMsg,
                               ref l_btBuffer))
                        {

                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILFOREXSpotCntrlBCast()",
                                "ConvertHostMsgToNetworkMsg() Failed.", (short)FeedLoggingLevel.LOG_MAJOR);
                            return -1;
                        }

                        int l_nSendMessageType1 = (int)SendOrDisplayDataLog.SEND_DATA_LOG;

                        // When the connection is not open, the batch is skipped without error. The
                        // keys stay registered and are still counted as sent.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            if (-1 == SendMessageToCommCliInterface(l_nSendMessageType1,
                                                                    l_btBuffer,
                                                                    l_btBuffer.Length))
                            {

                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILFOREXSpotCntrlBCast()",
                                "SendMessageToCommCliInterface() Failed.", (short)FeedLoggingLevel.LOG_MAJOR);
                                return -1;
                            }
                        }
                    }

                    // Starting a new batch makes the next item rebuild the header and the array.
                    l_nLoopSend = 0;
                }
                // Pacing: once a batch limit's worth of records has been packed and items are
                // still expected, the thread sleeps for SLEEPING_TIME_ON_FULL_BCAST and the sent
                // count starts again from zero. Because this runs on the calling thread, a UI
                // thread would block here.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems &&
                    m_nBCastSentItems >= CGlobalVariables.MAX_MAX_FORWARD_CALCULATOR_SCRIPS)
                {
                    Thread.Sleep(CGlobalVariables.SLEEPING_TIME_ON_FULL_BCAST);
                    m_nBCastSentItems = 0;
                }

            }

            return 0;
        }

        /// <summary>
        /// Unsubscribes CCIL forex spot keys. Each list element's ToString() must give a
        /// '|'-separated key whose third field is the FTCode and whose fourth is the composite
        /// symbol. For keys the monitor reports with status 1, it also removes the cached touchline
        /// locally. It sends delete batches exactly the way the control method sends add batches,
        /// and returns 0 or -1 under the same rules.
        /// </summary>
        public short ProcessCCILFOREXSpotDelBCast(ArrayList f_objCCILFOREXSpotArrayList, short f_nControlBCastType)
        {
            // Unlike the control methods, a null list is logged and returned as -1 before the
            // privilege check.
            if (f_objCCILFOREXSpotArrayList == null)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILFOREXSpotDelBCast()",
                    "ArrayList Evaluation Failed.", (short)FeedLoggingLevel.LOG_MAJOR);

                return -1;
            }

            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                  CGlobalVariables.IND_CCIL, (int)InstrumentTypeIndex.CCIL_FOREIGN_EXCHANGE_SPOT_INDEX) == 0)
                return 0;

            CTickerPlantCCILFOREXSpotTouchline l_objCCILFOREXSpotTouchlineOld = null;

            int l_nIndex = 0;
            int l_nLoop = 0;
            int l_nLoopSend = 0;
            int l_nMsgCount = 0;

            short l_nExistStatus = new short();

            tagInfoFeedCCILFOREXSpotCntrlBCastReqMsg l_objCCILFOREXSpotProfileReqMsg = new tagInfoFeedCCILFOREXSpotCntrlBCastReqMsg();

            l_nMsgCount = f_objCCILFOREXSpotArrayList.Count;
            for (l_nIndex = 0; l_nIndex < l_nMsgCount; l_nIndex++)
            {
                // l_nLoop advances once per iteration, just like l_nIndex, so it indexes the
                // current element.
                string f_strKey = f_objCCILFOREXSpotArrayList[l_nLoop].ToString();
                string[] l_strArrKey = f_strKey.Split(new char[] { '|' });

                m_nBCastProcessedItems++;

                // The message is rebuilt as for the add path, but with the spot delete message
                // code.
                if (0 == l_nLoopSend)
                {
                    l_objCCILFOREXSpotProfileReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    l_objCCILFOREXSpotProfileReqMsg.InfoFeedMsgHeader.InstrumentType = (int)InstrumentType.CCIL_FOREIGN_EXCHANGE_SPOT;
                    l_objCCILFOREXSpotProfileReqMsg.InfoFeedMsgHeader.SegmentId = (int)SegmentType.SEGMENT_IND_CCIL;
                    l_objCCILFOREXSpotProfileReqMsg.InfoFeedMsgHeader.MsgCode = (int)CCCILStructFieldIndex.CCIL_FOREIGN_EXCHANGE_SPOT_DEL_BCAST;
                    l_objCCILFOREXSpotProfileReqMsg.CCILFOREXSpotProfileReq = new tagInfoFeedCCILFOREXSpotProfileReq[CGlobalVariables.MAX_CCIL_FOREIGN_EXCHANGE_SPOT_SYMBOL_COUNT];
                }

                if (f_nControlBCastType == (short)ControlBCastType.FIXED_SCRIP_BCAST)
                {
                    // For fixed scrip broadcasts, the market-watch count drops by one when
                    // IsLastInstancesForFixedBCast returns 1. This balances the increment made
                    // when the key was first added.
                    if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(f_strKey))
                        m_nBCastSentForMarketWatch -= 1;
                }
                l_nExistStatus = 0;
                if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(
                          f_strKey,
                          f_nControlBCastType,
                          ref l_nExistStatus))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILFOREXSpotDelBCast()",
                        " CheckAndDeleteScripInstances() Failed.", (short)FeedLoggingLevel.LOG_MAJOR);
                    return -1;
                }

                // Only status 1 from CheckAndDeleteScripInstances leads to a delete request and a
                // local cache removal. Other statuses only update the monitor.
                if (l_nExistStatus == 1)
                {
                    // Convert.ToInt32 throws FormatException if the third key field is not
                    // numeric. The symbol bytes are the ASCII encoding of the fourth field.
                    int l_nFTCode = Convert.ToInt32(l_strArrKey[2]);
                    byte[] l_btCompositeSymbol = System.Text.Encoding.ASCII.GetBytes(l_strArrKey[3]);

                    // The copy needs the ASCII symbol to fit in MAX_COMPOSITE_SYMBOL_LEN bytes.
                    // Shorter symbols leave the rest of the buffer zero.
                    l_objCCILFOREXSpotProfileReqMsg.CCILFOREXSpotProfileReq[l_nLoopSend].CompositeSymbol = new byte[CGlobalVariables.MAX_COMPOSITE_SYMBOL_LEN];
                    Buffer.BlockCopy(l_btCompositeSymbol, 0, l_objCCILFOREXSpotProfileReqMsg.CCILFOREXSpotProfileReq[l_nLoopSend].CompositeSymbol, 0, l_btCompositeSymbol.Length);

                    l_objCCILFOREXSpotProfileReqMsg.CCILFOREXSpotProfileReq[l_nLoopSend].FTCode = l_nFTCode;

                    // A fresh object is passed to DeleteCCILFOREXSpotTouchlineInfo as a receiving
                    // argument. Its contents are not used afterwards, and the call's result is not
                    // checked.
                    l_objCCILFOREXSpotTouchlineOld = new CTickerPlantCCILFOREXSpotTouchline();

                    m_objCCILDataInfo.DeleteCCILFOREXSpotTouchlineInfo(
                             l_nFTCode,
                             l_btCompositeSymbol,
                             l_objCCILFOREXSpotTouchlineOld);

                    l_nLoopSend += 1;

                    m_nBCastSentItems++;
                }

                // Flushes with the same batch-size and end-of-input rules as the control path, so
                // deletes go out in groups of at most MAX_MAX_FORWARD_CALCULATOR_SCRIPS.
                l_nLoop += 1;
                if (l_nLoopSend >= CGlobalVariables.MAX_MAX_FORWARD_CALCULATOR_SCRIPS ||
                    l_nLoop >= l_nMsgCount)
                {
                    if (l_nLoopSend > 0)
                    {
                        l_objCCILFOREXSpotProfileReqMsg.NoOfRecords = l_nLoopSend;
                        // Same trimming as the add message: struct size minus unused slots plus
                        // the filled records.
                        l_objCCILFOREXSpotProfileReqMsg.InfoFeedMsgHeader.MsgLength =
                                Marshal.SizeOf(new tagInfoFeedCCILFOREXSpotCntrlBCastReqMsg()) -
                                (CGlobalVariables.MAX_CCIL_FOREIGN_EXCHANGE_SPOT_SYMBOL_COUNT *
                                 Marshal.SizeOf(new tagInfoFeedCCILFOREXSpotProfileReq())) +
                                (l_objCCILFOREXSpotProfileReqMsg.NoOfRecords *
                                Marshal.SizeOf(new tagInfoFeedCCILFOREXSpotProfileReq()));

                        Byte[] l_btBuffer = new Byte[l_objCCILFOREXSpotProfileReqMsg.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(
                               l_objCCILFOREXSpotProfileReqMsg,
                               ref l_btBuffer))
                        {

                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILFOREXSpotDelBCast()",
                                "ConvertHostMsgToNetworkMsg() Failed.", (short)FeedLoggingLevel.LOG_MAJOR);
                            return -1;
                        }

                        int l_nSendMessageType1 = (int)SendOrDisplayDataLog.SEND_DATA_LOG;

                        // Deletes are also dropped without error while the connection is closed,
                        // even though the local touchline has already been deleted above.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            if (-1 == SendMessageToCommCliInterface(l_nSendMessageType1,
                                                                    l_btBuffer,
                                                                    l_btBuffer.Length))
                            {

                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILFOREXSpotDelBCast()",
                                     "SendMessageToCommCliInterface() Failed.", (short)FeedLoggingLevel.LOG_MAJOR);
                                return -1;
                            }
                        }
                    }

                    l_nLoopSend = 0;
                }
                // Uses the same shared counters and pause as the add path, so adds and deletes in
                // one pass are paced together.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems &&
                    m_nBCastSentItems >= CGlobalVariables.MAX_MAX_FORWARD_CALCULATOR_SCRIPS)
                {
                    Thread.Sleep(CGlobalVariables.SLEEPING_TIME_ON_FULL_BCAST);
                    m_nBCastSentItems = 0;
                }
            }

            return 0;
        }

        /// <summary>
        /// Subscribes CCIL call-money instruments. It is the spot control method with the
        /// call-money message code and array size, and with each record keyed and copied by
        /// CCILSymbol instead of the composite symbol. The return codes and shared-counter effects
        /// are identical.
        /// </summary>
        public short ProcessCCILCALLCntrlBCast(ArrayList f_objCCILCALLTouchlineProfileData, short f_nControlBCastType)
        {
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                             CGlobalVariables.IND_CCIL, (int)InstrumentTypeIndex.CCIL_CALL_MONEY_INDEX))
                return 0;

            int l_nLoop = 0;
            int l_nLoopSend = 0;
            int l_nMsgCount = f_objCCILCALLTouchlineProfileData.Count;

            short l_nExistStatus = new short();

            tagInfoFeedCCILCALLCntrlBCastReqMsg l_objCCILCALLProfileReqMsg = new tagInfoFeedCCILCALLCntrlBCastReqMsg();
            tagInfoFeedCCILCALLProfileReq l_objCCILCALLProfileReq = new tagInfoFeedCCILCALLProfileReq();

            foreach (Object l_objTemp in f_objCCILCALLTouchlineProfileData)
            {
                m_nBCastProcessedItems++;

                l_objCCILCALLProfileReq = (tagInfoFeedCCILCALLProfileReq)l_objTemp;

                if (l_nLoopSend == 0)
                {
                    l_objCCILCALLProfileReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    l_objCCILCALLProfileReqMsg.InfoFeedMsgHeader.InstrumentType = (int)InstrumentType.CCIL_CALL_MONEY;
                    l_objCCILCALLProfileReqMsg.InfoFeedMsgHeader.SegmentId = (int)SegmentType.SEGMENT_IND_CCIL;
                    l_objCCILCALLProfileReqMsg.InfoFeedMsgHeader.MsgCode = (int)CCCILStructFieldIndex.CCIL_CALL_CNTRL_BCAST;
                    l_objCCILCALLProfileReqMsg.CCILCALLProfileReq = new tagInfoFeedCCILCALLProfileReq[CGlobalVariables.MAX_CCIL_CALL_MONEY_SYMBOL_COUNT];
                }

                string l_strKey = "";

                // The call-money key is built from FTCode and CCILSymbol through
                // CCCILCALLTouchlineInfo, so it is not interchangeable with spot keys.
                if (-1 == CCCILCALLTouchlineInfo.CreateKey(
                          (int)SegmentType.SEGMENT_IND_CCIL,
                          (int)InstrumentType.CCIL_CALL_MONEY,
                          l_objCCILCALLProfileReq.FTCode,
                          l_objCCILCALLProfileReq.CCILSymbol,
                          ref l_strKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCALLCntrlBCast()",
                    "CCILCALLTouchlineInfo.CreateKey() Failed.", (short)FeedLoggingLevel.LOG_MAJOR);
                    return -1;
                }

                if (f_nControlBCastType == (short)ControlBCastType.FIXED_SCRIP_BCAST)
                {
                    if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strKey.Trim()) == 0)
                        m_nBCastSentForMarketWatch += 1;
                }

                l_nExistStatus = 0;
                if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(
                    l_strKey.Trim(),
                    f_nControlBCastType,
                    CGlobalVariables.NOT_CONSIDERED,
                    ref l_nExistStatus))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCALLCntrlBCast()",
                    "CheckAndAddScripInstances() Failed.", (short)FeedLoggingLevel.LOG_MAJOR);
                    return -1;
                }

                if (l_nExistStatus == 0)
                {
                    // The record buffer is MAX_CCIL_CALL_MONEY_SYMBOL_LENGTH bytes, and the source
                    // CCILSymbol must fit within it for BlockCopy to succeed.
                    l_objCCILCALLProfileReqMsg.CCILCALLProfileReq[l_nLoopSend].CCILSymbol = new byte[CGlobalVariables.MAX_CCIL_CALL_MONEY_SYMBOL_LENGTH];
                    l_objCCILCALLProfileReqMsg.CCILCALLProfileReq[l_nLoopSend].FTCode = l_objCCILCALLProfileReq.FTCode;
                    Buffer.BlockCopy(l_objCCILCALLProfileReq.CCILSymbol, 0,
                                l_objCCILCALLProfileReqMsg.CCILCALLProfileReq[l_nLoopSend].CCILSymbol, 0, l_objCCILCALLProfileReq.CCILSymbol.Length);
                    l_nLoopSend += 1;
                    m_nBCastSentItems++;
                }

                l_nLoop += 1;
                // The batch limit is the same constant used for the spot methods. The record
                // array, though, is sized by MAX_CCIL_CALL_MONEY_SYMBOL_COUNT.
                if (l_nLoopSend >= CGlobalVariables.MAX_MAX_FORWARD_CALCULATOR_SCRIPS ||
                    l_nLoop >= l_nMsgCount)
                {
                    if (l_nLoopSend > 0)
                    {
                        l_objCCILCALLProfileReqMsg.NoOfRecords = l_nLoopSend;
                        // Wire length = call-money message struct size −
                        // MAX_CCIL_CALL_MONEY_SYMBOL_COUNT × record size + NoOfRecords × record
                        // size.
                        l_objCCILCALLProfileReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(
                                new tagInfoFeedCCILCALLCntrlBCastReqMsg()) -
                                (CGlobalVariables.MAX_CCIL_CALL_MONEY_SYMBOL_COUNT * Marshal.SizeOf(
                                new tagInfoFeedCCILCALLProfileReq())) +
                                (l_objCCILCALLProfileReqMsg.NoOfRecords * Marshal.SizeOf(
                                new tagInfoFeedCCILCALLProfileReq()));

                        Byte[] l_btBuffer = new Byte[l_objCCILCALLProfileReqMsg.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(
                               l_objCCILCALLProfileReqMsg,
                               ref l_btBuffer))
                        {

                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCALLCntrlBCast()",
                                "ConvertHostMsgToNetworkMsg() Failed.", (short)FeedLoggingLevel.LOG_MAJOR);
                            return -1;
                        }

                        int l_nSendMessageType1 = (int)SendOrDisplayDataLog.SEND_DATA_LOG;

                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            if (-1 == SendMessageToCommCliInterface(l_nSendMessageType1,
                                                                    l_btBuffer,
                                                                    l_btBuffer.Length))
                            {

                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCBLOCntrlBCast()",
                                    "SendMessageToCommCliInterface() Failed.", (short)FeedLoggingLevel.LOG_MAJOR);
                                return -1;
                            }
                        }
                    }

                    l_nLoopSend = 0;
                }
                // Pacing works the same way as in the spot methods and uses the same form-wide
                // counters.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems &&
                    m_nBCastSentItems >= CGlobalVariables.MAX_MAX_FORWARD_CALCULATOR_SCRIPS)
                {
                    Thread.Sleep(CGlobalVariables.SLEEPING_TIME_ON_FULL_BCAST);
                    m_nBCastSentItems = 0;
                }
            }

            return 0;
        }

        /// <summary>
        /// Shows the current touchline for one CCIL call-money scrip in a window. f_nExistStatus
        /// comes back from the data store to the caller. Returns 0 on success or when the privilege
        /// is missing, and -1 when the scrip lookup fails, when the store reports the scrip as
        /// missing, or when the target window rejects the message.
        /// </summary>
        public short ProcessCCILCALLTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow,
                                                   int f_nFTCode,
                                                   byte[] f_btCCILSymbol, ref short f_nExistStatus)
        {
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                            CGlobalVariables.IND_CCIL, (int)InstrumentTypeIndex.CCIL_CALL_MONEY_INDEX) == 0)
                return 0;

            short EnabledSymbolFlag = 1;

            if (EnabledSymbolFlag == 0)
                return 0;

            CTickerPlantCCILCALLScripInfo l_objScripInfo = new CTickerPlantCCILCALLScripInfo();
            CTickerPlantCCILCALLTouchline l_objCCILCALLTouchline = new CTickerPlantCCILCALLTouchline();

            // Two failure paths lead to the same log and -1: the lookup call itself failing, or
            // the lookup succeeding but setting f_nExistStatus to -1.
            if (-1 == m_objCCILDataInfo.GetCCILCALLScrip(f_nFTCode,
                                                       f_btCCILSymbol, ref f_nExistStatus, ref l_objScripInfo))
            {

                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCALLTouchlineScrip()", "GetCCILCALLScrip() Failed.", (short)FeedLoggingLevel.LOG_MAJOR);
                return -1;
            }
            else
            {
                if (-1 == f_nExistStatus)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCALLTouchlineScrip()", "GetCCILCALLScrip() Failed.", (short)FeedLoggingLevel.LOG_MAJOR);
                    return -1;
                }
            }

            // When no stored touchline exists, a placeholder is built from the scrip details so
            // the window still gets a row. Its header is copied from the scrip header, except that
            // the message code is set to CCIL_CALL_TOUCHLINE. The last update time becomes the
            // last trade timestamp, and the price multiplier is carried over.
            if (-1 == m_objCCILDataInfo.GetCCILCALLTouchlineInfo(f_nFTCode, f_btCCILSymbol, l_objCCILCALLTouchline))
            {
                l_objCCILCALLTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = l_objScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                l_objCCILCALLTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = l_objScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                l_objCCILCALLTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (int)CCCILStructFieldIndex.CCIL_CALL_TOUCHLINE;
                l_objCCILCALLTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = l_objScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

                // The symbol buffer is MAX_CCIL_CALL_MONEY_SYMBOL_LENGTH bytes, so the scrip's
                // symbol must not be longer.
                l_objCCILCALLTouchline.m_btCCILSymbol = new byte[CGlobalVariables.MAX_CCIL_CALL_MONEY_SYMBOL_LENGTH];
                Buffer.BlockCopy(l_objScripInfo.m_objCCILCALLScripDetail.m_btCCILSymbol, 0, l_objCCILCALLTouchline.m_btCCILSymbol, 0, l_objScripInfo.m_objCCILCALLScripDetail.m_btCCILSymbol.Length);
                l_objCCILCALLTouchline.m_nFTCode = l_objScripInfo.m_objCCILCALLScripDetail.m_nFTCode;
                l_objCCILCALLTouchline.m_nLastTradeTimeStamp = l_objScripInfo.m_objCCILCALLScripDetail.m_nLastUpdateTime;
                l_objCCILCALLTouchline.m_nPriceMultiplier = l_objScripInfo.m_objCCILCALLScripDetail.m_nPriceMultiplier;
            }

            // The touchline is passed as its CGeneralMessage base type, which is what every
            // window's ProcessMessage receives.
            CGeneralMessage l_objGeneralMessage = l_objCCILCALLTouchline;

            // With a window given, the window name picks which concrete form type to cast to. Each
            // check is a separate if, so the message goes to every block whose name matches. A
            // name that matches none of them sends nothing, and the method returns 0.
            if (f_objGeneralUIWindow != null)
            {
                if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmMarketDepth.GetMarketDepthString())
                {
                    // The cast is safe only as long as the name check and the concrete type agree.
                    // A mismatched window would throw InvalidCastException here.
                    CFrmMarketDepth l_objMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
                    if (-1 == l_objMarketDepth.ProcessMessage(l_objGeneralMessage, (short)CGlobalVariables.ON_RECEIVE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCALLTouchlineScrip()",
                            "ProcessMessage() for Market Depth Failed.", (short)FeedLoggingLevel.LOG_MAJOR);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch l_objMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if (-1 == l_objMarketWatch.ProcessMessage(l_objGeneralMessage, (short)CGlobalVariables.ON_RECEIVE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCALLTouchlineScrip()",
                            "ProcessMessage() for Market Watch Failed.", (short)FeedLoggingLevel.LOG_MAJOR);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmGetQuotes.GetGetQuoteString())
                {
                    CFrmGetQuotes l_objMarketWatch = (CFrmGetQuotes)f_objGeneralUIWindow;
                    if (-1 == l_objMarketWatch.ProcessMessage(l_objGeneralMessage, (short)CGlobalVariables.ON_RECEIVE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCALLTouchlineScrip", " ProcessMessage() for Get Quote Failed.", (short)FeedLoggingLevel.LOG_MAJOR);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmSelectChart.GetSelectChartString())
                {
                    CFrmSelectChart l_objMarketWatch = (CFrmSelectChart)f_objGeneralUIWindow;
                    if (-1 == l_objMarketWatch.ProcessMessage(l_objGeneralMessage, (short)CGlobalVariables.ON_RECEIVE))
                    {

                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCALLTouchlineScrip()",
                            " ProcessMessage() for Normal Chart Failed.", (short)FeedLoggingLevel.LOG_MAJOR);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmPerformanceChart.GetPerformanceChartString())
                {
                    CFrmPerformanceChart l_objMarketWatch = (CFrmPerformanceChart)f_objGeneralUIWindow;
                    if (-1 == l_objMarketWatch.ProcessMessage(l_objGeneralMessage, (short)CGlobalVariables.ON_RECEIVE))
                    {

                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCALLTouchlineScrip",
                            " ProcessMessage() for Performance Chart Failed.", (short)FeedLoggingLevel.LOG_MAJOR);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmCustomIndexChart.GetCustomChartString())
                {
                    CFrmCustomIndexChart l_objCustomIndex = (CFrmCustomIndexChart)f_objGeneralUIWindow;
                    if (-1 == l_objCustomIndex.ProcessMessage(l_objGeneralMessage, (short)CGlobalVariables.ON_RECEIVE))
                    {

                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCALLTouchlineScrip",
                            " ProcessMessage() for Custom Index Chart Failed.", (short)FeedLoggingLevel.LOG_MAJOR);
                        return -1;
                    }
                }
            }
            else
            {
                // With no target window, the message goes through ProcessOtherWindowMessages
                // instead, using the same ON_RECEIVE mode.
                if (-1 == ProcessOtherWindowMessages(l_objGeneralMessage, (short)CGlobalVariables.ON_RECEIVE))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCALLTouchlineScrip()",
                        "ProcessOtherWindowMessages() Failed.", (short)FeedLoggingLevel.LOG_MAJOR);
                    return -1;
                }
            }

            return 0;
        }

        //----------------------------------------------------------------------------
        //
        // Function Name    :   SendDeleteRequestFWDCalculator()
        //
        // Description      :   A function to sort the keys of control broad cast
        //					    delete requests for Forward Calculator Instruments
        //					    and send them per instrument.
        //
        // Input(s)         :   ArrayList l_arrKey, short f_nControlBCastType
        //
        // Return Values    :   0  - No Error
        //					   -1 - Error
        //
        //-----------------------------------------------------------------------------
        private short SendDeleteRequestFWDCalculator(ArrayList l_arrKey, short f_nControlBCastType)
        {
            // Resetting both shared counters here means the per-instrument delete handlers start
            // pacing from zero. m_nBCastTotalItemsToBeProcess is left untouched.
            m_nBCastProcessedItems = 0;
            m_nBCastSentItems = 0;

            ArrayList l_arrKeyIntlFOREXFwds = new ArrayList();
            ArrayList l_arrKeyIntlFOREXSpot = new ArrayList();
            ArrayList l_arrKeyTPContributorXCurr = new ArrayList();
            ArrayList l_arrKeyTPContributorFwds = new ArrayList();
            ArrayList l_arrKeyTPContributorSpot = new ArrayList();
            ArrayList l_arrKeyTullettFwds = new ArrayList();

            // Keys are '|'-separated, with the segment type in field 0 and the instrument type in
            // field 1. Convert.ToInt32 throws FormatException if either is not numeric.
            for (int l_Loop = 0; l_Loop < l_arrKey.Count; l_Loop++)
            {
                string k1 = l_arrKey[l_Loop].ToString();
                string[] l_strArrKey = k1.Split(new char[] { '|' });

                // Keys with fewer than two fields are skipped silently, so they reach none of the
                // handlers.
                if (l_strArrKey.Length >= 2)
                {
                    int l_nSegType = Convert.ToInt32(l_strArrKey[0]);
                    int l_nInstType = Convert.ToInt32(l_strArrKey[1]);
                    // Segment and instrument combinations not listed below are dropped without a
                    // log. The Tullett segment takes every instrument type into one list.
                    switch (l_nSegType)
                    {
                        case (int)SegmentType.SEGMENT_IND_INTL:
                            switch (l_nInstType)
                            {
                                case (int)InstrumentType.INTL_FOREIGN_EXCHANGE_FWD:
                                    l_arrKeyIntlFOREXFwds.Add(k1);
                                    break;
                                case (int)InstrumentType.INTL_FOREIGN_EXCHANGE_SPOT:
                                    l_arrKeyIntlFOREXSpot.Add(k1);
                                    break;
                            }
                            break;
                        case (int)SegmentType.SEGMENT_TP_CONTRIBUTORS:
                            switch (l_nInstType)
                            {
                                case (int)TPContributorInstrumentType.TP_CONTRIBUTOR_CROSS_CURRENCY:
                                    l_arrKeyTPContributorXCurr.Add(k1);
                                    break;
                                case (int)TPContributorInstrumentType.TP_CONTRIBUTOR_FOREIGN_EXCHANGE_FWD:
                                    l_arrKeyTPContributorFwds.Add(k1);
                                    break;
                                case (int)TPContributorInstrumentType.TP_CONTRIBUTOR_FOREIGN_EXCHANGE_SPOT:
                                    l_arrKeyTPContributorSpot.Add(k1);
                                    break;
                            }
                            break;
                        case (int)SegmentType.SEGMENT_TULLETT:
                            l_arrKeyTullettFwds.Add(k1);
                            break;
                    }
                }
            }

            // The handlers run in a fixed order: international forwards, international spot,
            // contributor cross currency, contributor forwards, contributor spot, then Tullett.
            // The first one that returns -1 stops the rest, and lists not yet processed are never
            // sent.
            if (l_arrKeyIntlFOREXFwds.Count > 0)
            {
                if (-1 == ProcessIntlFOREXFwdDelBCastRequest(l_arrKeyIntlFOREXFwds, f_nControlBCastType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendDeleteRequestFWDCalculator()",
                        " ProcessIntlFOREXFwdODelBCastRequest() Failed.", (short)FeedLoggingLevel.LOG_MAJOR);
                    return -1;
                }
            }

            if (l_arrKeyIntlFOREXSpot.Count > 0)
            {
                if (-1 == ProcessIntlFOREXSpotDelBCastRequest(l_arrKeyIntlFOREXSpot, f_nControlBCastType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendDeleteRequestFWDCalculator()",
                        " ProcessIntlFOREXSpotDelBCastRequest() Failed.", (short)FeedLoggingLevel.LOG_MAJOR);
                    return -1;
                }
            }

            if (l_arrKeyTPContributorXCurr.Count > 0)
            {

                if (-1 == ProcessTPContributorCrossCurrencyDelBCast(
                    l_arrKeyTPContributorXCurr, f_nControlBCastType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendDeleteRequestFWDCalculator()",
                        " ProcessTPContributorCrossCurrencyDelBCast() Failed.", (short)FeedLoggingLevel.LOG_MAJOR);
                    return -1;
                }
            }

            if (l_arrKeyTPContributorFwds.Count > 0)
            {

                if (-1 == ProcessTPContributorFOREXFwdDelBCastRequest(
                    l_arrKeyTPContributorFwds, f_nControlBCastType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendDeleteRequestFWDCalculator()",
                        " ProcessTPContributorFOREXFwdDelBCastRequest() Failed.", (short)FeedLoggingLevel.LOG_MAJOR);
                    return -1;
                }
            }

            if (l_arrKeyTPContributorSpot.Count > 0)
            {
                if (-1 == ProcessTPContributorFOREXSpotDelBCastRequest(
                    l_arrKeyTPContributorSpot, f_nControlBCastType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendDeleteRequestFWDCalculator()",
                        " ProcessTPContributorFOREXSpotDelBCastRequest() Failed.", (short)FeedLoggingLevel.LOG_MAJOR);
                    return -1;
                }
            }

            if (l_arrKeyTullettFwds.Count > 0)
            {
                if (-1 == ProcessTullettFOREXFwdDelBCastRequest(
                    l_arrKeyTullettFwds, f_nControlBCastType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendDeleteRequestFWDCalculator()",
                        " ProcessTPContributorFOREXSpotDelBCastRequest() Failed.", (short)FeedLoggingLevel.LOG_MAJOR);
                    return -1;
                }
            }
            // Also returns 0 when the key list is empty or no key matched a known instrument.
            return 0;
        }
    }
}
