/*
 * Turns lists of broadcast subscriptions into batched network requests, and pushes single
 * commodity touchline records to UI windows. Each list method checks a user privilege and walks
 * its list in order. It asks m_objControlBCastMonitor to add or remove each key's instances, and
 * queues the keys the monitor approves into a message whose 50-slot array is flushed at 20
 * records. A flushed message is sized to its filled slots, converted by
 * m_objHostToNetworkConversion, and sent through SendMessageToCommCliInterface only while the
 * connection is open. The list methods share the counters m_nBCastProcessedItems,
 * m_nBCastSentItems and m_nBCastSentForMarketWatch across calls, and pause 100 ms after every 20
 * queued records while m_nBCastTotalItemsToBeProcess has not been reached. The delete methods also
 * drop the stored touchline record of each key they queue.
 */
#region namespaces

using System;
using System.Text;
using System.Threading;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_BSEINX;
using TickerPlant_MCX_SE;
using TickerPlant_GeneralFeed;
using TickerPlant_MutualFund;
using VelviNor;
using TickerPlant_NYMEX;
using TickerPlant_COMEX;
using TickerPlant_NSE;
using TickerPlant_NCDEX;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCX;
using TickerPlant_BSE;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_CMOTSNews;
using TickerPlant_Tullett;
using TickerPlant_Insurance;
using TickerPlant_MoneyMarket;
using TickerPlant_FBIL;
using TickerPlant_FIMMDA;
using TickerPlant_CCIL;
using TickerPlant_AgriWatch;
using TickerPlant_SGX;
using TickerPlant_GlobalIndices;
using TorveZo;
using DalvaRix;
using TordaVia;
using TickerPlant_DGCX;
using TickerPlant_NMCE;
using TickerPlant_INTL_FOREX;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_ICE;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_LME;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;

using Microsoft.Win32;

using TickerPlant_CSE;
using TickerPlant_ACE;

using TickerPlant_NSEL;
using SelveLor;


#endregion

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region Formset General Feed Money Markets Del BCast Request
        /// <summary>
        /// Unsubscribes a list of keys from the control broadcast. Each key is passed to
        /// m_objControlBCastMonitor for deletion, and keys the monitor reports as removed have
        /// their touchline record deleted and are packed into request messages of at most 20
        /// records. Returns -1 on a null list or on the first monitor, conversion or send failure,
        /// leaving earlier batches already sent. Returns 0 otherwise, including when privilege 47/5
        /// is not granted and nothing is done.
        /// </summary>
        private short ProcessGeneralFeedMoneyMarketsDelBCastRequest(ArrayList f_objGeneralFeedArrayList, short f_nControlBCastType)
        {
            // A null list is logged and reported as -1. An empty list skips the loop and returns 0
            // without sending anything.
            if (f_objGeneralFeedArrayList == null) 
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGeneralFeedMoneyMarketsDelBCastRequest()", "       ProcessGeneralFeedDelBCastRequest() Failed.", CGlobalVariables.ERROR);
                return -1;
            }

            // Without the privilege the method returns 0, so the caller sees the same result as a
            // completed run.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(47, 5) == 0)
                return 0;

            // One message object is reused for every batch; its header and 50-slot record array
            // are replaced whenever a new batch starts, so no record from a previous batch is
            // carried into the next.
            tagInfoFeedGeneralFeedCntrlBCastReqMsg l_objInfoFeedGeneralFeedCntrlBCastReqMsg = new tagInfoFeedGeneralFeedCntrlBCastReqMsg();
            int l_nPendingRecords = 0;
            int l_nMarketWatchSymbolsCount = 0;
            int l_nNoOfRecords = 0;
            int l_nMarketWatchSymbolLength = 0;
            short l_nSuccessStatus = 0;

            l_nMarketWatchSymbolLength = f_objGeneralFeedArrayList.Count;

            // The loop counter and l_nMarketWatchSymbolsCount both start at 0 and advance once per
            // pass, so the list is read in order, one key per pass.
            for (l_nPendingRecords = 0; l_nPendingRecords < l_nMarketWatchSymbolLength; l_nPendingRecords++)
            {
                // Each item becomes its key through ToString and is split on '|'. The third field
                // must parse as an integer FTCode and the fourth is taken as the symbol, so for a
                // key A|B|1234|XYZ the FTCode is 1234 and the symbol is the ASCII bytes of XYZ. A
                // key with fewer than four fields, or with a non-numeric third field, throws when
                // those fields are read.
                string l_strKey = f_objGeneralFeedArrayList[l_nMarketWatchSymbolsCount].ToString();
                string[] l_strTokens = l_strKey.Split('|');

                // m_nBCastProcessedItems counts every key looked at, whether sent or not; the
                // throttle at the end of the loop compares it with m_nBCastTotalItemsToBeProcess.
                m_nBCastProcessedItems++;

                // A record count of zero marks the start of a new batch, either on the first pass
                // or on the pass after a flush reset it.
                if (l_nNoOfRecords == 0)
                {
                    l_objInfoFeedGeneralFeedCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    l_objInfoFeedGeneralFeedCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = CGlobalVariables.FEED;
                    l_objInfoFeedGeneralFeedCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = CGlobalVariables.GENERALFEED;
                    l_objInfoFeedGeneralFeedCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10147;
                    // The array has 50 slots but a batch is flushed at 20 records, so indexing by
                    // l_nNoOfRecords stays inside it.
                    l_objInfoFeedGeneralFeedCntrlBCastReqMsg.GeneralFeedProfileReq = new tagInfoFeedGeneralFeedProfileReq[50];
                }

                if (f_nControlBCastType == CGlobalVariables.MARKET_WATCH)
                {
                    // The last-instance check runs before CheckAndDeleteScripInstances, so it sees
                    // the key's instances as they stand before this removal. When it returns 1,
                    // the market-watch count drops by one. Only market-watch requests touch that
                    // count.
                    if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(l_strKey))
                    {
                        m_nBCastSentForMarketWatch--;
                    }
                }

                // Reset on every pass so a status left over from the previous key cannot decide
                // whether this key is sent.
                l_nSuccessStatus = 0;

                // A monitor failure ends the whole run with -1, and records already placed in the
                // current unsent batch are dropped.
                if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(l_strKey, f_nControlBCastType, ref l_nSuccessStatus))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGeneralFeedMoneyMarketsDelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", CGlobalVariables.ERROR);
                    return -1;
                }

                // If the Control Broadcast is to be sent to server, Then only the database has to be updated.
                // Error Condition Need not be broadcasted to client.

                if (l_nSuccessStatus == 1)
                {
                    // Only keys for which the monitor set status 1 reach this point. Because
                    // parsing happens here, a malformed key that the monitor does not remove never
                    // reaches Convert.ToInt32.
                    int l_nFTCode = Convert.ToInt32(l_strTokens[2]);
                    byte[] l_btFTCodeSymbol = Encoding.ASCII.GetBytes(l_strTokens[3]);

                    l_objInfoFeedGeneralFeedCntrlBCastReqMsg.GeneralFeedProfileReq[l_nNoOfRecords].RequestedSegmentId = 47;

                    l_objInfoFeedGeneralFeedCntrlBCastReqMsg.GeneralFeedProfileReq[l_nNoOfRecords].RequestedInstrumentType = 5;
                    l_objInfoFeedGeneralFeedCntrlBCastReqMsg.GeneralFeedProfileReq[l_nNoOfRecords].Symbol = new byte[CGlobalVariables.FTCODE_SYMBOL_LENGTH];
                    l_objInfoFeedGeneralFeedCntrlBCastReqMsg.GeneralFeedProfileReq[l_nNoOfRecords].FTCode = l_nFTCode;
                    // The symbol buffer is sized to FTCODE_SYMBOL_LENGTH and the key's bytes are
                    // copied to its start, leaving the rest zero. A symbol longer than that buffer
                    // makes BlockCopy throw.
                    System.Buffer.BlockCopy(l_btFTCodeSymbol, 0, l_objInfoFeedGeneralFeedCntrlBCastReqMsg.GeneralFeedProfileReq[l_nNoOfRecords].Symbol, 0, l_btFTCodeSymbol.Length);

                    // The stored touchline record for this FTCode and symbol is removed under
                    // instrument type 5 as soon as the key is queued, ahead of the network send.
                    m_objGeneralFeedDataInfo.DeleteGeneralFeedTouchlineRecord(5, l_nFTCode, l_btFTCodeSymbol);

                    l_nNoOfRecords++;
                    m_nBCastSentItems++;

                }
                // Advanced for every key whether or not it was queued, so the end-of-list test
                // below fires on the final key even when that key was not sent.
                l_nMarketWatchSymbolsCount++;

                // A batch is flushed when it holds 20 records or when the last key has been
                // handled. A flush with no records sends nothing but still resets the count.
                if (l_nNoOfRecords >= 20 || l_nMarketWatchSymbolsCount >= l_nMarketWatchSymbolLength)
                {
                    if (l_nNoOfRecords > 0)
                    {
                        l_objInfoFeedGeneralFeedCntrlBCastReqMsg.NoOfRecords = l_nNoOfRecords;
                        // The wire length drops the unused slots: it is the full struct size,
                        // minus 50 record sizes, plus one record size per filled slot. With a
                        // struct of S bytes, records of R bytes and 3 filled records, MsgLength is
                        // S - 50R + 3R = S - 47R, and the buffer below is allocated to exactly
                        // that length.
                        l_objInfoFeedGeneralFeedCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(new tagInfoFeedGeneralFeedCntrlBCastReqMsg()) - 50 * Marshal.SizeOf(new tagInfoFeedGeneralFeedProfileReq()) +
                                    l_objInfoFeedGeneralFeedCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedGeneralFeedProfileReq());
                        byte[] l_btPackedMessageToBeSent = new byte[l_objInfoFeedGeneralFeedCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                        // ConvertHostMsgToNetworkMsg fills the buffer from the message. A failure
                        // ends the run with -1 after earlier batches have already gone out.
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objInfoFeedGeneralFeedCntrlBCastReqMsg, ref l_btPackedMessageToBeSent))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGeneralFeedMoneyMarketsDelBCastRequest()", "ConvertHostMsgToNetworkMsg Failed. <SendMessageToCommCliInterface -- 3>", CGlobalVariables.ERROR);
                            return -1;
                        }

                        int l_nSocketHandle = 100;

                        // A batch is sent only when the connection status is 1. With the
                        // connection closed, the packed batch is discarded and the loop carries on
                        // without an error. A send failure on an open connection returns -1.
                        if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == 1 && -1 == SendMessageToCommCliInterface(l_nSocketHandle, l_btPackedMessageToBeSent, l_btPackedMessageToBeSent.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGeneralFeedMoneyMarketsDelBCastRequest:SendMessageToCommCliInterface()", "SendMessageToClientInterface failed <ProcessMCXDelBCastRequest>", CGlobalVariables.ERROR);
                            return -1;
                        }
                    }
                    // Reset after every flush so the next pass starts a fresh header and array.
                    l_nNoOfRecords = 0;
                }
                // Throttle: once 20 records have been queued since the last pause and more items
                // remain in the overall run, the thread sleeps 100 ms and the sent count restarts.
                // For example, with 45 items in a run, every item queued and both counters
                // starting at zero, the pauses come after the 20th and 40th items and not after
                // the last.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }

            return 0;

        }
        #endregion

        #region ProcessGeneral Commodity Touchline Scrip

        /// <summary>
        /// Builds one commodity touchline message for an FTCode and symbol and hands it to a
        /// window. Scrip details come from m_objGeneralFeedDataInfo. A stored touchline record
        /// supplies the message when one exists; otherwise a header is built from the scrip info.
        /// Returns -1 if the scrip lookup fails or a target rejects the message, else 0.
        /// </summary>
        public short ProcessGeneralFeedCmdtyTouchhlineScrip(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, byte[] f_btSymbol)
        {
            // Query the database for updating touchlineMessage

            CTickerPlantGeneralFeedScripInfo l_objGeneralFeedScripInfo = new CTickerPlantGeneralFeedScripInfo();
            // Starts blank; GetGeneralFeedTouchlineRecord fills it in place when a stored record
            // exists.
            CTickerPlantGeneralFeedTouchline l_objGeneralFeedTouchlineRecord = new CTickerPlantGeneralFeedTouchline();

            // Without scrip info there is nothing to label the record with, so the method stops
            // here with -1.
            if (-1 == m_objGeneralFeedDataInfo.GetGeneralFeedCommodityScripInfo(f_nFTCode, f_btSymbol, ref l_objGeneralFeedScripInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGeneralFeedCmdtyTouchhlineScrip()", " GetGeneralFeedCommodityScripInfo() Failed.", CGlobalVariables.ERROR);
                return -1;
            }

            // A -1 from the touchline lookup means no stored record. The header and FTCode are
            // then copied from the scrip info and the message code is set to
            // BCAST_MW_SCRIP_MESSAGE, so the window still receives a labelled record. When a
            // record is found, its own header is kept.
            if (-1 == m_objGeneralFeedDataInfo.GetGeneralFeedTouchlineRecord(CGlobalVariables.COMMODITIES_TOUCHLINE, f_nFTCode, f_btSymbol, l_objGeneralFeedTouchlineRecord))
            {
                l_objGeneralFeedTouchlineRecord.m_objTickerPlantMsgHeader.m_nSegmentId = l_objGeneralFeedScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                l_objGeneralFeedTouchlineRecord.m_objTickerPlantMsgHeader.m_nInstrumentType = l_objGeneralFeedScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                l_objGeneralFeedTouchlineRecord.m_objTickerPlantMsgHeader.m_nMsgCode = CGlobalVariables.BCAST_MW_SCRIP_MESSAGE;
                l_objGeneralFeedTouchlineRecord.m_objTickerPlantMsgHeader.m_nMsgLength = l_objGeneralFeedScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                l_objGeneralFeedTouchlineRecord.m_nFTCode = l_objGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nFTCode;
            }
            // The descriptive fields are always overwritten from the scrip info, whether or not a
            // record was found. Each copy moves a fixed length, so both source and destination
            // arrays must be at least that long or BlockCopy throws.
            System.Buffer.BlockCopy(l_objGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0, l_objGeneralFeedTouchlineRecord.m_btSymbol, 0, CGlobalVariables.FTCODE_SYMBOL_LENGTH);
            System.Buffer.BlockCopy(l_objGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btLongDescription, 0, l_objGeneralFeedTouchlineRecord.m_btLongDescription, 0, CGlobalVariables.GENERALFEED_LONGNAME_LENGTH);
            System.Buffer.BlockCopy(l_objGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btDisplaySymbol, 0, l_objGeneralFeedTouchlineRecord.m_btDisplaySymbol, 0, CGlobalVariables.DISPLAY_SYMBOL_LENGTH);
            System.Buffer.BlockCopy(l_objGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btShortSymbol, 0, l_objGeneralFeedTouchlineRecord.m_btShortSymbol, 0, CGlobalVariables.SHORT_SYMBOL_LENGTH);
            System.Buffer.BlockCopy(l_objGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btRatings, 0, l_objGeneralFeedTouchlineRecord.m_btRatings, 0, CGlobalVariables.RATINGS_LENGTH);
            System.Buffer.BlockCopy(l_objGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btCompanyName, 0, l_objGeneralFeedTouchlineRecord.m_btCompanyName, 0, CGlobalVariables.COMPANYNAME_LENGTH);


            // The touchline record is passed on as its CGeneralMessage base type, which is what
            // both the window ProcessMessage calls and ProcessOtherWindowMessages receive here.
            CGeneralMessage f_objGeneralMessage = l_objGeneralFeedTouchlineRecord;

            // With a window given, the message goes only to that window, chosen by comparing its
            // name with each window class's name string. With no window given, the message goes
            // through ProcessOtherWindowMessages instead.
            if (f_objGeneralUIWindow != null)
            {
                // The name checks are separate ifs rather than else-ifs, so each check runs in
                // turn and every match receives the message.
                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    // The cast is made only after the name matched, which ties each name string to
                    // its window class. A window whose name matches but whose type differs would
                    // throw here.
                    CfrmMarketWatch l_objFrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;

                    if (l_objFrmMarketWatch != null)
                    {
                        // Any -1 from a window ends the method with -1 before the later name
                        // checks run.
                        if (-1 == l_objFrmMarketWatch.ProcessMessage(f_objGeneralMessage, (short)0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGeneralFeedTERMTouchlineScrip()", "ProcessMessage() for Market Watch Failed.", CGlobalVariables.ERROR);
                            return -1;
                        }
                    }
                }

                // Get Quote windows receive the same record through their own ProcessMessage.
                if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                {
                    CFrmGetQuotes l_objFrmGetQuotes = (CFrmGetQuotes)f_objGeneralUIWindow;

                    if (null != l_objFrmGetQuotes)
                    {
                        if (-1 == l_objFrmGetQuotes.ProcessMessage(f_objGeneralMessage, 0 /* Always set to 0*/))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGeneralFeedTERMTouchlineScrip()", "ProcessMessage() for Get Quote Failed.", CGlobalVariables.ERROR);
                            return -1;
                        }
                    }
                }

                // Select Chart windows are matched by their name string in the same way.
                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {
                    CFrmSelectChart l_objFrmSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;

                    if (null != l_objFrmSelectChart)
                    {
                        if (-1 == l_objFrmSelectChart.ProcessMessage(f_objGeneralMessage, 0 /*Always set to 0*/))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGeneralFeedTERMTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", CGlobalVariables.ERROR);
                            return -1;
                        }
                    }
                }

                // Performance Chart windows follow the same name-then-cast pattern.
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                {
                    CFrmPerformanceChart l_objFrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;

                    if (null != l_objFrmPerformanceChart)
                    {
                        if (-1 == l_objFrmPerformanceChart.ProcessMessage(f_objGeneralMessage, 0 /*Always set to 0*/))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGeneralFeedTERMTouchlineScrip", " ProcessMessage() for Performance Chart Failed.", CGlobalVariables.ERROR);
                            return -1;
                        }
                    }
                }

                // Custom index chart windows are the last name checked; a window matching none of
                // the five names receives nothing and the method still returns 0.
                if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
                {
                    CFrmCustomIndexChart l_objFrmCustomIndexChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;

                    if (null != l_objFrmCustomIndexChart)
                    {
                        if (-1 == l_objFrmCustomIndexChart.ProcessMessage(f_objGeneralMessage, (short)0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGeneralFeedTERMTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", CGlobalVariables.ERROR);
                            return -1;
                        }
                    }
                }
            }
            else
            {
                // With no target window, the record goes to ProcessOtherWindowMessages with 0 as
                // the second argument; a failure there is logged and returned as -1.
                if (-1 == ProcessOtherWindowMessages(f_objGeneralMessage, 0))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGeneralFeedTERMTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", CGlobalVariables.ERROR);
                    return -1;
                }
            }

            return 0;
        }

        #endregion

        #region Process General Feed Commodity Control Broadcast
        /// <summary>
        /// Subscribes a list of commodity touchline requests. Each tagInfoFeedGeneralFeedProfileReq
        /// item is turned into a key and registered with m_objControlBCastMonitor, and it is packed
        /// into request messages of at most 20 records when the monitor leaves status 0. The
        /// batching, length, send and throttle steps match the delete methods. The list is
        /// enumerated directly, so it must not be null, and no stored touchline record is touched.
        /// </summary>
        public short ProcessGeneralFeedCmdtyCntrlBCast( ArrayList f_objGeneralFeedArraylist, short f_nControlBCastType )
        {
            // Privilege is checked with GENERALFEED and COMMODITIES_TOUCHLINE; without it the
            // method returns 0 and nothing is registered or sent.
            if ( m_objUserPrivilegesInfo.IsUserPrivilegesAllowed( CGlobalVariables.GENERALFEED, CGlobalVariables.COMMODITIES_TOUCHLINE ) == 0 )
                return 0;

            int                                             l_nPendingRecords   = 0;
            int                                             l_nNoOfRecords      = 0;
            int                                             l_nList_Count       = 0;
            short                                           l_nSuccessStatus    = 0;

            tagInfoFeedGeneralFeedCntrlBCastReqMsg          l_GeneralFeedCntrlBCastReqMsg = new tagInfoFeedGeneralFeedCntrlBCastReqMsg();
            // Only a placeholder; each pass overwrites it with the list item.
            tagInfoFeedGeneralFeedProfileReq                l_objInfoFeedGeneralFeedProfileReq = new tagInfoFeedGeneralFeedProfileReq();

            // The count is taken once and compared with l_nPendingRecords to detect the last item,
            // so the list must not change during the loop; ArrayList enumeration throws if it
            // does.
            l_nList_Count = f_objGeneralFeedArraylist.Count;

            foreach (object l_objObject in f_objGeneralFeedArraylist)
            {
                m_nBCastProcessedItems++;
                // Each item must be a tagInfoFeedGeneralFeedProfileReq; an item of another type
                // throws InvalidCastException here.
                l_objInfoFeedGeneralFeedProfileReq = (tagInfoFeedGeneralFeedProfileReq)(l_objObject);

                if (l_nNoOfRecords == 0)
                {
                    l_GeneralFeedCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    l_GeneralFeedCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = CGlobalVariables.FEED;
                    l_GeneralFeedCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = CGlobalVariables.GENERALFEED;
                    l_GeneralFeedCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = CGlobalVariables.INFO_FEED_GENERAL_FEED_BCAST_REQ;
                    l_GeneralFeedCntrlBCastReqMsg.GeneralFeedProfileReq = new tagInfoFeedGeneralFeedProfileReq[50];
                }

                string l_strKey = "";

                // The key is built from the fixed segment and instrument type plus the item's
                // FTCode and symbol, and a -1 from CreateKey stops the run. The key is trimmed
                // before every monitor call, so surrounding whitespace never separates two keys.
                if (-1 == CGeneralFeedTouchlineDetail.CreateKey(CGlobalVariables.GENERALFEED, 
                                                                CGlobalVariables.COMMODITIES_TOUCHLINE, 
                                                                l_objInfoFeedGeneralFeedProfileReq.FTCode, 
                                                                l_objInfoFeedGeneralFeedProfileReq.Symbol, 
                                                                ref l_strKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGeneralFeedCmdtyCntrlBCast()", "CGeneralFeedTouchlineDetail.CreateKey() Failed.", CGlobalVariables.ERROR);
                    return -1;
                }

                if (f_nControlBCastType == CGlobalVariables.MARKET_WATCH)
                {
                    // The market-watch count grows only when the key is not yet registered, tested
                    // before CheckAndAddScripInstances adds it, so repeated subscriptions to one
                    // key raise the count only the first time.
                    if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strKey.Trim()))
                    {
                        m_nBCastSentForMarketWatch++;
                    }
                }


                // Check for the MAX count in cntrl_bcast table

                l_nSuccessStatus = 0;

                // A monitor failure ends the run with -1; keys earlier in the list stay registered
                // and their flushed batches stay sent.
                if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(l_strKey.Trim(), f_nControlBCastType, 1, ref l_nSuccessStatus))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGeneralFeedCmdtyCntrlBCast()", "CheckAndAddScripInstances() Failed.", CGlobalVariables.ERROR);
                    return -1;
                }

                // If the Control Broadcast is to be sent to server, Then only the database has to be updated.
                // Error Condition Need not be broadcasted to client.

                if (l_nSuccessStatus == 0)
                {
                    // Unlike the delete path, a record is queued when the monitor leaves status at
                    // 0. FTCode and symbol are copied from the list item into the next free slot.
                    l_GeneralFeedCntrlBCastReqMsg.GeneralFeedProfileReq[l_nNoOfRecords].RequestedSegmentId = CGlobalVariables.GENERALFEED;

                    l_GeneralFeedCntrlBCastReqMsg.GeneralFeedProfileReq[l_nNoOfRecords].RequestedInstrumentType = CGlobalVariables.COMMODITIES_TOUCHLINE;
                    l_GeneralFeedCntrlBCastReqMsg.GeneralFeedProfileReq[l_nNoOfRecords].Symbol = new byte[CGlobalVariables.FTCODE_SYMBOL_LENGTH];
                    l_GeneralFeedCntrlBCastReqMsg.GeneralFeedProfileReq[l_nNoOfRecords].FTCode = l_objInfoFeedGeneralFeedProfileReq.FTCode;
                    // The item's symbol is copied at its own length into an FTCODE_SYMBOL_LENGTH
                    // buffer, so a longer symbol, or a null one, makes BlockCopy throw.
                    System.Buffer.BlockCopy(l_objInfoFeedGeneralFeedProfileReq.Symbol, 0, l_GeneralFeedCntrlBCastReqMsg.GeneralFeedProfileReq[l_nNoOfRecords].Symbol, 0, l_objInfoFeedGeneralFeedProfileReq.Symbol.Length);
                    l_nNoOfRecords++;
                    m_nBCastSentItems++;
                }


                // Counts every item, queued or not, so the last-item test below triggers the final
                // flush.
                l_nPendingRecords++;

                // Same flush rule as the delete methods: 20 records or the end of the list, with
                // the count reset either way.
                if (l_nNoOfRecords >= 20 || l_nPendingRecords >= l_nList_Count)
                {
                    if (l_nNoOfRecords > 0)
                    {
                        l_GeneralFeedCntrlBCastReqMsg.NoOfRecords = l_nNoOfRecords;
                        // Length trimmed to the filled slots, as in the delete methods: with 20
                        // records it is the struct size minus 30 record sizes.
                        l_GeneralFeedCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(new tagInfoFeedGeneralFeedCntrlBCastReqMsg()) - 50 * Marshal.SizeOf(new tagInfoFeedGeneralFeedProfileReq()) +
                                           l_GeneralFeedCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedGeneralFeedProfileReq());
                        byte[] l_btPackedMessageToBeSent = new byte[l_GeneralFeedCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_GeneralFeedCntrlBCastReqMsg, ref l_btPackedMessageToBeSent))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGeneralFeedCmdtyCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", CGlobalVariables.ERROR);
                            return -1;
                        }

                        int l_nSocketHandle = 100;

                        // Nothing is sent while the connection status is not 1, and no error is
                        // raised for the skipped batch.
                        if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == 1 && -1 == SendMessageToCommCliInterface(l_nSocketHandle, l_btPackedMessageToBeSent, l_btPackedMessageToBeSent.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGeneralFeedCmdtyCntrlBCast()", "SendMessageToCommCliInterface() Failed.", CGlobalVariables.ERROR);
                            return -1;
                        }
                    }
                    l_nNoOfRecords = 0;
                }
                // Shared throttle: a 100 ms pause after every 20 queued records while items remain
                // in the run.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }

            return 0;
        }

        #endregion

        #region ProcessGeneralFeedCmdtyDelBCastRequest
        /// <summary>
        /// Unsubscribes commodity touchline keys. The flow is the same as in
        /// ProcessGeneralFeedMoneyMarketsDelBCastRequest, except that privilege is checked as 47/8,
        /// request records carry GENERALFEED and COMMODITIES_TOUCHLINE, and stored touchline
        /// records are deleted under instrument type 8.
        /// </summary>
        private short ProcessGeneralFeedCmdtyDelBCastRequest(ArrayList f_objGeneralFeedArrayList, short f_nControlBCastType)
        {
            if (f_objGeneralFeedArrayList == null)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGeneralFeedCmdtyDelBCastRequest()", "       ProcessGeneralFeedCmdtyDelBCastRequest() Failed.", CGlobalVariables.ERROR);
                return -1;
            }
            
            // Returns 0 without reading any list item when the privilege is not granted.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(47, 8) == 0)
                return 0;

            tagInfoFeedGeneralFeedCntrlBCastReqMsg l_objInfoFeedGeneralFeedCntrlBCastReqMsg = new tagInfoFeedGeneralFeedCntrlBCastReqMsg();
            int l_nPendingRecords = 0;
            int l_nMarketWatchSymbolsCount = 0;
            int l_nNoOfRecords = 0;
            int l_nMarketWatchSymbolLength = 0;
            short l_nSuccessStatus = 0;

            l_nMarketWatchSymbolLength = f_objGeneralFeedArrayList.Count;

            for (l_nPendingRecords = 0; l_nPendingRecords < l_nMarketWatchSymbolLength; l_nPendingRecords++)
            {
                // Key fields are read as in the money markets variant: the third field is the
                // FTCode and the fourth is the symbol; parsing waits until the monitor confirms
                // the removal.
                string l_strKey = f_objGeneralFeedArrayList[l_nMarketWatchSymbolsCount].ToString();
                string[] l_strTokens = l_strKey.Split('|');

                m_nBCastProcessedItems++;

                // A zero count starts a new batch with a fresh header and a 50-slot array.
                if (l_nNoOfRecords == 0)
                {
                    l_objInfoFeedGeneralFeedCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    l_objInfoFeedGeneralFeedCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = CGlobalVariables.FEED;
                    l_objInfoFeedGeneralFeedCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = CGlobalVariables.GENERALFEED;
                    l_objInfoFeedGeneralFeedCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10147;
                    l_objInfoFeedGeneralFeedCntrlBCastReqMsg.GeneralFeedProfileReq = new tagInfoFeedGeneralFeedProfileReq[50];
                }

                if (f_nControlBCastType == CGlobalVariables.MARKET_WATCH)
                {
                    // Checked before the delete, so the market-watch count drops only for a key
                    // whose last instance is about to go.
                    if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(l_strKey))
                    {
                        m_nBCastSentForMarketWatch--;
                    }
                }

                l_nSuccessStatus = 0;

                // A -1 here aborts the run; keys later in the list stay registered.
                if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(l_strKey, f_nControlBCastType, ref l_nSuccessStatus))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGeneralFeedCmdtyDelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", CGlobalVariables.ERROR);
                    return -1;
                }

                // If the Control Broadcast is to be sent to server, Then only the database has to be updated.
                // Error Condition Need not be broadcasted to client.

                if (l_nSuccessStatus == 1)
                {
                    // Reached only with status 1, so only removed keys are parsed, packed and
                    // counted toward the throttle.
                    int l_nFTCode = Convert.ToInt32(l_strTokens[2]);
                    byte[] l_btFTCodeSymbol = Encoding.ASCII.GetBytes(l_strTokens[3]);

                    l_objInfoFeedGeneralFeedCntrlBCastReqMsg.GeneralFeedProfileReq[l_nNoOfRecords].RequestedSegmentId = CGlobalVariables.GENERALFEED;
                    l_objInfoFeedGeneralFeedCntrlBCastReqMsg.GeneralFeedProfileReq[l_nNoOfRecords].RequestedInstrumentType = CGlobalVariables.COMMODITIES_TOUCHLINE;
                    l_objInfoFeedGeneralFeedCntrlBCastReqMsg.GeneralFeedProfileReq[l_nNoOfRecords].Symbol = new byte[CGlobalVariables.FTCODE_SYMBOL_LENGTH];
                    l_objInfoFeedGeneralFeedCntrlBCastReqMsg.GeneralFeedProfileReq[l_nNoOfRecords].FTCode = l_nFTCode;
                    // The symbol bytes are copied to the start of a zeroed FTCODE_SYMBOL_LENGTH
                    // buffer; a longer symbol makes BlockCopy throw.
                    System.Buffer.BlockCopy(l_btFTCodeSymbol, 0, l_objInfoFeedGeneralFeedCntrlBCastReqMsg.GeneralFeedProfileReq[l_nNoOfRecords].Symbol, 0, l_btFTCodeSymbol.Length);

                    // The stored touchline record is removed under instrument type 8 as soon as
                    // the key is queued, ahead of the send.
                    m_objGeneralFeedDataInfo.DeleteGeneralFeedTouchlineRecord(8, l_nFTCode, l_btFTCodeSymbol);

                    l_nNoOfRecords++;
                    m_nBCastSentItems++;
                }
                // Advanced for every key so the final pass always reaches the flush test below.
                l_nMarketWatchSymbolsCount++;

                // A batch is flushed at 20 records or at the last key; an empty flush sends
                // nothing.
                if (l_nNoOfRecords >= 20 || l_nMarketWatchSymbolsCount >= l_nMarketWatchSymbolLength)
                {
                    if (l_nNoOfRecords > 0)
                    {
                        l_objInfoFeedGeneralFeedCntrlBCastReqMsg.NoOfRecords = l_nNoOfRecords;
                        // Header size plus only the filled record slots, computed as in the money
                        // markets variant.
                        l_objInfoFeedGeneralFeedCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(new tagInfoFeedGeneralFeedCntrlBCastReqMsg()) - 50 * Marshal.SizeOf(new tagInfoFeedGeneralFeedProfileReq()) +
                                    l_objInfoFeedGeneralFeedCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedGeneralFeedProfileReq());
                        byte[] l_btPackedMessageToBeSent = new byte[l_objInfoFeedGeneralFeedCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objInfoFeedGeneralFeedCntrlBCastReqMsg, ref l_btPackedMessageToBeSent))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGeneralFeedCmdtyDelBCastRequest()", "ConvertHostMsgToNetworkMsg Failed. <SendMessageToCommCliInterface -- 3>", CGlobalVariables.ERROR);
                            return -1;
                        }

                        int l_nSocketHandle = 100;

                        // A batch built while the connection status is not 1 is dropped without an
                        // error.
                        if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == 1 && -1 == SendMessageToCommCliInterface(l_nSocketHandle, l_btPackedMessageToBeSent, l_btPackedMessageToBeSent.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGeneralFeedCmdtyDelBCastRequest:SendMessageToCommCliInterface()", "SendMessageToClientInterface failed <ProcessMCXDelBCastRequest>", CGlobalVariables.ERROR);
                            return -1;
                        }
                    }
                    l_nNoOfRecords = 0;
                }

                // Pause 100 ms after every 20 queued records while the overall run still has items
                // left.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }

            return 0;

        }
        #endregion

        #region Process NMCE FAO Control Broadcast
        /// <summary>
        /// Subscribes NMCE futures contracts. It works like ProcessGeneralFeedCmdtyCntrlBCast, but
        /// each key is built from the full contract description and every request record carries
        /// those contract fields. The list is enumerated directly, so it must not be null and must
        /// hold only tagInfoFeedNMCEProfileReq items.
        /// </summary>
        private short ProcessNMCEFAOCntrlBcast(ArrayList f_objNMCEFAOTouchlineProfileData, short f_nControlBCastType)
        {
            // Gated on the NMCE_FAO futures privilege; returns 0 without work when it is absent.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CGlobalVariables.NMCE_FAO, CGlobalVariables.FUTURES) == 0)
                return 0;

            // One message is reused across batches, with its header and 50-slot array replaced at
            // each batch start.
            tagInfoFeedNMCECntrlBCastReqMsg l_NMCEFAOCntrlBCastReqMsg = new tagInfoFeedNMCECntrlBCastReqMsg();
            tagInfoFeedNMCEProfileReq l_objInfoFeedNMCEProfileReq = new tagInfoFeedNMCEProfileReq();

            int l_nPendingRecords = 0;
            int l_nNoOfRecords = 0;
            int l_nList_Count = 0;
            short l_nSuccessStatus = 0;


            // Taken once and compared with l_nPendingRecords to find the last item for the final
            // flush.
            l_nList_Count = f_objNMCEFAOTouchlineProfileData.Count;

            foreach (object l_objObject in f_objNMCEFAOTouchlineProfileData)
            {
                m_nBCastProcessedItems++;
                l_objInfoFeedNMCEProfileReq = (tagInfoFeedNMCEProfileReq)(l_objObject);

                if (l_nNoOfRecords == 0)
                {
                    l_NMCEFAOCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    l_NMCEFAOCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = CGlobalVariables.FEED;
                    l_NMCEFAOCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = CGlobalVariables.NMCE_FAO;
                    l_NMCEFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = CGlobalVariables.INFO_FEED_NMCE_FAO_BCAST_REQ;
                    l_NMCEFAOCntrlBCastReqMsg.NMCEFAOProfileReq = new tagInfoFeedNMCEProfileReq[50];
                }

                string l_strKey = "";

                // The key combines segment, instrument type and all eight contract fields of the
                // item. A -1 from CreateKey ends the run with -1, while batches already flushed
                // stay sent.
                if (-1 == CNMCEFAOTouchlineDetail.CreateKey(CGlobalVariables.NMCE_FAO,
                                                        CGlobalVariables.FUTURES, l_objInfoFeedNMCEProfileReq.FTCode,
                                                        l_objInfoFeedNMCEProfileReq.InstrumentIdentifier,
                                                        l_objInfoFeedNMCEProfileReq.IdentifierOfTheUnderlying,
                                                        l_objInfoFeedNMCEProfileReq.Symbol,
                                                        l_objInfoFeedNMCEProfileReq.ContractExpiry,
                                                        l_objInfoFeedNMCEProfileReq.StrikePrice,
                                                        l_objInfoFeedNMCEProfileReq.OptionType,
                                                        l_objInfoFeedNMCEProfileReq.MarketType,
                                                        ref l_strKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNMCEFAOCntrlBcast()", "CNMCEFAOTouchlineDetail.CreateKey() Failed", CGlobalVariables.ERROR);
                    return -1;
                }

                if (f_nControlBCastType == CGlobalVariables.MARKET_WATCH)
                {
                    // The count rises only for a key not yet registered, tested before the add
                    // below registers it.
                    if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strKey.Trim()))
                    {
                        m_nBCastSentForMarketWatch++;
                    }
                }

                // Check for the MAX count in cntrl_bcast table

                l_nSuccessStatus = 0;

                // Status 0 after the add means the contract is queued; other values leave it out
                // of the batch.
                if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(l_strKey.Trim(), f_nControlBCastType, (short)1, ref l_nSuccessStatus))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNMCEFAOCntrlBcast()", " CheckAndAddScripInstances() Failed.", CGlobalVariables.ERROR);
                    return -1;
                }

                // If the Control Broadcast is to be sent to server, Then only the database has to be updated.
                // Error Condition Need not be broadcasted to client.

                if (l_nSuccessStatus == 0)
                {
                    // Symbol and option type get fresh fixed-size buffers of
                    // NMCE_FAO_SYMBOL_LENGTH and NMCE_FAO_OPTION_TYPE_LENGTH bytes, and the item's
                    // bytes are copied to their start, while value fields are copied directly.
                    // Source arrays longer than those buffers make BlockCopy throw.
                    l_NMCEFAOCntrlBCastReqMsg.NMCEFAOProfileReq[l_nNoOfRecords].Symbol = new byte[CGlobalVariables.NMCE_FAO_SYMBOL_LENGTH];
                    l_NMCEFAOCntrlBCastReqMsg.NMCEFAOProfileReq[l_nNoOfRecords].FTCode = l_objInfoFeedNMCEProfileReq.FTCode;
                    l_NMCEFAOCntrlBCastReqMsg.NMCEFAOProfileReq[l_nNoOfRecords].ContractExpiry = l_objInfoFeedNMCEProfileReq.ContractExpiry;
                    l_NMCEFAOCntrlBCastReqMsg.NMCEFAOProfileReq[l_nNoOfRecords].IdentifierOfTheUnderlying = l_objInfoFeedNMCEProfileReq.IdentifierOfTheUnderlying;
                    l_NMCEFAOCntrlBCastReqMsg.NMCEFAOProfileReq[l_nNoOfRecords].InstrumentIdentifier = l_objInfoFeedNMCEProfileReq.InstrumentIdentifier;
                    l_NMCEFAOCntrlBCastReqMsg.NMCEFAOProfileReq[l_nNoOfRecords].MarketType = l_objInfoFeedNMCEProfileReq.MarketType;
                    l_NMCEFAOCntrlBCastReqMsg.NMCEFAOProfileReq[l_nNoOfRecords].StrikePrice = l_objInfoFeedNMCEProfileReq.StrikePrice;
                    l_NMCEFAOCntrlBCastReqMsg.NMCEFAOProfileReq[l_nNoOfRecords].OptionType = new byte[CGlobalVariables.NMCE_FAO_OPTION_TYPE_LENGTH];

                    System.Buffer.BlockCopy(l_objInfoFeedNMCEProfileReq.Symbol, 0, l_NMCEFAOCntrlBCastReqMsg.NMCEFAOProfileReq[l_nNoOfRecords].Symbol, 0, l_objInfoFeedNMCEProfileReq.Symbol.Length);
                    System.Buffer.BlockCopy(l_objInfoFeedNMCEProfileReq.OptionType, 0, l_NMCEFAOCntrlBCastReqMsg.NMCEFAOProfileReq[l_nNoOfRecords].OptionType, 0, l_objInfoFeedNMCEProfileReq.OptionType.Length);

                    l_nNoOfRecords++;
                    m_nBCastSentItems++;
                }

                // Counts every item, queued or not, so the end-of-list flush fires on the last
                // one.
                l_nPendingRecords++;

                // A flush happens at 20 records or at the end of the list, and the record count is
                // reset either way.
                if (l_nNoOfRecords >= 20 || l_nPendingRecords >= l_nList_Count)
                {
                    if (l_nNoOfRecords > 0)
                    {
                        l_NMCEFAOCntrlBCastReqMsg.NoOfRecords = l_nNoOfRecords;
                        // Length uses the NMCE struct sizes: full message minus 50 contract
                        // records plus one per filled slot, so 20 records give the message size
                        // minus 30 record sizes.
                        l_NMCEFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(new tagInfoFeedNMCECntrlBCastReqMsg()) - 50 * Marshal.SizeOf(new tagInfoFeedNMCEProfileReq()) + l_NMCEFAOCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedNMCEProfileReq());
                        byte[] l_btPackedMessageToBeSent = new byte[l_NMCEFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                        // A conversion failure ends the run with -1; earlier batches have already
                        // been sent.
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_NMCEFAOCntrlBCastReqMsg, ref l_btPackedMessageToBeSent))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNMCEFAOCntrlBcast()", "ConvertHostMsgToNetworkMsg() Failed.", CGlobalVariables.ERROR);
                            return -1;
                        }

                        int l_nSocketHandle = 100;

                        // The batch is sent only while the connection status is 1; a send failure
                        // returns -1.
                        if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == 1 && -1 == SendMessageToCommCliInterface(l_nSocketHandle, l_btPackedMessageToBeSent, l_btPackedMessageToBeSent.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNMCEFAOCntrlBcast()", "SendMessageToCommCliInterface() Failed.", CGlobalVariables.ERROR);
                            return -1;
                        }
                    }
                    l_nNoOfRecords = 0;
                }

                // Same shared throttle as the other list methods: a 100 ms pause after 20 queued
                // records while items remain.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }

            return 0;
        }

        #endregion
    }
}
