/*
 * Batches TP contributor FOREX touchline subscribe and remove requests for spot and forward scrips
 * into fixed-layout messages for the communication layer, and pushes one spot touchline to a UI
 * window. Each batch method checks the user's privilege, updates per-key instance counts in
 * m_objControlBCastMonitor, fills entries up to a batch limit, trims unused array slots from the
 * message length, converts to network form and sends while the connection is open. Shared counters
 * m_nBCastProcessedItems, m_nBCastSentItems and m_nBCastTotalItemsToBeProcess pace sending with
 * 100 ms pauses. The touchline method builds a record from stored scrip details when no touchline
 * is stored, then routes it by window name.
 */
using System;
using System.Collections;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Threading;
using System.Text;
using System.Runtime.InteropServices;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using TickerPlant_GlobalIndices;
using TickerPlant_TPContributors;
using TickerPlant_BFX;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_CMOTSNews;
using TickerPlant_TPContentsNews;

using VelviNor;
using Tickerplant_SpreadSymbol;
using NorviNor;


namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {

        /// <summary>
        /// Walks a list of forward scrip keys, releases one control-broadcast instance per key, and
        /// for keys whose last instance is gone sends them to the communication layer in batches of
        /// up to 20 entries, deleting the locally held forward touchline as it goes. Returns 0 when
        /// done or when the user lacks futures privilege, and -1 on the first failure; batches
        /// already sent and instances already released before that failure stay as they are.
        /// </summary>
        private short ProcessTPContributorFOREXFwdDelBCastRequest(ArrayList f_objITPContributorFWDArrayList, short f_nControlBCastType)
        {
            // A null list is treated as an error and logged, while an empty list simply runs no
            // iterations and returns 0 without sending anything.
            if (f_objITPContributorFWDArrayList == null)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXFwdDelBCastRequest()", "       ProcessTPContributorFOREXFwdDelBCastRequest() Failed.", (short)EnumErrorLogType.ERROR_LOG_ERROR);
                return -1;
            }

            // Without futures privilege on the TP contributor FOREX segment, the request is
            // skipped quietly with a success code, so no instance counts change and nothing is
            // sent.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeType.EXCHANGE_TPCONTRIBUTOR_FOREX, (int)EnumInstrumentType.INSTRUMENT_TYPE_FUTURES) == FALSE)
            {
                return 0;
            }

            // One message object is reused for every batch; its header and entry array are rebuilt
            // each time the entry count has been reset to 0.
            tagInfoFeedTPContributorsFOREXFwdCntrlBCastReqMsg objTPContributorFOREXFwdControlBCastReqMsg = new tagInfoFeedTPContributorsFOREXFwdCntrlBCastReqMsg();
            int nInitI = 0, nJ = 0, nEntryCount = 0;
            int nArrayCount = f_objITPContributorFWDArrayList.Count;

            // nJ rises once per iteration alongside nInitI, so both always hold the same index; nJ
            // is the one used for reading the key and for the end-of-list test.
            for (nInitI = 0; nInitI < nArrayCount; nInitI++)
            {
                string szCompositeKey = f_objITPContributorFWDArrayList[nJ].ToString();
                // Keys are split on '|' into exchange, segment, FT code and composite symbol; this
                // method reads only fields 2 and 3, and a key with fewer than four fields would
                // throw an IndexOutOfRangeException when its delete branch runs.
                string[] szSplitString = szCompositeKey.Split('|');

                // Counted for every key, deleted or not, because the pacing test below compares
                // this against m_nBCastTotalItemsToBeProcess.
                m_nBCastProcessedItems++;

                // A fresh header and a fresh 50-slot array start each batch, so entries from a
                // previously sent batch never leak into the next one.
                if (nEntryCount == 0)
                {
                    objTPContributorFOREXFwdControlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    objTPContributorFOREXFwdControlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = (short)(EnumInstrumentType.INSTRUMENT_TYPE_FUTURES);
                    objTPContributorFOREXFwdControlBCastReqMsg.InfoFeedMsgHeader.SegmentId = (int)(EnumExchangeType.EXCHANGE_TPCONTRIBUTOR_FOREX);
                    objTPContributorFOREXFwdControlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (int)(EnumFORWARDTransactionCode.TP_CONTRIBUTOR_FOREX_FWD_TOUCHLINE_REQUEST);
                    // The array has 50 slots, but the batch is flushed at 20 entries, so at most
                    // the first 20 slots are filled.
                    objTPContributorFOREXFwdControlBCastReqMsg.TPContributorsFOREXFwdProfileReq = new tagInfoFeedTPContributorsFOREXFwdProfileReq[50];
                }

                // For a fixed broadcast, the market watch count drops only when this key is down
                // to its last fixed instance, mirroring the increment made when a new fixed key is
                // added in ProcessTPContributorFOREXSpotCntrlBCast.
                if (f_nControlBCastType == (short)EnumControlBCastType.FIXED_BCAST_CONTROL_TYPE)
                {
                    if (TRUE == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(szCompositeKey))
                    {
                        m_nBCastSentForMarketWatch--;
                    }
                }

                short nDeleteKey = 0;
                // Releases one instance of the key for this control type; nDeleteKey comes back
                // TRUE only when the key has no instances left and should be removed from the
                // feed.
                if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(szCompositeKey, f_nControlBCastType, ref nDeleteKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXFwdDelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", (short)EnumErrorLogType.ERROR_LOG_ERROR);
                    return -1;
                }

                // Keys that still have other instances are counted as processed but not added to
                // the batch, so the feed keeps streaming them for the remaining subscribers.
                if (nDeleteKey == TRUE)
                {
                    // Convert.ToInt32 throws a FormatException if field 2 is not a decimal
                    // integer, for example a key whose third field is 1001 yields FT code 1001.
                    int nFTCode = Convert.ToInt32(szSplitString[2]);

                    byte[] objString = new byte[MAX_COMPOSITE_SYMBOL_LENGTH];
                    objString = System.Text.Encoding.ASCII.GetBytes(szSplitString[3]);

                    // The symbol buffer is zero-filled, so a symbol shorter than
                    // MAX_COMPOSITE_SYMBOL_LENGTH bytes is padded with trailing zeros; one longer
                    // than that makes Buffer.BlockCopy throw.
                    objTPContributorFOREXFwdControlBCastReqMsg.TPContributorsFOREXFwdProfileReq[nEntryCount].CompositeSymbol = new byte[MAX_COMPOSITE_SYMBOL_LENGTH];
                    objTPContributorFOREXFwdControlBCastReqMsg.TPContributorsFOREXFwdProfileReq[nEntryCount].FTCode = nFTCode;
                    Buffer.BlockCopy(objString, 0, objTPContributorFOREXFwdControlBCastReqMsg.TPContributorsFOREXFwdProfileReq[nEntryCount].CompositeSymbol, 0, objString.Length);
                    int nRetCode = -1;
                    // Drops the cached forward touchline for this FT code and symbol so later
                    // lookups no longer find data for a scrip that is no longer subscribed.
                    nRetCode = m_objTPContributorsDataInfo.DeleteTPContributorFWDTouchlineRecord(nFTCode, objString);

                    nEntryCount++;
                    // m_nBCastSentItems counts entries queued since the last pause, across all
                    // batch methods that share it, not entries actually transmitted.
                    m_nBCastSentItems++;
                }

                nJ++;

                // A batch is flushed when it reaches 20 entries or when the last key has been
                // read; with 45 deletable keys this sends 20, 20 and then 5 entries in three
                // messages.
                if (nEntryCount >= 20 || nJ >= nArrayCount)
                {
                    // If the final stretch of keys produced no deletions, nothing is sent, but the
                    // entry count is still reset below.
                    if (nEntryCount > 0)
                    {
                        objTPContributorFOREXFwdControlBCastReqMsg.NumberOfRecords = (short)nEntryCount;
                        // The marshalled struct always carries all 50 entry slots, so the length
                        // subtracts the 50 slot sizes and adds back only the used ones; with 3
                        // entries the length is the full struct size minus 47 entry sizes.
                        objTPContributorFOREXFwdControlBCastReqMsg.InfoFeedMsgHeader.MsgLength =
                            Marshal.SizeOf(new tagInfoFeedTPContributorsFOREXFwdCntrlBCastReqMsg()) -
                            ((50) * Marshal.SizeOf(new tagInfoFeedTPContributorsFOREXFwdProfileReq())) +
                            (objTPContributorFOREXFwdControlBCastReqMsg.NumberOfRecords * Marshal.SizeOf(new tagInfoFeedTPContributorsFOREXFwdProfileReq()));

                        // The network buffer is sized from the trimmed length, which lets the
                        // conversion write only the header, record count and filled entries.
                        byte[] objNetworkMsg = new byte[objTPContributorFOREXFwdControlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                        // Converts header and entries to network byte order into objNetworkMsg; a
                        // failure aborts the whole request with -1 and the current batch is not
                        // sent.
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objTPContributorFOREXFwdControlBCastReqMsg, ref objNetworkMsg))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXFwdDelBCastRequest()", "ConvertHostMsgToNetworkMsg Failed. <SendMessageToCommCliInterface -- 3>", (short)EnumErrorLogType.ERROR_LOG_ERROR);
                            return -1;
                        }
                        int nBCastID = (int)EnumBroadCastID.COMMUNICATION_LAYER_BROADCAST_ID;
                        // Sending happens only while the comm connection reports ENABLE; when it
                        // is closed, the batch is dropped without an error while the instance and
                        // touchline deletions above remain in effect.
                        if (ENABLE == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() &&
                            -1 == SendMessageToCommCliInterface(nBCastID, objNetworkMsg, objNetworkMsg.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXFwdDelBCastRequest:SendMessageToCommCliInterface()", "SendMessageToClientInterface failed <ProcessIntlFOREXFwdDelBCastRequest>", (short)EnumErrorLogType.ERROR_LOG_ERROR);
                            return -1;
                        }
                    }
                    // Resetting here makes the next iteration rebuild the header and entry array,
                    // starting a new batch.
                    nEntryCount = 0;
                }

                // Pauses 100 ms after 20 queued entries while items remain in the overall run;
                // with a total of 60, the 20th queued entry at processed count 20 triggers a
                // pause, while the final item, where processed equals total, never does.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }
            return 0;
        }

        /// <summary>
        /// Fetches the stored scrip details and spot touchline for one FT code and composite
        /// symbol, fills any touchline fields the store lacks from the scrip details, and passes
        /// the result to the given window by matching its name, or to ProcessOtherWindowMessages
        /// when no window is given. Returns 0 on success, when the user lacks cash privilege, or
        /// when the window name matches none of the checks; returns -1 if the scrip is unknown or a
        /// window rejects the message.
        /// </summary>
        private short ProcessTPContributorFOREXSpotTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, byte[] f_btCompositeSymbol)
        {
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeType.EXCHANGE_TPCONTRIBUTOR_FOREX, (int)EnumInstrumentType.INSTRUMENT_TYPE_CASH) == FALSE)
            {
                return 0;
            }
            // nScripTouchlineExist starts at 1 and drops to 0 when no stored touchline is found;
            // isArbitrageCase is set to 1 and not changed in this method.
            short nScripTouchlineExist = 1;
            short isArbitrageCase = 1;

            CTickerPlantTPContributorsFOREXScripInfo objScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
            CLorvaDexTPContributorsFOREXTouchline objTPContributorsFOREXTouchline = new CLorvaDexTPContributorsFOREXTouchline();

            // A scrip that cannot be found in the stored scrip data ends the call with -1 before
            // any window is touched.
            if (-1 == m_objTPContributorsDataInfo.GetTPContributorsSpotScripInfo(f_nFTCode, f_btCompositeSymbol, objScripInfo))
            {
                return -1;
            }

            // When no touchline is stored, a touchline-response record is assembled from the scrip
            // header and details so windows still receive the FT code, symbols and last update
            // time.
            if (-1 == m_objTPContributorsDataInfo.GetTPContributorSpotTouchlineRecord(f_nFTCode, f_btCompositeSymbol, objTPContributorsFOREXTouchline))
            {
                nScripTouchlineExist = 0;
                objTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nSegmentId = objScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                objTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nInstrumentType = objScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                objTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nMsgCode = (int)EnumInfoFeedResponseMessages.INFOFEED_TOUCHLINE_RESPONSE;
                objTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nMsgLength = (int)objScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                objTPContributorsFOREXTouchline.m_nFTCode = objScripInfo.m_objScripDetail.m_nFTCode;
                objTPContributorsFOREXTouchline.m_nLastUpdateTime = objScripInfo.m_objScripDetail.m_nLastUpdateTime;
                Buffer.BlockCopy(objScripInfo.m_objScripDetail.m_btExchangeSymbol, 0, objTPContributorsFOREXTouchline.m_btExchangeSymbol, 0, (int)EnumMessageLength.EXCHANGE_SYMBOL_LENGTH);
                Buffer.BlockCopy(objScripInfo.m_objScripDetail.m_btCompositeSymbol, 0, objTPContributorsFOREXTouchline.m_btCompositeSymbol, 0, (int)EnumMessageLength.COMPOSITE_SYMBOL_LENGTH);
            }

            // Short symbol, unique symbol and description are copied from the scrip details in
            // both cases, whether or not a stored touchline was found.
            Buffer.BlockCopy(objScripInfo.m_objScripDetail.m_btShortSymbol, 0, objTPContributorsFOREXTouchline.m_btShortSymbol, 0, (int)EnumMessageLength.SHORT_SYMBOL_LENGTH);
            Buffer.BlockCopy(objScripInfo.m_objScripDetail.m_btUniqueSymbol, 0, objTPContributorsFOREXTouchline.m_btUniqueSymbol, 0, (int)EnumMessageLength.UNIQUE_SYMBOL_LENGTH);
            Buffer.BlockCopy(objScripInfo.m_objScripDetail.m_btDescription, 0, objTPContributorsFOREXTouchline.m_btDescription, 0, (int)EnumMessageLength.DESCRIPTION_LENGTH);

            // The touchline is passed on as its base CGeneralMessage type, which is the type every
            // window's ProcessMessage takes.
            CGeneralMessage objGeneralMessage = objTPContributorsFOREXTouchline;

            // Each window type is tested with a separate if rather than else-if, so every check
            // whose name string matches runs, and the first ProcessMessage failure returns -1
            // without reaching later checks.
            if (null != f_objGeneralUIWindow)
            {
                if (f_objGeneralUIWindow.GetWindowName() == CfrmArbitrageWatch.GetArbitrageWatchString())
                {
                    CfrmArbitrageWatch objArbitrageWatch = (CfrmArbitrageWatch)f_objGeneralUIWindow;
                    if (-1 == objArbitrageWatch.ProcessMessage(objGeneralMessage, (short)EnumControlBCastType.NORMAL_BCAST_CONTROL_TYPE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXSpotTouchlineScrip()", "  ProcessMessage() for Arbitrage Watch Failed.", (short)EnumErrorLogType.ERROR_LOG_ERROR);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch objMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if (-1 == objMarketWatch.ProcessMessage(objGeneralMessage, (short)EnumControlBCastType.NORMAL_BCAST_CONTROL_TYPE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXSpotTouchlineScrip()", "ProcessMessage() for Market Watch Failed.", (short)EnumErrorLogType.ERROR_LOG_ERROR);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                {
                    CFrmGetQuotes objGetQuote = (CFrmGetQuotes)f_objGeneralUIWindow;
                    if (-1 == objGetQuote.ProcessMessage(objGeneralMessage, (short)EnumControlBCastType.NORMAL_BCAST_CONTROL_TYPE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessIntlFOREXSpotTouchlineScrip()", "ProcessMessage() for Get Quote Failed.", (short)EnumErrorLogType.ERROR_LOG_ERROR);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == FrmForexQuote.GetFOREXQuoteString())
                {
                    FrmForexQuote objGetQuote = (FrmForexQuote)f_objGeneralUIWindow;
                    if (-1 == objGetQuote.ProcessMessage(objGeneralMessage, (short)EnumControlBCastType.NORMAL_BCAST_CONTROL_TYPE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessIntlFOREXSpotTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", (short)EnumErrorLogType.ERROR_LOG_ERROR);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {
                    CFrmSelectChart objNormalChart = (CFrmSelectChart)f_objGeneralUIWindow;
                    if (-1 == objNormalChart.ProcessMessage(objGeneralMessage, (short)EnumControlBCastType.NORMAL_BCAST_CONTROL_TYPE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXSpotTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", (short)EnumErrorLogType.ERROR_LOG_ERROR);
                        return -1;
                    }
                }
                // The forward rate calculator is fed only when nScripTouchlineExist, 1 for a
                // stored touchline and 0 for one built from scrip details, equals SESSION_OPEN.
                if (f_objGeneralUIWindow.GetWindowName() == CFrmFWDRateCalculator.GetFWDCalculatorString() && nScripTouchlineExist == (short)SESSION_OPEN)
                {
                    CCommonFeedDataInfo NCDEXIslamicTouchline = new CCommonFeedDataInfo();
                    NCDEXIslamicTouchline.CopyFrom(objTPContributorsFOREXTouchline);
                    CFrmFWDRateCalculator objspotBCastMessage = (CFrmFWDRateCalculator)f_objGeneralUIWindow;
                    // This calculator's ProcessMessage takes the message alone, without a control
                    // broadcast type.
                    if (-1 == objspotBCastMessage.ProcessMessage(objGeneralMessage))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFwdTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", (short)EnumErrorLogType.ERROR_LOG_ERROR);
                        return -1;
                    }
                }
               
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                {
                    CFrmPerformanceChart objPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
                    if (-1 == objPerformanceChart.ProcessMessage(objGeneralMessage, (short)EnumControlBCastType.NORMAL_BCAST_CONTROL_TYPE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFwdTouchlineScrip", " ProcessMessage() for Performance Chart Failed.", (short)EnumErrorLogType.ERROR_LOG_ERROR);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
                {
                    CFrmCustomIndexChart objCustomIndexChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;
                    if (-1 == objCustomIndexChart.ProcessMessage(objGeneralMessage, (short)EnumControlBCastType.NORMAL_BCAST_CONTROL_TYPE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFwdTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", (short)EnumErrorLogType.ERROR_LOG_ERROR);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == FrmForexQuote.GetFOREXQuoteString())
                {
                    FrmForexQuote objGetQuote = (FrmForexQuote)f_objGeneralUIWindow;
                    if (-1 == objGetQuote.ProcessMessage(objGeneralMessage, (short)EnumControlBCastType.NORMAL_BCAST_CONTROL_TYPE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessIntlFOREXSpotTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", (short)EnumErrorLogType.ERROR_LOG_ERROR);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmSpotRateCalculator.GetSpotRateCalculatorString())
                {
                    CFrmSpotRateCalculator objSpotRateCalculator = (CFrmSpotRateCalculator)f_objGeneralUIWindow;
                    // Like the forward calculator, the spot rate calculator receives the message
                    // without a control broadcast type.
                    if (-1 == objSpotRateCalculator.ProcessMessage(objGeneralMessage))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFwdTouchlineScrip", " ProcessMessage() for Spot Rate Calculator Failed.", (short)EnumErrorLogType.ERROR_LOG_ERROR);
                        return -1;
                    }
                }
               
                if (f_objGeneralUIWindow.GetWindowName() == CFrmParityCalculator.GetParityCalculatorString())
                {
                    CFrmParityCalculator objParityCalculator = (CFrmParityCalculator)f_objGeneralUIWindow;
                    // The parity calculator is also called with the message alone.
                    if (-1 == objParityCalculator.ProcessMessage(objGeneralMessage))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFwdTouchlineScrip()", " ProcessMessage() for Parity Calculator Failed.", (short)EnumErrorLogType.ERROR_LOG_ERROR);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPivotPointCalculator.GetPivotPointCalculatorString())
                {
                    CFrmPivotPointCalculator objPivotPointCalculator = (CFrmPivotPointCalculator)f_objGeneralUIWindow;
                    if (-1 == objPivotPointCalculator.ProcessMessage(objGeneralMessage, (short)EnumControlBCastType.NORMAL_BCAST_CONTROL_TYPE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessIntlFOREXSpotTouchlineScrip", " ProcessMessage() for Pivot Point Calculator Failed.", (short)EnumErrorLogType.ERROR_LOG_ERROR);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmOptionCalculator.GetOptionCalculatorString())
                {
                    CFrmOptionCalculator objOptionCalculator = (CFrmOptionCalculator)f_objGeneralUIWindow;
                    if (-1 == objOptionCalculator.ProcessMessage(objGeneralMessage, (short)EnumControlBCastType.NORMAL_BCAST_CONTROL_TYPE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorSpotTouchlineScrip", " ProcessMessage() for TimeSales Failed.", (short)EnumErrorLogType.ERROR_LOG_ERROR);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmOptionIVandGreek.GetOptionGreekString())
                {
                    CFrmOptionIVandGreek objOptionIVandGreek = (CFrmOptionIVandGreek)f_objGeneralUIWindow;
                    if (-1 == objOptionIVandGreek.ProcessMessage(objGeneralMessage, (short)EnumControlBCastType.NORMAL_BCAST_CONTROL_TYPE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorSpotTouchlineScrip", " ProcessMessage() for TimeSales Failed.", (short)EnumErrorLogType.ERROR_LOG_ERROR);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmOptionIVandGreeksChart.GetOptionGreekChartString())
                {
                    CFrmOptionIVandGreeksChart objGetQuote = (CFrmOptionIVandGreeksChart)f_objGeneralUIWindow;
                    if (-1 == objGetQuote.ProcessMessage(objGeneralMessage, (short)EnumControlBCastType.NORMAL_BCAST_CONTROL_TYPE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorSpotTouchlineScrip", " ProcessMessage() for Option IV Greeks Chart Failed.", (short)EnumErrorLogType.ERROR_LOG_ERROR);
                        return -1;
                    }
                }
                // Because isArbitrageCase stays 1, the tick watch check runs whenever 1 equals
                // TRUE.
                if (isArbitrageCase == TRUE)
                {
                    if (f_objGeneralUIWindow.GetWindowName() == CFrmScripWatch.GetTickWatchString())
                    {
                        CFrmScripWatch objAddScrip = (CFrmScripWatch)f_objGeneralUIWindow;
                        if (-1 == objAddScrip.ProcessMessage(objGeneralMessage, (short)EnumControlBCastType.NORMAL_BCAST_CONTROL_TYPE))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQTouchlineScrip", " ProcessMessage() for Tick Watch Failed.", (short)EnumErrorLogType.ERROR_LOG_ERROR);
                            return -1;
                        }
                    }
                }
            }
            else
            {
                // With no target window, the message goes to ProcessOtherWindowMessages with the
                // normal control type, and its failure is logged and returned as -1.
                if (-1 == ProcessOtherWindowMessages(objGeneralMessage, (short)EnumControlBCastType.NORMAL_BCAST_CONTROL_TYPE))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXSpotTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", (short)EnumErrorLogType.ERROR_LOG_ERROR);
                    return -1;
                }

            }
            // A window whose name matches none of the checks is passed over silently and still
            // gets 0.
            return 0;
        }
        
        /// <summary>
        /// Subscribes a list of spot profile entries: for each, it builds the monitor key, adds one
        /// control-broadcast instance, and puts only keys not already in the instance mapping into
        /// touchline request messages of up to NO_OF_RECORDS_PER_SENT entries. Returns 0 when done
        /// or when the user lacks cash privilege, and -1 on the first key, monitor, conversion or
        /// send failure, leaving earlier batches sent and earlier instances added.
        /// </summary>
        private short ProcessTPContributorFOREXSpotCntrlBCast(ArrayList f_objTPCONTRIBUTORFOREXSpotTouchlineProfileData, short f_nControlBCastType)
        {
            // Counted once per call, before the privilege check, not once per entry as in the
            // delete methods, so pacing here depends on how callers set
            // m_nBCastTotalItemsToBeProcess.
            m_nBCastProcessedItems++;
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeType.EXCHANGE_TPCONTRIBUTOR_FOREX, (int)EnumInstrumentType.INSTRUMENT_TYPE_CASH) == FALSE)
            {
                return 0;
            }

            int nJ = 0, nEntryCount = 0;
            // The list is read without a null check, so a null list throws at Count; an empty list
            // sends nothing and returns 0.
            int nArrayCount = f_objTPCONTRIBUTORFOREXSpotTouchlineProfileData.Count;
            short nIsKeyFoundInInstanceMapping = 0;
            tagInfoFeedTPContributorsFOREXSpotCntrlBCastReqMsg objTPContributorFOREXSpotControlBCastReqMsg = new tagInfoFeedTPContributorsFOREXSpotCntrlBCastReqMsg();
            foreach (var objData in f_objTPCONTRIBUTORFOREXSpotTouchlineProfileData)
            {
                // Every element must be a boxed tagInfoFeedTPContributorsFOREXSpotProfileReq; any
                // other type throws an InvalidCastException here.
                tagInfoFeedTPContributorsFOREXSpotProfileReq objIntlFOREXSpotProfileReq = (tagInfoFeedTPContributorsFOREXSpotProfileReq)objData;

                {
                    if (nEntryCount == 0)
                    {
                        objTPContributorFOREXSpotControlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                        objTPContributorFOREXSpotControlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = (short)(EnumInstrumentType.INSTRUMENT_TYPE_CASH);
                        objTPContributorFOREXSpotControlBCastReqMsg.InfoFeedMsgHeader.SegmentId = (int)(EnumExchangeType.EXCHANGE_TPCONTRIBUTOR_FOREX);
                        objTPContributorFOREXSpotControlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (int)(EnumFORWARDTransactionCode.TP_CONTRIBUTOR_FOREX_TOUCHLINE_REQUEST);
                        // The entry array is sized by NO_OF_RECORDS_PER_SENT, the same limit that
                        // triggers the flush below, so every slot can be filled.
                        objTPContributorFOREXSpotControlBCastReqMsg.TPContributorsFOREXSpotProfileReq = new tagInfoFeedTPContributorsFOREXSpotProfileReq[NO_OF_RECORDS_PER_SENT];
                    }

                    string szScripName = "";//The Below key will contain exchange, segement id, Token value and Scrip symbol
                    // The key is built from the segment, cash instrument type, FT code and
                    // composite symbol, and has to match the keys the delete methods later
                    // release; failure to build it aborts the request.
                    if (-1 == CTPContributorSpotTouchlineDetail.CreateKey((int)EnumExchangeType.EXCHANGE_TPCONTRIBUTOR_FOREX, EnumInstrumentType.INSTRUMENT_TYPE_CASH.GetHashCode(), objIntlFOREXSpotProfileReq.FTCode, objIntlFOREXSpotProfileReq.CompositeSymbol, ref szScripName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcesstpcONTRIBUTORFOREXSpotCntrlBCast()", "CINTL_FOREXSpotTouchlineDetail.CreateKey() Failed.", (short)EnumErrorLogType.ERROR_LOG_ERROR);
                        return -1;
                    }

                    if (f_nControlBCastType == (short)EnumControlBCastType.FIXED_BCAST_CONTROL_TYPE)
                    {
                        // For a fixed broadcast, the market watch count rises only when the key
                        // has no fixed entry yet, so repeated fixed subscriptions of one scrip
                        // count once.
                        if (FALSE == m_objControlBCastMonitor.IsKeyExistForFixedBCast(szScripName.Trim()))
                        {
                            m_nBCastSentForMarketWatch++;
                        }
                    }

                    // Reset before each call so a found flag from the previous entry cannot
                    // suppress this one.
                    nIsKeyFoundInInstanceMapping = 0;
                    if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(szScripName.Trim(), f_nControlBCastType, (short)SESSION_OPEN, ref nIsKeyFoundInInstanceMapping))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcesstpcONTRIBUTORFOREXSpotCntrlBCast()", "CheckAndAddScripInstances() Failed.", (short)EnumErrorLogType.ERROR_LOG_ERROR);
                        return -1;
                    }

                    // Only keys new to the instance mapping are requested; a key already mapped
                    // just gains an instance, since its touchline is already being sent.
                    if (nIsKeyFoundInInstanceMapping == 0)
                    {
                        objTPContributorFOREXSpotControlBCastReqMsg.TPContributorsFOREXSpotProfileReq[nEntryCount].FTCode = objIntlFOREXSpotProfileReq.FTCode;
                        objTPContributorFOREXSpotControlBCastReqMsg.TPContributorsFOREXSpotProfileReq[nEntryCount].CompositeSymbol = new byte[(int)EnumMessageLength.COMPOSITE_SYMBOL_LENGTH];
                        // The symbol is copied into a zero-filled COMPOSITE_SYMBOL_LENGTH buffer;
                        // a longer incoming symbol makes Buffer.BlockCopy throw.
                        Buffer.BlockCopy(objIntlFOREXSpotProfileReq.CompositeSymbol, 0, objTPContributorFOREXSpotControlBCastReqMsg.TPContributorsFOREXSpotProfileReq[nEntryCount].CompositeSymbol, 0, objIntlFOREXSpotProfileReq.CompositeSymbol.Length);
                        nEntryCount++;
                        m_nBCastSentItems++;
                    }

                    nJ++;

                    // Flushes at NO_OF_RECORDS_PER_SENT entries or at the last element; nJ counts
                    // elements seen, so the final partial batch is sent when the loop reaches the
                    // end.
                    if (nEntryCount >= NO_OF_RECORDS_PER_SENT ||
                       nJ >= nArrayCount)
                    {
                        if (nEntryCount > 0)
                        {
                            objTPContributorFOREXSpotControlBCastReqMsg.NumberOfRecords = (short)nEntryCount;
                            // Same trimming as the delete methods, but the unused slot count is
                            // NO_OF_RECORDS_PER_SENT minus the filled entries, matching the array
                            // size chosen above.
                            objTPContributorFOREXSpotControlBCastReqMsg.InfoFeedMsgHeader.MsgLength =
                                Marshal.SizeOf(new tagInfoFeedTPContributorsFOREXSpotCntrlBCastReqMsg()) - ((NO_OF_RECORDS_PER_SENT) * Marshal.SizeOf(new tagInfoFeedTPContributorsFOREXSpotProfileReq())) +
                                (objTPContributorFOREXSpotControlBCastReqMsg.NumberOfRecords * Marshal.SizeOf(new tagInfoFeedTPContributorsFOREXSpotProfileReq()));

                            byte[] objNetworkMsg = new byte[objTPContributorFOREXSpotControlBCastReqMsg.InfoFeedMsgHeader.MsgLength];


                            if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objTPContributorFOREXSpotControlBCastReqMsg, ref objNetworkMsg))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcesstpcONTRIBUTORFOREXSpotCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", (short)EnumErrorLogType.ERROR_LOG_ERROR);
                                return -1;
                            }
                            int nBCastID = (int)EnumBroadCastID.COMMUNICATION_LAYER_BROADCAST_ID;
                            // As in the delete methods, a closed connection means the batch is
                            // skipped without error while the instances stay added.
                            if (ENABLE == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() &&
                                    -1 == SendMessageToCommCliInterface(nBCastID, objNetworkMsg, objNetworkMsg.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcesstpcONTRIBUTORFOREXSpotCntrlBCast()", "SendMessageToCommCliInterface() Failed.", (short)EnumErrorLogType.ERROR_LOG_ERROR);
                                return -1;
                            }

                        }
                        nEntryCount = 0;
                    }

                    // Uses the same shared counters as the delete methods, so entries queued by
                    // any of them add toward the 20 that trigger the 100 ms pause.
                    if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                    {
                        Thread.Sleep(100);
                        m_nBCastSentItems = 0;
                    }

                }
            }
            return 0;
        }

        /// <summary>
        /// Spot counterpart of ProcessTPContributorFOREXFwdDelBCastRequest: releases one instance
        /// per key and sends keys with no instances left as touchline remove requests in batches of
        /// up to 20, also deleting the cached spot touchline and the additional info for each
        /// removed key. Returns 0 when done or when the user lacks cash privilege, and -1 on a null
        /// list or the first failure.
        /// </summary>
        private short ProcessTPContributorFOREXSpotDelBCastRequest(ArrayList f_objTPContributorSpotFOREXArrayList, short f_nControlBCastType)
        {
            if (f_objTPContributorSpotFOREXArrayList == null)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXSpotDelBCastRequest()", "ArrayList Evaluation Failed.", (short)EnumErrorLogType.ERROR_LOG_ERROR);
                return -1;
            }

            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeType.EXCHANGE_TPCONTRIBUTOR_FOREX, (int)EnumInstrumentType.INSTRUMENT_TYPE_CASH) == FALSE)
            {
                return 0;
            }


            int nInitI = 0, nJ = 0, nEntryCount = 0;
            int nArrayCount = f_objTPContributorSpotFOREXArrayList.Count;
            tagInfoFeedTPContributorsFOREXSpotCntrlBCastReqMsg objTPContributorSpotFOREXControlBCastReqMsg = new tagInfoFeedTPContributorsFOREXSpotCntrlBCastReqMsg();
            
            for (nInitI = 0; nInitI < nArrayCount; nInitI++)
            {
                // Each key is read as exchange|segment|FT code|composite symbol; unlike the
                // forward method, all four fields are used when the key is removed.
                string szCompositeKey = f_objTPContributorSpotFOREXArrayList[nJ].ToString();
                string[] szSplitString = szCompositeKey.Split('|');

                m_nBCastProcessedItems++;

                if (nEntryCount == 0)
                {
                    objTPContributorSpotFOREXControlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    objTPContributorSpotFOREXControlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = (short)(EnumInstrumentType.INSTRUMENT_TYPE_CASH);
                    objTPContributorSpotFOREXControlBCastReqMsg.InfoFeedMsgHeader.SegmentId = (int)(EnumExchangeType.EXCHANGE_TPCONTRIBUTOR_FOREX);
                    // Spot batches carry the touchline remove transaction code with the cash
                    // instrument type.
                    objTPContributorSpotFOREXControlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (int)(EnumFORWARDTransactionCode.TP_CONTRIBUTOR_FOREX_TOUCHLINE_REMOVE_REQUEST);
                    objTPContributorSpotFOREXControlBCastReqMsg.TPContributorsFOREXSpotProfileReq = new tagInfoFeedTPContributorsFOREXSpotProfileReq[50];
                }

                if (f_nControlBCastType == (short)EnumControlBCastType.FIXED_BCAST_CONTROL_TYPE)
                {
                    // Decrements the market watch count only when this is the last fixed instance
                    // of the key, balancing the increment in
                    // ProcessTPContributorFOREXSpotCntrlBCast.
                    if (TRUE == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(szCompositeKey))
                    {
                        m_nBCastSentForMarketWatch--;
                    }
                }

                short nDeleteKey = 0;
                if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(szCompositeKey, f_nControlBCastType, ref nDeleteKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXSpotDelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", (short)EnumErrorLogType.ERROR_LOG_ERROR);
                    return -1;
                }

                if (nDeleteKey == TRUE)
                {
                    // Fields 0 and 1 are parsed only for the additional-info deletion; a
                    // non-numeric value throws a FormatException before the entry is added.
                    int nExchangeID = Convert.ToInt32(szSplitString[0]);
                    int nSegmentID = Convert.ToInt32(szSplitString[1]);

                    int nFtCode = Convert.ToInt32(szSplitString[2]);

                    // The symbol bytes are taken as ASCII, so any non-ASCII character becomes a
                    // '?' byte and will not match a stored symbol that differs.
                    byte[] objString = System.Text.Encoding.ASCII.GetBytes(szSplitString[3]);

                    objTPContributorSpotFOREXControlBCastReqMsg.TPContributorsFOREXSpotProfileReq[nEntryCount].FTCode = nFtCode;
                    objTPContributorSpotFOREXControlBCastReqMsg.TPContributorsFOREXSpotProfileReq[nEntryCount].CompositeSymbol = new byte[MAX_COMPOSITE_SYMBOL_LENGTH];
                    Buffer.BlockCopy(objString, 0, objTPContributorSpotFOREXControlBCastReqMsg.TPContributorsFOREXSpotProfileReq[nEntryCount].CompositeSymbol, 0, objString.Length);
                    int nRetCode = -1;
                    // Both the cached spot touchline and the additional info keyed by exchange,
                    // segment, FT code and symbol are removed before the entry is counted.
                    nRetCode = m_objTPContributorsDataInfo.DeleteTPContributorSpotTouchlineRecord(nFtCode, objString);

                    nRetCode = m_objTPContributorsDataInfo.DeleteTPContributorSpotAdditionalInfo(nExchangeID, nSegmentID, nFtCode, objString);
                    nEntryCount++;
                    m_nBCastSentItems++;
                }

                nJ++;

                // Flushes every 20 entries or at the end of the list, like the forward method,
                // leaving slots 20 to 49 of the 50-slot array unused.
                if (nEntryCount >= 20 || nJ >= nArrayCount)
                {
                    if (nEntryCount > 0)
                    {
                        objTPContributorSpotFOREXControlBCastReqMsg.NumberOfRecords = (short)nEntryCount;
                        // With 5 entries, the length is the full marshalled size minus 45 spot
                        // entry sizes.
                        objTPContributorSpotFOREXControlBCastReqMsg.InfoFeedMsgHeader.MsgLength =
                            Marshal.SizeOf(new tagInfoFeedTPContributorsFOREXSpotCntrlBCastReqMsg()) -
                            ((50) * Marshal.SizeOf(new tagInfoFeedTPContributorsFOREXSpotProfileReq())) +
                            (objTPContributorSpotFOREXControlBCastReqMsg.NumberOfRecords * Marshal.SizeOf(new tagInfoFeedTPContributorsFOREXSpotProfileReq()));

                        byte[] objNetworkMsg = new byte[objTPContributorSpotFOREXControlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objTPContributorSpotFOREXControlBCastReqMsg, ref objNetworkMsg))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXSpotDelBCastRequest()", "ConvertHostMsgToNetworkMsg() Failed.", (short)EnumErrorLogType.ERROR_LOG_ERROR);
                            return -1;
                        }
                        int nBCastID = (int)EnumBroadCastID.COMMUNICATION_LAYER_BROADCAST_ID;
                        // A batch is sent only while the connection reports ENABLE; otherwise the
                        // removals are applied locally but no remove request goes out.
                        if (ENABLE == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() &&
                            -1 == SendMessageToCommCliInterface(nBCastID, objNetworkMsg, objNetworkMsg.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXSpotDelBCastRequest()", "SendMessageToCommCliInterface() Failed.", (short)EnumErrorLogType.ERROR_LOG_ERROR);
                            return -1;
                        }
                    }
                    nEntryCount = 0;
                }

                // Pauses 100 ms after 20 queued entries while the shared processed count is below
                // the total, then restarts the sent count from 0.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }

            // Reached after the last key, once any final partial batch has been sent or skipped.
            return 0;
        }

    }
}
