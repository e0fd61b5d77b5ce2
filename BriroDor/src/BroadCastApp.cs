/*
 * Builds and sends NYMEX FAO delete and transition broadcast requests, and builds NSE equity
 * touchline messages for UI windows. The NYMEX path parses pipe-delimited scrip strings, asks the
 * control broadcast monitor whether each scrip's instances are really gone, drops the cached
 * touchline data, packs records into network packets of at most 20, and sends them to the comm
 * client interface. It may follow up with a fixed or non-fixed re-add request. The counters
 * m_nBCastProcessedItems, m_nBCastSentItems, m_nBCastTotalItemsToBeProcess and
 * m_nBCastSentForMarketWatch are class fields, so their throttling and market-watch tallies carry
 * over between calls. The NSE path merges touchline, scrip master or market breadth, company,
 * sector, description and historical data into one touchline object, then hands it to the
 * requesting window or to the other windows.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.ServiceProcess;
using System.Collections;
using System.Threading;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using TickerPlant_CCIL;
/*********************************Class Library**************************/
using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_NCX;
using TickerPlant_ICEX;
using TickerPlant_BSE;
using TickerPlant_MCX;
using TickerPlant_Global;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using SelveLor; 
using TickerPlant_SGX;
using TickerPlant_DGCX; 
using TickerPlant_NCDEX;
using TickerPlant_CMOTSNews; 
using TickerPlant_LME;
using TickerPlant_DCE; 
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_NYMEX;
using TickerPlant_COMEX;
using TorveZo;
using TickerPlant_MCX_SE;
using TickerPlant_CBOT;
using DalvaRix;
using TickerPlant_CSE;
using TickerPlant_BURSAMALAYSIA;
using TordaVia;
using TickerPlant_CME;
using TickerPlant_GlobalIndices;
using TickerPlant_BSEINX;
using TickerPlant_ICE;
using TickerPlant_Insurance;
using TickerPlant_GeneralFeed;
using TickerPlant_DowJonesNews;
using TickerPlant_NMCE;
using TickerPlant_NSECOM;
using TickerPlant_SMX;
using TickerPlant_BSECOM;
using TickerPlant_FBIL;
using TickerPlant_ECOIND;
using TickerPlant_TPContributors;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using Tickerplant_SpreadSymbol;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Reflection;
using System.Net.NetworkInformation;
using System.Xml.Serialization;
namespace BriroDor
{
    // Class Name			: CMDITerminalApp
    // Class Description	: 	This class is a main class from where application execution starts.

    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region  INTERNAL METHODS
        // Method Name			: ProcessNYMEXFAODelBCastRequest
        // Method Description	: This function forms the Broad casting request message 
        //							for the scrip that is to be deleted.
        // Data Files Accessed	: None
        // ARGUMENTS			: 
        //		o	f_objNYMEXArrayList:	ArrayList having Message.
        //		o	f_nControlBCastType: Control Broad Casting Type.
        //	RETURN VALUES		:		Function returns (short) -1 for error.
        //											Function returns (short)  0 for success.
        private short ProcessNYMEXFAODelBCastRequest(ArrayList f_objNYMEXArrayList, short f_nControlBCastType)
        {
            // A null list is the only input rejected before the privilege check, and it is logged
            // as fatal; an empty list passes through the loop untouched and returns 0.
            if (null == f_objNYMEXArrayList)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNYMEXFAODelBCastRequest()",
                    "ProcessNYMEXFAODelBCastRequest() Failed.", (short)eMessageType.FATAL);
                return -1;
            }

            // Collects profile records for a follow-up control request that is sent per item after
            // a fixed-to-non-fixed transition. The list is cleared each time that request goes
            // out.
            ArrayList objFixedBCastMsg = new ArrayList();
            short Last_Instance_Deleted;
            // Holds which follow-up request to send, using the NSE_NSX add-fixed or add-non-fixed
            // enum values as markers; 0 means none has been chosen yet.
            Last_Instance_Deleted = 0;

            // Without the NYMEX touchline privilege nothing is deleted or sent, yet 0 is returned,
            // so callers cannot tell a skipped call from a successful one.
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)eConnectApiType.NYMEX, (int)eUserPrivilegeType.TOUCHLINE))
            {
                return 0;
            }


            int nLoopIndex;
            int nLoopIndexArrayList;
            int nBCastRecCount;
            int nArrayListCount;
            // Batch size per packet. nBCastRecCount indexes an array of
            // MAX_ADD_DELETE_SCRIP_PER_CNTRL_BCAST_REQ slots, so this limit must not exceed that
            // size.
            const int nMaxRecordsPerSend = 20;

            TickerPlant_NYMEX.tagInfoFeedNYMEXFAOCntrlBCastReqMsg objCntrlBCastReqMsg;
            objCntrlBCastReqMsg = new TickerPlant_NYMEX.tagInfoFeedNYMEXFAOCntrlBCastReqMsg();

            nLoopIndex = 0;
            nLoopIndexArrayList = 0;
            nBCastRecCount = 0;
            nArrayListCount = f_objNYMEXArrayList.Count;
            // nLoopIndex only bounds the loop. nLoopIndexArrayList, which moves in step with it,
            // does the indexing and tells the flush check when the last item has been handled.
            for (; nLoopIndex < nArrayListCount; nLoopIndex++)
            {
       
                // Each entry's string form is the pipe-delimited scrip message. The same unsplit
                // string is also the key into the control broadcast monitor's hash table.
                string objMessageStr = f_objNYMEXArrayList[nLoopIndexArrayList].ToString();

                string[] objStr = objMessageStr.Split('|');
                // Counted once per input item, whether or not it produces a record. The pause
                // check below compares it with m_nBCastTotalItemsToBeProcess.
                m_nBCastProcessedItems++;

                // preparing the message header
                if (0 == nBCastRecCount)
                {
                    // A fresh message starts whenever the batch is empty, that is, on the first
                    // item and after every flush. Records from an earlier packet therefore never
                    // leak into the next one.
                    objCntrlBCastReqMsg = new TickerPlant_NYMEX.tagInfoFeedNYMEXFAOCntrlBCastReqMsg();
                    objCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();

                    objCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = (int)eConnectApiEqOption.CONNECT_API_EQ;
                    objCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = (int)eConnectApiType.NYMEX;

                    // A transition batch carries the add-scrip control code. Every other request
                    // type, including ADD_SCRIP, carries the delete-scrip normal code.
                    if ((int)eBCastReqType.TRANSITION_FIXED_TO_NON_FIXED == f_nControlBCastType)
                    {
                        objCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (int)eTouchlineDetailRepType.NYMEXFAO_ADD_SCRIP_CNTRL_BCAST_REQUEST;
                    }
                    else
                    {
                        objCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (int)eTouchlineDetailRepType.NYMEXFAO_DELETE_SCRIP_NORMAL_BCAST_REQUEST;
                    }
                    objCntrlBCastReqMsg.NYMEXFAOProfileReq = new TickerPlant_NYMEX.tagInfoFeedNYMEXFAOProfileReq[(int)eOtherConstants.MAX_ADD_DELETE_SCRIP_PER_CNTRL_BCAST_REQ];
                }

                // Decrement the counter for the fixed based List Box only at the time of deletion from second list box.
                if ((int)eBCastReqType.ADD_SCRIP == f_nControlBCastType || (int)eBCastReqType.TRANSITION_FIXED_TO_NON_FIXED == f_nControlBCastType)
                {
                    // For add and transition requests, if the monitor reports this was the last
                    // fixed instance (returns 1), the market watch sent-count drops by one.
                    if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(objMessageStr))
                        m_nBCastSentForMarketWatch--;
                }

                short nScripDeleted;
                // Stays DATA_NOT_AVBL unless CheckAndDeleteScripInstances reports an actual
                // deletion. Only DATA_AVBL lets the shared block below add a record.
                nScripDeleted = (short)eCommon.DATA_NOT_AVBL;
                byte[] btExchngSymbol;
                if ((short)eBCastReqType.ADD_SCRIP == f_nControlBCastType ||
                    (short)eBCastReqType.DELETE_SCRIP == f_nControlBCastType)
                {
                    // While m_bIsMDAddSent is false, the monitor decides whether the scrip is
                    // really removed. Otherwise the record is packed immediately without
                    // consulting instance counts.
                    if (false == m_objControlBCastMonitor.m_bIsMDAddSent)
                    {
                        // check whether the scrip has been deleted
                        if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(objMessageStr, f_nControlBCastType, ref nScripDeleted))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEEQDelBCastRequest()",
                                " CheckAndDeleteScripInstances() Failed.", (short)eMessageType.FATAL);
                            return -1;
                        }
                    }
                    else
                    {

                        // This branch reads the FTCODE/EXCHANGE_SYM_FOR_ADD_BCAST_MSG field
                        // positions, while the shared block below uses the ..._NORMAL_...
                        // positions. Convert.ToInt32 throws on a non-numeric field, and nothing
                        // here catches it.
                        objCntrlBCastReqMsg.NYMEXFAOProfileReq[nBCastRecCount].FTCode = (Convert.ToInt32(objStr[(int)eFieldIndexForAddBCast.FTCODE_OF_ADD_BCAST_MSG]));


                        btExchngSymbol = System.Text.Encoding.ASCII.GetBytes(objStr[(int)eFieldIndexForAddBCast.EXCHANGE_SYM_FOR_ADD_BCAST_MSG]);
                        // The symbol goes into a zero-filled buffer of fixed length
                        // eLength.EXCHANGE_SYMBOL. Buffer.BlockCopy throws ArgumentException if
                        // the ASCII symbol is longer than that buffer.
                        objCntrlBCastReqMsg.NYMEXFAOProfileReq[nBCastRecCount].ExchangeSymbol = new byte[(int)eLength.EXCHANGE_SYMBOL];
                        Buffer.BlockCopy(btExchngSymbol, 0, objCntrlBCastReqMsg.NYMEXFAOProfileReq[nBCastRecCount].ExchangeSymbol, 0, btExchngSymbol.Length);

                        // Cached touchline and additional data for the scrip are removed locally
                        // before the request is even sent, so nothing stale stays displayed.
                        m_objNYMEXDataInfo.DeleteNYMEXFAOTouchlineInfo(Convert.ToInt32(objStr[(int)eFieldIndexForAddBCast.FTCODE_OF_ADD_BCAST_MSG]), btExchngSymbol);
                        m_objNYMEXDataInfo.DeleteNYMEXAdditionalInfo((int)eConnectApiType.NYMEX, (int)eConnectApiEqOption.CONNECT_API_EQ, Convert.ToInt32(objStr[(int)eFieldIndexForAddBCast.FTCODE_OF_ADD_BCAST_MSG]), btExchngSymbol);

                        nBCastRecCount++;
                        m_nBCastSentItems++;
                    }
                }
                else if ((short)eBCastReqType.TRANSITION_FIXED_TO_NON_FIXED == f_nControlBCastType)
                {
                    // Transitions only act on scrips the monitor already tracks. An untracked
                    // string produces no record and no follow-up request.
                    if (true == m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(objMessageStr))
                    {
                        if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(objMessageStr, f_nControlBCastType, ref nScripDeleted))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNYMEXFAODelBCastRequest()",
                                " CheckAndDeleteScripInstances() Failed.", (short)eMessageType.FATAL);
                            return -1;
                        }
                        CControlBCastDetail objControlBCastDetail;
                        // The detail is read after CheckAndDeleteScripInstances, so the instance
                        // counts below reflect the state after this deletion.
                        objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[objMessageStr];

                        int nInstanceCount;
                        nInstanceCount = 0;

                        // If a deletion happened, any remaining fixed instances take priority. For
                        // example, fixed 1 and non-fixed 3 queue a fixed re-add; fixed 0 and
                        // non-fixed 2 queue a non-fixed re-add; both 0 queue nothing.
                        if ((short)eCommon.DATA_AVBL == nScripDeleted)
                        {
                            if (null != objControlBCastDetail)
                            {
                                objControlBCastDetail.GetFixedInstancesCount(ref nInstanceCount);
                                if (nInstanceCount > 0)
                                {
                                    //Sent fixed Request message
                                    TickerPlant_NYMEX.tagInfoFeedNYMEXFAOProfileReq objNYMEXFixedArr;
                                    objNYMEXFixedArr = new TickerPlant_NYMEX.tagInfoFeedNYMEXFAOProfileReq();

                                    // Re-splits the same message string, so these fields equal
                                    // those in objStr. This record goes into objFixedBCastMsg
                                    // rather than the batch array.
                                    string[] objFixedStr = objMessageStr.Split('|');
                                    int nFixedFTCode = Convert.ToInt32(objFixedStr[(int)eFieldIndexForAddBCast.FTCODE_OF_ADD_BCAST_MSG]);

                                    objNYMEXFixedArr.FTCode = nFixedFTCode;

                                    byte[] btExchngSymbolFix = System.Text.Encoding.ASCII.GetBytes(objFixedStr[(int)eFieldIndexForAddBCast.EXCHANGE_SYM_FOR_ADD_BCAST_MSG]);
                                    objNYMEXFixedArr.ExchangeSymbol = new byte[(int)eLength.EXCHANGE_SYMBOL];
                                    Buffer.BlockCopy(btExchngSymbolFix, 0, objNYMEXFixedArr.ExchangeSymbol, 0, btExchngSymbolFix.Length);

                                    objFixedBCastMsg.Add(objNYMEXFixedArr);

                                    Last_Instance_Deleted = (short)eControlBroadCastTypeOnChangeConnectionType.NSE_NSX_ADDFIXED_BCAST;
                                }
                                else
                                {
                                    //Sent Non Fixed request message
                                    objControlBCastDetail.GetNonFixedInstancesCount(ref nInstanceCount);
                                    if (nInstanceCount > 0)
                                    {
                                        TickerPlant_NYMEX.tagInfoFeedNYMEXFAOProfileReq objNYMEXNonFixedArr;
                                        objNYMEXNonFixedArr = new TickerPlant_NYMEX.tagInfoFeedNYMEXFAOProfileReq();

                                        string[] objNonFixedStr = objMessageStr.Split('|');
                                        int nNonFixedFTCode = Convert.ToInt32(objNonFixedStr[(int)eFieldIndexForAddBCast.FTCODE_OF_ADD_BCAST_MSG]);
                                        objNYMEXNonFixedArr.FTCode = nNonFixedFTCode;

                                        byte[] btExchngSymbolNonFix = System.Text.Encoding.ASCII.GetBytes(objNonFixedStr[(int)eFieldIndexForAddBCast.EXCHANGE_SYM_FOR_ADD_BCAST_MSG]);
                                        objNYMEXNonFixedArr.ExchangeSymbol = new byte[(int)eLength.EXCHANGE_SYMBOL];
                                        Buffer.BlockCopy(btExchngSymbolNonFix, 0, objNYMEXNonFixedArr.ExchangeSymbol, 0, btExchngSymbolNonFix.Length);


                                        objFixedBCastMsg.Add(objNYMEXNonFixedArr);

                                        // Marks the pending follow-up as a non-fixed add. The
                                        // handler further down branches on this value.
                                        Last_Instance_Deleted = (short)eControlBroadCastTypeOnChangeConnectionType.NSE_NSX_ADD_NON_FIXED_BCAST;
                                    }
                                }
                            }
                        }
                    }
                }

                // Deleting the scrip data and adding it to the Broad cast request

                if ((short)eCommon.DATA_AVBL == nScripDeleted)
                {
                    // Shared record builder for every path whose monitor check reported a
                    // deletion. It fills the next slot, drops the cached data and counts the
                    // record toward the batch and toward throttling.
                    int nFTCode = Convert.ToInt32(objStr[(int)eFieldIndexForAddBCast.FTCODE_OF_ADD_NORMAL_BCAST_MSG]);
                    byte[] btExchngSymbol1 = System.Text.Encoding.ASCII.GetBytes(objStr[(int)eFieldIndexForAddBCast.EXCHANGE_SYM_FOR_ADD_NORMAL_BCAST_MSG]);
                    objCntrlBCastReqMsg.NYMEXFAOProfileReq[nBCastRecCount].ExchangeSymbol = new byte[(int)eLength.EXCHANGE_SYMBOL];
                    objCntrlBCastReqMsg.NYMEXFAOProfileReq[nBCastRecCount].FTCode = nFTCode;

                    Buffer.BlockCopy(btExchngSymbol1, 0, objCntrlBCastReqMsg.NYMEXFAOProfileReq[nBCastRecCount].ExchangeSymbol, 0, btExchngSymbol1.Length);

                    m_objNYMEXDataInfo.DeleteNYMEXFAOTouchlineInfo(nFTCode, btExchngSymbol1);

                    m_objNYMEXDataInfo.DeleteNYMEXAdditionalInfo((int)eConnectApiType.NYMEX, (int)eConnectApiEqOption.CONNECT_API_EQ, nFTCode, btExchngSymbol1);
                    nBCastRecCount++;
                    m_nBCastSentItems++;
                }


                // Advanced only after the item is handled, so the flush test can see whether this
                // was the final list entry.
                nLoopIndexArrayList++;

                // Sends when 20 records are packed or the list is exhausted. For example, 45 items
                // that each yield a record go out as packets of 20, 20 and 5; items that yield no
                // record let a batch span more items.
                if (nBCastRecCount >= nMaxRecordsPerSend ||
                    nLoopIndexArrayList >= nArrayListCount)
                {
                    // An empty batch at list end is not sent, but the count is still reset.
                    if (nBCastRecCount > 0)
                    {
                        objCntrlBCastReqMsg.NoOfRecords = nBCastRecCount;
                        // Trims unused profile slots from the struct size: length = struct size −
                        // (max slots − records) × profile size. With 5 records, (max − 5) profile
                        // sizes are dropped, so the packet carries only the filled entries.
                        objCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength =
                            (Marshal.SizeOf(new TickerPlant_NYMEX.tagInfoFeedNYMEXFAOCntrlBCastReqMsg()) -
                             ((int)eOtherConstants.MAX_ADD_DELETE_SCRIP_PER_CNTRL_BCAST_REQ *
                                 Marshal.SizeOf(new TickerPlant_NYMEX.tagInfoFeedNYMEXFAOProfileReq())) +
                                (objCntrlBCastReqMsg.NoOfRecords *
                                 Marshal.SizeOf(new TickerPlant_NYMEX.tagInfoFeedNYMEXFAOProfileReq())));


                        // The buffer is sized to the trimmed length, and
                        // ConvertHostMsgToNetworkMsg writes the network-order form into it.
                        byte[] btMsgPacket = new byte[objCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objCntrlBCastReqMsg, ref btMsgPacket))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNYMEXFAODelBCastRequest()",
                                               "ConvertHostMsgToNetworkMsg() Failed.", (short)eMessageType.FATAL);
                            return -1;
                        }
                        int nCommCliMsgId;
                        // The comm client message id is the market-watch clear id offset by the
                        // NYMEX segment id.
                        nCommCliMsgId = (int)(eMarketMsgId.CLEAR_COMM_CLI_MARKET_WATCH_MSG_ID +
                            (int)eConnectApiType.NYMEX);
                        // When the connection is not open, the packet is skipped and no error is
                        // returned. The local touchline data deleted above stays deleted either
                        // way.
                        if ((int)eCommon.TRUE == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()
                            && -1 == SendMessageToCommCliInterface(nCommCliMsgId, btMsgPacket, btMsgPacket.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNYMEXFAODelBCastRequest()",
                                "SendMessageToCommCliInterface() Failed.", (short)eMessageType.FATAL);
                            return -1;
                        }
                    }
                    // Resetting the Broad Cast Record count
                    nBCastRecCount = 0;
                }

                // Pause briefly once enough broadcast items have been sent
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= (int)eCommon.BROADCAST_PER_SEC)
                {
                    // m_nBCastSentItems restarts from zero after each pause. The pause only
                    // happens while other items are still left to process, so the last item never
                    // waits.
                    Thread.Sleep((int)eCommon.NSE_BROADCAST_SLEEP_TIME);
                    m_nBCastSentItems = 0;
                }

                //send Control request
                if (objFixedBCastMsg.Count > 0)
                {
                    int nFixedInstanceCnt;
                    int nNonFixedInstanceCnt;
                    nFixedInstanceCnt = nNonFixedInstanceCnt = 0;
                    if ((int)eControlBroadCastTypeOnChangeConnectionType.NSE_NSX_ADDFIXED_BCAST == Last_Instance_Deleted)
                    {
                        // Fixed and non-fixed counts are captured before ProcessNYMEXFAOCntrlBCast
                        // and written back afterwards. The monitor therefore keeps the counts it
                        // had before this nested request.
                        m_objControlBCastMonitor.GetInstanceCount(objMessageStr, ref nFixedInstanceCnt, ref nNonFixedInstanceCnt);
                        ProcessNYMEXFAOCntrlBCast(objFixedBCastMsg, (int)eControlBroadCastTypeOnChangeConnectionType.NSE_NSX_ADDFIXED_BCAST);
                        // Only the fixed follow-up lowers the market watch sent-count; the
                        // non-fixed branch below leaves it unchanged.
                        m_nBCastSentForMarketWatch--;
                        m_objControlBCastMonitor.UpdateInstanceCount(objMessageStr, nFixedInstanceCnt, nNonFixedInstanceCnt);
                        objFixedBCastMsg.Clear();

                    }
                    else if ((int)eControlBroadCastTypeOnChangeConnectionType.NSE_NSX_ADD_NON_FIXED_BCAST == Last_Instance_Deleted)
                    {
                        m_objControlBCastMonitor.GetInstanceCount(objMessageStr, ref nFixedInstanceCnt, ref nNonFixedInstanceCnt);
                        ProcessNYMEXFAOCntrlBCast(objFixedBCastMsg, (int)eControlBroadCastTypeOnChangeConnectionType.NSE_NSX_ADD_NON_FIXED_BCAST);
                        m_objControlBCastMonitor.UpdateInstanceCount(objMessageStr, nFixedInstanceCnt, nNonFixedInstanceCnt);
                        objFixedBCastMsg.Clear();
                    }
                    
                }

            }

            // Reaching here means no step reported -1. Items skipped by monitor checks or a closed
            // connection still count as success.
            return 0;
        }

        // Method Name			: ProcessNSEEQTouchlineScrip
        // Method Description	: This Method formulates the request message to be sent to different windows.
        // Data Files Accessed	: None
        // ARGUMENTS			: 
        //		o	f_objGeneralUIWindow:	Pointer  to Window that has requested the data.
        //		o	f_nFTCode: Financial Token Code of the scrip that has come in this message.
        //		o	f_btSeries:	Scrip Series that has come in this message.
        //		o	f_btMarketType: Market Type of the scrip that has come in this message.

        //	RETURN VALUES		:		Function returns (short) -1 for error.
        //											Function returns (short)  0 for success.
        public short ProcessNSEEQTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow,
                                                int f_nFTCode, byte[] f_btSeries,
                                                byte f_btMarketType)
        {
            // Returns 0 without building anything only when the user has neither the touchline nor
            // the SP_CASH privilege for NSE_CM; either one is enough to continue.
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)eConnectApiType.NSE_CM,
                                                                     (int)eUserPrivilegeType.TOUCHLINE) &&
                0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)eConnectApiType.NSE_CM,
                                                                     (int)eUserPrivilegeType.SP_CASH))
                return 0;

            CTickerPlantNSEEQScripInfo objNSEEQScripInfo;
            objNSEEQScripInfo = new CTickerPlantNSEEQScripInfo();


            CTickerPlantNSEEQTouchline objNSEEQTouchline;
            objNSEEQTouchline = new CTickerPlantNSEEQTouchline();

                            
            short dbOK;
            // Set to 0 when no live touchline record exists for market type 'N'. It later gates
            // only the tick watch dispatch.
            dbOK = 1;

            string strCompanyName;
            strCompanyName = "";
            string strFTDescription;
            strFTDescription = "";

            string strSectorName;
            strSectorName = "";

            int nSectorCode;
            nSectorCode = 0;

            if (-1 == m_objNSEDataInfo.GetNSEEQTouchlineRecord(f_nFTCode, f_btSeries,
                                                            Convert.ToByte('N'),
                                                            objNSEEQTouchline))
            {
                dbOK = 0;
            }

            // A failed company name lookup aborts. An empty name aborts only when the requesting
            // window is the arbitrage watch; other windows proceed with a blank name.
            if (-1 == m_objGlobalDataInfo.GetCompanyName(f_nFTCode, ref strCompanyName))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQTouchlineScrip()",
                               "  GetCompanyName() Failed.", (short)eMessageType.FATAL);
                return -1;
            }

            if (null != f_objGeneralUIWindow && "" == strCompanyName && f_objGeneralUIWindow.GetWindowName()
                                                == CfrmArbitrageWatch.GetArbitrageWatchString())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQTouchlineScrip()",
                               "  GetCompanyName() Failed. Company Name not present in CompanyMaster table", (short)eMessageType.FATAL);
                return -1;
            }

            // Description and sector failures are only logged, and processing continues with empty
            // text. The sector name lookup runs with whatever code nSectorCode holds at that
            // point.
            if (-1 == m_objGlobalDataInfo.GetFTDescr(f_nFTCode, ref strFTDescription))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQTouchlineScrip()",
                                "  GetFTDescr() Failed.", (short)eMessageType.FATAL);
            }

            if (-1 == m_objGlobalDataInfo.GetSectorCode(f_nFTCode, ref nSectorCode))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEEQTouchlineScrip()",
                    "  GetSectorCode() Failed.", (short)eMessageType.FATAL);
            }

            if (-1 == m_objGlobalDataInfo.GetSectorName(nSectorCode, ref strSectorName))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEEQTouchlineScrip()",
                    "  GetSectorCode() Failed.", (short)eMessageType.FATAL);
            }

            CTickerPlantEquityMarketBreadthIndicatorInfo objNSEEqMarketBreadth;

            // If the scrip master record is missing, the market breadth master supplies the
            // header, FTCode, symbol and series. Only when both are missing does the method return
            // -1.
            if (-1 == m_objNSEDataInfo.GetNSEEQScrip(f_nFTCode, f_btSeries, f_btMarketType, ref objNSEEQScripInfo))
            {
                objNSEEqMarketBreadth = new CTickerPlantEquityMarketBreadthIndicatorInfo();

                if (-1 == m_objNSEDataInfo.GetNSEEQMarketBreadthMasterRecord(f_nFTCode, f_btSeries, ref objNSEEqMarketBreadth))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQTouchlineScrip()",
                        "  GetNSEEQScrip() Failed.", (short)eMessageType.FATAL);
                    return -1;
                }

                objNSEEQScripInfo.m_objTickerPlantMsgHeader.CopyFrom(objNSEEqMarketBreadth.m_objTickerPlantMsgHeader);
                objNSEEQScripInfo.m_objScripDetail.m_nFTCode = objNSEEqMarketBreadth.m_nFTCode;
                Buffer.BlockCopy(objNSEEqMarketBreadth.m_btSymbol, 0, objNSEEQScripInfo.m_objScripDetail.m_btSymbol, 0, (int)eScripLevelDefaultValues.SYMBOL_LENGTH);
                Buffer.BlockCopy(objNSEEqMarketBreadth.m_btSeries, 0, objNSEEQScripInfo.m_objScripDetail.m_btSeries, 0, (int)eScripLevelDefaultValues.SERIES_LENGTH);
            }

            // Without a live touchline record, the key fields are filled from the scrip info and
            // the master touchline detail code. The window still receives a message identifying
            // the scrip.
            if (-1 == m_objNSEDataInfo.GetNSEEQTouchlineRecord(f_nFTCode, f_btSeries,
                                                        Convert.ToByte('N'),
                                                            objNSEEQTouchline))
            {
                objNSEEQTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = objNSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                objNSEEQTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = objNSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                objNSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (int)eTouchlineMsgCode.NSE_NSX_EQ_MASTER_TOUCHLINE_DETAIL_REP;
                objNSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = objNSEEQScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                objNSEEQTouchline.m_nFTCode = objNSEEQScripInfo.m_objScripDetail.m_nFTCode;
                objNSEEQTouchline.m_btMarketType = Convert.ToByte('N');
                // This assigns the array reference, so the touchline and the scrip info share one
                // series buffer.
                objNSEEQTouchline.m_btSeries = objNSEEQScripInfo.m_objScripDetail.m_btSeries;
                objNSEEQTouchline.m_nPriceTick = objNSEEQScripInfo.m_objScripDetail.m_nPriceTick;
            }

            // GetHistorical Data for Dated Column 

            String strHisKey = "";
            try
            {
                // Historical values for the five dated columns come from hash tables keyed by
                // CreateKeyNSEEQ. A column keeps its current value when the key or value is
                // absent.
                if (0 == CreateKeyNSEEQ(objNSEEQTouchline, objNSEEQScripInfo, ref strHisKey) && null != strHisKey)
                {
                    if (m_objHashHistoricalDatedColumn1.ContainsKey(strHisKey.Trim())
                    && null != m_objHashHistoricalDatedColumn1[strHisKey])
                    {
                        objNSEEQTouchline.m_nDatedColumn1 = Convert.ToDouble(m_objHashHistoricalDatedColumn1[strHisKey]);
                    }

                    if (m_objHashHistoricalDatedColumn2.ContainsKey(strHisKey.Trim())
                        && null != m_objHashHistoricalDatedColumn2[strHisKey])
                    {
                        objNSEEQTouchline.m_nDatedColumn2 = Convert.ToDouble(m_objHashHistoricalDatedColumn2[strHisKey]);
                    }

                    if (m_objHashHistoricalDatedColumn3.ContainsKey(strHisKey.Trim())
                        && null != m_objHashHistoricalDatedColumn3[strHisKey])
                    {
                        objNSEEQTouchline.m_nDatedColumn3 = Convert.ToDouble(m_objHashHistoricalDatedColumn3[strHisKey]);
                    }

                    if (m_objHashHistoricalDatedColumn4.ContainsKey(strHisKey.Trim())
                        && null != m_objHashHistoricalDatedColumn4[strHisKey])
                    {
                        objNSEEQTouchline.m_nDatedColumn4 = Convert.ToDouble(m_objHashHistoricalDatedColumn4[strHisKey]);
                    }

                    if (m_objHashHistoricalDatedColumn5.ContainsKey(strHisKey.Trim())
                            && null != m_objHashHistoricalDatedColumn5[strHisKey])
                    {
                        objNSEEQTouchline.m_nDatedColumn5 = Convert.ToDouble(m_objHashHistoricalDatedColumn5[strHisKey]);
                    }
                }
            }
            catch (Exception)
            {
            }

            // Adding Sector,FTDesc CompanyName to NSE Touchline 

            Buffer.BlockCopy(Encoding.ASCII.GetBytes(strSectorName), 0, 
                             objNSEEQTouchline.m_btSectorName, (int)eOtherValues.OFFSET_ZERO, Encoding.ASCII.GetBytes(strSectorName).Length);

            // Text goes in as ASCII from offset zero and leaves trailing bytes untouched.
            // Buffer.BlockCopy throws if a string is longer than its destination buffer, and no
            // handler surrounds these copies.
            Buffer.BlockCopy(Encoding.ASCII.GetBytes(strFTDescription), 0, 
                             objNSEEQTouchline.m_btFTDescription, (int)eOtherValues.OFFSET_ZERO, Encoding.ASCII.GetBytes(strFTDescription).Length);

            // Whole source buffers are copied, so each touchline buffer must be at least as long
            // as the matching scrip detail buffer.
            Buffer.BlockCopy(objNSEEQScripInfo.m_objScripDetail.m_btSymbol, 0, 
                             objNSEEQTouchline.m_btSymbol, 0, objNSEEQScripInfo.m_objScripDetail.m_btSymbol.Length);

            Buffer.BlockCopy(objNSEEQScripInfo.m_objScripDetail.m_btSecurityDesc, 0, 
                             objNSEEQTouchline.m_btSecurityDescr, 0, objNSEEQScripInfo.m_objScripDetail.m_btSecurityDesc.Length);
            
            // The displayed market lot is the scrip's regular lot.
            objNSEEQTouchline.m_nMarketLot = objNSEEQScripInfo.m_objScripDetail.m_nRegularLot;

            Buffer.BlockCopy(Encoding.ASCII.GetBytes(strCompanyName), 0, 
                             objNSEEQTouchline.m_btCompanyName, 0, Encoding.ASCII.GetBytes(strCompanyName).Length);
            
            Buffer.BlockCopy(objNSEEQScripInfo.m_objScripDetail.m_btCreditRating, 0, 
                            objNSEEQTouchline.m_btCreditRating, 0, objNSEEQScripInfo.m_objScripDetail.m_btCreditRating.Length);

            // The same touchline object is passed as a CGeneralMessage to whichever window
            // matches.
            CGeneralMessage objGeneralMessage = objNSEEQTouchline;
            // Each window type is tested with a separate if on its name string, and the window is
            // cast to that form. The first ProcessMessage failure returns -1. A window matching
            // none of the names receives nothing, and 0 is returned.
            if (null != f_objGeneralUIWindow)
            {
                if (CFrmMarketDepth.GetMarketDepthString() == f_objGeneralUIWindow.GetWindowName())
                {
                    CFrmMarketDepth objMarketDepthWindow;
                    objMarketDepthWindow = (CFrmMarketDepth)f_objGeneralUIWindow;
                    if (-1 == objMarketDepthWindow.ProcessMessage(objGeneralMessage, (int)eProcessMsgFlags.BROADCAST_MSG))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQTouchlineScrip()",
                                        "ProcessMessage() for Market Depth Failed.", (int)eMessageType.FATAL);
                        return -1;
                    }
                }

                if (CfrmMarketWatch.GetMarketWatchString() == f_objGeneralUIWindow.GetWindowName())
                {
                    CfrmMarketWatch objMarketWatchWindow;
                    objMarketWatchWindow = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if (-1 == objMarketWatchWindow.ProcessMessage(objGeneralMessage, (int)eProcessMsgFlags.BROADCAST_MSG))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQTouchlineScrip()",
                                        "ProcessMessage() for Market Watch Failed.", (int)eMessageType.FATAL);
                        return -1;
                    }
                }

                if (CfrmArbitrageWatch.GetArbitrageWatchString() == f_objGeneralUIWindow.GetWindowName())
                {
                    CfrmArbitrageWatch objArbitrageWatchWindow;
                    objArbitrageWatchWindow = (CfrmArbitrageWatch)f_objGeneralUIWindow;
                    if (-1 == objArbitrageWatchWindow.ProcessMessage(objGeneralMessage, (int)eProcessMsgFlags.BROADCAST_MSG))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQTouchlineScrip()",
                                        "ProcessMessage() for Arbitrage Watch Failed.", (int)eMessageType.FATAL);
                        return -1;
                    }
                }

                if (CFrmGetQuotes.GetGetQuoteString() == f_objGeneralUIWindow.GetWindowName())
                {
                    CFrmGetQuotes objGetQuoteWindow;
                    objGetQuoteWindow = (CFrmGetQuotes)f_objGeneralUIWindow;
                    if (-1 == objGetQuoteWindow.ProcessMessage(objGeneralMessage, (int)eProcessMsgFlags.BROADCAST_MSG))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEEQMarketPictureScrip",
                                   " ProcessMessage() for Get Quote Failed.", (int)eMessageType.FATAL);
                        return -1;
                    }
                }

                if (VelviNor.CFrmSelectChart.GetSelectChartString() == f_objGeneralUIWindow.GetWindowName())
                {
                    VelviNor.CFrmSelectChart objSelectChartWindow;
                    objSelectChartWindow = (VelviNor.CFrmSelectChart)f_objGeneralUIWindow;
                    if (-1 == objSelectChartWindow.ProcessMessage(objGeneralMessage, (int)eProcessMsgFlags.BROADCAST_MSG))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                        "ProcessNSEEQTouchlineScrip()",
                                        " ProcessMessage() for Normal Chart Failed.", (int)eMessageType.FATAL);
                        return -1;
                    }
                }

                if (VelviNor.CFrmPerformanceChart.GetPerformanceChartString() == f_objGeneralUIWindow.GetWindowName())
                {
                    VelviNor.CFrmPerformanceChart objPerformanceChartWindow;
                    objPerformanceChartWindow = (VelviNor.CFrmPerformanceChart)f_objGeneralUIWindow;
                    if (-1 == objPerformanceChartWindow.ProcessMessage(objGeneralMessage, (int)eProcessMsgFlags.BROADCAST_MSG))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                        "ProcessNSEEQTouchlineScrip()",
                                        " ProcessMessage() for Performance Chart Failed.", (int)eMessageType.FATAL);
                        return -1;
                    }
                }

                if (VelviNor.CFrmCustomIndexChart.GetCustomChartString() == f_objGeneralUIWindow.GetWindowName())
                {
                    VelviNor.CFrmCustomIndexChart objCustomChartWindow;
                    objCustomChartWindow = (VelviNor.CFrmCustomIndexChart)f_objGeneralUIWindow;
                    if (-1 == objCustomChartWindow.ProcessMessage(objGeneralMessage, (int)eProcessMsgFlags.BROADCAST_MSG))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                        "ProcessNSEEQTouchlineScrip()",
                                        " ProcessMessage() for Custom Index Chart Failed.", (int)eMessageType.FATAL);
                        return -1;
                    }
                }

                if (CFrmTimeSales.GetTimeSalesString() == f_objGeneralUIWindow.GetWindowName())
                {
                    CFrmTimeSales objTimeSalesWindow;
                    objTimeSalesWindow = (CFrmTimeSales)f_objGeneralUIWindow;
                    if (-1 == objTimeSalesWindow.ProcessMessage(objGeneralMessage, (int)eProcessMsgFlags.BROADCAST_MSG))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                        "ProcessNSEEQTouchlineScrip()",
                                        " ProcessMessage() for TimeSales Failed.", (int)eMessageType.FATAL);
                        return -1;
                    }
                }

                if (CFrmOptionCalculator.GetOptionCalculatorString() == f_objGeneralUIWindow.GetWindowName())
                {
                    CFrmOptionCalculator objOptionCalculatorWindow;
                    objOptionCalculatorWindow = (CFrmOptionCalculator)f_objGeneralUIWindow;
                    if (-1 == objOptionCalculatorWindow.ProcessMessage(objGeneralMessage, (int)eProcessMsgFlags.BROADCAST_MSG))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                        "ProcessNSEEQTouchlineScrip()",
                                        " ProcessMessage() for TimeSales Failed.", (int)eMessageType.FATAL);
                        return -1;
                    }
                }

                if (CFrmOptionChainReq.GetOptionChainString() == f_objGeneralUIWindow.GetWindowName())
                {
                    CFrmOptionChainReq objOptionChainWindow;
                    objOptionChainWindow = (CFrmOptionChainReq)f_objGeneralUIWindow;
                    if (-1 == objOptionChainWindow.ProcessMessage(objGeneralMessage, (int)eProcessMsgFlags.BROADCAST_MSG))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                        "ProcessNSEEQTouchlineScrip()",
                                        " ProcessMessage() for Option Chain Failed.", (int)eMessageType.FATAL);
                        return -1;
                    }
                }

                if (CFrmOptionIVandGreek.GetOptionGreekString() == f_objGeneralUIWindow.GetWindowName())
                {
                    CFrmOptionIVandGreek objOptionGreeksWindow;
                    objOptionGreeksWindow = (CFrmOptionIVandGreek)f_objGeneralUIWindow;
                    if (-1 == objOptionGreeksWindow.ProcessMessage(objGeneralMessage, (int)eProcessMsgFlags.BROADCAST_MSG))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                        "ProcessNSEEQTouchlineScrip()",
                                        " ProcessMessage() for OptionGreeks Failed.", (int)eMessageType.FATAL);
                        return -1;
                    }
                }

                if (CFrmOptionOIAnalysis.GetOptionOIAnalysisString() == f_objGeneralUIWindow.GetWindowName())
                {
                    CFrmOptionOIAnalysis objOptionOIAnalysisWindow;
                    objOptionOIAnalysisWindow = (CFrmOptionOIAnalysis)f_objGeneralUIWindow;
                    if (-1 == objOptionOIAnalysisWindow.ProcessMessage(objGeneralMessage, (int)eProcessMsgFlags.BROADCAST_MSG))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                        "ProcessNSEEQTouchlineScrip()",
                                        " ProcessMessage() for OIAnalysis Failed.", (int)eMessageType.FATAL);
                        return -1;
                    }
                }

                if (CFrmOptionIVandGreeksChart.GetOptionGreekChartString() == f_objGeneralUIWindow.GetWindowName())
                {
                    CFrmOptionIVandGreeksChart objOptionGreeksChartWindow;
                    objOptionGreeksChartWindow = (CFrmOptionIVandGreeksChart)f_objGeneralUIWindow;
                    if (-1 == objOptionGreeksChartWindow.ProcessMessage(objGeneralMessage, (int)eProcessMsgFlags.BROADCAST_MSG))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                        "ProcessNSEEQTouchlineScrip()",
                                        " ProcessMessage() for OptionGreeksChart Failed.", (int)eMessageType.FATAL);
                        return -1;
                    }
                }

                if (CFrmPivotPointCalculator.GetPivotPointCalculatorString() == f_objGeneralUIWindow.GetWindowName())
                {
                    CFrmPivotPointCalculator objPivotPointCalculatorWindow;
                    objPivotPointCalculatorWindow = (CFrmPivotPointCalculator)f_objGeneralUIWindow;
                    if (-1 == objPivotPointCalculatorWindow.ProcessMessage(objGeneralMessage, (int)eProcessMsgFlags.BROADCAST_MSG))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                        "ProcessNSEEQTouchlineScrip()",
                                        " ProcessMessage() for Pivot Point Calculator Failed.", (int)eMessageType.FATAL);
                        return -1;
                    }
                }

                // Tick watch only receives the message when the first lookup found a live
                // touchline record. A message built purely from master data is withheld from it.
                if (1 == dbOK
                 && CFrmScripWatch.GetTickWatchString() == f_objGeneralUIWindow.GetWindowName())
                {
                    CFrmScripWatch objTickWatchWindow;
                    objTickWatchWindow = (CFrmScripWatch)f_objGeneralUIWindow;
                    if (-1 == objTickWatchWindow.ProcessMessage(objGeneralMessage, (int)eProcessMsgFlags.BROADCAST_MSG))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                        "ProcessNSEEQTouchlineScrip()",
                                        " ProcessMessage() for Tick Watch Failed.", (int)eMessageType.FATAL);
                        return -1;
                    }
                }
            }
            else
            {
                // With no requesting window, the message goes to ProcessOtherWindowMessages with
                // the broadcast flag, and its failure is the only error in this branch.
                if (-1 == ProcessOtherWindowMessages(objGeneralMessage,
                                                     (int)eProcessMsgFlags.BROADCAST_MSG))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                    "ProcessNSEEQTouchlineScrip()",
                                    "ProcessOtherWindowMessages() Failed.", (int)eMessageType.FATAL);
                    return -1;
                }
            }

            // Success covers both a dispatched message and a window whose name matched no handler.
            return 0;
        }

        #endregion
    }
}
