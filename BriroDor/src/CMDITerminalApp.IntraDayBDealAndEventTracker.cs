/*
 * Builds control-broadcast request messages, converts them to network form and sends them over the
 * client interface, and pushes open-interest data to the window that asked for it. The FOREX spot
 * delete path walks a list of '|'-separated scrip keys. For each key it asks the shared broadcast
 * monitor whether the instance can go, drops the local touchline record, and sends records in
 * batches of up to 20, pacing itself with the shared processed and sent counters. The intraday
 * BDeal and event-tracker methods each build a single-record event request, and the monitor's flag
 * decides whether it goes out. Every send path trims the unused slots of a 50-entry array when
 * sizing the message, and skips the send without error when the connection is not open. Each
 * request builder checks user privileges before calling the monitor, and a denied user gets 0 with
 * nothing sent.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Data;
using System.Configuration.Install;
using System.Threading;
using System.Net.Sockets;
using System.Text;
using TickerPlant_UI;
using TickerPlant_Global;
using SelveLor;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_Tullett;
using TickerPlant_NCDEX;
using TickerPlant_FBIL;
using TickerPlant_MCX_SE;
using TickerPlant_MCX;
using TordaVia;
using TickerPlant_NCX;
using TickerPlant_MoneyMarket;
using TickerPlant_FIMMDA;
using TorveZo;
using TickerPlant_SGX;
using TickerPlant_TPContentsNews;
using TickerPlant_ICEX;
using DalvaRix;
using NorviNor;
using TickerPlant_BSE;
using TickerPlant_BSECOM;
using TickerPlant_COMEX;
using TickerPlant_DowJonesNews;
using TickerPlant_GeneralFeed;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_NYMEX;
using TickerPlant_NorviNor;
using TickerPlant_AgriWatch;
using TickerPlant_TPContributors;
using TickerPlant_CCIL;
using TickerPlant_NSECOM;
using TickerPlant_CMOTSNews;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_BSEINX;
using TickerPlant_ECOIND;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_DCE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_DGCX;
using VelviNor;
using TickerPlant_ACE;
using TickerPlant_CSE;
using TickerPlant_NSEL;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        #region Tullett FX Broadcast Delete
        /// <summary>
        /// Deletes the FOREX spot subscriptions in the list, where each entry's ToString() is a
        /// '|'-separated key read by enumTullettFOREXSpotKeyString positions. Returns -1 on a null
        /// list or on any monitor, conversion or send failure. Returns 0 otherwise, including when
        /// the privilege is denied or the list is empty. Records go out in batches of at most 20,
        /// though each message has room for 50.
        /// </summary>
        private Int16 ProcessTullettFOREXSpotDelBCastRequest(ArrayList f_objTullettFOREXSpotArraylist, short f_nControlBCastType)
        {
            // A null list is the only input that fails before the privilege check; it logs and
            // returns -1, while a denied privilege returns 0.
            if (f_objTullettFOREXSpotArraylist == null)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTullettFOREXSpotDelBCastRequest()", "ProcessTulletFOREXSpotDelBCastRequest() Failed.", (short)ERRORTYPE.ERROR_USER);
                return (-1);
            }

            // Segment 41 is checked with the FOREX spot privilege type; the same literal is
            // stamped into every message header below.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41, (int)enumPrivilegeInstrumentType.INSTRUMENTTYPE_FOREXSPOT) == 0)
                return (0);

            tagInfoFeedTullettFOREXSpotCntrlBCastReqMsg l_objTullettFOREXSpotCntrlBCastReqMsg = new tagInfoFeedTullettFOREXSpotCntrlBCastReqMsg();
            int l_nIndex = 0;
            int l_nMessageArrayIndex = 0;
            int l_nRecordsIndex = 0;
            // Count is read once, so both the loop bound and the final-batch test use the list
            // size at entry.
            int l_nRecordCount = f_objTullettFOREXSpotArraylist.Count;

            // l_nIndex and l_nMessageArrayIndex advance together, one per entry; the latter is
            // what the flush test compares with the count.
            for (l_nIndex = 0; l_nIndex < l_nRecordCount; l_nIndex++)
            {
                // The whole key string is kept for the monitor calls; the split fields are needed
                // only when a record is built from it.
                string l_strScripString = f_objTullettFOREXSpotArraylist[l_nMessageArrayIndex].ToString();

                char[] l_chDelimiter = { '|' };
                String[] l_strArrScripString = l_strScripString.Split(l_chDelimiter);

                // m_nBCastProcessedItems is a field shared with other broadcast routines, and the
                // pacing test at the end of each pass compares it with
                // m_nBCastTotalItemsToBeProcess.
                m_nBCastProcessedItems++;
                // A fresh message object is made at the start of each batch, on the first entry
                // and after every flush resets l_nRecordsIndex, so records from a sent batch never
                // carry into the next.
                if (l_nRecordsIndex == 0)
                {
                    l_objTullettFOREXSpotCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    l_objTullettFOREXSpotCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = (int)enumInstrumentType.INSTRUMENTTYPE_FOREXSPOT;
                    l_objTullettFOREXSpotCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = 41;
                    l_objTullettFOREXSpotCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (int)enumInfoFeedVASMessageType.eTullettFOREXSpotDelBCastReq;

                    // 50 slots are allocated but at most 20 are filled, because the flush below
                    // fires at 20; MsgLength later trims the unused slots.
                    l_objTullettFOREXSpotCntrlBCastReqMsg.InfoFeedTullettFOREXSpotProfileReq =
                        new tagInfoFeedTullettFOREXSpotProfileReq[50];
                }

                // For market-watch requests the last-instance check runs before
                // CheckAndDeleteScripInstances is called for the same key, and a result of 1
                // lowers the shared m_nBCastSentForMarketWatch count by one.
                if (f_nControlBCastType == (short)enumControlBCastType.MARKETWATCH_TYPE)
                {
                    if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(l_strScripString))
                        m_nBCastSentForMarketWatch--;
                }
                // The monitor sets l_nBCastCheck. Only a value of 1 adds a record and drops the
                // local touchline entry; any other value still counts the entry as processed.
                short l_nBCastCheck = 0;
                // A monitor failure ends the whole call at once. Records queued in the current
                // batch are not sent, while batches flushed earlier have already gone out.
                if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(l_strScripString,
                    f_nControlBCastType, ref l_nBCastCheck))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTullettFOREXSpotDelBCastRequest()",
                        " CheckAndDeleteScripInstances() Failed.", (short)ERRORTYPE.ERROR_USER);
                    return (-1);
                }

                if (l_nBCastCheck == 1)
                {
                    // Preconditions: the code field must be numeric, because Convert.ToInt32
                    // throws FormatException otherwise. The key must also have enough fields for
                    // both enum positions.
                    int l_nFTCode = Convert.ToInt32(l_strArrScripString[(int)enumTullettFOREXSpotKeyString.KEYSTR_NTULLETTMSGCODE]);
                    // Encoding.ASCII replaces any non-ASCII character with '?', so the bytes sent
                    // and the bytes used for the local delete are the same.
                    byte[] l_btSymbol = Encoding.ASCII.GetBytes(l_strArrScripString[(int)enumTullettFOREXSpotKeyString.KEYSTR_BTSYMBOL]);

                    // ExchangeSymbol is a fixed 21-byte buffer, so the symbol must be 21 bytes or
                    // shorter; Buffer.BlockCopy throws ArgumentException on a longer source.
                    // Shorter symbols leave trailing zero bytes.
                    l_objTullettFOREXSpotCntrlBCastReqMsg.InfoFeedTullettFOREXSpotProfileReq[l_nRecordsIndex].ExchangeSymbol = new byte[21];
                    l_objTullettFOREXSpotCntrlBCastReqMsg.InfoFeedTullettFOREXSpotProfileReq[l_nRecordsIndex].FTCode = l_nFTCode;
                    Buffer.BlockCopy(l_btSymbol, 0, l_objTullettFOREXSpotCntrlBCastReqMsg.InfoFeedTullettFOREXSpotProfileReq[l_nRecordsIndex].ExchangeSymbol, 0, l_btSymbol.Length);
                    // The local touchline record is removed as soon as the record is queued,
                    // before the batch is sent, so a later send failure or closed connection does
                    // not bring it back.
                    m_objTullettDataInfo.DeleteTulletFOREXSpotTouchlineRecord(l_nFTCode, l_btSymbol);

                    // l_nRecordsIndex is both the next free slot and this batch's record count;
                    // m_nBCastSentItems counts queued records for pacing and survives across
                    // calls.
                    l_nRecordsIndex++;
                    m_nBCastSentItems++;
                }

                l_nMessageArrayIndex++;
                // Flush when 20 records are queued or the last entry has been handled. Example: 45
                // entries, all accepted by the monitor, go out as batches of 20, 20 and 5.
                if ((l_nRecordsIndex >= 20)
                    || (l_nMessageArrayIndex >= l_nRecordCount))
                {
                    // If the monitor rejected every entry in a batch, nothing is sent, but the
                    // counter is still reset below so the next entry starts a new message.
                    if (l_nRecordsIndex > 0)
                    {
                        l_objTullettFOREXSpotCntrlBCastReqMsg.NoOfRecords = l_nRecordsIndex;
                        // The marshalled message size is taken as including all 50 slots, so the
                        // unused ones are subtracted. Example: with total size T and slot size S,
                        // 5 records give T - 50S + 5S = T - 45S.
                        l_objTullettFOREXSpotCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength =
                            Marshal.SizeOf(typeof(tagInfoFeedTullettFOREXSpotCntrlBCastReqMsg)) -
                            (50 *
                            Marshal.SizeOf(typeof(tagInfoFeedTullettFOREXSpotProfileReq))) +
                            (l_objTullettFOREXSpotCntrlBCastReqMsg.NoOfRecords *
                            Marshal.SizeOf(typeof(tagInfoFeedTullettFOREXSpotProfileReq)));

                        // The buffer is exactly MsgLength bytes, and its Length is what is passed
                        // as the send size.
                        byte[] l_btTemp = new byte[l_objTullettFOREXSpotCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                        // A conversion failure returns -1 after the local touchline records of
                        // this batch have already been deleted.
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objTullettFOREXSpotCntrlBCastReqMsg, ref l_btTemp))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTullettFOREXSpotDelBCastRequest()",
                                "ConvertHostMsgToNetworkMsg Failed. <SendMessageToCommCliInterface -- 3>", (short)ERRORTYPE.ERROR_USER);
                            return (-1);
                        }

                        // The same constant 100 is passed as the first argument of
                        // SendMessageToCommCliInterface in every send path of this file.
                        int l_nVASMsgLength = 100;
                        // With the connection not open the batch is dropped without error; the
                        // loop goes on and the method can still return 0.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            if (-1 == SendMessageToCommCliInterface(l_nVASMsgLength, l_btTemp, l_btTemp.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTullettFOREXSpotDelBCastRequest:SendMessageToCommCliInterface()",
                                    "SendMessageToClientInterface failed <ProcessMCXDelBCastRequest>", (short)ERRORTYPE.ERROR_USER);
                                return (-1);
                            }
                        }
                    }

                    // Reset whether or not a message was sent, so the next entry triggers a new
                    // header and array.
                    l_nRecordsIndex = 0;
                }

                // Pacing: after 20 queued records, while more items remain in the overall total,
                // the calling thread sleeps 100 ms and the count restarts. Example: total 60,
                // processed 20, sent 20 gives a sleep; once processed reaches the total, no sleep
                // follows.
                if ((m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems)
                      && (m_nBCastSentItems >= 20))
                {
                    Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }

            return (0);
        }
        #endregion Tullett FX Broadcast Delete

        #region NCDEX Open Interests
        /// <summary>
        /// Looks up open interest for one futures-and-options contract and delivers it to the given
        /// window, or to ProcessOtherWindowMessages when no window is given. Returns -1 when the
        /// scrip lookup or any window's ProcessMessage fails, else 0.
        /// </summary>
        public Int16 ProcessNCDEXOpenInterest(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, byte[] f_btInstrument,
            int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType,
            byte f_btMarketType, byte[] f_btSymbol)

        {
            CTickerPlantNCDEXScripInfo l_objLorvaDexNCDEXScripInfo = new CTickerPlantNCDEXScripInfo();
            CTickerPlantNCDEXOpenInterest l_objLorvaDexNCDEXOpenInterest = new CTickerPlantNCDEXOpenInterest();

            // A failed scrip lookup ends the call with -1 before the open-interest lookup, and no
            // window is notified.
            if (-1 == m_objNCDEXDataInfo.GetNCDEXFAOScripInfo(f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice,
                f_btOptionType, f_btSymbol, ref l_objLorvaDexNCDEXScripInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXFAOOpenInterestScrip()", " GetNCDEXFAOScripInfo() Failed.", (short)ERRORTYPE.ERROR_USER);
                return (-1);
            }

            // l_nBcast starts at 1 and stays 1 when the open-interest lookup succeeds. It becomes
            // 0 only when the lookup fails and the message is filled from the arguments instead.
            Int16 l_nBcast = 1;
            // The lookup is asked for NCDEX_OPEN_INTEREST_UPDATE data with the same contract key
            // as the scrip lookup.
            if (-1 == m_objNCDEXDataInfo.GetNCDEXOpenInterestInfo(f_nFTCode, f_btInstrument,
                    f_nExpiryDate, f_nStrikePrice, f_btOptionType, (Byte)CNCDEXConstants.NCDEX_OPEN_INTEREST_UPDATE,
                    f_btSymbol, l_objLorvaDexNCDEXOpenInterest))
            {
                // On lookup failure the header and key fields are set from the arguments, so the
                // window still gets a message naming the contract. Fields not set here keep
                // whatever the new object holds.
                l_objLorvaDexNCDEXOpenInterest.m_objTickerPlantMsgHeader.m_nSegmentId = (int)enumSegmentID.SEGMENTID_NCDEX;
                l_objLorvaDexNCDEXOpenInterest.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)enumInstrumentType.INSTRUMENTTYPE_FAO;
                l_objLorvaDexNCDEXOpenInterest.m_objTickerPlantMsgHeader.m_nMsgCode = (int)enumLorvaDexMessageCode.MESSAGECODE_NCDEX_OPEN_INTEREST;
                l_objLorvaDexNCDEXOpenInterest.m_nFTCode = f_nFTCode;
                l_objLorvaDexNCDEXOpenInterest.m_nExpiryDate = f_nExpiryDate;
                l_objLorvaDexNCDEXOpenInterest.m_nStrikePrice = f_nStrikePrice;
                l_objLorvaDexNCDEXOpenInterest.m_btMarketType = Convert.ToByte(CGlobalVariables.gc_BTNCDEX_MARKET_TYPE);
                // Each BlockCopy needs the object's destination array to be allocated and at least
                // as long as the argument; BlockCopy throws on a null or shorter destination.
                System.Buffer.BlockCopy(f_btOptionType, 0, l_objLorvaDexNCDEXOpenInterest.m_btOptionType, 0, f_btOptionType.Length);
                System.Buffer.BlockCopy(f_btSymbol, 0, l_objLorvaDexNCDEXOpenInterest.m_btSymbol, 0, f_btSymbol.Length);
                System.Buffer.BlockCopy(f_btInstrument, 0, l_objLorvaDexNCDEXOpenInterest.m_btInstrument, 0, f_btInstrument.Length);
                l_nBcast = 0;
            }
            CGeneralMessage l_objLorvaDexNCDEXMessage;
            // Upcast so the same object can be handed to each window's ProcessMessage as a
            // CGeneralMessage.
            l_objLorvaDexNCDEXMessage = l_objLorvaDexNCDEXOpenInterest;

            // With a window given, each name test is a separate if, and the cast after each one
            // relies on the name identifying the window class.
            if (f_objGeneralUIWindow != null)
            {
                // Arbitrage watch always gets GETQUOTE_TYPE, whatever l_nBcast is.
                if (f_objGeneralUIWindow.GetWindowName() == CfrmArbitrageWatch.GetArbitrageWatchString())
                {
                    CfrmArbitrageWatch l_frmArbitrageWatchForm = (CfrmArbitrageWatch)f_objGeneralUIWindow;
                    if (-1 == l_frmArbitrageWatchForm.ProcessMessage(l_objLorvaDexNCDEXMessage, (Int16)enumControlBCastType.GETQUOTE_TYPE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXOpenInterest()", "  ProcessMessage() for Arbitrage Watch Failed.",
                        (short)ERRORTYPE.ERROR_USER);
                        return (-1);
                    }
                }

                // Market watch, get quote and chart windows receive l_nBcast as the type: 1 when
                // the data came from the lookup, 0 when it was filled from the arguments.
                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch l_objfrmMarketWatchForm = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if (-1 == l_objfrmMarketWatchForm.ProcessMessage(l_objLorvaDexNCDEXMessage, l_nBcast))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXOpenInterest()", "  ProcessMessage() for Market Watch Failed.",
                            (short)ERRORTYPE.ERROR_USER);
                        return (-1);
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                {
                    CFrmGetQuotes l_frmGetQuoteForm = (CFrmGetQuotes)f_objGeneralUIWindow;
                    if (-1 == l_frmGetQuoteForm.ProcessMessage(l_objLorvaDexNCDEXMessage, l_nBcast))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXOpenInterest",
                            " ProcessMessage() for Get Quote Failed.", (short)ERRORTYPE.ERROR_USER);
                        return (-1);
                    }
                }

                // A chart window failing to process the message returns -1 like the other windows.
                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {
                    CFrmSelectChart l_objfrmSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;
                    if (-1 == l_objfrmSelectChart.ProcessMessage(l_objLorvaDexNCDEXMessage, l_nBcast))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXOpenInterest()", " ProcessMessage() for Normal Chart Failed.",
                                                  (short)ERRORTYPE.ERROR_USER);
                        return -1;
                    }
                }

                // Tick watch is notified only when l_nBcast is 0, that is after a failed
                // open-interest lookup, and then with GETQUOTE_TYPE.
                if ((0 == l_nBcast) && (f_objGeneralUIWindow.GetWindowName() == CFrmScripWatch.GetTickWatchString()))
                {
                    CFrmScripWatch l_objfrmScripWatch = (CFrmScripWatch)f_objGeneralUIWindow;
                    if (-1 == l_objfrmScripWatch.ProcessMessage(l_objLorvaDexNCDEXMessage, (Int16)enumControlBCastType.GETQUOTE_TYPE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcesNCDEXOITouchlineScrip", " ProcessMessage() for Tick Watch Failed.", (short)ERRORTYPE.ERROR_USER);
                        return (-1);
                    }

                }
            }
            else if (-1 == ProcessOtherWindowMessages(l_objLorvaDexNCDEXMessage, (Int16)enumControlBCastType.GETQUOTE_TYPE))
            {
                // The no-window path also passes GETQUOTE_TYPE, not l_nBcast.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip()", "  ProcessOtherWindowMessages() Failed.",
                                                (short)ERRORTYPE.ERROR_USER);
                return (-1);
            }

            return (0);
        }

        #endregion NCDEX Open Interests

        #region BSE/MCXSX Intraday BDeal Control Bcast

        /// <summary>
        /// Registers the BSE equity intraday BDeal event with the broadcast monitor and sends a
        /// one-record event request when the monitor accepts it. Returns 0 when the privilege is
        /// denied, when nothing needs sending or after a send; returns -1 on a monitor, conversion
        /// or send failure.
        /// </summary>
        private Int16 ProcessBSEIntraDayBDealCntrlBCast()
        {
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enumSegmentID.SEGMENTID_BSEEQ, (int)enumPrivilegeInstrumentType.INSTRUMENTTYPE_EQ) == 0)
                return (0);

            int l_nIndex = 0;
            int l_nTempCount = 0;

            tagInfoFeedEventCntrlBCastReqMsg l_objBDealReqMessage = new tagInfoFeedEventCntrlBCastReqMsg();
            l_objBDealReqMessage.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
            l_objBDealReqMessage.InfoFeedMsgHeader.InstrumentType = (int)enumInstrumentType.INSTRUMENTTYPE_EQ;
            // Segment id 3 is written as a literal here, in the monitor call and in the record, so
            // all three must change together.
            l_objBDealReqMessage.InfoFeedMsgHeader.SegmentId = 3;

            l_objBDealReqMessage.InfoFeedMsgHeader.MsgCode = (int)(enumInfoFeedVASMessageType.eEventCntrlBCastReq);
            // Room for 50 records, but only slot 0 can be filled in this method.
            l_objBDealReqMessage.EventProfileReq = new tagInfoFeedEventProfileReq[50];
            short l_nDeleteFlag = 0;
            // The monitor reports through l_nDeleteFlag. Only 0 queues the record; any other value
            // returns 0 without sending.
            if (-1 == m_objControlBCastMonitor.CheckAndAddEventScrip(
                            3,
                            (int)enumInstrumentType.INSTRUMENTTYPE_EQ,
                            (int)enumVasMessageType.eBSEEQIntradaydBDealCntrlBCastReq,
                            (int)enumEventType.eBSEEQInDayBDeal_Event, ref l_nDeleteFlag))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQCntrlBCast()", "CheckAndAddScripInstances() Failed.", (short)ERRORTYPE.ERROR_USER);
                return (-1);
            }
            else if (l_nDeleteFlag == 0)
            {
                // l_nTempCount is 0 here, so the single record goes into slot 0.
                l_objBDealReqMessage.EventProfileReq[l_nTempCount].RequestedSegmentId = 3;
                l_objBDealReqMessage.EventProfileReq[l_nTempCount].RequestedInstrumentType = (int)enumInstrumentType.INSTRUMENTTYPE_EQ;
                l_objBDealReqMessage.EventProfileReq[l_nTempCount].VASMessageType = (int)enumVasMessageType.eBSEEQIntradaydBDealCntrlBCastReq;
                l_objBDealReqMessage.EventProfileReq[l_nTempCount].EventId = (int)enumEventType.eBSEEQInDayBDeal_Event;
                l_nTempCount++;

            }
            l_nIndex++;

            if (l_nTempCount > 0)
            {
                l_objBDealReqMessage.NoOfRecords = l_nTempCount;
                // With one record, MsgLength is the marshalled size minus 49 slot sizes.
                l_objBDealReqMessage.InfoFeedMsgHeader.MsgLength =
                    Marshal.SizeOf(typeof(tagInfoFeedEventCntrlBCastReqMsg)) -
                    (50 *
                    Marshal.SizeOf(typeof(tagInfoFeedEventProfileReq))) +
                    (l_objBDealReqMessage.NoOfRecords *
                    Marshal.SizeOf(typeof(tagInfoFeedEventProfileReq)));

                byte[] l_btTemp = new byte[l_objBDealReqMessage.InfoFeedMsgHeader.MsgLength];
                // Conversion failure returns -1 after the monitor call above has already been
                // made.
                if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objBDealReqMessage, ref l_btTemp))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", (short)ERRORTYPE.ERROR_USER);
                    return (-1);
                }
                int l_nVASMsgLength = 100;
                // With the connection not open nothing is sent and 0 is returned; the monitor call
                // above is not undone.
                if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                {
                    if (-1 == SendMessageToCommCliInterface(l_nVASMsgLength, l_btTemp, l_btTemp.Length))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQCntrlBCast()", "SendMessageToCommCliInterface() Failed.", (short)ERRORTYPE.ERROR_USER);
                        return (-1);
                    }
                }
            }
            l_nTempCount = 0;

            return 0;
        }

        /// <summary>
        /// Same flow as ProcessBSEIntraDayBDealCntrlBCast for segment 34 and the MCXSXEQ instrument
        /// and privilege types, with eEventCntrlBCastReq as the VAS message type in both the
        /// monitor call and the record.
        /// </summary>
        private Int16 ProcessMCXSXEQIntraDayBDealCntrlBCast()
        {
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enumSegmentID.SEGMENTID_MCXSXEQ, (int)enumPrivilegeInstrumentType.INSTRUMENTTYPE_MCXSXEQ) == 0)
                return (0);

            int l_nIndex = 0;
            int l_nTempCount = 0;

            tagInfoFeedEventCntrlBCastReqMsg l_objBDealReqMessage = new tagInfoFeedEventCntrlBCastReqMsg();
            l_objBDealReqMessage.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
            l_objBDealReqMessage.InfoFeedMsgHeader.InstrumentType = (int)enumInstrumentType.INSTRUMENTTYPE_MCXSXEQ;
            // Segment 34 is a literal repeated in the monitor call and the record below.
            l_objBDealReqMessage.InfoFeedMsgHeader.SegmentId = 34;

            l_objBDealReqMessage.InfoFeedMsgHeader.MsgCode = (int)(enumInfoFeedVASMessageType.eEventCntrlBCastReq);
            l_objBDealReqMessage.EventProfileReq = new tagInfoFeedEventProfileReq[50];
            short l_nDeleteFlag = 0;
            // Only a flag of 0 from the monitor queues the record; otherwise the method returns 0
            // without sending.
            if (-1 == m_objControlBCastMonitor.CheckAndAddEventScrip(
                            34,
                            (int)enumInstrumentType.INSTRUMENTTYPE_MCXSXEQ,
                            (int)enumVasMessageType.eEventCntrlBCastReq,
                            (int)enumEventType.eBSEEQInDayBDeal_Event, ref l_nDeleteFlag))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSXEQIntraDayBDealCntrlBCast()", "CheckAndAddScripInstances() Failed.", (short)ERRORTYPE.ERROR_USER);
                return (-1);
            }
            else if (l_nDeleteFlag == 0)
            {
                l_objBDealReqMessage.EventProfileReq[l_nTempCount].RequestedSegmentId = 34;
                l_objBDealReqMessage.EventProfileReq[l_nTempCount].RequestedInstrumentType = (int)enumInstrumentType.INSTRUMENTTYPE_MCXSXEQ;
                l_objBDealReqMessage.EventProfileReq[l_nTempCount].VASMessageType = (int)enumVasMessageType.eEventCntrlBCastReq;
                l_objBDealReqMessage.EventProfileReq[l_nTempCount].EventId = (int)enumEventType.eMCXSXEQInDayBDeal_Event;
                l_nTempCount++;

            }
            l_nIndex++;

            if (l_nTempCount > 0)
            {
                l_objBDealReqMessage.NoOfRecords = l_nTempCount;
                // One record gives the marshalled size minus 49 slot sizes.
                l_objBDealReqMessage.InfoFeedMsgHeader.MsgLength =
                    Marshal.SizeOf(typeof(tagInfoFeedEventCntrlBCastReqMsg)) -
                    (50 *
                    Marshal.SizeOf(typeof(tagInfoFeedEventProfileReq))) +
                    (l_objBDealReqMessage.NoOfRecords *
                    Marshal.SizeOf(typeof(tagInfoFeedEventProfileReq)));

                byte[] l_btTemp = new byte[l_objBDealReqMessage.InfoFeedMsgHeader.MsgLength];
                if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objBDealReqMessage, ref l_btTemp))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSXEQIntraDayBDealCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", (short)ERRORTYPE.ERROR_USER);
                    return (-1);
                }
                int l_nVASMsgLength = 100;
                // A closed connection means no send and a return of 0.
                if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                {
                    if (-1 == SendMessageToCommCliInterface(l_nVASMsgLength, l_btTemp, l_btTemp.Length))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSXEQIntraDayBDealCntrlBCast()", "SendMessageToCommCliInterface() Failed.", (short)ERRORTYPE.ERROR_USER);
                        return (-1);
                    }
                }
            }
            l_nTempCount = 0;

            return 0;
        }

        #endregion BSE/MCXSX Intraday BDeal Control Bcast

        #region BSE/DGCX Indices Event Tracker Control Bcast

        /// <summary>
        /// Registers an event-tracker subscription for any segment and instrument. The caller's
        /// message type is mapped to a VAS type and header message code, the monitor is asked, and
        /// a one-record request is sent when the monitor leaves the delete flag at 0. Returns 0
        /// when privilege, delay or monitor stops the send, -1 on failure.
        /// </summary>
        private Int16 ProcessEventTrackerCntrlBCast(int f_nSegmentId, int f_nInstrumentType, int f_nVASMessageType, int f_nEventID)
        {
            int l_nIndex = 0;
            var l_nVASType = 0;
            var l_nMsgCode = 0;

            // For listed types, 2 to 40 map to type + 79999, 41 to 80041, and 42 to 60 to type +
            // 80002. Types 19 to 24 use code 10094 and the rest 10072. Example: 5 gives 80004 with
            // 10072, 21 gives 80020 with 10094, 46 gives 80048 with 10072.
            switch (f_nVASMessageType)
            {
                case 2:
                    l_nVASType = 80001;
                    l_nMsgCode = 10072;
                    break;
                case 3:
                    l_nVASType = 80002;
                    l_nMsgCode = 10072;
                    break;
                case 4:
                    l_nVASType = 80003;
                    l_nMsgCode = 10072;
                    break;
                case 5:
                    l_nVASType = 80004;
                    l_nMsgCode = 10072;
                    break;
                case 6:
                    l_nVASType = 80005;
                    l_nMsgCode = 10072;
                    break;
                case 7:
                    l_nVASType = 80006;
                    l_nMsgCode = 10072;
                    break;
                case 10:
                    l_nVASType = 80009;
                    l_nMsgCode = 10072;
                    break;
                case 9:
                    l_nVASType = 80008;
                    l_nMsgCode = 10072;
                    break;
                case 14:
                    l_nVASType = 80013;
                    l_nMsgCode = 10072;
                    break;
                case 15:
                    l_nVASType = 80014;
                    l_nMsgCode = 10072;
                    break;
                case 16:
                    l_nVASType = 80015;
                    l_nMsgCode = 10072;
                    break;
                case 17:
                    l_nVASType = 80016;
                    l_nMsgCode = 10072;
                    break;
                case 18:
                    l_nVASType = 80017;
                    l_nMsgCode = 10072;
                    break;
                case 23:
                    l_nVASType = 80022;
                    l_nMsgCode = 10094;
                    break;
                case 24:
                    l_nVASType = 80023;
                    l_nMsgCode = 10094;
                    break;
                case 21:
                    l_nVASType = 80020;
                    l_nMsgCode = 10094;
                    break;
                case 22:
                    l_nVASType = 80021;
                    l_nMsgCode = 10094;
                    break;
                case 20:
                    l_nVASType = 80019;
                    l_nMsgCode = 10094;
                    break;
                case 19:
                    l_nVASType = 80018;
                    l_nMsgCode = 10094;
                    break;
                case 37:
                    l_nVASType = 80036;
                    l_nMsgCode = 10072;
                    break;
                case 38:
                    l_nVASType = 80037;
                    l_nMsgCode = 10072;
                    break;
                case 39:
                    l_nVASType = 80038;
                    l_nMsgCode = 10072;
                    break;
                case 40:
                    l_nVASType = 80039;
                    l_nMsgCode = 10072;
                    break;
                case 41:
                    l_nVASType = 80041;
                    l_nMsgCode = 10072;
                    break;
                case 42:
                    l_nVASType = 80044;
                    l_nMsgCode = 10072;
                    break;
                case 43:
                    l_nVASType = 80045;
                    l_nMsgCode = 10072;
                    break;
                case 46:
                    l_nVASType = 80048;
                    l_nMsgCode = 10072;
                    break;
                case 47:
                    l_nVASType = 80049;
                    l_nMsgCode = 10072;
                    break;
                case 48:
                    l_nVASType = 80050;
                    l_nMsgCode = 10072;
                    break;
                case 49:
                    l_nVASType = 80051;
                    l_nMsgCode = 10072;
                    break;
                case 44:
                    l_nVASType = 80046;
                    l_nMsgCode = 10072;
                    break;
                case 45:
                    l_nVASType = 80047;
                    l_nMsgCode = 10072;
                    break;
                case 50:
                    l_nVASType = 80052;
                    l_nMsgCode = 10072;
                    break;
                case 51:
                    l_nVASType = 80053;
                    l_nMsgCode = 10072;
                    break;
                case 52:
                    l_nVASType = 80054;
                    l_nMsgCode = 10072;
                    break;
                case 53:
                    l_nVASType = 80055;
                    l_nMsgCode = 10072;
                    break;
                case 54:
                    l_nVASType = 80056;
                    l_nMsgCode = 10072;
                    break;
                case 55:
                    l_nVASType = 80057;
                    l_nMsgCode = 10072;
                    break;
                case 56:
                    l_nVASType = 80058;
                    l_nMsgCode = 10072;
                    break;
                case 57:
                    l_nVASType = 80059;
                    l_nMsgCode = 10072;
                    break;
                case 59:
                    l_nVASType = 80061;
                    l_nMsgCode = 10072;
                    break;
                case 60:
                    l_nVASType = 80062;
                    l_nMsgCode = 10072;
                    break;
                case 58:
                    l_nVASType = 80060;
                    l_nMsgCode = 10072;
                    break;
                // Unlisted types, such as 8, 11 to 13, 25 to 36 and anything outside 2 to 60, pass
                // through unchanged with code 10072; for example 8 stays 8.
                default:
                    l_nVASType = (int)f_nVASMessageType;
                    l_nMsgCode = 10072;
                    break;
            }

            int l_nTempCount = 0;
            // The mapping above runs first, but its results are used only after this check, so a
            // denied user gets 0 with no monitor call.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(f_nSegmentId, f_nInstrumentType) == 0)
                return (0);

            // if the delay data for profile feed is yes, don't bcast for control bcast
            if (1 == TickerPlant_Common.CCommonFunctions.IsDelayExists(f_nSegmentId, f_nInstrumentType))
                return 0;

            // The header carries the caller's segment and instrument and the mapped code, 10072 or
            // 10094.
            tagInfoFeedEventCntrlBCastReqMsg l_objInfeedEventReqMessage = new tagInfoFeedEventCntrlBCastReqMsg();
            l_objInfeedEventReqMessage.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
            l_objInfeedEventReqMessage.InfoFeedMsgHeader.InstrumentType = f_nInstrumentType;
            l_objInfeedEventReqMessage.InfoFeedMsgHeader.SegmentId =
                f_nSegmentId;

            l_objInfeedEventReqMessage.InfoFeedMsgHeader.MsgCode = l_nMsgCode;
            l_objInfeedEventReqMessage.EventProfileReq = new tagInfoFeedEventProfileReq[50];

            short l_nDeleteFlag = 0;
            // The monitor is keyed on the mapped VAS type, not the raw caller type. For listed
            // types the delete method maps to the same VAS type, so both methods address the same
            // monitor entry.
            if (-1 == m_objControlBCastMonitor.CheckAndAddEventScrip(
                        f_nSegmentId,
                        f_nInstrumentType,
                        l_nVASType,
                        f_nEventID, ref l_nDeleteFlag))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEEventTrackerCntrlBCast()", "CheckAndAddScripInstances() Failed.", (short)ERRORTYPE.ERROR_USER);
                return (-1);
            }
            else if (l_nDeleteFlag == 0)
            {
                // Only a flag of 0 queues the record, in slot 0.
                l_objInfeedEventReqMessage.EventProfileReq[l_nTempCount].RequestedSegmentId = f_nSegmentId;
                l_objInfeedEventReqMessage.EventProfileReq[l_nTempCount].RequestedInstrumentType = f_nInstrumentType;
                l_objInfeedEventReqMessage.EventProfileReq[l_nTempCount].VASMessageType = l_nVASType;
                l_objInfeedEventReqMessage.EventProfileReq[l_nTempCount].EventId = f_nEventID;
                l_nTempCount++;

            }
            l_nIndex++;

            if (l_nTempCount > 0)
            {
                l_objInfeedEventReqMessage.NoOfRecords = l_nTempCount;
                // One record gives the marshalled size minus 49 slot sizes.
                l_objInfeedEventReqMessage.InfoFeedMsgHeader.MsgLength =
                    Marshal.SizeOf(typeof(tagInfoFeedEventCntrlBCastReqMsg)) -
                    (50 *
                    Marshal.SizeOf(typeof(tagInfoFeedEventProfileReq))) +
                    (l_objInfeedEventReqMessage.NoOfRecords *
                    Marshal.SizeOf(typeof(tagInfoFeedEventProfileReq)));

                byte[] l_btTemp = new byte[l_objInfeedEventReqMessage.InfoFeedMsgHeader.MsgLength];
                // Conversion failure returns -1 after the monitor call.
                if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objInfeedEventReqMessage, ref l_btTemp))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEEventTrackerCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", (short)ERRORTYPE.ERROR_USER);
                    return (-1);
                }
                int l_nVASMsgLength = 100;

                // A closed connection means no send and a return of 0.
                if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                {
                    if (-1 == SendMessageToCommCliInterface(l_nVASMsgLength, l_btTemp, l_btTemp.Length))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEEventTrackerCntrlBCast()", "SendMessageToCommCliInterface() Failed.", (short)ERRORTYPE.ERROR_USER);
                        return (-1);
                    }
                }
            }
            l_nTempCount = 0;

            return 0;
        }

        /// <summary>
        /// Removes an event-tracker subscription. The CheckAndDeleteEventBcastScrip monitor call
        /// decides, and a one-record request goes out only when it sets the flag to 1. Unlike the
        /// add path there is no delay check, so only the privilege and the monitor decide. Returns
        /// 0 when nothing is sent, -1 on failure.
        /// </summary>
        private Int16 ProcessEventTrackerDelCntrlBCast(int f_nSegmentId, int f_nInstrumentType, int f_nVASMessageType, int f_nEventID)
        {
            var l_nVASType = 0;
            var l_nMsgCode = 0;

            // The type mapping mirrors the add path, with delete codes 10073 and 10095. There is
            // no default, so unlisted types leave both the VAS type and the message code at 0.
            switch (f_nVASMessageType)
            {
                case 2:
                    l_nVASType = 80001;
                    l_nMsgCode = 10073;
                    break;
                case 3:
                    l_nVASType = 80002;
                    l_nMsgCode = 10073;
                    break;
                case 4:
                    l_nVASType = 80003;
                    l_nMsgCode = 10073;
                    break;
                case 5:
                    l_nVASType = 80004;
                    l_nMsgCode = 10073;
                    break;
                case 6:
                    l_nVASType = 80005;
                    l_nMsgCode = 10073;
                    break;
                case 7:
                    l_nVASType = 80006;
                    l_nMsgCode = 10073;
                    break;
                case 9:
                    l_nVASType = 80008;
                    l_nMsgCode = 10073;
                    break;
                case 10:
                    l_nVASType = 80009;
                    l_nMsgCode = 10073;
                    break;
                case 14:
                    l_nVASType = 80013;
                    l_nMsgCode = 10073;
                    break;
                case 15:
                    l_nVASType = 80014;
                    l_nMsgCode = 10073;
                    break;
                case 16:
                    l_nVASType = 80015;
                    l_nMsgCode = 10073;
                    break;
                case 17:
                    l_nVASType = 80016;
                    l_nMsgCode = 10073;
                    break;
                case 18:
                    l_nVASType = 80017;
                    l_nMsgCode = 10073;
                    break;
                case 23:
                    l_nVASType = 80022;
                    l_nMsgCode = 10095;
                    break;
                case 24:
                    l_nVASType = 80023;
                    l_nMsgCode = 10095;
                    break;
                case 21:
                    l_nVASType = 80020;
                    l_nMsgCode = 10095;
                    break;
                case 22:
                    l_nVASType = 80021;
                    l_nMsgCode = 10095;
                    break;
                case 20:
                    l_nVASType = 80019;
                    l_nMsgCode = 10095;
                    break;
                case 19:
                    l_nVASType = 80018;
                    l_nMsgCode = 10095;
                    break;
                case 39:
                    l_nVASType = 80038;
                    l_nMsgCode = 10073;
                    break;
                case 40:
                    l_nVASType = 80039;
                    l_nMsgCode = 10073;
                    break;
                case 37:
                    l_nVASType = 80036;
                    l_nMsgCode = 10073;
                    break;
                case 38:
                    l_nVASType = 80037;
                    l_nMsgCode = 10073;
                    break;
                case 41:
                    l_nVASType = 80041;
                    l_nMsgCode = 10073;
                    break;
                case 42:
                    l_nVASType = 80044;
                    l_nMsgCode = 10073;
                    break;
                case 43:
                    l_nVASType = 80045;
                    l_nMsgCode = 10073;
                    break;
                case 46:
                    l_nVASType = 80048;
                    l_nMsgCode = 10073;
                    break;
                case 47:
                    l_nVASType = 80049;
                    l_nMsgCode = 10073;
                    break;
                case 48:
                    l_nVASType = 80050;
                    l_nMsgCode = 10073;
                    break;
                case 49:
                    l_nVASType = 80051;
                    l_nMsgCode = 10073;
                    break;
                case 44:
                    l_nVASType = 80046;
                    l_nMsgCode = 10073;
                    break;
                case 45:
                    l_nVASType = 80047;
                    l_nMsgCode = 10073;
                    break;
                case 50:
                    l_nVASType = 80052;
                    l_nMsgCode = 10073;
                    break;
                case 51:
                    l_nVASType = 80053;
                    l_nMsgCode = 10073;
                    break;
                case 52:
                    l_nVASType = 80054;
                    l_nMsgCode = 10073;
                    break;
                case 53:
                    l_nVASType = 80055;
                    l_nMsgCode = 10073;
                    break;
                case 54:
                    l_nVASType = 80056;
                    l_nMsgCode = 10073;
                    break;
                case 55:
                    l_nVASType = 80057;
                    l_nMsgCode = 10073;
                    break;
                case 56:
                    l_nVASType = 80058;
                    l_nMsgCode = 10073;
                    break;
                case 57:
                    l_nVASType = 80059;
                    l_nMsgCode = 10073;
                    break;
                case 59:
                    l_nVASType = 80061;
                    l_nMsgCode = 10073;
                    break;
                case 60:
                    l_nVASType = 80062;
                    l_nMsgCode = 10073;
                    break;
                case 58:
                    l_nVASType = 80060;
                    l_nMsgCode = 10073;
                    break;
            }

            int l_nTempCount = 0;
            // The mapping runs before this check, but a denied user still gets 0 with no monitor
            // call.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(f_nSegmentId, f_nInstrumentType) == 0)
                return (0);

            tagInfoFeedEventCntrlBCastReqMsg l_objInfeedEventReqMessage = new tagInfoFeedEventCntrlBCastReqMsg();
            l_objInfeedEventReqMessage.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
            l_objInfeedEventReqMessage.InfoFeedMsgHeader.InstrumentType = f_nInstrumentType;
            l_objInfeedEventReqMessage.InfoFeedMsgHeader.SegmentId =
                f_nSegmentId;

            // Each delete code pairs with its add code: 10073 with 10072, and 10095 with 10094.
            l_objInfeedEventReqMessage.InfoFeedMsgHeader.MsgCode = l_nMsgCode;
            l_objInfeedEventReqMessage.EventProfileReq = new tagInfoFeedEventProfileReq[50];

            short l_nDeleteFlag = 0;
            // The flag sense is the reverse of the add path: here only 1 queues the record, and
            // any other value returns 0 without sending.
            if (-1 == m_objControlBCastMonitor.CheckAndDeleteEventBcastScrip(
                        f_nSegmentId,
                        f_nInstrumentType,
                        l_nVASType,
                        f_nEventID, ref l_nDeleteFlag))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessEventTrackerDelCntrlBCast()", "CheckAndDeleteEventBcastScrip() Failed.", (short)ERRORTYPE.ERROR_USER);
                return (-1);
            }
            else if (l_nDeleteFlag == 1)
            {
                l_objInfeedEventReqMessage.EventProfileReq[l_nTempCount].RequestedSegmentId = f_nSegmentId;
                l_objInfeedEventReqMessage.EventProfileReq[l_nTempCount].RequestedInstrumentType = f_nInstrumentType;
                l_objInfeedEventReqMessage.EventProfileReq[l_nTempCount].VASMessageType = l_nVASType;
                l_objInfeedEventReqMessage.EventProfileReq[l_nTempCount].EventId = f_nEventID;
                l_nTempCount++;

            }
            if (l_nTempCount > 0)
            {
                l_objInfeedEventReqMessage.NoOfRecords = l_nTempCount;
                // One record gives the marshalled size minus 49 slot sizes, as in the add path.
                l_objInfeedEventReqMessage.InfoFeedMsgHeader.MsgLength =
                    Marshal.SizeOf(typeof(tagInfoFeedEventCntrlBCastReqMsg)) -
                    (50 *
                    Marshal.SizeOf(typeof(tagInfoFeedEventProfileReq))) +
                    (l_objInfeedEventReqMessage.NoOfRecords *
                    Marshal.SizeOf(typeof(tagInfoFeedEventProfileReq)));

                byte[] l_btTemp = new byte[l_objInfeedEventReqMessage.InfoFeedMsgHeader.MsgLength];
                // Conversion failure returns -1 after the monitor call has already been made.
                if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objInfeedEventReqMessage, ref l_btTemp))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessEventTrackerDelCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", (short)ERRORTYPE.ERROR_USER);
                    return (-1);
                }
                int l_nVASMsgLength = 100;
                // A closed connection means no send and a return of 0.
                if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                {
                    if (-1 == SendMessageToCommCliInterface(l_nVASMsgLength, l_btTemp, l_btTemp.Length))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessEventTrackerDelCntrlBCast()", "SendMessageToCommCliInterface() Failed.", (short)ERRORTYPE.ERROR_USER);
                        return (-1);
                    }
                }
            }
            l_nTempCount = 0;

            return 0;
        }
        #endregion BSE/DGCX Indices Event Tracker Control Bcast

    }

}
