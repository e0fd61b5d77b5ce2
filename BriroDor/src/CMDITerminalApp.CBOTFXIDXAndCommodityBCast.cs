/*
 * Sends CBOT FX-index and commodity broadcast subscribe and delete requests to the terminal
 * process in batches, and pushes one FX-index touchline record to a UI window. The add and delete
 * methods ask m_objControlBCastMonitor about each key's instances, so a record goes into a request
 * only when the monitor reports that it should. The methods share the counters
 * m_nBCastProcessedItems, m_nBCastSentItems and m_nBCastSentForMarketWatch, and compare them with
 * m_nBCastTotalItemsToBeProcess. Each batch is built in a 50-slot message and flushed at 20
 * records or at the last item, with its length trimmed to the slots in use, and it is sent only
 * while the connection is open. After 20 sent records the thread pauses for 100 ms if more items
 * remain.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Configuration.Install;
using System.Runtime.InteropServices;
using TickerPlant_Common;
using TickerPlant_CBOT;
using TickerPlant_NSE;
using TickerPlant_NCX;
using TickerPlant_BSE;
using TickerPlant_LME;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_NSECOM;
using TickerPlant_NCDEX;
using TickerPlant_ICE;
using TickerPlant_TPContributors;
using NorviNor;
using TickerPlant_NMCE;
using TickerPlant_MCX;
using VelviNor;
using TickerPlant_BSEINX;
using TickerPlant_BSECOM;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_DCE;
using TickerPlant_LIFFE;
using TickerPlant_Insurance;
using TickerPlant_GeneralFeed;
using TickerPlant_CCIL;
using TickerPlant_SGX;
using TickerPlant_FBIL;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_Tullett;
using TickerPlant_MoneyMarket;
using TickerPlant_BURSAMALAYSIA;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {

        //Processing ControlBCast
        //Also while Processing LastSaleMsg and HisData dump, do not send plugin callback for fixed broadcast cases

        //For privilages

        private CCBOTDataInfo m_objCBOTDataInfo;
        //For boradcast to indicate how many packet sent to TerminalProcess
        //Applicable in case of sending Fixed Broadcst request
        //After how many packet sent, application should wait

        //Set timestamp when application start up, then send it to terminal proceess and server

        //Applicable when we got RefreshAll from UI
        //These members are used to Show ProgressBar to End User
        //Applicable to all exchanges where sending D11 needed while sending BCast

        private short ProcessCBOTFXIDXDelBCastRequest(ArrayList f_objCBOTFXIDXArrayList, short f_nControlBCastType)
        {
            // Handles a delete request for a list of CBOT FX-index keys. A null list is logged and
            // returns -1 before any counter or record is touched.
            if (f_objCBOTFXIDXArrayList == null)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCBOTFXIDXDelBCastRequest()", "ProcessCBOTFXIDXDelBCastRequest() Failed.", (short)LogType.SHOW_ALL);
                return (-1);
            }

            // Without the FX-index privilege the method returns 0 (success) having sent nothing,
            // deleted nothing and left the shared counters unchanged.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)Exchanges.CBOT, (short)TickerPlant_CBOT.CBOTInstrumentTypes.FXIDX) == 0)
            {
                //No more need to proceed if User Privileges are not there
                return 0;
            }

            int nNoOfItems = 0;
            int nLocalCount = 0;
            int nRemaining;
            // This instance is only a placeholder. A fresh message is built at the start of every
            // batch, when nLocalCount is 0.
            tagInfoFeedCBOTCntrlBCastReqMsg msgCBOTFXIDXCntrlBCast = new tagInfoFeedCBOTCntrlBCastReqMsg();
            for (nNoOfItems = 0, nRemaining = f_objCBOTFXIDXArrayList.Count; nNoOfItems < nRemaining; nNoOfItems++)
            {
                // Each entry is a '|'-separated key. When a send is due, field 2 is parsed as the
                // FT code and field 3 is used as the exchange symbol, so such keys need at least
                // four fields and a numeric third field, or Convert.ToInt32 throws.
                string strKey = f_objCBOTFXIDXArrayList[nNoOfItems].ToString();
                string[] strSplits = strKey.Split('|');
                // Counted for every item, sent or not, so the throttle check below can tell
                // whether the whole run still has items left.
                m_nBCastProcessedItems++;
                // Starts a new batch: a new message whose header carries the CBOT segment, the
                // FX-index instrument type and the delete message code.
                if (nLocalCount == 0)
                {
                    msgCBOTFXIDXCntrlBCast = new tagInfoFeedCBOTCntrlBCastReqMsg();
                    msgCBOTFXIDXCntrlBCast.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    msgCBOTFXIDXCntrlBCast.InfoFeedMsgHeader.InstrumentType = (short)CBOTInstrumentTypes.FXIDX;
                    msgCBOTFXIDXCntrlBCast.InfoFeedMsgHeader.SegmentId = (int)Exchanges.CBOT;
                    msgCBOTFXIDXCntrlBCast.InfoFeedMsgHeader.MsgCode = (int)TP_INFO_FEED_USEQ_MSGCODE.TP_INFO_FEED_CBOT_FXIDX_DEL_BCAST_REQ;
                    // All 50 slots are allocated because the marshalled struct holds 50 profile
                    // entries, and the length calculation at flush time subtracts the unused ones.
                    // A batch holds at most 20 entries.
                    msgCBOTFXIDXCntrlBCast.CBOTProfileReq = new tagInfoFeedCBOTProfileReq[50];
                }

                // For fixed broadcasts, the market-watch broadcast count drops by one when this
                // key is its last fixed instance. The test runs before
                // CheckAndDeleteScripInstances, so it sees the instances as they were before this
                // removal.
                if (f_nControlBCastType == (short)CControlBCastMonitor.CONTROLBCAST_TYPE.FIXED_BCAST)
                {
                    if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strKey))
                    {
                        //If it is last instance, then send control Bcast, where one bcast is sent for Marketwatch with in that group
                        m_nBCastSentForMarketWatch--;
                    }
                }

                //Don't delete the Exchange.Symbol.FTCode instances which are already available as part of Fixed Group
                short nSendControlBCast = 0;
                // The monitor sets nSendControlBCast to 1 when the key's removal must be sent. A
                // failure aborts the rest of the list, but batches already sent and records
                // already deleted are not undone.
                if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strKey, f_nControlBCastType, ref nSendControlBCast))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCBOTFXIDXDelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", (short)TickerPlant_Common.LogType.SHOW_ALL);
                    return (-1);
                }

                if (nSendControlBCast == 1)
                {
                    // Only reached when a send is due, so keys that are merely decremented in the
                    // monitor are never parsed.
                    int nFTCode = System.Convert.ToInt32(strSplits[2]);
                    byte[] btExchangeSymbol = System.Text.Encoding.ASCII.GetBytes(strSplits[3]);
                    // The exchange symbol slot is a fixed 21 bytes. A shorter symbol leaves
                    // trailing zero bytes, and a symbol longer than 21 ASCII bytes makes BlockCopy
                    // throw.
                    msgCBOTFXIDXCntrlBCast.CBOTProfileReq[nLocalCount].ExchangeSymbol = new byte[21];

                    msgCBOTFXIDXCntrlBCast.CBOTProfileReq[nLocalCount].FTCode = nFTCode;
                    Buffer.BlockCopy(btExchangeSymbol, 0, msgCBOTFXIDXCntrlBCast.CBOTProfileReq[nLocalCount].ExchangeSymbol, 0, btExchangeSymbol.Length);

                    // Since the instance count is not having any entries, Delete the TOuchline Record from TP
                    m_objCBOTDataInfo.DeleteCBOTFXIDXTouchlineRecord(nFTCode, btExchangeSymbol);

                    // Finally Delete all other related Records
                    m_objCBOTDataInfo.DeleteCBOTAdditionalRecord((int)Exchanges.CBOT, (short)CBOTInstrumentTypes.FXIDX, System.Convert.ToInt32(strSplits[2]), System.Text.Encoding.ASCII.GetBytes(strSplits[3]));

                    // Only queued records advance the slot index and the sent counter used by the
                    // throttle.
                    nLocalCount = nLocalCount + 1;
                    m_nBCastSentItems++;
                }


                int iLoopCount;
                iLoopCount = nNoOfItems + 1;
                // Flushes when 20 records are queued or the last list item has been handled. For
                // example, 45 keys that all need sending go out as batches of 20, 20 and 5.
                if ((nLocalCount >= 20) || (iLoopCount >= nRemaining))
                {
                    // A batch with no queued records is not sent, but nLocalCount is still reset
                    // below.
                    if (nLocalCount > 0)
                    {
                        msgCBOTFXIDXCntrlBCast.NoOfRecords = nLocalCount;
                        // Header length is the full struct size minus the 50 profile slots plus
                        // the used ones. With S as the struct size, P as the profile size and 5
                        // records, that gives S - 50P + 5P = S - 45P.
                        msgCBOTFXIDXCntrlBCast.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(new tagInfoFeedCBOTCntrlBCastReqMsg())
                                                                       - (50 * Marshal.SizeOf(new tagInfoFeedCBOTProfileReq()))
                                                                       + (msgCBOTFXIDXCntrlBCast.NoOfRecords * Marshal.SizeOf(new tagInfoFeedCBOTProfileReq()));
                        // The output buffer is sized to exactly the trimmed message length before
                        // host-to-network conversion fills it.
                        byte[] btMessageReqToTerminalProcess = new byte[msgCBOTFXIDXCntrlBCast.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(msgCBOTFXIDXCntrlBCast, ref btMessageReqToTerminalProcess))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCBOTFXIDXDelBCastRequest()", "ConvertHostMsgToNetworkMsg() Failed.", (short)LogType.SHOW_ALL);
                            return (-1);
                        }

                        int nDataLen = 100;
                        // When the connection is not open, the batch is built but not sent. The
                        // local touchline and additional records deleted above stay deleted and
                        // the counters stay advanced.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            //Open Broadcast is enabled, then Send request to terminal process
                            // Send Buffer immediately to subscribe information
                            if (-1 == SendMessageToCommCliInterface(nDataLen, btMessageReqToTerminalProcess, btMessageReqToTerminalProcess.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCBOTFXIDXDelBCastRequest()", "SendMessageToCommCliInterface() Failed.", (short)LogType.SHOW_ALL);
                                return (-1);
                            }
                        }
                    }

                    //Initialize again
                    nLocalCount = 0;
                }


                // m_nBCastSentItems accumulates across batches and across calls within one run.
                // Once it reaches 20 and processed items are still below the run's total, the
                // thread pauses. No pause follows the final item of the run.
                if ((m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems) && (m_nBCastSentItems >= 20))
                {
                    //Sleep here, otherwise we may miss the REQ_SUCC and ACK which is coming from TP
                    Thread.Sleep(100/*mSec*/);
                    // Reset only after a pause, so the next 20 sent records trigger the next one.
                    m_nBCastSentItems = 0;
                }
            }

            // 0 means the whole list was handled. Items whose instances remain in the monitor
            // count as handled even though nothing was sent for them.
            return 0;
        }


        /// <summary>
        /// Builds a touchline message for one FX-index scrip from the stored scrip info and any
        /// stored touchline, then hands it to the given window or, when no window is given, to
        /// ProcessOtherWindowMessages. Returns 0 on success or when the privilege is missing, and
        /// -1 on any failure.
        /// </summary>
        public short ProcessCBOTFXIDXTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, byte[] f_btExchangeSymbol, int f_nContractType)
        {
            // Missing privilege is treated as success with no window update.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)Exchanges.CBOT, (short)CBOTInstrumentTypes.FXIDX) == 0)
            {
                //No more need to proceed if User Privileges are not there
                return 0;
            }

            // nExpiryFlag starts at 1, so a scrip whose expiry date is 0 is treated as not
            // expired. That matters for the Tick Watch branch further down.
            int nExpiryTime = 0; short nExpiryFlag = 1;
            CTickerPlantCBOTScripInfo objScripInfo = new CTickerPlantCBOTScripInfo();
            CTickerPlantCBOTTouchline objTouchline = new CTickerPlantCBOTTouchline();

            // Scrip info must exist for this FT code and symbol. Otherwise nothing is sent to any
            // window.
            if (-1 == m_objCBOTDataInfo.GetCBOTFXIDXScripInfo(f_nFTCode, f_btExchangeSymbol, objScripInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCBOTFXIDXTouchlineScrip()", " GetCBOTFXIDXScripInfo() Failed.", (short)LogType.SHOW_ALL);
                return (-1);
            }

            // An expiry of 0 skips the expiry check entirely.
            nExpiryTime = objScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate;

            // Check for Contract expiry for CBOT Instruments
            if (nExpiryTime != 0)
            {
                // Expiry is judged against m_nTimeStamp. A call failure and an expired contract
                // (flag not 1) both return -1 before any window is updated, and both log the same
                // text.
                if (-1 == CCommonFunctions.CheckForExpiry((int)Exchanges.CBOT, m_nTimeStamp, nExpiryTime, ref nExpiryFlag))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCBOTFXIDXTouchlineScrip()", "CCommonFunctions.CheckForExpiry() Failed.", (short)LogType.SHOW_ALL);
                    return (-1);
                }
                else if (1 != nExpiryFlag)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCBOTFXIDXTouchlineScrip()", "CCommonFunctions.CheckForExpiry() Failed.", (short)LogType.SHOW_ALL);
                    return (-1);
                }
            }

            // When no touchline is stored yet, the header and identity fields are filled from the
            // scrip info, so the window still gets a record with the right segment, instrument
            // type, FT code and symbol. The message code is set to the touchline code.
            if (-1 == m_objCBOTDataInfo.GetCBOTFXIDXTouchlineRecord(f_nFTCode, f_btExchangeSymbol, objTouchline))
            {
                objTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = objScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                objTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = objScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                objTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (int)gInfoFeedTouchlineMsgCode.TP_INFO_FEED_TOUCHLINE;
                objTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = objScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                objTouchline.m_nFTCode = objScripInfo.m_objTickerPlantCBOTScripDetail.m_nFTCode;
                objTouchline.m_nSessionIndicator = objScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator;
                // Fixed copies of 21 symbol bytes and 3 option-type bytes. Both source and
                // destination arrays must be at least that long.
                Buffer.BlockCopy(objScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol, 0, objTouchline.m_btExchangeSymbol, 0, 21);
                Buffer.BlockCopy(objScripInfo.m_objTickerPlantCBOTScripDetail.m_btOptionType, 0, objTouchline.m_btOptionType, 0, 3);
                objTouchline.m_nContractExpiry = objScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate;
            }

            // Symbol, strike price, strike multiplier and contract type are taken from the scrip
            // info and the argument whether or not a stored touchline was found.
            Buffer.BlockCopy(objScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol, 0, objTouchline.m_btSymbol, 0, 21);
            objTouchline.m_nStrikePrice = objScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice;
            objTouchline.m_nStrikePriceMultiplier = objScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePriceMultiplier;
            objTouchline.m_nContractType = f_nContractType;
            // The touchline is passed to windows as the general message type their ProcessMessage
            // accepts.
            CGeneralMessage objGeneralMessage = objTouchline;

            // The window's name selects the form type to cast to. The checks are separate ifs, so
            // every branch whose name matches runs, and the first ProcessMessage that returns -1
            // ends the method with -1.
            if (null != f_objGeneralUIWindow)
            {
                if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
                {
                    CFrmMarketDepth obj = (CFrmMarketDepth)f_objGeneralUIWindow;
                    if (-1 == obj.ProcessMessage(objGeneralMessage, (short)0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCBOTFXIDXTouchlineScrip()", " ProcessMessage() for Market Depth Failed.", (short)TickerPlant_Common.LogType.SHOW_ALL);
                        return (-1);
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch obj = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if (-1 == obj.ProcessMessage(objGeneralMessage, (short)0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCBOTFXIDXTouchlineScrip()", " ProcessMessage() for Market Watch Failed.", (short)TickerPlant_Common.LogType.SHOW_ALL);
                        return (-1);
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                {
                    CFrmGetQuotes obj = (CFrmGetQuotes)f_objGeneralUIWindow;
                    if (-1 == obj.ProcessMessage(objGeneralMessage, (short)0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCBOTFXIDXTouchlineScrip", " ProcessMessage() for Get Quote Failed.", (short)TickerPlant_Common.LogType.SHOW_ALL);
                        return (-1);
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {
                    CFrmSelectChart obj = (CFrmSelectChart)f_objGeneralUIWindow;
                    if (-1 == obj.ProcessMessage(objGeneralMessage, (short)0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCBOTFXIDXTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", (short)TickerPlant_Common.LogType.SHOW_ALL);
                        return (-1);
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                {
                    CFrmPerformanceChart obj = (CFrmPerformanceChart)f_objGeneralUIWindow;
                    if (-1 == obj.ProcessMessage(objGeneralMessage, (short)0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCBOTFXIDXTouchlineScrip()", " ProcessMessage() for Performance Chart Failed.", (short)TickerPlant_Common.LogType.SHOW_ALL);
                        return (-1);
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
                {
                    CFrmCustomIndexChart obj = (CFrmCustomIndexChart)f_objGeneralUIWindow;
                    if (-1 == obj.ProcessMessage(objGeneralMessage, (short)0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCBOTFXIDXTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", (short)TickerPlant_Common.LogType.SHOW_ALL);
                        return (-1);
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString())
                {
                    CFrmTimeSales obj = (CFrmTimeSales)f_objGeneralUIWindow;
                    if (-1 == obj.ProcessMessage(objGeneralMessage, (short)0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCBOTFXIDXTouchlineScrip()", " ProcessMessage() for TimeNSales Failed.", (short)TickerPlant_Common.LogType.SHOW_ALL);
                        return (-1);
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmPivotPointCalculator.GetPivotPointCalculatorString())
                {
                    CFrmPivotPointCalculator obj = (CFrmPivotPointCalculator)f_objGeneralUIWindow;
                    if (-1 == obj.ProcessMessage(objGeneralMessage, (short)0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCBOTFXIXTouchlineScrip", " ProcessMessage() for Pivot Point Calculator Failed.", (short)TickerPlant_Common.LogType.SHOW_ALL);
                        return (-1);
                    }
                }

                // Tick Watch is updated only when nExpiryFlag is 1.
                if ((nExpiryFlag == 1) && (f_objGeneralUIWindow.GetWindowName() == CFrmScripWatch.GetTickWatchString()))
                {
                    CFrmScripWatch obj = (CFrmScripWatch)f_objGeneralUIWindow;
                    if (-1 == obj.ProcessMessage(objGeneralMessage, (short)0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCBOTFXIXTouchlineScrip", " ProcessMessage() for Tick Watch Failed.", (short)TickerPlant_Common.LogType.SHOW_ALL);
                        return (-1);
                    }
                }
            }
            else
            {
                // With no window, the message goes to ProcessOtherWindowMessages with 0, the "do
                // not show" option.
                if (-1 == ProcessOtherWindowMessages(objGeneralMessage, 0/*Do Not Show*/))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCBOTFXIDXTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", (short)LogType.SHOW_ALL);
                    return (-1);
                }
            }

            // 0 once the window or the other-window handler accepted the message.
            return 0;
        }


        /// <summary>
        /// Handles a subscribe request for CBOT commodity scrips. Each list item must be a boxed
        /// tagInfoFeedCBOTProfileReq; any other item makes the cast below throw.
        /// </summary>
        private short ProcessCBOTCommodityCntrlBCast(ArrayList f_objCBOTCommodityTouchlineProfileData, short f_nControlBCastType)
        {
            // Without the commodity privilege the method returns 0, sends nothing and leaves the
            // shared counters unchanged.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)Exchanges.CBOT, (short)CBOTInstrumentTypes.COMMODITY) == 0)
            {
                //No more need to proceed if User Privileges are not there
                return 0;
            }

            int nNoOfItems = 0;
            int nLocalCount = 0;
            // The item count is read once and used to detect the last item for the final flush.
            int nTotalCount = f_objCBOTCommodityTouchlineProfileData.Count;
            short nSendControlBCast = 0;
            tagInfoFeedCBOTCntrlBCastReqMsg msgCBOTCommodityCntrlBCast = new tagInfoFeedCBOTCntrlBCastReqMsg();
            tagInfoFeedCBOTProfileReq objCBOTProfileReq = new tagInfoFeedCBOTProfileReq();

            foreach (object objData in f_objCBOTCommodityTouchlineProfileData)
            {
                m_nBCastProcessedItems++;
                objCBOTProfileReq = (tagInfoFeedCBOTProfileReq)objData;

                // Unlike the delete methods, the same message object is reused: only its header
                // and the 50-slot profile array are replaced for each new batch.
                if (nLocalCount == 0)
                {
                    msgCBOTCommodityCntrlBCast.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    msgCBOTCommodityCntrlBCast.InfoFeedMsgHeader.InstrumentType = (short)CBOTInstrumentTypes.COMMODITY;
                    msgCBOTCommodityCntrlBCast.InfoFeedMsgHeader.SegmentId = (int)Exchanges.CBOT;
                    msgCBOTCommodityCntrlBCast.InfoFeedMsgHeader.MsgCode = (int)TP_INFO_FEED_USEQ_MSGCODE.TP_INFO_FEED_CBOT_COMMODITY_CNTRL_BCAST_REQ;
                    msgCBOTCommodityCntrlBCast.CBOTProfileReq = new tagInfoFeedCBOTProfileReq[50];

                }

                string strKey = "";
                // The key is built from the exchange, the instrument type, the FT code and the
                // symbol. A failure aborts the remaining items, though earlier batches stay sent.
                if (-1 == CCBOTCommodityTouchlineDetail.CreateKey((int)Exchanges.CBOT, (short)CBOTInstrumentTypes.COMMODITY, objCBOTProfileReq.FTCode, objCBOTProfileReq.ExchangeSymbol, ref strKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCBOTCommodityCntrlBCast()", "CCBOTCommodityTouchlineDetail.CreateKey() Failed", (short)LogType.SHOW_ALL);
                    return (-1);
                }

                // For fixed broadcasts, the market-watch count rises only when
                // IsKeyExistForFixedBCast returns 0 for this key. That check runs before
                // CheckAndAddScripInstances registers the key, so the count grows once per key and
                // not once per instance.
                if (f_nControlBCastType == (short)CControlBCastMonitor.CONTROLBCAST_TYPE.FIXED_BCAST)
                {
                    // if all current instances are only for FIXED BCAST, then increment Total Fixed BCast, here only if this key is then the very first instance
                    // then only increment - Since TP is Sending Only one Fixed Bcast per logical instance (Not Physical)
                    if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()))
                    {
                        // Increment BCast sent to TP piont
                        m_nBCastSentForMarketWatch = m_nBCastSentForMarketWatch + 1;
                    }
                }

                //Don't send the Exchange.Symbol.FTCode instances which are already available as part of Fixed Group
                nSendControlBCast = 0;
                // The key is trimmed here as in the fixed-broadcast check above, so both calls see
                // the same key. nSendControlBCast is reset for each item so a previous result
                // cannot carry over.
                if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, 1, ref nSendControlBCast))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCBOTCommodityCntrlBCast()", " CheckAndAddScripInstances() Failed.", (short)TickerPlant_Common.LogType.SHOW_ALL);
                    return (-1);
                }

                // The convention is the reverse of the delete methods: here 0 from the monitor
                // means the record is queued for sending.
                if (nSendControlBCast == 0)
                {
                    //Fill the records
                    msgCBOTCommodityCntrlBCast.CBOTProfileReq[nLocalCount].ExchangeSymbol = new byte[21];
                    msgCBOTCommodityCntrlBCast.CBOTProfileReq[nLocalCount].FTCode = objCBOTProfileReq.FTCode;
                    // The whole incoming symbol array is copied into a 21-byte slot. A longer
                    // array makes BlockCopy throw.
                    Buffer.BlockCopy(objCBOTProfileReq.ExchangeSymbol, 0, msgCBOTCommodityCntrlBCast.CBOTProfileReq[nLocalCount].ExchangeSymbol, 0, objCBOTProfileReq.ExchangeSymbol.Length);
                    nLocalCount = nLocalCount + 1;
                    m_nBCastSentItems++;
                }

                // The item counter is advanced before the flush test, so iLoopCount equals the
                // number of items seen. When it reaches nTotalCount, the last partial batch is
                // flushed.
                nNoOfItems++;
                int iLoopCount = nNoOfItems;
                // Flushes at 20 queued records or at the last item. For example, 7 items with 3 of
                // them already covered by the monitor send a single batch of 4 when the seventh
                // item is handled.
                if ((nLocalCount >= 20) || (iLoopCount >= nTotalCount))
                {
                    //Send the buffer only with non zero nLocalCount
                    if (nLocalCount > 0)
                    {
                        msgCBOTCommodityCntrlBCast.NoOfRecords = nLocalCount;
                        // Same trimming as in the delete methods: the full struct size minus 50
                        // profile slots plus NoOfRecords slots.
                        msgCBOTCommodityCntrlBCast.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(new tagInfoFeedCBOTCntrlBCastReqMsg())
                                                                              - (50 * Marshal.SizeOf(new tagInfoFeedCBOTProfileReq()))
                                                                              + (msgCBOTCommodityCntrlBCast.NoOfRecords * Marshal.SizeOf(new tagInfoFeedCBOTProfileReq()));
                        byte[] btMessageReqToTerminalProcess = new byte[msgCBOTCommodityCntrlBCast.InfoFeedMsgHeader.MsgLength];
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(msgCBOTCommodityCntrlBCast, ref btMessageReqToTerminalProcess))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCBOTCommodityCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", (short)LogType.SHOW_ALL);
                            return (-1);
                        }
                        int nDataLen = 100;
                        // With the connection closed, the batch is discarded, but the monitor has
                        // already recorded the instances and the sent counter has already
                        // advanced.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            //Open Broadcast is enabled, then Send request to terminal process
                            // Send Buffer immediately to subscribe information
                            if (-1 == SendMessageToCommCliInterface(nDataLen, btMessageReqToTerminalProcess, btMessageReqToTerminalProcess.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCBOTCommodityCntrlBCast()", "SendMessageToCommCliInterface() Failed.", (short)LogType.SHOW_ALL);
                                return (-1);
                            }
                        }
                    }
                    //Initialize again
                    nLocalCount = 0;
                }


                // The same 100 ms throttle the delete methods use, driven by the shared counters,
                // so subscribe and delete items in one run count toward the same 20-record
                // threshold.
                if ((m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems) && (m_nBCastSentItems >= 20))
                {
                    //Sleep here, otherwise we may miss the REQ_SUCC and ACK which is coming from TP
                    Thread.Sleep(100/*mSec*/);
                    m_nBCastSentItems = 0;
                }
            }

            // 0 once every item has been processed.
            return 0;
        }


        /// <summary>
        /// Handles a delete request for CBOT commodity keys. It follows the same steps as the
        /// FX-index delete method, with the commodity privilege, instrument type, message code and
        /// touchline store.
        /// </summary>
        private short ProcessCBOTCommodityDelBCastRequest(ArrayList f_objCBOTCommodityArrayList, short f_nControlBCastType)
        {
            // A null list is logged and returns -1 before anything is counted.
            if (f_objCBOTCommodityArrayList == null)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCBOTCommodityDelBCastRequest()", "ProcessCBOTCommodityDelBCastRequest() Failed.", (short)LogType.SHOW_ALL);
                return (-1);
            }

            // Missing commodity privilege returns 0 with nothing deleted or sent.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)Exchanges.CBOT, (short)CBOTInstrumentTypes.COMMODITY) == 0)
            {
                //No more need to proceed if User Privileges are not there
                return 0;
            }

            int nNoOfItems = 0;
            int nLocalCount = 0;
            int nRemaining;

            tagInfoFeedCBOTCntrlBCastReqMsg msgCBOTCommodityCntrlBCast = new tagInfoFeedCBOTCntrlBCastReqMsg();
            // Keys are '|'-separated strings. Fields 2 and 3 are read only for keys whose removal
            // must be sent.
            for (nNoOfItems = 0, nRemaining = f_objCBOTCommodityArrayList.Count; nNoOfItems < nRemaining; nNoOfItems++)
            {
                string strKey = f_objCBOTCommodityArrayList[nNoOfItems].ToString();
                string[] strSplits = strKey.Split('|');
                m_nBCastProcessedItems++;
                if (nLocalCount == 0)
                {
                    // A new message is built for each batch, so no record from an earlier batch is
                    // carried into the next one.
                    msgCBOTCommodityCntrlBCast = new tagInfoFeedCBOTCntrlBCastReqMsg();
                    msgCBOTCommodityCntrlBCast.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    msgCBOTCommodityCntrlBCast.InfoFeedMsgHeader.InstrumentType = (short)CBOTInstrumentTypes.COMMODITY;
                    msgCBOTCommodityCntrlBCast.InfoFeedMsgHeader.SegmentId = (int)Exchanges.CBOT;
                    msgCBOTCommodityCntrlBCast.InfoFeedMsgHeader.MsgCode = (int)TP_INFO_FEED_USEQ_MSGCODE.TP_INFO_FEED_CBOT_COMMODITY_DEL_BCAST_REQ;
                    msgCBOTCommodityCntrlBCast.CBOTProfileReq = new tagInfoFeedCBOTProfileReq[50];
                }

                // For fixed broadcasts, the market-watch count drops when this is the key's last
                // fixed instance, tested before the monitor deletes the instance.
                if (f_nControlBCastType == (short)CControlBCastMonitor.CONTROLBCAST_TYPE.FIXED_BCAST)
                {
                    if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strKey))
                    {
                        //If it is last instance, then send control Bcast, where one bcast is sent for Marketwatch with in that group
                        m_nBCastSentForMarketWatch--;
                    }
                }

                //Don't delete the Exchange.Symbol.FTCode instances which are already available as part of Fixed Group
                short nSendControlBCast = 0;
                // The monitor decides whether the removal reaches the terminal process. Its
                // failure aborts the rest of the list.
                if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strKey, f_nControlBCastType, ref nSendControlBCast))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCBOTCommodityDelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", (short)TickerPlant_Common.LogType.SHOW_ALL);
                    return (-1);
                }

                // 1 means no instances remain for this key: the record is queued and its local
                // touchline and additional records are deleted.
                if (nSendControlBCast == 1)
                {

                    // A non-numeric FT code field makes Convert.ToInt32 throw here.
                    int nFTCode = System.Convert.ToInt32(strSplits[2]);
                    byte[] btExchangeSymbol = System.Text.Encoding.ASCII.GetBytes(strSplits[3]);
                    // The symbol slot is 21 bytes. A longer ASCII symbol makes the copy below
                    // throw.
                    msgCBOTCommodityCntrlBCast.CBOTProfileReq[nLocalCount].ExchangeSymbol = new byte[21];

                    msgCBOTCommodityCntrlBCast.CBOTProfileReq[nLocalCount].FTCode = nFTCode;
                    Buffer.BlockCopy(btExchangeSymbol, 0, msgCBOTCommodityCntrlBCast.CBOTProfileReq[nLocalCount].ExchangeSymbol, 0, btExchangeSymbol.Length);

                    // Since the instance count is not having any entries, Delete the Touchline Record from TP
                    m_objCBOTDataInfo.DeleteCBOTCommodityTouchlineRecord(nFTCode, btExchangeSymbol);

                    // Finally Delete all other related Records
                    m_objCBOTDataInfo.DeleteCBOTAdditionalRecord((int)Exchanges.CBOT, (short)CBOTInstrumentTypes.COMMODITY, System.Convert.ToInt32(strSplits[2]), System.Text.Encoding.ASCII.GetBytes(strSplits[3]));

                    // Only queued removals advance the batch slot and the throttle counter.
                    nLocalCount = nLocalCount + 1;
                    m_nBCastSentItems++;
                }

                int iLoopCount;
                iLoopCount = nNoOfItems + 1;
                // Flushes at 20 queued records or after the last key. Empty batches are skipped
                // but still reset nLocalCount.
                if ((nLocalCount >= 20) || (iLoopCount >= nRemaining))
                {
                    if (nLocalCount > 0)
                    {
                        msgCBOTCommodityCntrlBCast.NoOfRecords = nLocalCount;
                        // The length covers the header and fixed fields plus only the NoOfRecords
                        // profile entries in use.
                        msgCBOTCommodityCntrlBCast.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(new tagInfoFeedCBOTCntrlBCastReqMsg())
                                                                               - (50 * Marshal.SizeOf(new tagInfoFeedCBOTProfileReq()))
                                                                               + (msgCBOTCommodityCntrlBCast.NoOfRecords * Marshal.SizeOf(new tagInfoFeedCBOTProfileReq()));
                        byte[] btMessageReqToTerminalProcess = new byte[msgCBOTCommodityCntrlBCast.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(msgCBOTCommodityCntrlBCast, ref btMessageReqToTerminalProcess))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCBOTCommodityDelBCastRequest()", "ConvertHostMsgToNetworkMsg() Failed.", (short)LogType.SHOW_ALL);
                            return (-1);
                        }

                        int nDataLen = 100;
                        // With the connection closed, the removal is not sent, but the local
                        // records deleted above remain deleted.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            //Open Broadcast is enabled, then Send request to terminal process
                            // Send Buffer immediately to subscribe information
                            if (-1 == SendMessageToCommCliInterface(nDataLen, btMessageReqToTerminalProcess, btMessageReqToTerminalProcess.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCBOTCommodityDelBCastRequest()", "SendMessageToCommCliInterface() Failed.", (short)LogType.SHOW_ALL);
                                return (-1);
                            }
                        }
                    }

                    //Initialize again
                    nLocalCount = 0;
                }

                // Pauses 100 ms once 20 records have been sent and the run still has unprocessed
                // items, then starts counting again.
                if ((m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems) && (m_nBCastSentItems >= 20))
                {
                    //Sleep here, otherwise we may miss the REQ_SUCC and ACK which is coming from TP
                    Thread.Sleep(100/*mSec*/);
                    m_nBCastSentItems = 0;
                }
            }

            // 0 when every key was handled without a failure.
            return 0;
        }
    }
}
