/*
 * Builds and sends control-broadcast requests that start or stop market-data feeds for
 * money-market and Tullett FOREX forward and spot scrips, and pushes one forward touchline into
 * the terminal's windows. The three batch methods share one pattern: check the user's privilege,
 * walk the input list, update the control-broadcast monitor per item, and pack only the items it
 * flags into a fixed 50-slot request. A batch goes out once it holds 20 records or the list ends.
 * Each outgoing batch is converted to network form and sent on queue 100 only while the CommCli
 * connection reports open. The shared counters m_nBCastProcessedItems, m_nBCastSentItems and
 * m_nBCastSentForMarketWatch carry progress across calls, so a pause of 100 ms every 20 sent items
 * spreads out a larger broadcast run.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Threading;
using System.Management;
using System.Text;
using System.Runtime.InteropServices;

using Microsoft.Win32;

using TickerPlant_UI;
using TickerPlant_Common;

using TickerPlant_BFX;

using VelviNor;
using TickerPlant_CME;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_INTL_FOREX;
using TickerPlant_Insurance;
using TickerPlant_LME;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_NMCE;
using TickerPlant_NSE;
using NorviNor;
using TickerPlant_AgriWatch;
using TickerPlant_CBOT;
using TickerPlant_COMEX;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_FBIL;
using TickerPlant_GBOT;
using TickerPlant_GeneralFeed;
using TickerPlant_GlobalIndices;
using TickerPlant_ICE;
using TickerPlant_LIFFE;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_NCX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_SGX;
using TickerPlant_SMX;
using TickerPlant_TPContributors;
using TickerPlant_Tullett;
using SelveLor;

using TickerPlant_BURSAMALAYSIA;
using TickerPlant_DGCX;

using TickerPlant_FIMMDA;
using Tickerplant_SpreadSymbol;
using TickerPlant_ACE;
using TickerPlant_CSE;
using TickerPlant_BSE;
using TickerPlant_USE;
using TickerPlant_DCE;
using TickerPlant_ECOIND;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using DalvaRix;


namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		#region Delete BroadCast

        /// <summary>
        /// Purpose : funtion for to call ProcessMoneyMarketDelBCastRequest to Sending Del Broadcast request
        /// </summary>
        private short ProcessMoneyMarketDelBCastRequest(ArrayList f_objMoneyMarketArrayList,
         Int16 f_nControlBCastType)
        {

            // A null list is logged and reported as -1; an empty list falls through, sends nothing
            // and returns 0.
            if (null == f_objMoneyMarketArrayList)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMoneyMarketDelBCastRequest()",
                "       ProcessMoneyMarketDelBCastRequest() Failed.", 1);
                return -1;
            }

            // Without the privilege for segment 30, instrument 1 (the same values written into the
            // header below), the method quietly returns 0 and touches no counters.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(30, 1) == 0)
            {
                return 0;
            }

            tagInfoFeedMoneyMarketsCntrlBCastReqMsg tagInfoFeedCntrlBCastMsg;

            // One message struct is reused for every batch; its header and record array are
            // rebuilt whenever the batch count drops back to zero.
            tagInfoFeedCntrlBCastMsg = new tagInfoFeedMoneyMarketsCntrlBCastReqMsg();



            int ctrCount = 0;

            int MoneyMarketsProfileReqCount = 0;
            int nMoneyMarketArraylistCounter = 0;

            // The count is read once, so the loop walks exactly the items present at entry;
            // ctrCount and nMoneyMarketArraylistCounter both advance by one per pass and always
            // point at the same item.
            int nMoneyMarketArraylCount = f_objMoneyMarketArrayList.Count;
            MoneyMarketsProfileReqCount = 0;

            for (ctrCount = 0; ctrCount < nMoneyMarketArraylCount; ctrCount++)
            {
                // Each item is a '|'-delimited key string; for example "x|y|501|ABC" gives
                // tokenData[2] = "501" and tokenData[3] = "ABC", which are used below once the
                // item is cleared for deletion.
                string strMoneyMarketInfo = f_objMoneyMarketArrayList[nMoneyMarketArraylistCounter].ToString();
                char[] delimiters = { '|' };
                string[] tokenData = strMoneyMarketInfo.Split(delimiters);

                // Counted as processed whether or not it ends up in a request; the throttle check
                // at the end of the loop compares this against the run total.
                m_nBCastProcessedItems++;

                if (MoneyMarketsProfileReqCount == 0)
                {
                    // A new header is built at the start of every batch, so MsgLength from the
                    // previous batch never carries over.
                    tagInfoFeedCntrlBCastMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    tagInfoFeedCntrlBCastMsg.InfoFeedMsgHeader.InstrumentType = 1;
                    tagInfoFeedCntrlBCastMsg.InfoFeedMsgHeader.SegmentId = 30;
                    tagInfoFeedCntrlBCastMsg.InfoFeedMsgHeader.MsgCode = 10069;
                    // The array has 50 slots, but the flush check below sends a batch at 20
                    // records, so at most 20 are filled per message.
                    tagInfoFeedCntrlBCastMsg.MoneyMarketsProfileReq = new tagInfoFeedMoneyMarketsProfileReq[50];
                }


                // For fixed broadcast (type 1), the market-watch count drops only when this is the
                // last instance of the scrip. The check runs before CheckAndDeleteScripInstances,
                // so it sees the instances as they stand before this delete.
                if (f_nControlBCastType == 1 &&
                    1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strMoneyMarketInfo))
                {
                    m_nBCastSentForMarketWatch--;
                }


                Int16 nDelFlag = 0;

                // A monitor failure aborts the whole call with -1; batches already sent stay sent
                // and the shared counters are not rolled back.
                if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strMoneyMarketInfo, f_nControlBCastType, ref nDelFlag))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMoneyMarketDelBCastRequest()",
                    " CheckAndDeleteScripInstances() Failed.", 1);

                    return -1;
                }

                // Only items the monitor flags with 1 go into the stop request; the rest are
                // counted as processed but produce no record.
                if (nDelFlag == 1)
                {
                    // Convert.ToInt32 throws FormatException on a non-numeric field, and a string
                    // with fewer than four fields throws IndexOutOfRangeException.
                    int FTCode = Convert.ToInt32(tokenData[2]);
                    byte[] ExchangeSymbol = Encoding.ASCII.GetBytes(tokenData[3]);

                    // The symbol is copied into a fresh zero-filled 21-byte buffer, so "ABC"
                    // becomes 3 bytes followed by 18 zeros; a symbol longer than 21 ASCII bytes
                    // would make BlockCopy throw.
                    tagInfoFeedCntrlBCastMsg.MoneyMarketsProfileReq[MoneyMarketsProfileReqCount].ExchangeSymbol = new byte[21];
                    tagInfoFeedCntrlBCastMsg.MoneyMarketsProfileReq[MoneyMarketsProfileReqCount].FTCode = FTCode;
                    Buffer.BlockCopy(ExchangeSymbol, 0, tagInfoFeedCntrlBCastMsg.MoneyMarketsProfileReq[MoneyMarketsProfileReqCount].ExchangeSymbol, 0, ExchangeSymbol.Length);

                    // The local touchline record is removed as soon as the item is packed, before
                    // the batch is actually sent.
                    m_objMoneyMarketDataInfo.DeleteMoneyMarketTouchlineRecord(FTCode, ExchangeSymbol);

                    MoneyMarketsProfileReqCount++;
                    m_nBCastSentItems++;
                }

                nMoneyMarketArraylistCounter++;
                // Flush on 20 packed records or at the end of the list. With 45 items all flagged
                // for deletion, batches of 20, 20 and 5 are sent after items 20, 40 and 45.
                if (MoneyMarketsProfileReqCount >= 20 || nMoneyMarketArraylistCounter >= nMoneyMarketArraylCount)
                {
                    // A batch where no item was flagged is not sent, but the count is still reset
                    // below.
                    if (MoneyMarketsProfileReqCount > 0)
                    {
                        tagInfoFeedCntrlBCastMsg.NoOfRecords = MoneyMarketsProfileReqCount;
                        // The struct is sized for 50 records, so the unused slots are subtracted:
                        // full size minus 50 record sizes plus NoOfRecords record sizes. With 5
                        // records the length is the header part plus 5 record sizes.
                        tagInfoFeedCntrlBCastMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(typeof(tagInfoFeedMoneyMarketsCntrlBCastReqMsg)) -
                                                                        50 * Marshal.SizeOf(typeof(tagInfoFeedMoneyMarketsProfileReq)) +
                                                                        tagInfoFeedCntrlBCastMsg.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedMoneyMarketsProfileReq));

                        // The buffer is exactly the trimmed length, so the conversion writes only
                        // the header and the used records.
                        byte[] CntrlBCastMessage = new byte[tagInfoFeedCntrlBCastMsg.InfoFeedMsgHeader.MsgLength];

                        // ConvertHostMsgToNetworkMsg fills the byte buffer from the struct; a -1
                        // result aborts the call.
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(tagInfoFeedCntrlBCastMsg, ref CntrlBCastMessage))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMoneyMarketDelBCastRequest()",
                                "ConvertHostMsgToNetworkMsg Failed. <SendMessageToCommCliInterface -- 3>", 1);

                            return -1;
                        }

                        //Sending MoneyMarket ScripWise Delete Control BCast request to CommCli Interface
                        int nTerminalQId = 100;
                        // When the connection is not open, the send is skipped without error: the
                        // batch is dropped, the loop goes on and the method can still return 0.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() &&
                            -1 == SendMessageToCommCliInterface(nTerminalQId, CntrlBCastMessage, CntrlBCastMessage.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMoneyMarketDelBCastRequest:SendMessageToCommCliInterface()",
                                "SendMessageToClientInterface failed <ProcessMCXDelBCastRequest>", 1);


                            return -1;
                        }
                    }
                    // Resetting to zero makes the next item rebuild the header and record array
                    // for a new batch.
                    MoneyMarketsProfileReqCount = 0;
                }

                // Once 20 items have been sent and more of the overall run remains, the thread
                // sleeps 100 ms and the sent count restarts. No pause follows the final item of
                // the run.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    System.Threading.Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }


            }
            // 0 means every batch was either sent, skipped as empty, or skipped because the
            // connection was closed.
            return 0;
        }
        #endregion


        #region Tullett Related Functions


        #region  Touchline Scrip

        /// <summary>
        /// Returns 0 on success, when the user lacks the segment-41 forward privilege, or when the
        /// window matches none of the names below, and -1 on any lookup or window failure.
        /// </summary>
        public short ProcessTullettFOREXFwdTouchLineScrip(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41, 1) == 0)
            {
                return 0;
            }

            // The touchline object starts empty; it is either filled from the stored touchline
            // record or, failing that, seeded from the scrip info.
            CTickerPlantTullettFOREXTouchline ObjTulletTouchlineFOREXFwd = new CTickerPlantTullettFOREXTouchline();
            CTickerPlantTullettScripInfo ObjScripInfoFOREXFwd = new CTickerPlantTullettScripInfo();
            // Scrip info is required: without it the static fields copied below would be missing,
            // so the method logs and returns -1.
            if (-1 == m_objTullettDataInfo.GetTulletFOREXFwdScripInfo(f_nFTCode, f_btExchangeSymbol, ref ObjScripInfoFOREXFwd))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTulletFOREXFwdTouchLineScrip()",
                    " GetTulletFOREXFwdScripInfo() Failed.", 1);

                return -1;
            }

            // A -1 here means no usable stored touchline, so the header and identity fields are
            // taken from the scrip info instead.
            if (-1 == m_objTullettDataInfo.GetTulletFOREXFwdTouchlineRecord(f_nFTCode, f_btExchangeSymbol, ObjTulletTouchlineFOREXFwd))
            {

                ObjTulletTouchlineFOREXFwd.m_objTickerPlantMsgHeader.m_nSegmentId = ObjScripInfoFOREXFwd.m_objTickerPlantMsgHeader.m_nSegmentId;
                ObjTulletTouchlineFOREXFwd.m_objTickerPlantMsgHeader.m_nInstrumentType = ObjScripInfoFOREXFwd.m_objTickerPlantMsgHeader.m_nInstrumentType;
                // The message code is forced to 1 for this seeded record, while segment,
                // instrument and length come from the scrip-info header.
                ObjTulletTouchlineFOREXFwd.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
                ObjTulletTouchlineFOREXFwd.m_objTickerPlantMsgHeader.m_nMsgLength = ObjScripInfoFOREXFwd.m_objTickerPlantMsgHeader.m_nMsgLength;

                ObjTulletTouchlineFOREXFwd.m_nFTCode = ObjScripInfoFOREXFwd.m_objTickerPlantTullettScripDetail.m_nFTCode;
                // Symbol and exchange symbol are copied as fixed 21-byte fields, which needs both
                // source and target arrays to be at least that long.
                Buffer.BlockCopy(ObjScripInfoFOREXFwd.m_objTickerPlantTullettScripDetail.m_btSymbol, 0, ObjTulletTouchlineFOREXFwd.m_btSymbol, 0, 21);
                Buffer.BlockCopy(ObjScripInfoFOREXFwd.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol, 0, ObjTulletTouchlineFOREXFwd.m_btExchangeSymbol, 0, 21);
            }

            // The description, ISIN, coupon, dates and tenor are always taken from the scrip info,
            // whichever branch built the touchline. The description is a fixed 101-byte copy; the
            // others use 21 bytes.
            Buffer.BlockCopy(ObjScripInfoFOREXFwd.m_objTickerPlantTullettScripDetail.m_btLongDescription, 0, ObjTulletTouchlineFOREXFwd.m_btDescription, 0, 101);
            Buffer.BlockCopy(ObjScripInfoFOREXFwd.m_objTickerPlantTullettScripDetail.m_btISIN, 0, ObjTulletTouchlineFOREXFwd.m_btISIN, 0, 21);

            ObjTulletTouchlineFOREXFwd.m_nCouponRate = ObjScripInfoFOREXFwd.m_objTickerPlantTullettScripDetail.m_nCouponRate;
            ObjTulletTouchlineFOREXFwd.m_nListingDate = ObjScripInfoFOREXFwd.m_objTickerPlantTullettScripDetail.m_nListingDate;
            ObjTulletTouchlineFOREXFwd.m_nMaturityDate = ObjScripInfoFOREXFwd.m_objTickerPlantTullettScripDetail.m_nMaturityDate;

            Buffer.BlockCopy(ObjScripInfoFOREXFwd.m_objTickerPlantTullettScripDetail.m_btTenor, 0, ObjTulletTouchlineFOREXFwd.m_btTenor, 0, 21);


            // The touchline is passed as its CGeneralMessage base, so every window receives the
            // same object.
            CGeneralMessage MessageData = ObjTulletTouchlineFOREXFwd;


            //Sending information to other windows
            if (null != f_objGeneralUIWindow)
            {
                // Each check is a separate if on the window name, so only the branch whose name
                // matches does any work. The cast after each match relies on that window name
                // belonging to that form type.
                if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
                {
                    CFrmMarketDepth objMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
                    if (-1 == objMarketDepth.ProcessMessage(MessageData, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTulletFOREXFwdTouchLineScrip()",
                            "ProcessMessage() for Market Depth Failed.", 1);

                        return -1;
                    }
                }

                // Market watch, get quote and the chart windows below follow the same steps: cast,
                // ProcessMessage with a second argument of 0, and -1 on failure.
                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch objMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if (-1 == objMarketWatch.ProcessMessage(MessageData, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTulletFOREXFwdTouchLineScrip()",
                            "ProcessMessage() for Market Watch Failed.", 1);

                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                {
                    CFrmGetQuotes objGetQuotes = (CFrmGetQuotes)f_objGeneralUIWindow;
                    if (-1 == objGetQuotes.ProcessMessage(MessageData, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTulletFOREXFwdTouchLineScrip()",
                            "ProcessMessage() for Get Quote Failed.", 1);

                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {
                    CFrmSelectChart objSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;
                    if (-1 == objSelectChart.ProcessMessage(MessageData, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTulletFOREXFwdTouchLineScrip()",
                            " ProcessMessage() for Normal Chart Failed.", 1);

                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                {
                    CFrmPerformanceChart objSelectChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
                    if (-1 == objSelectChart.ProcessMessage(MessageData, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTulletFOREXFwdTouchLineScrip",
                            " ProcessMessage() for Performance Chart Failed.", 1);

                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
                {
                    CFrmCustomIndexChart objSelectChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;
                    if (-1 == objSelectChart.ProcessMessage(MessageData, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTulletFOREXFwdTouchLineScrip",
                            " ProcessMessage() for Custom Index Chart Failed.", 1);

                        return -1;
                    }
                }

                //TulletFOREX Forward
                if (f_objGeneralUIWindow.GetWindowName() == CFrmFWDRateCalculator.GetFWDCalculatorString())
                {
                    CCommonFeedDataInfo ObjCommonFeedInfo = new CCommonFeedDataInfo();
                    // ObjCommonFeedInfo is filled from the touchline here; the calculator call
                    // below is passed MessageData.
                    ObjCommonFeedInfo.CopyFrom(ObjTulletTouchlineFOREXFwd);


                    CFrmFWDRateCalculator objSelectChart = (CFrmFWDRateCalculator)f_objGeneralUIWindow;
                    if (-1 == objSelectChart.ProcessMessage(MessageData))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessIntlFOREXFwdTouchlineScrip()",
                            " ProcessMessage() for Normal Chart Failed.", 1);

                        return -1;
                    }
                }
            }
            else
            {
                // With no target window, the touchline goes through ProcessOtherWindowMessages
                // instead.
                if (-1 == ProcessOtherWindowMessages(MessageData, 0))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTulletFOREXFwdTouchLineScrip()",
                        "ProcessOtherWindowMessages() Failed.", 1);

                    return -1;
                }
            }
            return 0;
        }

        #endregion

        #region Control BCast

        /// <summary>
        /// Purpose : funtion for to call TullettFOREX Fwd ProcessTulletFOREXFwdCntrlBCast to Sending ctrl Broadcast request
        /// </summary>
        public short ProcessTullettFOREXFwdCntrlBCast(ArrayList f_objTulletFOREXFwdArraylist, Int16 f_nControlBCastType)
        {
            // Starts feeds for segment 41, instrument 1, matching the header below; without that
            // privilege the call returns 0 and changes nothing. Unlike the delete methods, a null
            // list is not checked and fails when Count is read.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41, 1) == 0)
            {
                return 0;
            }


            // TulleretFOREXFwdsProfileReqCount is the number of records in the current batch;
            // TulleretFOREXFwdsProfileReqCounter is the number of items walked so far and triggers
            // the final flush.
            int TulleretFOREXFwdsProfileReqCount = 0;

            int TulleretFOREXFwdsProfileReqCounter = 0;

            int nTulleretFOREXFwdsArraylCount = f_objTulletFOREXFwdArraylist.Count;
            TulleretFOREXFwdsProfileReqCount = 0;



            tagInfoFeedTullettFOREXFwdCntrlBCastReqMsg tagInfoFeedCntrlBCastMsg;

            tagInfoFeedCntrlBCastMsg = new tagInfoFeedTullettFOREXFwdCntrlBCastReqMsg();


            foreach (object objProfileReq in f_objTulletFOREXFwdArraylist)
            {
                m_nBCastProcessedItems++;
                // Items must already be tagInfoFeedTullettFOREXFwdProfileReq structs; any other
                // type throws InvalidCastException here.
                tagInfoFeedTullettFOREXFwdProfileReq objPrifileReq = (tagInfoFeedTullettFOREXFwdProfileReq)objProfileReq;

                if (TulleretFOREXFwdsProfileReqCount == 0)
                {
                    // The header is rebuilt for each batch with message code 10108; each new batch
                    // also gets a fresh 50-slot record array.
                    tagInfoFeedCntrlBCastMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    tagInfoFeedCntrlBCastMsg.InfoFeedMsgHeader.InstrumentType = 1;
                    tagInfoFeedCntrlBCastMsg.InfoFeedMsgHeader.SegmentId = 41;
                    tagInfoFeedCntrlBCastMsg.InfoFeedMsgHeader.MsgCode = 10108;
                    tagInfoFeedCntrlBCastMsg.InfoFeedTullettFOREXFwdProfileReq = new tagInfoFeedTullettFOREXFwdProfileReq[50];
                }

                string strTemp = "";
                // CreateKey builds the key the monitor tracks from segment 41, instrument 1,
                // FTCode and symbol; a failure aborts with -1. The key is trimmed before every
                // monitor call, so both calls see the same string.
                if (-1 == CTulletFOREXFwdTouchlineDetail.CreateKey(41,
                    1, (int)objPrifileReq.FTCode, objPrifileReq.ExchangeSymbol, ref strTemp))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTulletFOREXFwdCntrlBCast()",
                        "CTulletFOREXFwdTouchlineDetail.CreateKey() Failed.", 1);

                    return -1;
                }

                // For fixed broadcast (type 1), a key not yet known to the monitor raises the
                // market-watch count. This runs before CheckAndAddScripInstances, so it sees the
                // state before this add.
                if (f_nControlBCastType == 1 &&
                    m_objControlBCastMonitor.IsKeyExistForFixedBCast(strTemp.Trim()) == 0)
                {
                    m_nBCastSentForMarketWatch++;
                }

                Int16 nAddFlag = 0;

                // The monitor records this instance and reports through nAddFlag whether the scrip
                // must be requested from the feed.
                if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strTemp.Trim(), f_nControlBCastType, 1, ref nAddFlag))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTulletFOREXFwdCntrlBCast()",
                        "CheckAndAddScripInstances() Failed.", 1);

                    return -1;
                }

                // Only items flagged 0 are packed, so a scrip the monitor reports with any other
                // flag adds no record.
                if (nAddFlag == 0)
                {
                    tagInfoFeedCntrlBCastMsg.InfoFeedTullettFOREXFwdProfileReq[TulleretFOREXFwdsProfileReqCount].ExchangeSymbol = new byte[21];
                    tagInfoFeedCntrlBCastMsg.InfoFeedTullettFOREXFwdProfileReq[TulleretFOREXFwdsProfileReqCount].FTCode = objPrifileReq.FTCode;
                    // The caller's symbol is copied into a zero-filled 21-byte buffer; a longer
                    // source array would make BlockCopy throw.
                    Buffer.BlockCopy(objPrifileReq.ExchangeSymbol, 0, tagInfoFeedCntrlBCastMsg.InfoFeedTullettFOREXFwdProfileReq[TulleretFOREXFwdsProfileReqCount].ExchangeSymbol, 0, objPrifileReq.ExchangeSymbol.Length);

                    TulleretFOREXFwdsProfileReqCount++;
                    m_nBCastSentItems++;
                }

                TulleretFOREXFwdsProfileReqCounter++;
                // Same flush rule as the delete path: send every 20 packed records and once more
                // at the end of the list. With 3 items where only the first two are packed, one
                // batch of 2 goes out after the third item.
                if (TulleretFOREXFwdsProfileReqCount >= 20 || TulleretFOREXFwdsProfileReqCounter >= nTulleretFOREXFwdsArraylCount)
                {
                    if (TulleretFOREXFwdsProfileReqCount > 0)
                    {
                        tagInfoFeedCntrlBCastMsg.NoOfRecords = TulleretFOREXFwdsProfileReqCount;
                        // The length drops the 30 unused slots of the 50 when 20 are filled, and
                        // 48 when 2 are.
                        tagInfoFeedCntrlBCastMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(typeof(tagInfoFeedTullettFOREXFwdCntrlBCastReqMsg)) -
                                                                            50 * Marshal.SizeOf(typeof(tagInfoFeedTullettFOREXFwdProfileReq)) +
                                                                            tagInfoFeedCntrlBCastMsg.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedTullettFOREXFwdProfileReq));

                        byte[] CntrlBCastMessage = new byte[tagInfoFeedCntrlBCastMsg.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(tagInfoFeedCntrlBCastMsg, ref CntrlBCastMessage))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTulletFOREXFwdCntrlBCast()",
                                "ConvertHostMsgToNetworkMsg() Failed.", 1);

                            return -1;
                        }

                        //Sending TulletFOREXFround ScripWise  Control BCast request to CommCli Interface
                        int nTerminalQId = 100;
                        // The send happens only while the connection reports open; otherwise the
                        // batch is dropped and the loop continues.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() &&
                            -1 == SendMessageToCommCliInterface(nTerminalQId, CntrlBCastMessage, CntrlBCastMessage.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTulletFOREXFwdCntrlBCast()",
                                "SendMessageToCommCliInterface() Failed.", 1);
                            return -1;
                        }
                    }
                    TulleretFOREXFwdsProfileReqCount = 0;
                }

                // Same pacing as the other loops: a 100 ms pause after each 20 sent items while
                // the overall run still has items left.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    System.Threading.Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }

            // A return of 0 does not mean every batch reached the feed, since closed-connection
            // batches are skipped silently.
            return 0;
        }
        /// <summary>
        /// Purpose : funtion for to call ProcessTullettFOREXSpotCntrlBCast to Sending ctrl Broadcast request
        /// </summary>
        public short ProcessTullettFOREXSpotCntrlBCast(ArrayList f_objTullettFOREXSpotArraylist, Int16 f_nControlBCastType)
        {
            // The spot path checks segment 41 with instrument 2, separate from the forward
            // privilege, so a user may be allowed one and not the other.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41, 2) == 0)
            {
                return 0;
            }


            int TullettFOREXSpotsProfileReqCount = 0;

            int TullettFOREXSpotsProfileReqCounter = 0;

            // The count is taken up front so the final flush fires on the last item of the
            // foreach.
            int nTullettFOREXSpotsArraylCount = f_objTullettFOREXSpotArraylist.Count;
            TullettFOREXSpotsProfileReqCount = 0;



            tagInfoFeedTullettFOREXSpotCntrlBCastReqMsg tagInfoFeedCntrlBCastMsg;

            tagInfoFeedCntrlBCastMsg = new tagInfoFeedTullettFOREXSpotCntrlBCastReqMsg();


            foreach (object objProfileReq in f_objTullettFOREXSpotArraylist)
            {
                m_nBCastProcessedItems++;
                // Items must be tagInfoFeedTullettFOREXSpotProfileReq structs, or the cast throws.
                tagInfoFeedTullettFOREXSpotProfileReq objPrifileReq = (tagInfoFeedTullettFOREXSpotProfileReq)objProfileReq;

                if (TullettFOREXSpotsProfileReqCount == 0)
                {
                    tagInfoFeedCntrlBCastMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    // Spot requests use instrument type 2 and message code 10110, keeping them
                    // distinct from forward requests on the same segment.
                    tagInfoFeedCntrlBCastMsg.InfoFeedMsgHeader.InstrumentType = 2;
                    tagInfoFeedCntrlBCastMsg.InfoFeedMsgHeader.SegmentId = 41;
                    tagInfoFeedCntrlBCastMsg.InfoFeedMsgHeader.MsgCode = 10110;
                    tagInfoFeedCntrlBCastMsg.InfoFeedTullettFOREXSpotProfileReq = new tagInfoFeedTullettFOREXSpotProfileReq[50];
                }

                string strTemp = "";
                // The key uses instrument 2, so spot and forward entries with the same FTCode and
                // symbol stay separate in the monitor.
                if (-1 == CTulletFOREXSpotTouchlineDetail.CreateKey(41,
                    2, (int)objPrifileReq.FTCode, objPrifileReq.ExchangeSymbol, ref strTemp))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTullettFOREXSpotCntrlBCast()",
                        "CTulletFOREXSpotTouchlineDetail.CreateKey() Failed.", 1);

                    return -1;
                }

                // Market-watch counting for fixed broadcast works exactly as in the forward
                // method.
                if (f_nControlBCastType == 1 &&
                    m_objControlBCastMonitor.IsKeyExistForFixedBCast(strTemp.Trim()) == 0)
                {
                    m_nBCastSentForMarketWatch++;
                }

                Int16 nAddFlag = 0;

                // nAddFlag decides inclusion: 0 packs the record, anything else only counts the
                // item as processed.
                if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strTemp.Trim(), f_nControlBCastType, 1, ref nAddFlag))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTullettFOREXSpotCntrlBCast()",
                        "CheckAndAddScripInstances() Failed.", 1);

                    return -1;
                }

                if (nAddFlag == 0)
                {
                    tagInfoFeedCntrlBCastMsg.InfoFeedTullettFOREXSpotProfileReq[TullettFOREXSpotsProfileReqCount].ExchangeSymbol = new byte[21];
                    tagInfoFeedCntrlBCastMsg.InfoFeedTullettFOREXSpotProfileReq[TullettFOREXSpotsProfileReqCount].FTCode = objPrifileReq.FTCode;
                    // The source length is used for the copy, so the rest of the 21-byte field
                    // stays zero.
                    Buffer.BlockCopy(objPrifileReq.ExchangeSymbol, 0, tagInfoFeedCntrlBCastMsg.InfoFeedTullettFOREXSpotProfileReq[TullettFOREXSpotsProfileReqCount].ExchangeSymbol, 0, objPrifileReq.ExchangeSymbol.Length);

                    TullettFOREXSpotsProfileReqCount++;
                    m_nBCastSentItems++;
                }

                TullettFOREXSpotsProfileReqCounter++;
                // A batch is flushed at 20 records or at the last list item; an empty final batch
                // is skipped.
                if (TullettFOREXSpotsProfileReqCount >= 20 || TullettFOREXSpotsProfileReqCounter >= nTullettFOREXSpotsArraylCount)
                {
                    if (TullettFOREXSpotsProfileReqCount > 0)
                    {
                        tagInfoFeedCntrlBCastMsg.NoOfRecords = TullettFOREXSpotsProfileReqCount;
                        // The length is trimmed to the header part plus NoOfRecords spot record
                        // sizes.
                        tagInfoFeedCntrlBCastMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(typeof(tagInfoFeedTullettFOREXSpotCntrlBCastReqMsg)) -
                                                                            50 * Marshal.SizeOf(typeof(tagInfoFeedTullettFOREXSpotProfileReq)) +
                                                                            tagInfoFeedCntrlBCastMsg.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedTullettFOREXSpotProfileReq));

                        byte[] CntrlBCastMessage = new byte[tagInfoFeedCntrlBCastMsg.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(tagInfoFeedCntrlBCastMsg, ref CntrlBCastMessage))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTullettFOREXSpotCntrlBCast()",
                                "ConvertHostMsgToNetworkMsg() Failed.", 1);

                            return -1;
                        }

                        //Sending TullettFOREXSpot ScripWise  Control BCast request to CommCli Interface
                        int nTerminalQId = 100;
                        // The connection is checked before each batch, so a connection that closes
                        // mid-run drops only the later batches.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() &&
                            -1 == SendMessageToCommCliInterface(nTerminalQId, CntrlBCastMessage, CntrlBCastMessage.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTullettFOREXSpotCntrlBCast()",
                                "SendMessageToCommCliInterface() Failed.", 1);
                            return -1;
                        }

                    }
                    TullettFOREXSpotsProfileReqCount = 0;
                }

                // The pause uses the same shared counters as every other broadcast loop in the
                // class.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    System.Threading.Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }

            return 0;
        }

        #endregion




        #region DEL BCast
        

        //Added For TullettFOREXForward
        private short ProcessTullettFOREXFwdDelBCastRequest(ArrayList f_objTulletFOREXFwdArraylist, Int16 f_nControlBCastType)
        {

            // A null list is logged and returns -1 before the privilege check, unlike the add
            // methods.
            if (null == f_objTulletFOREXFwdArraylist)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTulletFOREXFwdDelBCastRequest()",
                "       ProcessTulletFOREXFwdDelBCastRequest() Failed.", 1);
                return -1;
            }


            // Uses the same forward privilege as the add path, so a user who cannot start forward
            // feeds also cannot stop them.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41, 1) == 0)
            {
                return 0;
            }

            tagInfoFeedTullettFOREXFwdCntrlBCastReqMsg tagInfoFeedCntrlBCastMsg;

            tagInfoFeedCntrlBCastMsg = new tagInfoFeedTullettFOREXFwdCntrlBCastReqMsg();



            int ctrCount = 0;

            int TulleretFOREXFwdsProfileReqCount = 0;
            int nTulleretFOREXFwdsArraylistCounter = 0;

            int nTulleretFOREXFwdsArraylCount = f_objTulletFOREXFwdArraylist.Count;
            TulleretFOREXFwdsProfileReqCount = 0;

            // Items are '|'-delimited key strings, not profile structs; fields 2 and 3 carry
            // FTCode and exchange symbol.
            for (ctrCount = 0; ctrCount < nTulleretFOREXFwdsArraylCount; ctrCount++)
            {
                string strTulleretFOREXForwardInfo = f_objTulletFOREXFwdArraylist[nTulleretFOREXFwdsArraylistCounter].ToString();
                char[] delimiters = { '|' };
                string[] tokenData = strTulleretFOREXForwardInfo.Split(delimiters);

                m_nBCastProcessedItems++;

                if (TulleretFOREXFwdsProfileReqCount == 0)
                {
                    tagInfoFeedCntrlBCastMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    tagInfoFeedCntrlBCastMsg.InfoFeedMsgHeader.InstrumentType = 1;
                    tagInfoFeedCntrlBCastMsg.InfoFeedMsgHeader.SegmentId = 41;
                    // Forward stop requests use message code 10109, next to 10108 for start, with
                    // the same segment and instrument.
                    tagInfoFeedCntrlBCastMsg.InfoFeedMsgHeader.MsgCode = 10109;
                    tagInfoFeedCntrlBCastMsg.InfoFeedTullettFOREXFwdProfileReq = new tagInfoFeedTullettFOREXFwdProfileReq[50];
                }


                // The last-instance check comes before the delete, so the market-watch count is
                // decremented only when this delete removes the final fixed instance.
                if (f_nControlBCastType == 1 &&
                    1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strTulleretFOREXForwardInfo))
                {
                    m_nBCastSentForMarketWatch--;
                }


                Int16 nDelFlag = 0;

                // nDelFlag tells whether the feed request should be sent. The monitor entry is
                // deleted here even if later steps fail.
                if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strTulleretFOREXForwardInfo, f_nControlBCastType, ref nDelFlag))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTulletFOREXFwdDelBCastRequest()",
                    " CheckAndDeleteScripInstances() Failed.", 1);

                    return -1;
                }

                if (nDelFlag == 1)
                {
                    // For "x|y|501|ABC", FTCode is 501 and the symbol bytes are "ABC"; a malformed
                    // string throws here.
                    int FTCode = Convert.ToInt32(tokenData[2]);
                    byte[] ExchangeSymbol = Encoding.ASCII.GetBytes(tokenData[3]);

                    tagInfoFeedCntrlBCastMsg.InfoFeedTullettFOREXFwdProfileReq[TulleretFOREXFwdsProfileReqCount].ExchangeSymbol = new byte[21];
                    tagInfoFeedCntrlBCastMsg.InfoFeedTullettFOREXFwdProfileReq[TulleretFOREXFwdsProfileReqCount].FTCode = FTCode;
                    Buffer.BlockCopy(ExchangeSymbol, 0, tagInfoFeedCntrlBCastMsg.InfoFeedTullettFOREXFwdProfileReq[TulleretFOREXFwdsProfileReqCount].ExchangeSymbol, 0, ExchangeSymbol.Length);

                    // The stored forward touchline is dropped right away, so later
                    // GetTulletFOREXFwdTouchlineRecord calls for this scrip fall back to scrip
                    // info.
                    m_objTullettDataInfo.DeleteTulletFOREXFwdTouchlineRecord(FTCode, ExchangeSymbol);

                    TulleretFOREXFwdsProfileReqCount++;
                    m_nBCastSentItems++;
                }

                nTulleretFOREXFwdsArraylistCounter++;
                // Batches close at 20 packed records or at the last item, as in the money-market
                // delete.
                if (TulleretFOREXFwdsProfileReqCount >= 20 || nTulleretFOREXFwdsArraylistCounter >= nTulleretFOREXFwdsArraylCount)
                {
                    if (TulleretFOREXFwdsProfileReqCount > 0)
                    {
                        tagInfoFeedCntrlBCastMsg.NoOfRecords = TulleretFOREXFwdsProfileReqCount;
                        // The length is the full 50-slot struct size minus the unused slots.
                        tagInfoFeedCntrlBCastMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(typeof(tagInfoFeedTullettFOREXFwdCntrlBCastReqMsg)) -
                                                                        50 * Marshal.SizeOf(typeof(tagInfoFeedTullettFOREXFwdProfileReq)) +
                                                                        tagInfoFeedCntrlBCastMsg.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedTullettFOREXFwdProfileReq));

                        byte[] CntrlBCastMessage = new byte[tagInfoFeedCntrlBCastMsg.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(tagInfoFeedCntrlBCastMsg, ref CntrlBCastMessage))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTulletFOREXFwdDelBCastRequest()",
                                "ConvertHostMsgToNetworkMsg Failed. <SendMessageToCommCliInterface -- 3>", 1);

                            return -1;
                        }

                        //Sending TullettFOREXFwd ScripWise Delete Control BCast request to CommCli Interface
                        int nTerminalQId = 100;
                        // A closed connection skips the send without error, while the local
                        // touchline deletions above have already happened.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() &&
                            -1 == SendMessageToCommCliInterface(nTerminalQId, CntrlBCastMessage, CntrlBCastMessage.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTulletFOREXFwdDelBCastRequest:SendMessageToCommCliInterface()",
                                "SendMessageToClientInterface failed <ProcessMCXDelBCastRequest>", 1);


                            return -1;
                        }
                    }
                    TulleretFOREXFwdsProfileReqCount = 0;
                }

                // A 100 ms pause after each 20 sent items, but only while the overall run has more
                // items to process.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    System.Threading.Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }


            }
            // 0 is also returned when every item was walked but none was flagged for deletion.
            return 0;
        }
        #endregion


        #endregion
    }
}
