/*
 * Builds and sends control-broadcast messages for the CMECURIRD segment and for moving-average
 * query-module conditions, and fills UI windows with a scrip's touchline. The add and delete
 * methods walk a list of scrips and ask the shared control-broadcast monitor whether each scrip
 * must really go out. The scrips that must go out are packed into batched request structs,
 * converted to network form and sent on the control interface. Both methods share instance
 * counters (processed items, sent items, market-watch count), and these pace sending with a sleep
 * across calls. The touchline method merges stored scrip info into a touchline record and routes
 * it to the requesting window by name. The query-module method parses a pipe-delimited key into
 * one moving-average request.
 */
using System;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Threading;

using TickerPlant_UI;
using VelviNor;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_CME;
using TickerPlant_QueryModule;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region Process CURIRD

        /// <summary>
        /// Sends add requests for a list of profile entries in batches. Returns 0 on success or
        /// when the user lacks the segment privilege. Returns -1 as soon as key creation, the
        /// monitor update, conversion or sending fails, and batches already sent stay sent. Each
        /// element must be a tagInfoFeedCMEProfileReq, or the cast below throws
        /// InvalidCastException.
        /// </summary>
        private Int16 ProcessCMECURIRDCntrlBcast(System.Collections.ArrayList f_objCMECURIRDTouchlineProfileData,
          Int16 f_nControlBCastType)
        {		
		    // A user without the CMECURIRD/CURr privilege gets a silent success: nothing is
		    // counted, monitored or sent.
		    if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int32)ExchangeSegments.CMECURIRD, (Int32)InstrumentTypes.CURr) == 0)
        	{
					return 0;
			}

			
			tagInfoFeedCMECntrlBCastReqMsg l_objInfoFeedCMECntrlBCastReqMsg = new tagInfoFeedCMECntrlBCastReqMsg();

			// Slot index within the current batch. It counts only scrips actually packed and is
			// reset to 0 after each flush.
			int l_nReqStructArrayIndex = 0;
			// Counts every scrip seen, packed or not, so reaching the list size forces the final
			// flush even when the last batch is only partly full.
			int l_nRecordsSentPerBCast = 0;
			int l_nScripsForContributor = f_objCMECURIRDTouchlineProfileData.Count;
			Int16 l_nAlreadyPresentInCBCast = 0;

			tagInfoFeedCMEProfileReq l_objInfoFeedCMEProfileReq;
			String l_strKey = "";
			foreach(Object l_ObjectCMETouchlineProfile in f_objCMECURIRDTouchlineProfileData)
			{
                l_objInfoFeedCMEProfileReq = (tagInfoFeedCMEProfileReq)l_ObjectCMETouchlineProfile;
                // Shared progress counter, compared with m_nBCastTotalItemsToBeProcess at the end
                // of each pass to decide whether pacing is still needed.
                m_nBCastProcessedItems++;

				// The header and the 50-slot array are created only for the first scrip. Later
				// batches reuse them and overwrite slots from 0, and only the first NoOfRecords
				// slots count toward the message length.
				if(l_nRecordsSentPerBCast == 0)
				{
					l_objInfoFeedCMECntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
					
					l_objInfoFeedCMECntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = (Int16)InstrumentTypes.CURr;

                    l_objInfoFeedCMECntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = (Int16)ExchangeSegments.CMECURIRD;
                // Batches built here carry code 10154; the delete method uses 10155 on the same
                // layout.
                l_objInfoFeedCMECntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10154;

			        
                    l_objInfoFeedCMECntrlBCastReqMsg.CMEProfileReq = new tagInfoFeedCMEProfileReq[50];
				}
				
                l_strKey = "";
                // The monitor key is built from segment, instrument, FTCode and symbol. A -1 from
                // CreateKey aborts the whole call.
                if (-1 == CCMECURIRDTouchlineDetail.CreateKey((Int32)ExchangeSegments.CMECURIRD, (Int32)InstrumentTypes.CURr,
                    l_objInfoFeedCMEProfileReq.FTCode, l_objInfoFeedCMEProfileReq.ExchangeSymbol, ref l_strKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURIRDCntrlBCast()",
                                                            "CCMECURIRDTouchlineDetail.CreateKey() Failed", (Int16)ErrorMessageType.BUG);
                    return -1;
                }

                // For the fixed broadcast-to-all type, the market-watch counter rises only when
                // IsKeyExistForFixedBCast returns 0. This check runs before
                // CheckAndAddScripInstances, so it sees the monitor state from before this add.
                if (f_nControlBCastType == (Int16)ControlBCastType.UTC_NCDS_ELM_FIXED_BCAST_TO_ALL)
                {
                    if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strKey.Trim()))
                    {
                        m_nBCastSentForMarketWatch++;
                    }
                }
             
                // The flag is read right after the monitor call, so it must not carry a value over
                // from the previous scrip.
                l_nAlreadyPresentInCBCast = 0;
                /// Checking and adding scrip in monitor table. ///
                if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(l_strKey.Trim(), f_nControlBCastType,1,ref l_nAlreadyPresentInCBCast))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURIRDCntrlBCast()",
                            " CheckAndAddScripInstances() Failed.", (Int16)ErrorMessageType.BUG);
                    return -1;
                }
                // Only scrips the monitor reports as not already present go into the batch; the
                // others still count as processed.
                if (l_nAlreadyPresentInCBCast == 0)
                {
                    // The symbol slot is a fixed 21-byte buffer. Buffer.BlockCopy throws
                    // ArgumentException if the incoming symbol is longer, and a shorter symbol
                    // leaves trailing zero bytes.
                    l_objInfoFeedCMECntrlBCastReqMsg.CMEProfileReq[l_nReqStructArrayIndex].ExchangeSymbol = new Byte[21];
                    l_objInfoFeedCMECntrlBCastReqMsg.CMEProfileReq[l_nReqStructArrayIndex].FTCode = l_objInfoFeedCMEProfileReq.FTCode;
                    Buffer.BlockCopy(l_objInfoFeedCMEProfileReq.ExchangeSymbol, 0, l_objInfoFeedCMECntrlBCastReqMsg.CMEProfileReq[l_nReqStructArrayIndex].ExchangeSymbol, 0, l_objInfoFeedCMEProfileReq.ExchangeSymbol.Length);
                    l_nReqStructArrayIndex++;
                    // m_nBCastSentItems counts packed scrips since the last pause, not messages
                    // sent.
                    m_nBCastSentItems++;                
                }
                l_nRecordsSentPerBCast++;

                // Flushes when the batch reaches CONTROL_BCAST_LIMIT or every input scrip has been
                // looked at. Example: if the limit were 40 and 100 new scrips arrived, batches of
                // 40, 40 and 20 would go out.
                if ((l_nReqStructArrayIndex >= (Int32)ControlBCastLimit.CONTROL_BCAST_LIMIT) || l_nRecordsSentPerBCast >= l_nScripsForContributor)
				{
					// A batch made only of already-present scrips fills no slots and sends
					// nothing, but the index is still reset below.
					if(l_nReqStructArrayIndex > 0)
					{
						l_objInfoFeedCMECntrlBCastReqMsg.NoOfRecords = l_nReqStructArrayIndex;
						// Length is the marshaled message size with all 50 record slots removed,
						// plus one slot per filled record. Example: with fixed part F and slot
						// size S, 3 records give F + 3S bytes instead of F + 50S.
						l_objInfoFeedCMECntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(typeof(tagInfoFeedCMECntrlBCastReqMsg))
							- 50 * Marshal.SizeOf(typeof(tagInfoFeedCMEProfileReq))
							+ l_objInfoFeedCMECntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedCMEProfileReq));
                        Byte[] l_ReqByteMessage = new byte[l_objInfoFeedCMECntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                        // The wire form is written into the buffer, which was sized to MsgLength
                        // just above.
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objInfoFeedCMECntrlBCastReqMsg, ref l_ReqByteMessage))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURIRDCntrlBCast()",
                                 "ConvertHostMsgToNetworkMsg() Failed.", (Int16)ErrorMessageType.BUG);
                            return -1;
                        }
                        int l_nInterfaceNumber = (int)CommInterfaceType.CONTROL_INTERFACE;
                        // When the connection is not open, the converted batch is dropped without
                        // error and the loop continues, while the monitor already records the
                        // scrips as added.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            // The full buffer length passed here equals MsgLength.
                            if (-1 == SendMessageToCommCliInterface(l_nInterfaceNumber, l_ReqByteMessage, l_ReqByteMessage.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURIRDCntrlBCast()",
                                    "SendMessageToCommCliInterface() Failed.", (Int16)ErrorMessageType.BUG);
                                return -1;
                            }
                        }						
					}
					// Reset so the next packed scrip starts a new batch in slot 0.
					l_nReqStructArrayIndex = 0;
                }

                // Pacing: once the packed count since the last pause reaches the limit and more
                // items remain in the overall job, the thread sleeps and the count restarts.
                // Because these counters are instance fields, the pacing spans successive calls.
                if ((m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems) && (m_nBCastSentItems >= (Int32)ControlBCastLimit.CONTROL_BCAST_LIMIT))
                {
                    Thread.Sleep((Int32)ThreadSleepTime.GENERAL_THREAD_SLEEP_TIME);
                    m_nBCastSentItems = 0;
                }
			}
			return (0);		
        }

        /// <summary>
        /// Sends delete requests for pipe-delimited scrip keys, removes the cached records of
        /// scrips that are really deleted, and batches like the add method. Returns -1 for a null
        /// list or any failing step, and 0 otherwise or when the user lacks the privilege.
        /// </summary>
        private Int16 ProcessCMECURIRDDelBcastRequest(System.Collections.ArrayList f_objCMECURIRDArrayList, Int16 f_nControlBCastType)
        {
            // A null list is logged and rejected before the privilege check, so it fails even for
            // users without the privilege.
            if (f_objCMECURIRDArrayList == null)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURIRDDelBcastRequest()",
                                            "ProcessCMECURFAODelBCastRequest() Failed.", (Int16)ErrorMessageType.BUG);
                return -1;
            }

            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int32)ExchangeSegments.CMECURIRD, (Int32)InstrumentTypes.CURr) == 0)
            {
                return 0;
            }

            int l_nIndex = 0;
            int l_nReqStructArrayIndex = 0;
            int l_nRecordsSentPerBCast = 0;
            // The loop bound is fixed at entry and the list is read by position.
            int l_nScripsForContributor = f_objCMECURIRDArrayList.Count;
            
            tagInfoFeedCMECntrlBCastReqMsg l_objInfoFeedCMECntrlBCastReqMsg = new tagInfoFeedCMECntrlBCastReqMsg();           

            for (l_nIndex = 0; l_nIndex < l_nScripsForContributor; l_nIndex++)
            {
                // Indexes with l_nRecordsSentPerBCast, which rises once per pass and so equals
                // l_nIndex here. The key must split into at least four fields with field 2
                // numeric, or the parsing below throws, and nothing in this method catches that
                // exception.
                string[] l_szCMECURIRDArray = f_objCMECURIRDArrayList[l_nRecordsSentPerBCast].ToString().Split(new char[] { '|' });
                String l_Key = f_objCMECURIRDArrayList[l_nRecordsSentPerBCast].ToString();
                m_nBCastProcessedItems++;
              
                // Unlike the add method, a fresh message is built at the start of every batch.
                if (l_nReqStructArrayIndex == 0)
                {
                    l_objInfoFeedCMECntrlBCastReqMsg = new tagInfoFeedCMECntrlBCastReqMsg();
                    l_objInfoFeedCMECntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    l_objInfoFeedCMECntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = (Int16)InstrumentTypes.CURr;

                    l_objInfoFeedCMECntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = (Int16)ExchangeSegments.CMECURIRD;
                    l_objInfoFeedCMECntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10155;
                    l_objInfoFeedCMECntrlBCastReqMsg.CMEProfileReq = new tagInfoFeedCMEProfileReq[50];
                }
                // The market-watch counter drops when IsLastInstancesForFixedBCast returns 1. This
                // runs before the delete, so the monitor still holds the instance being removed.
                if (f_nControlBCastType == (Int16)ControlBCastType.UTC_NCDS_ELM_FIXED_BCAST_TO_ALL)
                {
                    if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(l_Key))
                    {
                        m_nBCastSentForMarketWatch--;
                    }
                }
                Int16 l_nDeleted = 0;
                /// Checking and deleting scrip in monitor table. ///
                if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(l_Key, f_nControlBCastType, ref l_nDeleted))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURIRDDelBcastRequest()",
                            " CheckAndDeleteScripInstances() Failed.", (Int16)ErrorMessageType.BUG);
                    return -1;
                }
                // When l_nDeleted stays 0, the scrip is neither packed nor removed from the data
                // cache.
                if (l_nDeleted == 1)
                {
                    // Example: a key "x|y|1234|ABC" yields FTCode 1234 and the ASCII bytes of
                    // "ABC".
                    Int32 l_nFTCode = Convert.ToInt32(l_szCMECURIRDArray[2]);
                    Byte[] l_btExchangeSymbol = Encoding.ASCII.GetBytes(l_szCMECURIRDArray[3]);
                    l_objInfoFeedCMECntrlBCastReqMsg.CMEProfileReq[l_nReqStructArrayIndex].ExchangeSymbol = new Byte[21];                  
                    l_objInfoFeedCMECntrlBCastReqMsg.CMEProfileReq[l_nReqStructArrayIndex].FTCode = l_nFTCode;
                    Buffer.BlockCopy(l_btExchangeSymbol, 0, l_objInfoFeedCMECntrlBCastReqMsg.CMEProfileReq[l_nReqStructArrayIndex].ExchangeSymbol, 0,l_btExchangeSymbol.Length);

                    // The cached touchline and additional info for the same FTCode and symbol are
                    // removed before the batch is sent, so they are gone even if sending later
                    // fails.
                    m_objCMEDataInfo.DeleteCMECURIRDTouchlineRecord(l_nFTCode, l_btExchangeSymbol);
                    m_objCMEDataInfo.DeleteCMEAdditionalInfo((Int32)ExchangeSegments.CMECURIRD, (Int32)InstrumentTypes.CURr, Convert.ToInt32(l_szCMECURIRDArray[2]), Encoding.ASCII.GetBytes(l_szCMECURIRDArray[3]));
                
                    l_nReqStructArrayIndex++;
                    m_nBCastSentItems++;
                }
                l_nRecordsSentPerBCast++;
                // Same flush rule, length formula and send path as the add method, including the
                // silent skip when the connection is closed.
                if ((l_nReqStructArrayIndex >= (Int32)ControlBCastLimit.CONTROL_BCAST_LIMIT) || l_nRecordsSentPerBCast >= l_nScripsForContributor)
                {
                    if (l_nReqStructArrayIndex > 0)
                    {
                        l_objInfoFeedCMECntrlBCastReqMsg.NoOfRecords = l_nReqStructArrayIndex;
                        l_objInfoFeedCMECntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(typeof(tagInfoFeedCMECntrlBCastReqMsg))
                            - 50 * Marshal.SizeOf(typeof(tagInfoFeedCMEProfileReq))
                            + l_objInfoFeedCMECntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedCMEProfileReq));

                        Byte[] l_ReqByteMessage = new byte[l_objInfoFeedCMECntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objInfoFeedCMECntrlBCastReqMsg, ref l_ReqByteMessage))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURIRDDelBcastRequest()",
                                 "ConvertHostMsgToNetworkMsg() Failed.", (Int16)ErrorMessageType.BUG);
                            return -1;
                        }
                        
                        int l_nInterfaceNumber = (int)CommInterfaceType.CONTROL_INTERFACE;
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            if (-1 == SendMessageToCommCliInterface(l_nInterfaceNumber, l_ReqByteMessage, l_ReqByteMessage.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURIRDDelBcastRequest()",
                                    "SendMessageToCommCliInterface() Failed.", (Int16)ErrorMessageType.BUG);
                                return -1;
                            }
                        }                        
                    }
                    l_nReqStructArrayIndex = 0;
                }

                // Shares the pacing counters with the add method, so adds and deletes in one job
                // pace together.
                if ((m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems) && (m_nBCastSentItems >= (Int32)ControlBCastLimit.CONTROL_BCAST_LIMIT))
                {
                    Thread.Sleep((Int32)ThreadSleepTime.GENERAL_THREAD_SLEEP_TIME);
                    m_nBCastSentItems = 0;
                }
            }
            return 0;
        }

        /// <summary>
        /// Fills a touchline record for one scrip from the stored scrip info and pushes it to the
        /// given window, or to the other windows when none is given. Returns 0 on success or
        /// missing privilege, and -1 when the lookup, the expiry check or a window update fails.
        /// </summary>
        private Int16 ProcessCMECURIRDTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow, Int32 f_nFTCode, Byte[] f_btExchangeSymbol
            , Int32 f_nContractType)
        {
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int32)ExchangeSegments.CMECURIRD,
                    (Int32)InstrumentTypes.CURr) == 0)
            {
                return 0;
            }

            int l_nExpiryDate = 0;
            // Stays NO when the scrip has no expiry date, which later keeps Tick Watch windows
            // from being updated; only a passing expiry check sets it to YES.
            Int16 l_nReturn = (Int16)GeneralConstants.NO;

            // Both objects start empty. The scrip info must be filled by GetCMECURIRDScripInfo,
            // and the touchline keeps its defaults wherever neither the stored record nor the
            // scrip info writes.
            CTickerPlantCMEScripInfo l_objLorvaDexCMEScripInfo = new CTickerPlantCMEScripInfo();
            CTickerPlantCMETouchline l_objLorvaDexCMETouchline = new CTickerPlantCMETouchline();

            //Verify with the scrip info table.
            if (-1 == m_objCMEDataInfo.GetCMECURIRDScripInfo(f_nFTCode, f_btExchangeSymbol, l_objLorvaDexCMEScripInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURIRDTouchlineScrip()",
                       " GetCMECURIRDScripInfo() Failed.", (Int16)ErrorMessageType.BUG);
                return -1;
            }
            
            // The stored expiry is cast to int, and 0 marks a scrip without an expiry date.
            l_nExpiryDate = (int)l_objLorvaDexCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate;

            // An expiry of 0 skips the check entirely. Otherwise any result other than YES rejects
            // the scrip with -1, so past this block l_nReturn is YES exactly when an expiry date
            // exists.
            if (l_nExpiryDate != 0)
            {
                if (-1 == CCommonFunctions.CheckForExpiry((Int32)ExchangeSegments.CMECURIRD, m_nTimeStamp, l_nExpiryDate, ref l_nReturn))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURIRDTouchlineScrip()",
                          "CCommonFunctions.CheckForExpiry() Failed.", (Int16)ErrorMessageType.BUG);
                    return -1;
                }

                if (l_nReturn != (Int16)GeneralConstants.YES)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURIRDTouchlineScrip()",
                        "CCommonFunctions.CheckForExpiry() Failed.", (Int16)ErrorMessageType.BUG);
                    return -1;                
                }
            }

            // With no stored touchline, a skeleton is built from the scrip info and tagged with
            // CONTRACT_ALERT as message code. Windows then still receive the identity, session and
            // expiry fields.
            if (-1 == m_objCMEDataInfo.GetCMECURIRDTouchlineRecord(f_nFTCode, f_btExchangeSymbol, l_objLorvaDexCMETouchline))
            {
                l_objLorvaDexCMETouchline.m_objTickerPlantMsgHeader.m_nSegmentId = l_objLorvaDexCMEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                l_objLorvaDexCMETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = l_objLorvaDexCMEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                l_objLorvaDexCMETouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (int)LorvaDexResponseCode.CONTRACT_ALERT;
                l_objLorvaDexCMETouchline.m_objTickerPlantMsgHeader.m_nMsgLength = l_objLorvaDexCMEScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                l_objLorvaDexCMETouchline.m_nFTCode = l_objLorvaDexCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nFTCode;
                l_objLorvaDexCMETouchline.m_nSessionIndicator = l_objLorvaDexCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator;
                // Copies EXCHANGE_SYMBOL_SIZE + 1 bytes, so both the source and destination
                // buffers must hold at least that many.
                Buffer.BlockCopy(l_objLorvaDexCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol, 0, l_objLorvaDexCMETouchline.m_btExchangeSymbol, 0, (Int32)RecordSize.EXCHANGE_SYMBOL_SIZE + 1);
                Buffer.BlockCopy(l_objLorvaDexCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btOptionType, 0, l_objLorvaDexCMETouchline.m_btOptionType, 0, (Int32)RecordSize.OPTION_TYPE_SIZE);
                l_objLorvaDexCMETouchline.m_nContractExpiry = l_objLorvaDexCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate;
            }

            // These fields are overwritten from the scrip info whether or not a stored touchline
            // was found, and the caller's contract type always replaces the stored one.
            Buffer.BlockCopy(l_objLorvaDexCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btDescription, 0, l_objLorvaDexCMETouchline.m_btSymbolDescription, 0, (Int32)RecordSize.SYMBOL_DESCRIPTION_SIZE);
            Buffer.BlockCopy(l_objLorvaDexCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btDisplaySymbol, 0, l_objLorvaDexCMETouchline.m_btSymbol, 0, (Int32)RecordSize.SYMBOL_SIZE + 1);
            l_objLorvaDexCMETouchline.m_nStrikePrice = l_objLorvaDexCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice;
            l_objLorvaDexCMETouchline.m_nStrikePriceMultiplier = l_objLorvaDexCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier;
            l_objLorvaDexCMETouchline.m_nContractType = f_nContractType;
			
            // Every window handler below receives this one message object.
            CGeneralMessage l_objGeneralMesage = (CGeneralMessage)l_objLorvaDexCMETouchline;			
			// Each window-name test is separate, so every branch whose name string equals the
			// window's name runs. The first handler that returns -1 ends the method and skips the
			// rest.
			if (null != f_objGeneralUIWindow)
            {                
                // GetWindowName is compared with each form's static name string, and the cast to
                // that form happens only after a match.
                if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
                {
					CFrmMarketDepth l_objMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
                    if (-1 == l_objMarketDepth.ProcessMessage((CGeneralMessage)l_objGeneralMesage, (Int16)UpdateType.ALL_CELLS_OF_GRID))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURIRDTouchlineScrip()",
                                                    " ProcessMessage() for Market Depth Failed.", (Int16)ErrorMessageType.BUG);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch l_objfrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if (-1 == l_objfrmMarketWatch.ProcessMessage(l_objGeneralMesage, (Int16)UpdateType.ALL_CELLS_OF_GRID))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURIRDTouchlineScrip()",
                                                    " ProcessMessage() for Market Watch Failed.", (Int16)ErrorMessageType.BUG);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                {
                    CFrmGetQuotes l_objfrmGetQuotes = (CFrmGetQuotes)f_objGeneralUIWindow;
                    if (-1 == l_objfrmGetQuotes.ProcessMessage(l_objGeneralMesage, (Int16)UpdateType.ALL_CELLS_OF_GRID))
                    {
                      
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURIRDTouchlineScrip",
                                                    " ProcessMessage() for Get Quote Failed.", (Int16)ErrorMessageType.BUG);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {
                    CFrmSelectChart l_objfrmSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;
                    // The chart and time-and-sales windows get update type 0 instead of
                    // ALL_CELLS_OF_GRID, and the custom index chart takes no update type.
                    if (-1 == l_objfrmSelectChart.ProcessMessage(l_objGeneralMesage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURIRDTouchlineScrip()",
                                                    " ProcessMessage() for Normal Chart Failed.", (Int16)ErrorMessageType.BUG);
                        return -1;

                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                {
                    CFrmPerformanceChart l_objfrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
                    if (-1 == l_objfrmPerformanceChart.ProcessMessage(l_objGeneralMesage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURIRDTouchlineScrip()",
                                                    " ProcessMessage() for Performance Chart Failed.", (Int16)ErrorMessageType.BUG);
                        return -1;

                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
                {
                    CFrmCustomIndexChart l_objfrmCustomIndexChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;
                    if (-1 == l_objfrmCustomIndexChart.ProcessMessage(l_objGeneralMesage))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURIRDTouchlineScrip",
                                                    " ProcessMessage() for Custom Index Chart Failed.", (Int16)ErrorMessageType.BUG);
                     
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString())
                {
                    CFrmTimeSales l_objfrmTimeSales = (CFrmTimeSales)f_objGeneralUIWindow;
                    if (-1 == l_objfrmTimeSales.ProcessMessage((CGeneralMessage)l_objGeneralMesage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURIRDTouchlineScrip()",
                                                    " ProcessMessage() for TimeNSales Failed.", (Int16)ErrorMessageType.BUG);
                        return -1;
                    }
                }
                // Tick Watch is updated only for scrips that passed an expiry check, meaning those
                // with a nonzero expiry date.
                if (l_nReturn == (Int16)GeneralConstants.YES)
                {
                    if (f_objGeneralUIWindow.GetWindowName() == CFrmScripWatch.GetTickWatchString())
                    {
                        CFrmScripWatch l_objfrmScripWatch = (CFrmScripWatch)f_objGeneralUIWindow;
                        if (-1 == l_objfrmScripWatch.ProcessMessage(l_objGeneralMesage, (Int16)UpdateType.ALL_CELLS_OF_GRID))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURIRDTouchlineScrip",
                                                       " ProcessMessage() for Tick Watch Failed.", (Int16)ErrorMessageType.BUG);
                            return -1;
                        }
                    }
                }
            }
            else /* No UI for this request. */
            {
                // Without a target window, the message goes to ProcessOtherWindowMessages with NO
                // as its flag.
                if (-1 == ProcessOtherWindowMessages(l_objGeneralMesage, (Int16)GeneralConstants.NO))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMECURIRDTouchlineScrip()",
                        "ProcessOtherWindowMessages() Failed.", (Int16)ErrorMessageType.BUG);
                    return -1;
                }
            }
            return 0;
        }
        #endregion//End of Process CURIRD.        


        #region QueryModule
        /*
        *   Purpose                 :   Send Req message request to QM Area
        *   Parameters              :   string f_strKey
        *   Return Value            :   On success 0 
        *                               On failure -1
        */
        private Int16 ProcessQMCntrlBCastReqMovAvg(string f_strKey)
        {
            // Everything, including key parsing, runs inside try, so a malformed key or a failed
            // conversion is logged and returned as -1 instead of being thrown.
            try
            {
                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int32)ExchangeSegments.QM_MOV_AVG,
                       (Int32)InstrumentTypes.QM_MOV_AVG) == 0)
                {
                    return 0;
                }

                Int16 l_nSegmentId = 0;
                Int16 l_nInstrumentType = 0;
                Int16 l_nFastMA = 0;
                Int16 l_nSlowMA = 0;
                Int16 l_nFastDataDurationPeriod = 0;
                Int16 l_nFastPeriod1 = 0;
                Int16 l_nFastPeriod2 = 0;
                Int16 l_nFastPeriod3 = 0;
                Int16 l_nFastxOfPeriod1 = 0;
                Int16 l_nFastxOfPeriod2 = 0;
                Int16 l_nFastFieldType1 = 0;
                Int16 l_nFastFieldType2 = 0;
                Int16 l_nFastFieldType3 = 0;
                Int16 l_nContractType = 0;
                Int16 l_nUniqueRequestNumber = 0;
                // The default of 1 bar is replaced by field 16 of the key whenever a request is
                // built.
                Int16 l_nNoOfBars = 1;
                Int16 l_nAlreadyPresentInCBCast = 0;

                string l_strKey = f_strKey;

                l_nAlreadyPresentInCBCast = 0;
                // While reconnecting, the monitor is not consulted and l_nAlreadyPresentInCBCast
                // stays 0. The request is then rebuilt and resent even for a key that is already
                // registered.
                if (!m_bIsQueryReconnectingReq)
                {
                    /// Checking and adding in monitor table. ///
                    if (-1 == m_objStrategyBCastMonitor.CheckAndAddCondInstances(l_strKey, ref l_nAlreadyPresentInCBCast))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqMovAvg()",
                                " CheckAndAddCondInstances() Failed.", (Int16)ErrorMessageType.BUG);
                        return -1;
                    }
                }
                // Only a condition that is new to the monitor, or any key during reconnection,
                // produces a request; otherwise the method returns 0 without sending.
                if (l_nAlreadyPresentInCBCast == 0)
                {
                    // The key needs at least 17 pipe-delimited Int16 fields, in order: segment,
                    // instrument, contract type, the two moving-average types, duration, three
                    // periods, two x-of-period values, three field types, condition type, query
                    // indicator and bar count.
                    string[] l_szQMCntrlBCastArray = l_strKey.Split(new char[] { '|' });

                    l_nSegmentId = Convert.ToInt16(l_szQMCntrlBCastArray[0]);
                    l_nInstrumentType = Convert.ToInt16(l_szQMCntrlBCastArray[1]);
                    l_nContractType = Convert.ToInt16(l_szQMCntrlBCastArray[2]);

                    l_nFastMA = Convert.ToInt16(l_szQMCntrlBCastArray[3]);
                    l_nSlowMA = Convert.ToInt16(l_szQMCntrlBCastArray[4]);
                    l_nFastDataDurationPeriod = Convert.ToInt16(l_szQMCntrlBCastArray[5]);
                    l_nFastPeriod1 = Convert.ToInt16(l_szQMCntrlBCastArray[6]);
                    l_nFastPeriod2 = Convert.ToInt16(l_szQMCntrlBCastArray[7]);
                    l_nFastPeriod3 = Convert.ToInt16(l_szQMCntrlBCastArray[8]);
                    l_nFastxOfPeriod1 = Convert.ToInt16(l_szQMCntrlBCastArray[9]);
                    l_nFastxOfPeriod2 = Convert.ToInt16(l_szQMCntrlBCastArray[10]);
                    l_nFastFieldType1 = Convert.ToInt16(l_szQMCntrlBCastArray[11]);
                    l_nFastFieldType2 = Convert.ToInt16(l_szQMCntrlBCastArray[12]);
                    l_nFastFieldType3 = Convert.ToInt16(l_szQMCntrlBCastArray[13]);

                    Int16 l_nConditionType = Convert.ToInt16(l_szQMCntrlBCastArray[14]);
                    Int16 l_nQueryIndicator = Convert.ToInt16(l_szQMCntrlBCastArray[15]);

                    l_nNoOfBars = Convert.ToInt16(l_szQMCntrlBCastArray[16]);

                    // A key without a stored query index gets the next value of the shared
                    // m_nQMIndexCode counter. A known key reuses its number, so a resend after
                    // reconnection keeps the same request number.
                    if (0 == m_objStrategyBCastMonitor.IsQueryIndexExist(l_strKey))
                    {
                        l_nUniqueRequestNumber = m_nQMIndexCode = (Int16)(m_nQMIndexCode + 1);
                    }
                    else
                    {
                        l_nUniqueRequestNumber = m_objStrategyBCastMonitor.GetUniqueRequestNumber(l_strKey);
                    }

                    tagInfoFeedMovAvgCntrlBCastReqMsg l_objQueryMsg = new tagInfoFeedMovAvgCntrlBCastReqMsg();
                    tagInfoFeedMovAvgProfileReq l_objQProfileReq = new tagInfoFeedMovAvgProfileReq();

                    l_objQueryMsg.MovAvgProfileReq = new tagInfoFeedMovAvgProfileReq[50];

                    l_objQueryMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    l_objQueryMsg.InfoFeedMsgHeader.SegmentId = l_nSegmentId;
                    l_objQueryMsg.InfoFeedMsgHeader.InstrumentType = l_nInstrumentType;

                    // Exactly 18 fields selects the five-minute request code; 17 fields, or more
                    // than 18, select the plain code.
                    if (l_szQMCntrlBCastArray.Length == 18)
                    {
                        l_objQueryMsg.InfoFeedMsgHeader.MsgCode = (Int16)LorvaDexRequestCode.FIVE_MIN_MOV_AVG_CNTRL_BCAST_REQUEST;
                    }
                    else
                    {
                        l_objQueryMsg.InfoFeedMsgHeader.MsgCode = (Int16)LorvaDexRequestCode.MOV_AVG_CNTRL_BCAST_REQUEST;
                    }

                    // Each request carries a single record in slot 0, so the length formula keeps
                    // one of the 50 slots.
                    l_objQueryMsg.NoOfRecords = 1;
                    l_objQueryMsg.InfoFeedMsgHeader.MsgLength =
                        Marshal.SizeOf(typeof(tagInfoFeedMovAvgCntrlBCastReqMsg)) -
                        50 * Marshal.SizeOf(typeof(tagInfoFeedMovAvgProfileReq)) +
                        l_objQueryMsg.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedMovAvgProfileReq));

                    // Selected UserId will be sent to Query Module as part of the requirement
                    l_objQueryMsg.UserId = Encoding.ASCII.GetBytes(m_strUserId);

                    // The moving-average settings are copied field by field into the profile, with
                    // the fast-prefixed values filling the generic period, x-of-period and
                    // field-type members.
                    l_objQProfileReq.QueryIndicator = l_nQueryIndicator;
                    l_objQProfileReq.RequestedSegmentId = l_nSegmentId;
                    l_objQProfileReq.RequestedInstrumentType = l_nInstrumentType;

                    l_objQProfileReq.ContractType = l_nContractType;
                    l_objQProfileReq.MovingAvgType1 = l_nFastMA;
                    l_objQProfileReq.MovingAvgType2 = l_nSlowMA;
                    l_objQProfileReq.DataDurationPeriod = l_nFastDataDurationPeriod;
                    l_objQProfileReq.Period1 = l_nFastPeriod1;
                    l_objQProfileReq.Period2 = l_nFastPeriod2;
                    l_objQProfileReq.Period3 = l_nFastPeriod3;
                    l_objQProfileReq.xOfPeriod1 = l_nFastxOfPeriod1;
                    l_objQProfileReq.xOfPeriod2 = l_nFastxOfPeriod2;
                    l_objQProfileReq.FieldType1 = l_nFastFieldType1;
                    l_objQProfileReq.FieldType2 = l_nFastFieldType2;
                    l_objQProfileReq.FieldType3 = l_nFastFieldType3;
                    l_objQProfileReq.ConditionType = l_nConditionType;
                    l_objQProfileReq.NoOfBars = l_nNoOfBars;
                    l_objQProfileReq.UniqueRequestNo = l_nUniqueRequestNumber;

                    l_objQueryMsg.MovAvgProfileReq[0] = l_objQProfileReq;

                    Byte[] l_ByteMessage = new byte[l_objQueryMsg.InfoFeedMsgHeader.MsgLength];

                    if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objQueryMsg, ref l_ByteMessage))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqMovAvg()",
                                "ConvertHostMsgToNetworkMsg() Failed.", (Int16)ErrorMessageType.BUG);
                        return -1;
                    }
                    int l_nInterfaceNumber = (int)CommInterfaceType.CONTROL_INTERFACE;

                    // As in the CURIRD methods, a closed connection skips sending without error,
                    // and the key is still registered below.
                    if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                    {
                        if (-1 == SendMessageToCommCliInterface(l_nInterfaceNumber, l_ByteMessage, l_ByteMessage.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqMovAvg()",
                                "SendMessageToCommCliInterface() Failed.", (Int16)ErrorMessageType.BUG);
                            return -1;
                        }
                    }

                    // Registration follows the send, so if conversion or sending fails the key
                    // gets no index and the next call draws a fresh number.
                    if (-1 == m_objStrategyBCastMonitor.CheckAndAddQueryIndexHash(l_strKey, m_nQMIndexCode))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqMovAvg()",
                                " CheckAndAddQueryIndexHash() Failed.", (Int16)ErrorMessageType.BUG);
                        return -1;
                    }
                }
            }
            catch (Exception exception)
            {
                // Parsing and conversion exceptions end here, and any monitor instance added
                // before the exception stays counted.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqMovAvg()",
                                                                            exception.Message, (Int16)ErrorMessageType.BUG);
                return (-1);
            }

            return 0;
        }
        #endregion End of QM
    }
}
