using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.Configuration.Install;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Removes contracts from the broadcast, or moves them between fixed and update instances.
        /// Each entry is a string split on '|', with field 2 read as the FT code and field 3 as the
        /// exchange symbol. Returns -1 on failure and 0 otherwise, including when the user lacks
        /// the COMEX_FAO privilege.
        /// </summary>
        private Int16 ProcessCOMEXFAODelBCastRequest(ArrayList f_objCOMEXArrayList, Int16 f_nControlBCastType)
        {
            if (f_objCOMEXArrayList == null)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCOMEXFAODelBCastRequest()", "Array List Evaluation Failed.", (Int16)TickerPlant_Common.CErrorLog.eErrorLogTypes.CONSOLE);
                return (-1);
            }

            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int16)TickerPlant_Global.CUserPrivilegesInfo.eUserPrivilegesSegment.COMEX_FAO, (Int16)1) == 0)
            {
                return (0);
            }

            ArrayList objCOMEXFAOCntrlBCastScrip = new ArrayList();
            Int16 nSendQueryToTouchline = 0;
            Int32 nCOMEXFAOArrayListCount = 0;
            Int32 nLoop = 0;
            Int32 nRequestInfoCount = 0;
            Int32 nCOMEXFAOArrayListValue = f_objCOMEXArrayList.Count;
            TickerPlant_COMEX.tagInfoFeedCOMEXFAOCntrlBCastReqMsg objInfoFeedCOMEXFAOCntrlBCastReqMsg = new TickerPlant_COMEX.tagInfoFeedCOMEXFAOCntrlBCastReqMsg();
            for (nLoop = 0; nLoop < nCOMEXFAOArrayListValue; nLoop++)
            {
                string strRequestScrip = (f_objCOMEXArrayList[nCOMEXFAOArrayListCount]).ToString();
                string strRequestInfo = strRequestScrip;
                string[] strArrayRequestInfo = strRequestInfo.Split('|');

                // Counts every input entry, whether or not it ends up in a request. The pause
                // check further down compares this count against m_nBCastTotalItemsToBeProcess.
                m_nBCastProcessedItems++;
                // A new message header and a fresh 50-slot profile array are built only at the
                // start of each batch. The batch counter is reset to 0 after each send, so every
                // batch starts clean.
                if (nRequestInfoCount == 0)
                {
                    objInfoFeedCOMEXFAOCntrlBCastReqMsg.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();
                    objInfoFeedCOMEXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = (Int16)TickerPlantInfo.LORVADEX_INSTRUMENT_TYPES.STOCKS;
                    objInfoFeedCOMEXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = (Int16)TickerPlantInfo.LORVADEX_SEGMENT_TYPES.COMEX_FAO;
                    if (f_nControlBCastType == (Int16)TickerPlant_UI.CFrmControlBCast.SendBCastRequest.eCommandType.ADD_REFRESH_BROADCAST)
                    {
                        objInfoFeedCOMEXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (Int16)TickerPlantInfo.LORVADEX_MESSAGE_CODES.COMEX_FAO_INFO_FEED_CONTROL_BCAST_REQUEST;
                    }
                    else
                    {
                        objInfoFeedCOMEXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (Int16)TickerPlantInfo.LORVADEX_MESSAGE_CODES.COMEX_FAO_INFO_FEED_FIXED_BCAST_REQUEST; 
                    }
                    objInfoFeedCOMEXFAOCntrlBCastReqMsg.COMEXFAOProfileReq = new TickerPlant_COMEX.tagInfoFeedCOMEXFAOProfileReq[50];
               }
                //Since Market Watch Profile are handled seperately adding, fixed and deleting, we have to do the 
                //necessary operations
                if (f_nControlBCastType == (Int16)TickerPlant_UI.CFrmControlBCast.SendBCastRequest.eCommandType.ADD_REFRESH_BROADCAST ||
                    f_nControlBCastType == (Int16)TickerPlant_UI.CFrmControlBCast.SendBCastRequest.eCommandType.FIXED_BROADCAST)
                {
                    //Since these scrips are not existing any more in Control Broadcast, we need to decrement
                    //the count for Market Watch Timer Interval.
                    //Second part of if condition takes care of the case in which Scrip is part of Master/New order and
                    //User wants to do Control Broadcast for CB. 
                    if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strRequestScrip))
                    {
                        // For add/refresh and fixed commands, the Market Watch timer count drops
                        // by one when this is the last fixed instance of the contract.
                        m_nBCastSentForMarketWatch--;
                    }
                }

                Int16 nIsFilterScrip = 0;
                if (f_nControlBCastType == (Int16)TickerPlant_UI.CFrmControlBCast.SendBCastRequest.eCommandType.FIXED_BROADCAST ||
                    f_nControlBCastType == (Int16)TickerPlant_UI.CFrmControlBCast.SendBCastRequest.eCommandType.UPDATE_BROADCAST)
                {
                    // m_bIsMDAddSent is set to true by ProcessNYMEXFAOCntrlBCast around its nested
                    // calls. In that case the contract is put into the request directly and its
                    // instance bookkeeping is skipped.
                    if (!m_objControlBCastMonitor.m_bIsMDAddSent)
                    {
                        if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strRequestScrip, f_nControlBCastType, ref nIsFilterScrip))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCOMEXFAODelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", (Int16)TickerPlant_Common.CErrorLog.eErrorLogTypes.CONSOLE);
                            return (-1);
                        }
                    }
                    else
                    {
                        // Convert.ToInt32 throws if field 2 is not numeric. The '|' split also
                        // needs at least four fields, or the index throws.
                        objInfoFeedCOMEXFAOCntrlBCastReqMsg.COMEXFAOProfileReq[nRequestInfoCount].FTCode = Convert.ToInt32(strArrayRequestInfo[2]);

                        byte[] btExchangeSymbol = System.Text.Encoding.ASCII.GetBytes(strArrayRequestInfo[3]);
                        objInfoFeedCOMEXFAOCntrlBCastReqMsg.COMEXFAOProfileReq[nRequestInfoCount].ExchangeSymbol = new byte[CGlobalVariables.SCRIP_ID_LEN];
                        // The symbol is copied into a zeroed buffer of SCRIP_ID_LEN bytes. A
                        // symbol longer than SCRIP_ID_LEN makes BlockCopy throw.
                        Buffer.BlockCopy(btExchangeSymbol, 0, objInfoFeedCOMEXFAOCntrlBCastReqMsg.COMEXFAOProfileReq[nRequestInfoCount].ExchangeSymbol, 0, btExchangeSymbol.Length);

                        //For Market Watch Data, we need to delete the Market Watch data on Change Container,
                        //because for that instance of CB, we will send the Market watch profile immediately (without making any
                        //profile query) as we are using Change Container(actually we need to delete the entry else, we will end up
                        //in duplicate entry in Change Container) .
                        m_objCOMEXDataInfo.DeleteCOMEXFAOTouchlineInfo(Convert.ToInt32(strArrayRequestInfo[2]), btExchangeSymbol);

                        //For Get Quote/Additional Info, we need to delete the Additional Info
                        //Data on Change Container, because for that instance of CB, we will send the Additional info immediately (without making any                        //profile query) as we are using Change Container(actually we need to delete the entry else, we will end up                        //in duplicate entry in Change Container) .
                        m_objCOMEXDataInfo.DeleteCOMEXAdditionalInfo((Int16)TickerPlantInfo.LORVADEX_SEGMENT_TYPES.COMEX_FAO, (Int16)TickerPlantInfo.LORVADEX_INSTRUMENT_TYPES.STOCKS, Convert.ToInt32(strArrayRequestInfo[2]), btExchangeSymbol);

                        // This counter is the slot index in the 50-slot array. A batch is sent
                        // once it reaches 20, so the index stays below 50.
                        nRequestInfoCount++;
                        m_nBCastSentItems++;
                    }
               }
                else if (f_nControlBCastType == (Int16)TickerPlant_UI.CFrmControlBCast.SendBCastRequest.eCommandType.ADD_REFRESH_BROADCAST)
                {
                    //Check for Fixed Instance Keys, if the key is  present that scrip need not be considered for Profile query
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strRequestScrip))
                    {
                        // A key present in the monitor hash has its instance removed here.
                        // nIsFilterScrip reports whether the contract should go into the delete
                        // request.
                        if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strRequestScrip, f_nControlBCastType, ref nIsFilterScrip))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCOMEXFAODelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", (Int16)TickerPlant_Common.CErrorLog.eErrorLogTypes.CONSOLE);
                            return (-1);
                        }

                        //The below portion of the code is for those scrips which again gets added into some container(s) after the Fixed Instance gets deleted
                        CControlBCastDetail objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strRequestScrip];
                        Int32 nInstanceCount = 0;
                        // After the fixed instance is removed, the contract may still have other
                        // watchers. If it does, it is queued for a new profile query below.
                        if (nIsFilterScrip == (Int16)TickerPlant_UI.CFrmControlBCast.eFilter.YES && objControlBCastDetail != null)
                        {
                            // If fixed instances remain, a fixed query is queued. Otherwise, if
                            // non-fixed instances remain, an update query is queued.
                            objControlBCastDetail.GetFixedInstancesCount(ref nInstanceCount);
                            if (nInstanceCount > 0)
                            {
                                //Fixed instance can only be there for Market Watch, so we are using Update function. Also we are updating 
                                //The Market Watch instance only becuase Update function only works on immediate profile query.
                                TickerPlant_COMEX.tagInfoFeedCOMEXFAOProfileReq objInfoFeedCOMEXFAOProfileReq = new TickerPlant_COMEX.tagInfoFeedCOMEXFAOProfileReq();
                                string strMWRequestInfo = strRequestScrip;
                                string[] strArrayMWRequestInfo = strMWRequestInfo.Split('|');

                                Int32 nFTCode = Convert.ToInt32(strArrayMWRequestInfo[2]);
                                objInfoFeedCOMEXFAOProfileReq.FTCode = nFTCode;
                                byte[] btExchangeSymbol = System.Text.Encoding.ASCII.GetBytes(strArrayMWRequestInfo[3]);
                                objInfoFeedCOMEXFAOProfileReq.ExchangeSymbol = new byte[CGlobalVariables.SCRIP_ID_LEN];
                                Buffer.BlockCopy(btExchangeSymbol, 0, objInfoFeedCOMEXFAOProfileReq.ExchangeSymbol, 0, btExchangeSymbol.Length);
                                // The list of contracts to re-query is built in a separate list.
                                // It is handled after the current batch step, through
                                // ProcessCOMEXFAOCntrlBCast.
                                objCOMEXFAOCntrlBCastScrip.Add(objInfoFeedCOMEXFAOProfileReq);

                                nSendQueryToTouchline = (Int16)eQueryType.FixedQuery;
                            }
                            else
                            {
                                objControlBCastDetail.GetNonFixedInstancesCount(ref nInstanceCount);
                                if (nInstanceCount > 0)
                                {
                                    //The below portion of the code is for those scrips which again gets added into some container(s) after the Fixed Instance gets deleted
                                    //Market Depth and TimeNSales are treated like Update Instances(not applicable for our case), so we are using Update function.
                                    TickerPlant_COMEX.tagInfoFeedCOMEXFAOProfileReq objInfoFeedCOMEXFAOProfileReq = new TickerPlant_COMEX.tagInfoFeedCOMEXFAOProfileReq();
                                    string strMWRequestInfo = strRequestScrip;
                                    string[] strArrayMWRequestInfo = strMWRequestInfo.Split('|');

                                    Int32 nFTCode = Convert.ToInt32(strArrayMWRequestInfo[2]);
                                    objInfoFeedCOMEXFAOProfileReq.FTCode = nFTCode;
                                    byte[] btExchangeSymbol = System.Text.Encoding.ASCII.GetBytes(strArrayMWRequestInfo[3]);
                                    objInfoFeedCOMEXFAOProfileReq.ExchangeSymbol = new byte[CGlobalVariables.SCRIP_ID_LEN];
                                    Buffer.BlockCopy(btExchangeSymbol, 0, objInfoFeedCOMEXFAOProfileReq.ExchangeSymbol, 0, btExchangeSymbol.Length);
                                    objCOMEXFAOCntrlBCastScrip.Add(objInfoFeedCOMEXFAOProfileReq);

                                    nSendQueryToTouchline = (Int16)eQueryType.UpdateQuery;
                                }
                            }
                        }
                    }
                }

                //At final part of the processing process filter scrip
                if (nIsFilterScrip == (Int16)TickerPlant_UI.CFrmControlBCast.eFilter.YES)
                {
                    Int32 nFTCode = Convert.ToInt32(strArrayRequestInfo[2]);
                    byte[] btExchangeSymbol = System.Text.Encoding.ASCII.GetBytes(strArrayRequestInfo[3]);
                    objInfoFeedCOMEXFAOCntrlBCastReqMsg.COMEXFAOProfileReq[nRequestInfoCount].ExchangeSymbol = new byte[CGlobalVariables.SCRIP_ID_LEN];
                    objInfoFeedCOMEXFAOCntrlBCastReqMsg.COMEXFAOProfileReq[nRequestInfoCount].FTCode = nFTCode;
                    Buffer.BlockCopy(btExchangeSymbol, 0, objInfoFeedCOMEXFAOCntrlBCastReqMsg.COMEXFAOProfileReq[nRequestInfoCount].ExchangeSymbol, 0, btExchangeSymbol.Length);

                    //For Market Watch Data, we need to delete the Market Watch data on Change Container,
                    //because for that instance of CB, we will send the Market watch profile immediately (without making any
                    //profile query) as we are using Change Container(actually we need to delete the entry else, we will end up
                    //in duplicate entry in Change Container) .
                    Int32 nMkticket = m_objCOMEXDataInfo.DeleteCOMEXFAOTouchlineInfo(nFTCode, btExchangeSymbol);

                    //For Get Quote/Additional Info, we need to delete the Additional Info
                    //Data on Change Container, because for that instance of CB, we will send the Additional info immediately (without making any                        //profile query) as we are using Change Container(actually we need to delete the entry else, we will end up                        //in duplicate entry in Change Container) .
                    Int32 nReturn = m_objCOMEXDataInfo.DeleteCOMEXAdditionalInfo((Int16)TickerPlantInfo.LORVADEX_SEGMENT_TYPES.COMEX_FAO, (Int16)TickerPlantInfo.LORVADEX_INSTRUMENT_TYPES.STOCKS, nFTCode, btExchangeSymbol);

                    nRequestInfoCount++;
                    m_nBCastSentItems++;
               }

                // The position in the input list moves forward once per entry. The last entry
                // forces the final partial batch to be sent.
                nCOMEXFAOArrayListCount++;

                // Example of batching: 45 qualifying entries go out as messages of 20, 20 and 5. A
                // batch with zero records is never sent.
                if (nRequestInfoCount >= 20 ||
                    nCOMEXFAOArrayListCount >= nCOMEXFAOArrayListValue)
                {
                    if (nRequestInfoCount > 0)
                    {
                        objInfoFeedCOMEXFAOCntrlBCastReqMsg.NoOfRecords = nRequestInfoCount;
                        // The message length counts only the records actually used. Take the
                        // struct size, subtract the 50 fixed slots, then add NoOfRecords slots.
                        // For example, with a 1000-byte struct, 20-byte records and 5 records, the
                        // length is 1000 - 1000 + 100 = 100 bytes.
                        objInfoFeedCOMEXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(new TickerPlant_COMEX.tagInfoFeedCOMEXFAOCntrlBCastReqMsg()) -
                            50 * Marshal.SizeOf(new TickerPlant_COMEX.tagInfoFeedCOMEXFAOProfileReq()) +
                            objInfoFeedCOMEXFAOCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new TickerPlant_COMEX.tagInfoFeedCOMEXFAOProfileReq());
                        Byte[] bRequestMsg = new byte[objInfoFeedCOMEXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedCOMEXFAOCntrlBCastReqMsg, ref bRequestMsg))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCOMEXFAODelBCastRequest()", "ConvertHostMsgToNetworkMsg() Failed.", (Int16)TickerPlant_Common.CErrorLog.eErrorLogTypes.CONSOLE);
                            return (-1);
                        }

                        Int32 nSendComponentSource = (Int32)TickerPlant_Common.ECommunicationComponentType.eCommCompType.TERMINAL_APP;
                        // When the connection is not open, the batch is dropped without an error
                        // and the method still returns 0.
                        if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == 1)
                        {
                            if (-1 == SendMessageToCommCliInterface((Int16)nSendComponentSource, bRequestMsg, bRequestMsg.Length))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCOMEXFAODelBCastRequest()", "SendMessageToCommCliInterface() Failed.", (Int16)TickerPlant_Common.CErrorLog.eErrorLogTypes.CONSOLE);
                                return (-1);
                            }
                        }
                    }

                    // The batch counter is reset even when nothing was sent, so the next entry
                    // starts a new message.
                    nRequestInfoCount = 0;
                }

                // Throttle: once 20 items have been sent and more items remain overall, the thread
                // sleeps for 100 ms. This blocks the calling thread, which is the UI thread if
                // called from a form.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    System.Threading.Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }

                // objCOMEXFAOCntrlBCastScrip is created once per call and cleared after each send,
                // so it holds only the current entry, matching strRequestScrip and
                // nSendQueryToTouchline.
                if (objCOMEXFAOCntrlBCastScrip.Count > 0)
                {
                    Int32 nInstanceCount = 0;
                    Int32 nUpdateCount = 0;//for History Scrip, we are not getting full chart data, hence sending update query.
                    // Instance counts are captured before the re-add, which changes them. They are
                    // written back afterwards so the re-add does not count as new instances.
                    if (nSendQueryToTouchline == (Int16)eQueryType.FixedQuery)
                    {
                        m_objControlBCastMonitor.GetInstanceCount(strRequestScrip, ref nInstanceCount, ref nUpdateCount);
                        ProcessCOMEXFAOCntrlBCast(objCOMEXFAOCntrlBCastScrip, (Int16)TickerPlant_UI.CFrmControlBCast.SendBCastRequest.eCommandType.FIXED_BROADCAST);

                        // This offsets the increment that the re-add made through the add path for
                        // this contract.
                        m_nBCastSentForMarketWatch--;
                        //We decrmenting the Market Watch Count and send Market Watch Query. so it is required to update the
                        //respective count. This is for the instance Fixed Instance count becomes zero && we reset the instance to Profile composition 
                        //so that when we again get the data from Touchline, we will remove the key from the Hash and do necesseary 
                        //profile query.
                        m_objControlBCastMonitor.UpdateInstanceCount(strRequestScrip, nInstanceCount, nUpdateCount);
                   }
                    else if (nSendQueryToTouchline == (Int16)eQueryType.UpdateQuery)
                    {
                        m_objControlBCastMonitor.GetInstanceCount(strRequestScrip, ref nInstanceCount, ref nUpdateCount);
                        ProcessCOMEXFAOCntrlBCast(objCOMEXFAOCntrlBCastScrip, (Int16)TickerPlant_UI.CFrmControlBCast.SendBCastRequest.eCommandType.UPDATE_BROADCAST);

                        //Since 'Update' requests are not treated as instance, so we just have to update Update profile count.
                        //This is for those instance key is present only because they need Fixed BCast but we need to send the
                        //query for Update Instances like Market Depth and TimeNSales. In this case we only have to enquiry 
                        //Market Depth/TimeNSales instances, we do not have to send query for Market Watch
                        m_objControlBCastMonitor.UpdateInstanceCount(strRequestScrip, nInstanceCount, nUpdateCount);
                    }
                    objCOMEXFAOCntrlBCastScrip.Clear();
               }
            }
            return ((short)0);
        }

        /// <summary>
        /// Builds a touchline snapshot for a NYMEX FAO contract and passes it to the given window.
        /// When the window is null, the snapshot goes to the other open windows instead. Returns -1
        /// on lookup, expiry or window failure, and returns 0 when the NYMEX_FAO privilege is
        /// missing.
        /// </summary>
        public Int16 ProcessNYMEXFAOTouchlineScrip(TickerPlant_UI.IGeneralUIWindow f_objGeneralUIWindow, Int32 f_nFTCode, byte[] f_btExchangeSymbol, Int32 f_nContractType)
        {
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int16)TickerPlant_Global.CUserPrivilegesInfo.eUserPrivilegesSegment.NYMEX_FAO, (Int16)1) == 0)
            {
                return (0);
            }

            Int32 nExpiryDate = 0;
            Int16 nIsExpired = (Int16)TickerPlant_Common.CCommonFunctions.eExpiredFlag.NOT_EXPIRED;
            TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo objLorvaDexNYMEXScripInfo = new TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo();
            TickerPlant_NYMEX.CTickerPlantNYMEXTouchline objLorvaDexTouchline = new TickerPlant_NYMEX.CTickerPlantNYMEXTouchline();

            if (-1 == m_objNYMEXDataInfo.GetNYMEXFAOScripInfo(f_nFTCode, f_btExchangeSymbol, ref objLorvaDexNYMEXScripInfo))
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNYMEXFAOTouchlineScrip()", " GetNYMEXFAOScripInfo() Failed.", (Int16)TickerPlant_Common.CErrorLog.eErrorLogTypes.CONSOLE);
                return (-1);
            }

            nExpiryDate = objLorvaDexNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nExpiryDate;

            // An expiry date of 0 skips the expiry check, and the contract is treated as not
            // expired.
            if (nExpiryDate != 0)
            {
                //Check For Expiry
                if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((Int32)TickerPlantInfo.LORVADEX_SEGMENT_TYPES.NYMEX_FAO, m_nTimeStamp, nExpiryDate, ref nIsExpired))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNYMEXFAOTouchlineScrip()", "CCommonFunctions.CheckForExpiry() Failed.", (Int16)TickerPlant_Common.CErrorLog.eErrorLogTypes.CONSOLE);
                    return (-1);
                }

                // An expired contract is rejected before any window receives data.
                if (nIsExpired != (Int16)TickerPlant_Common.CCommonFunctions.eExpiredFlag.NOT_EXPIRED)
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNYMEXFAOTouchlineScrip()", "CCommonFunctions.CheckForExpiry() Failed.", (Int16)TickerPlant_Common.CErrorLog.eErrorLogTypes.CONSOLE);
                    return (-1);
                }
            }

            // If there is no cached touchline, a minimal one is built from the scrip master so the
            // window still gets a contract with no prices.
            if (-1 == m_objNYMEXDataInfo.GetNYMEXFAOTouchlineInfo(f_nFTCode, f_btExchangeSymbol, objLorvaDexTouchline))
            {

                objLorvaDexTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = objLorvaDexNYMEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                objLorvaDexTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = objLorvaDexNYMEXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                objLorvaDexTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (Int16)TickerPlantInfo.LORVADEX_MESSAGE_CODES.CONTRACT_TOUCHLINE_UPDATE_PROFILE;
                objLorvaDexTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = objLorvaDexNYMEXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                objLorvaDexTouchline.m_nFTCode = objLorvaDexNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nFTCode;
                objLorvaDexTouchline.m_nSessionIndicator = objLorvaDexNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nSessionIndicator;
                objLorvaDexTouchline.m_nContractExpiry = objLorvaDexNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nExpiryDate;

                Buffer.BlockCopy(objLorvaDexNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btExchangeSymbol, 0, objLorvaDexTouchline.m_btExchangeSymbol, 0, CGlobalVariables.SCRIP_ID_LEN);
                // The option type copy is a fixed 3 bytes, so both buffers must be at least 3
                // bytes long.
                Buffer.BlockCopy(objLorvaDexNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btOptionType, 0, objLorvaDexTouchline.m_btOptionType, 0, 3);

            }
            // These fields are always overwritten from the scrip master and the caller's contract
            // type, even when a cached touchline was found.
            Buffer.BlockCopy(objLorvaDexNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btSymbol, 0, objLorvaDexTouchline.m_btSymbol, 0, CGlobalVariables.SCRIP_ID_LEN);
            objLorvaDexTouchline.m_nContractType = f_nContractType;
            objLorvaDexTouchline.m_nTPPrecision = objLorvaDexNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nTPPrecision;
            objLorvaDexTouchline.m_nStrikePrice = objLorvaDexNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nStrikePrice;
            objLorvaDexTouchline.m_nStrikePriceMultiplier = objLorvaDexNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nStrikePriceMultiplier;

            TickerPlant_Common.CGeneralMessage objGeneralMessage = objLorvaDexTouchline;

            if (f_objGeneralUIWindow != null)
            {
                // Dispatch is by window name. A window whose name matches none of these receives
                // nothing, and 0 is still returned.
                if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmMarketDepth.GetMarketDepthString())
                {
                    TickerPlant_UI.CFrmMarketDepth objFrmMarketDepth = (TickerPlant_UI.CFrmMarketDepth)f_objGeneralUIWindow;
                    if (-1 == objFrmMarketDepth.ProcessMessage(objGeneralMessage, (Int16)TickerPlant_UI.IGeneralUIWindow.eMessageProcessIndicator.EXTERNAL_PROCESS))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNYMEXFAOTouchlineScrip()", " ProcessMessage() for Market Depth Failed.", (Int16)TickerPlant_Common.CErrorLog.eErrorLogTypes.CONSOLE);
                        return (-1);
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CfrmMarketWatch.GetMarketWatchString())
                {
                    TickerPlant_UI.CfrmMarketWatch objFrmMarketWatch = (TickerPlant_UI.CfrmMarketWatch)f_objGeneralUIWindow;
                    if (-1 == objFrmMarketWatch.ProcessMessage(objGeneralMessage, (Int16)TickerPlant_UI.IGeneralUIWindow.eMessageProcessIndicator.EXTERNAL_PROCESS))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNYMEXFAOTouchlineScrip()", " ProcessMessage() for Market Watch Failed.", (Int16)TickerPlant_Common.CErrorLog.eErrorLogTypes.CONSOLE);
                        return (-1);
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmGetQuotes.GetGetQuoteString())
                {
                    TickerPlant_UI.CFrmGetQuotes objFrmGetQuote = (TickerPlant_UI.CFrmGetQuotes)f_objGeneralUIWindow;
                    if (-1 == objFrmGetQuote.ProcessMessage(objGeneralMessage, (Int16)TickerPlant_UI.IGeneralUIWindow.eMessageProcessIndicator.EXTERNAL_PROCESS))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNYMEXFAOTouchlineScrip", " ProcessMessage() for Get Quote Failed.", (Int16)TickerPlant_Common.CErrorLog.eErrorLogTypes.CONSOLE);
                        return (-1);
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmSelectChart.GetSelectChartString())
                {
                    VelviNor.CFrmSelectChart objfrmHistoryChart = (VelviNor.CFrmSelectChart)f_objGeneralUIWindow;
                    if (-1 == objfrmHistoryChart.ProcessMessage(objGeneralMessage, (Int16)TickerPlant_UI.IGeneralUIWindow.eMessageProcessIndicator.EXTERNAL_PROCESS))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNYMEXFAOTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", (Int16)TickerPlant_Common.CErrorLog.eErrorLogTypes.CONSOLE);
                        return (-1);
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmPerformanceChart.GetPerformanceChartString())
                {
                    VelviNor.CFrmPerformanceChart objFrmPerformanceChart = (VelviNor.CFrmPerformanceChart)f_objGeneralUIWindow;
                    if (-1 == objFrmPerformanceChart.ProcessMessage(objGeneralMessage, (Int16)TickerPlant_UI.IGeneralUIWindow.eMessageProcessIndicator.EXTERNAL_PROCESS))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNYMEXFAOTouchlineScrip", " ProcessMessage() for Performance Chart Failed.", (Int16)TickerPlant_Common.CErrorLog.eErrorLogTypes.CONSOLE);
                        return (-1);
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmCustomIndexChart.GetCustomChartString())
                {
                    VelviNor.CFrmCustomIndexChart objFrmCustomChart = (VelviNor.CFrmCustomIndexChart)f_objGeneralUIWindow;
                    if (-1 == objFrmCustomChart.ProcessMessage(objGeneralMessage, (Int16)TickerPlant_UI.IGeneralUIWindow.eMessageProcessIndicator.EXTERNAL_PROCESS))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNYMEXFAOTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", (Int16)TickerPlant_Common.CErrorLog.eErrorLogTypes.CONSOLE);
                        return (-1);
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmTimeSales.GetTimeSalesString())
                {
                    TickerPlant_UI.CFrmTimeSales objFrmTimeSales = (TickerPlant_UI.CFrmTimeSales)f_objGeneralUIWindow;
                    if (-1 == objFrmTimeSales.ProcessMessage(objGeneralMessage, (Int16)TickerPlant_UI.IGeneralUIWindow.eMessageProcessIndicator.EXTERNAL_PROCESS))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNYMEXFAOTouchlineScrip", " ProcessMessage() for TimeNSales Failed.", (Int16)TickerPlant_Common.CErrorLog.eErrorLogTypes.CONSOLE);
                        return (-1);
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmParityCalculator.GetParityCalculatorString())
                {
                    TickerPlant_UI.CFrmParityCalculator objfrmParityCalculator = (TickerPlant_UI.CFrmParityCalculator)f_objGeneralUIWindow;
                    // The parity calculator takes the message without a processing indicator,
                    // unlike the other windows.
                    if (-1 == objfrmParityCalculator.ProcessMessage(objGeneralMessage))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNYMEXFAOTouchlineScrip()", " ProcessMessage() for Parity Calculator Failed.", (Int16)TickerPlant_Common.CErrorLog.eErrorLogTypes.CONSOLE);
                        return (-1);
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmPivotPointCalculator.GetPivotPointCalculatorString())
                {
                    TickerPlant_UI.CFrmPivotPointCalculator objFrmPivotPointCalculator = (TickerPlant_UI.CFrmPivotPointCalculator)f_objGeneralUIWindow;
                    if (-1 == objFrmPivotPointCalculator.ProcessMessage(objGeneralMessage, (Int16)TickerPlant_UI.IGeneralUIWindow.eMessageProcessIndicator.EXTERNAL_PROCESS))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip", " ProcessMessage() for Pivot Point Calculator Failed.", (Int16)TickerPlant_Common.CErrorLog.eErrorLogTypes.CONSOLE);
                        return (-1);
                    }
                }

                // Tick watch is fed only for contracts that are not expired. Expired contracts
                // have already returned -1 above, so this check always passes here.
                if (nIsExpired == (Int16)TickerPlant_Common.CCommonFunctions.eExpiredFlag.NOT_EXPIRED)
                {
                    if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmScripWatch.GetTickWatchString())
                    {
                        TickerPlant_UI.CFrmScripWatch objfrmCustomScrips = (TickerPlant_UI.CFrmScripWatch)f_objGeneralUIWindow;
                        if (-1 == objfrmCustomScrips.ProcessMessage(objGeneralMessage, (Int16)TickerPlant_UI.IGeneralUIWindow.eMessageProcessIndicator.EXTERNAL_PROCESS))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNYMEXFAOTouchlineScrip", " ProcessMessage() for Tick Watch Failed.", (Int16)TickerPlant_Common.CErrorLog.eErrorLogTypes.CONSOLE);
                            return (-1);
                        }
                    }

                }
            } //If objGeneralUIWin = null,send invalid data


            else
            {
                // With no target window, the snapshot is passed to the other windows using
                // indicator 0.
                if (-1 == ProcessOtherWindowMessages(objGeneralMessage, 0))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNYMEXFAOTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", (Int16)TickerPlant_Common.CErrorLog.eErrorLogTypes.CONSOLE);
                    return (-1);
                }
            }
            return (0);//success

        }

        /// <summary>
        /// Adds NYMEX FAO contracts to the broadcast as fixed or update instances, sending up to 20
        /// per message. Each list item must be a tagInfoFeedNYMEXFAOProfileReq, or the cast throws.
        /// The list must not be null.
        /// </summary>
        private Int16 ProcessNYMEXFAOCntrlBCast(ArrayList f_objNYMEXFAOTouchlineProfileData, Int16 f_nControlBCastType)
        {
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int16)TickerPlant_Global.CUserPrivilegesInfo.eUserPrivilegesSegment.NYMEX_FAO, (Int16)1) == 0)
            {
                return (0);
            }

            int nIndex = 0;
            int nRequestInfoCount = 0;
            TickerPlant_NYMEX.tagInfoFeedNYMEXFAOCntrlBCastReqMsg objInfoFeedNYMEXFAOCntrlBCastReqMsg = new TickerPlant_NYMEX.tagInfoFeedNYMEXFAOCntrlBCastReqMsg();
            int nArrayCount = f_objNYMEXFAOTouchlineProfileData.Count;
            Int16 nIsFilterScrip = 0;

            // Counts every item toward the shared progress total used by the 100 ms throttle.
            foreach (Object objProfile in f_objNYMEXFAOTouchlineProfileData)
            {
                m_nBCastProcessedItems++;

                TickerPlant_NYMEX.tagInfoFeedNYMEXFAOProfileReq objInfoFeedNYMEXFAOProfileReq = (TickerPlant_NYMEX.tagInfoFeedNYMEXFAOProfileReq)objProfile;

                if (nRequestInfoCount == 0)
                {
                    objInfoFeedNYMEXFAOCntrlBCastReqMsg.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();
                    objInfoFeedNYMEXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = (Int16)TickerPlantInfo.LORVADEX_INSTRUMENT_TYPES.STOCKS;
                    objInfoFeedNYMEXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = (Int16)TickerPlantInfo.LORVADEX_SEGMENT_TYPES.NYMEX_FAO;
                    if (f_nControlBCastType == (Int16)TickerPlant_UI.CFrmControlBCast.SendBCastRequest.eCommandType.ADD_REFRESH_BROADCAST)
                    {
                        objInfoFeedNYMEXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (Int16)TickerPlantInfo.LORVADEX_MESSAGE_CODES.NYMEX_FAO_INFO_FEED_CONTROL_BCAST_REQUEST;
                    }
                    else
                    {
                        objInfoFeedNYMEXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (Int16)TickerPlantInfo.LORVADEX_MESSAGE_CODES.NYMEX_FAO_INFO_FEED_FIXED_BCAST_REQUEST;
                    }
                    objInfoFeedNYMEXFAOCntrlBCastReqMsg.NYMEXFAOProfileReq = new TickerPlant_NYMEX.tagInfoFeedNYMEXFAOProfileReq[50];
                }
                //The below condition is taken for Market Watch. Market Watch should be checked here before adding nFTCode
                //and Exchange Symbol.
                string strKey = "";
                // The monitor key is built from segment, instrument, FT code and symbol. The hash
                // lookups below trim it, but the nested delete calls pass it untrimmed.
                if (-1 == TickerPlant_NYMEX.CNYMEXFAOTouchlineDetail.CreateKey(
                    (Int16)TickerPlant_Common.TickerPlantInfo.LORVADEX_SEGMENT_TYPES.NYMEX_FAO, (Int16)TickerPlant_Common.TickerPlantInfo.LORVADEX_INSTRUMENT_TYPES.STOCKS,
                    objInfoFeedNYMEXFAOProfileReq.FTCode, objInfoFeedNYMEXFAOProfileReq.ExchangeSymbol, ref strKey))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNYMEXFAOCntrlBCast()", "CNYMEXFAOTouchlineDetail.CreateKey() Failed", (Int16)TickerPlant_Common.CErrorLog.eErrorLogTypes.CONSOLE);
                    return (-1);
                }
                //Since these scrips are existing in Control Broadcast for the first time, we need to increment
                //the count for Market Watch Timer Interval.
                //Second part of if condition takes care of the case in which Scrip was part of Master/New order and
                //User wants to do Control Broadcast for CB. 
                if (f_nControlBCastType == (Int16)TickerPlant_UI.CFrmControlBCast.SendBCastRequest.eCommandType.ADD_REFRESH_BROADCAST ||
                    f_nControlBCastType == (Int16)TickerPlant_UI.CFrmControlBCast.SendBCastRequest.eCommandType.FIXED_BROADCAST)
                {
                    // The Market Watch timer count goes up only the first time a contract gets a
                    // fixed instance.
                    if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()) == 0)
                    {
                        m_nBCastSentForMarketWatch++;
                    }
                }
 
                nIsFilterScrip = (Int16)TickerPlant_UI.CFrmControlBCast.eFilter.NO;

                if (f_nControlBCastType == (Int16)TickerPlant_UI.CFrmControlBCast.SendBCastRequest.eCommandType.ADD_REFRESH_BROADCAST)
                {
                    // On add/refresh, a contract that already has fixed or non-fixed watchers but
                    // no market depth is first removed through the delete path with m_bIsMDAddSent
                    // set. That path puts it directly into a delete request. The flag is cleared
                    // right after.
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strKey.Trim()))
                    {
                        CControlBCastDetail objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strKey.Trim()];
                        Int32 nMDIns = 0;
                        //Get Market Depth Instances Count
                        objControlBCastDetail.GetMarketDepthInstancesCount(ref nMDIns);
                        if (nMDIns == 0 && objControlBCastDetail != null)
                        {
                            //If Fixed Instances exists in Market Watch instance, we are sending Market Watch Profile query which
                            //will fetch last upadte of Touchline and Open Position Scrip,so in this case only we are sending
                            //Market Watch Instance.
                            //In this case we are requesting profile without change container(i.e. Fixed Instances)
                            Int32 nInstanceCountForFixedBCast = 0;
                            objControlBCastDetail.GetFixedInstancesCount(ref nInstanceCountForFixedBCast);
                            if (nInstanceCountForFixedBCast > 0)
                            {
                                ArrayList objProfileInformationList = new ArrayList();
                                objProfileInformationList.Add(strKey);
                                m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                // Passing a one-item list makes the nested call send its own
                                // single-record message straight away.
                                ProcessNYMEXFAODelBCastRequest(objProfileInformationList, (Int16)TickerPlant_UI.CFrmControlBCast.SendBCastRequest.eCommandType.FIXED_BROADCAST);
                                //Fixed Broadcast should be a single time event and not happen every 5 seconds
                                //Fixed Broadcast can be for one scrip and multiple instances.
                                //So we need not increment Market Watch Count
                                if (nInstanceCountForFixedBCast == 1)
                                {
                                    m_nBCastSentForMarketWatch++;
                                }
                                m_objControlBCastMonitor.m_bIsMDAddSent = false;
                            }
                            else
                            {
                                //Get Market Watch Instance Count
                                //This is dual container scenario. So we are not sending Market Watch profile Instance
                                objControlBCastDetail.GetNonFixedInstancesCount(ref nInstanceCountForFixedBCast);
                                if (nInstanceCountForFixedBCast > 0)
                                {
                                    ArrayList objProfileInformationList = new ArrayList();
                                    objProfileInformationList.Add(strKey);
                                    m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                    ProcessNYMEXFAODelBCastRequest(objProfileInformationList, (Int16)TickerPlant_UI.CFrmControlBCast.SendBCastRequest.eCommandType.UPDATE_BROADCAST);
                                    m_objControlBCastMonitor.m_bIsMDAddSent = false;
                                }
                            }
                        }
                    }

                    // The add path registers a fixed instance, and the monitor decides through
                    // nIsFilterScrip whether the server request is needed.
                    if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, (Int16)CControlBCastDetail.eInstanceType.FIXED_TYPE, ref nIsFilterScrip))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNYMEXFAOCntrlBCast()", "CheckAndAddScripInstances() Failed.", (Int16)TickerPlant_Common.CErrorLog.eErrorLogTypes.CONSOLE);
                        return (-1);
                    }

                }
                else if (f_nControlBCastType == (Int16)TickerPlant_UI.CFrmControlBCast.SendBCastRequest.eCommandType.FIXED_BROADCAST ||
                    f_nControlBCastType == (Int16)TickerPlant_UI.CFrmControlBCast.SendBCastRequest.eCommandType.UPDATE_BROADCAST)
                {
                    // Fixed and update commands register an update instance.
                    if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, (Int16)CControlBCastDetail.eInstanceType.UPDATE_TYPE, ref nIsFilterScrip))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSECntrlBCast()", "CheckAndAddScripInstances() Failed.", (Int16)TickerPlant_Common.CErrorLog.eErrorLogTypes.CONSOLE);
                        return (-1);
                    }

                    //The above condition cares  of Market Watch Logic
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strKey.Trim()))
                    {
                        CControlBCastDetail objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strKey.Trim()];
                        Int32 nMarketDeptCount = 0;

                        //Get Market Depth Instances Count
                        objControlBCastDetail.GetMarketDepthInstancesCount(ref nMarketDeptCount);
                        // A contract with market depth watchers is left off the request: its depth
                        // subscription already brings its touchlines (as ProcessCOMEXFAOCntrlBCast does).
                        if (nMarketDeptCount > 0)
                        {
                            nIsFilterScrip = (Int16)TickerPlant_UI.CFrmControlBCast.eFilter.YES;
                        }
                    }
                }

                // the monitor's answer for a contract not yet subscribed: it goes into the request
                if (nIsFilterScrip == (Int16)CConstants.STATUS_SCRIP_BCAST_NONEXIST)
                {
                    objInfoFeedNYMEXFAOCntrlBCastReqMsg.NYMEXFAOProfileReq[nRequestInfoCount].ExchangeSymbol = new byte[CGlobalVariables.SCRIP_ID_LEN];
                    objInfoFeedNYMEXFAOCntrlBCastReqMsg.NYMEXFAOProfileReq[nRequestInfoCount].FTCode = objInfoFeedNYMEXFAOProfileReq.FTCode;
                    // The incoming ExchangeSymbol must not be longer than SCRIP_ID_LEN, or
                    // BlockCopy throws.
                    Buffer.BlockCopy(objInfoFeedNYMEXFAOProfileReq.ExchangeSymbol, 0, objInfoFeedNYMEXFAOCntrlBCastReqMsg.NYMEXFAOProfileReq[nRequestInfoCount].ExchangeSymbol, 0, objInfoFeedNYMEXFAOProfileReq.ExchangeSymbol.Length);

                    nRequestInfoCount++;
                    m_nBCastSentItems++;
               }

                nIndex++;

                // Same batching as the delete path: send when 20 records are collected or at the
                // last item, and skip empty batches.
                if (nRequestInfoCount >= 20 ||
                    nIndex >= nArrayCount)
                {
                    if (nRequestInfoCount > 0)
                    {
                        objInfoFeedNYMEXFAOCntrlBCastReqMsg.NoOfRecords = nRequestInfoCount;
                        // The length counts only the records used: struct size minus 50 slots plus
                        // NoOfRecords slots.
                        objInfoFeedNYMEXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(new TickerPlant_NYMEX.tagInfoFeedNYMEXFAOCntrlBCastReqMsg()) -
                            50 * Marshal.SizeOf(new TickerPlant_NYMEX.tagInfoFeedNYMEXFAOProfileReq()) +
                            objInfoFeedNYMEXFAOCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new TickerPlant_NYMEX.tagInfoFeedNYMEXFAOProfileReq());
                        Byte[] bRequestMsg = new byte[objInfoFeedNYMEXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedNYMEXFAOCntrlBCastReqMsg, ref bRequestMsg))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNYMEXFAOCntrlBCast()", "CheckAndAddScripInstances() Failed.", (Int16)TickerPlant_Common.CErrorLog.eErrorLogTypes.CONSOLE);
                            return (-1);
                        }

                        Int32 nSendComponentSource = (Int32)TickerPlant_Common.ECommunicationComponentType.eCommCompType.TERMINAL_APP;
                        // A closed connection drops the batch, and the method still returns 0.
                        if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == 1)
                        {
                            if (-1 == SendMessageToCommCliInterface((Int16)nSendComponentSource, bRequestMsg, bRequestMsg.Length))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNYMEXFAOCntrlBCast()", "SendMessageToCommCliInterface() Failed.", (Int16)TickerPlant_Common.CErrorLog.eErrorLogTypes.CONSOLE);
                                return (-1);
                            }
                        }
                    }
                    nRequestInfoCount = 0;
                }

                // After 20 sent items, with work still remaining, the thread pauses 100 ms and the
                // sent counter resets.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    System.Threading.Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }//end of foreach
            return ((short)0);

        }//End of ProcessNYMEXFAOCntrlBCast
    }
}
