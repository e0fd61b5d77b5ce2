/*
 * Registers and deregisters benchmark-index contracts of the FIMMDA and FBIL segments with the
 * control-broadcast monitor, and sends the affected contracts in batched request messages to the
 * comm client interface. A separate FBIL method builds a touchline message from stored data and
 * routes it to a market watch window, a chart window or the other open windows. Each add or delete
 * method runs the same loop: it builds a key, updates the monitor, copies qualifying contracts
 * into a 50-slot record array, and sends a message once 20 records are collected or the list ends.
 * The form fields m_nBCastProcessedItems, m_nBCastSentItems and m_nBCastTotalItemsToBeProcess
 * carry across calls and drive a shared pause, while m_nBCastSentForMarketWatch counts market
 * watch keys. Every method returns 0 on success or when the user lacks the segment privilege, and
 * -1 after logging the first failure.
 */
#region USING DIRECTIVES
using System;
using TickerPlant_Common;
using TickerPlant_Global;
#endregion

namespace BriroDor
{
	/// <summary>
	/// Main Terminal Application
	/// </summary> 
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		#region Message Handler
		/// <summary>
		/// Adds each FIMMDA benchmark-index contract in the list to the control-broadcast monitor
		/// and sends the contracts the monitor reports as new (status 0) in batches. Each list
		/// element must be a tagInfoFeedFIMMDAProfileReq. If a step fails, the method stops at
		/// once. Batches already sent stay sent, and monitor registrations and counter changes made
		/// up to that point are kept.
		/// </summary>
		private short ProcessFIMMDABenchmarkIndexCntrlBCast(System.Collections.ArrayList f_objFIMMDABenchmarkIndexTouchlineArraylist, short f_nControlBCastType)
		{
			// A user without the FIMMDA benchmark-index privilege gets 0, not -1, so callers treat
			// this as a quiet no-op rather than an error.
			if(0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_Common.ESegmentId.FIMMDA_SEGEMENT, 
				(int)TickerPlant_Common.EInstrumentType.FIMMDA_BENCHMARKINDEX))
			{
				return 0;
			}
			
			// nScripCount counts every list item seen and is used to detect the last item.
			// nProcessedCount counts only the records placed in the current batch.
			int nScripCount = 0;
			int nProcessedCount = 0;
			int nLstCount = f_objFIMMDABenchmarkIndexTouchlineArraylist.Count;
			short nStatus =0;
			TickerPlant_FIMMDA.tagInfoFeedFIMMDACntrlBCastReqMsg objInfoFeedFIMMDACntrlBCastReqMsg = new TickerPlant_FIMMDA.tagInfoFeedFIMMDACntrlBCastReqMsg();
		
			// The foreach casts each element to the struct type, so an element of any other type
			// throws InvalidCastException.
			foreach(TickerPlant_FIMMDA.tagInfoFeedFIMMDAProfileReq objInfoFeedFIMMDAProfileReq in f_objFIMMDABenchmarkIndexTouchlineArraylist)
			{
				// The count is shared across calls and is compared with
				// m_nBCastTotalItemsToBeProcess at the end of the loop to decide whether more work
				// remains before pausing.
				m_nBCastProcessedItems++;

				// A batch starts when nProcessedCount is 0, which is true on the first item and
				// again after each flush resets it. Each batch gets a fresh header and a fresh
				// 50-slot array, so records from a sent batch never leak into the next one.
				if(nProcessedCount == 0)
				{
					objInfoFeedFIMMDACntrlBCastReqMsg.InfoFeedMsgHeader	= new TickerPlant_Common.tagInfoFeedMsgHeader();
					objInfoFeedFIMMDACntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = (int)TickerPlant_Common.EInstrumentType.FIMMDA_BENCHMARKINDEX;
					objInfoFeedFIMMDACntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = (int)TickerPlant_Common.ESegmentId.FIMMDA_SEGEMENT;
					objInfoFeedFIMMDACntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (int)TickerPlant_Common.EMessageProfileReqResCode.FIMMDA_BENCHMARKINDEX_CONTRACT_CONTROL_BCAST_REQUEST;
					objInfoFeedFIMMDACntrlBCastReqMsg.InfofeedFIMMDAProfileReq = new TickerPlant_FIMMDA.tagInfoFeedFIMMDAProfileReq[50];
				}				

				string strFIMMDABenchmarkIndexKey = "";
				// The same key string is passed, trimmed, to both monitor calls, so an item's
				// market watch check and its registration refer to the same entry.
				if(-1 == TickerPlant_FIMMDA.CFIMMDABenchmarkIndexTouchlineDetail.CreateKey((int)TickerPlant_Common.ESegmentId.FIMMDA_SEGEMENT,
					(int)TickerPlant_Common.EInstrumentType.FIMMDA_BENCHMARKINDEX,
					objInfoFeedFIMMDAProfileReq.FTCode, objInfoFeedFIMMDAProfileReq.Symbol, ref strFIMMDABenchmarkIndexKey))
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFIMMDABenchmarkIndexCntrlBCast()",
						"CFIMMDABenchmarkIndexTouchlineDetail.CreateKey() Failed.",(short)ELogLevel.ELOGLEVEL_CONFIGURATION);
					return -1;
				}

				// For market watch requests, the key is counted before CheckAndAddScripInstances
				// runs, so the check sees the monitor's state from before this item is registered.
				if((short)TickerPlant_Common.EControlBCastType.CONTROLBCAST_MARKETWATCH == f_nControlBCastType)
				{
					if(0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(strFIMMDABenchmarkIndexKey.Trim()))
					{
						m_nBCastSentForMarketWatch++;
					}
				}
				nStatus = 0;
				// nStatus is reset first because it is passed by ref. A leftover value from the
				// previous item would otherwise decide whether this item is sent.
				if(-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strFIMMDABenchmarkIndexKey.Trim(), f_nControlBCastType, 1, ref nStatus))
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFIMMDABenchmarkIndexCntrlBCast()",
						"CheckAndAddScripInstances() Failed.", (short)ELogLevel.ELOGLEVEL_CONFIGURATION);
					return -1;
				}

				// Only status 0 puts the contract into the outgoing batch. Any other status still
				// registers the item but sends nothing for it.
				if(0 == nStatus)
				{
					objInfoFeedFIMMDACntrlBCastReqMsg.InfofeedFIMMDAProfileReq[nProcessedCount].Symbol = new byte[(int)TickerPlant_Common.ETokenLimitSize.TKN_SYMBOL];
					objInfoFeedFIMMDACntrlBCastReqMsg.InfofeedFIMMDAProfileReq[nProcessedCount].FTCode = objInfoFeedFIMMDAProfileReq.FTCode;
					// Copies exactly the source symbol's length into a TKN_SYMBOL-sized buffer.
					// Buffer.BlockCopy throws ArgumentException if the source symbol is longer,
					// and any tail bytes stay zero.
					Buffer.BlockCopy(objInfoFeedFIMMDAProfileReq.Symbol, 0, objInfoFeedFIMMDACntrlBCastReqMsg.InfofeedFIMMDAProfileReq[nProcessedCount].Symbol, 0, (int)objInfoFeedFIMMDAProfileReq.Symbol.Length);
					nProcessedCount++;
					m_nBCastSentItems++;
				}
				nScripCount++;
			
				// Flushes when the batch holds 20 records or the last list item has been handled.
				// For example, 45 items that all return status 0 give batches of 20, 20 and 5,
				// because nScripCount reaches 45 on the final item.
				if(nProcessedCount >= 20 || nScripCount >= nLstCount)
				{
					// The final flush can find an empty batch when the trailing items all returned
					// a nonzero status. In that case no message is built, and only the counter
					// reset below runs.
					if(nProcessedCount > 0)
					{
						objInfoFeedFIMMDACntrlBCastReqMsg.NoOfRecords = nProcessedCount;
						// The wire length is the full struct size with all 50 record slots removed
						// and only the used slots added back. With S as the message size and R as
						// one record's size, 3 records give S - 50R + 3R = S - 47R.
						objInfoFeedFIMMDACntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = System.Runtime.InteropServices.Marshal.SizeOf(typeof(TickerPlant_FIMMDA.tagInfoFeedFIMMDACntrlBCastReqMsg)) - (50 * System.Runtime.InteropServices.Marshal.SizeOf(typeof(TickerPlant_FIMMDA.tagInfoFeedFIMMDAProfileReq))) + (objInfoFeedFIMMDACntrlBCastReqMsg.NoOfRecords * System.Runtime.InteropServices.Marshal.SizeOf(typeof(TickerPlant_FIMMDA.tagInfoFeedFIMMDAProfileReq)));
		
						// The buffer is sized to MsgLength, so ConvertHostMsgToNetworkMsg writes
						// only the header, the count and the used records.
						byte[] btNetworkByteOrderData = new byte[objInfoFeedFIMMDACntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
						if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedFIMMDACntrlBCastReqMsg, ref btNetworkByteOrderData))
						{
							TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFIMMDABenchmarkIndexCntrlBCast()",
								"ConvertHostMsgToNetworkMsg() Failed.", (short)ELogLevel.ELOGLEVEL_CONFIGURATION);
							return -1;
						}

						int nFunctionId = 100; 
						// When the connection is not open, the converted batch is dropped without
						// an error, and the loop carries on with the monitor already updated for
						// those items.
						if(1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
						{
						if (-1 == SendMessageToCommCliInterface(nFunctionId, btNetworkByteOrderData, btNetworkByteOrderData.Length))						
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFIMMDABenchmarkIndexCntrlBCast()",
									"SendMessageToCommCliInterface() Failed.", (short)ELogLevel.ELOGLEVEL_CONFIGURATION);
								return -1;
							}
						}
					}
					// Resetting here, inside the flush branch, makes the next item start a new
					// header and array.
					nProcessedCount = 0;
				}
				// Pauses 100 ms once 20 or more records have been sent since the last pause, but
				// only while more items remain overall. The counter then restarts, so a long
				// sequence of calls is paced at about 20 records per pause.
				if(m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
				{
					System.Threading.Thread.Sleep(100);
					m_nBCastSentItems = 0;
				}
			}
			return 0;
		}

		/// <summary>
		/// Deletes FIMMDA benchmark-index keys from the monitor and sends removal requests for the
		/// keys it reports as fully removed (status 1). It also deletes their stored touchline
		/// records. Each list element's ToString must yield a '|'-separated key whose third field
		/// is a numeric FTCode and whose fourth field is the symbol.
		/// </summary>
		private short ProcessFIMMDABenchmarkIndexDelBCastRequest(System.Collections.ArrayList f_objFIMMDABenchmarkIndexArraylist, short f_nControlBCastType)
		{
			// A null list is logged and returns -1 before the privilege check. An empty list
			// passes every check, skips the loop and returns 0.
			if(f_objFIMMDABenchmarkIndexArraylist == null)
			{
				TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFIMMDABenchmarkIndexDelBCastRequest()",
					"       ProcessFIMMDABenchmarkIndexDelBCastRequest() Failed.", (short)ELogLevel.ELOGLEVEL_CONFIGURATION);
				return -1;
			}
			
			if(0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_Common.ESegmentId.FIMMDA_SEGEMENT,
					(int)TickerPlant_Common.EInstrumentType.FIMMDA_BENCHMARKINDEX))
			{
				return 0;
			}
			
			TickerPlant_FIMMDA.tagInfoFeedFIMMDACntrlBCastReqMsg objInfoFeedFIMMDACntrlBCastReqMsg = new TickerPlant_FIMMDA.tagInfoFeedFIMMDACntrlBCastReqMsg();
			int nScripCount = 0;
			int nProcessedCount = 0;
			int nProcessedContractStructureBCast =0;
			int nLstCount = f_objFIMMDABenchmarkIndexArraylist.Count;

			// The loop index nProcessedCount and nScripCount advance together, and nScripCount is
			// the one used to index the list and detect the last item.
			// nProcessedContractStructureBCast plays the batch-size role that nProcessedCount has
			// in the add method.
			for(nProcessedCount=0; nProcessedCount < nLstCount; nProcessedCount++)
			{
				string strFIMMDABenchmarkIndexKey = f_objFIMMDABenchmarkIndexArraylist[nScripCount].ToString();
				// For example, a key whose fields split into four parts yields the FTCode from
				// index 2 and the symbol text from index 3. A key with fewer than four fields
				// throws IndexOutOfRangeException, but only when status 1 is returned.
				string[] strScripInfoarr = strFIMMDABenchmarkIndexKey.Split('|');
				m_nBCastProcessedItems++;
				
				if(nProcessedContractStructureBCast == 0)
				{
					objInfoFeedFIMMDACntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
					objInfoFeedFIMMDACntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = (int)TickerPlant_Common.EInstrumentType.FIMMDA_BENCHMARKINDEX;
					objInfoFeedFIMMDACntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = (int)TickerPlant_Common.ESegmentId.FIMMDA_SEGEMENT;
					objInfoFeedFIMMDACntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (int)TickerPlant_Common.EMessageProfileReqResCode.FIMMDA_BENCHMARKINDEX_CONTRACT_DEL_REQUEST;
					objInfoFeedFIMMDACntrlBCastReqMsg.InfofeedFIMMDAProfileReq = new TickerPlant_FIMMDA.tagInfoFeedFIMMDAProfileReq[50];
				}

				if((short)TickerPlant_Common.EControlBCastType.CONTROLBCAST_MARKETWATCH == f_nControlBCastType)
				{
					// The last-instance check must run before CheckAndDeleteScripInstances. After
					// the delete, the instance it asks about may no longer exist, and the market
					// watch count would not be decremented.
					if(1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strFIMMDABenchmarkIndexKey))
					{
						m_nBCastSentForMarketWatch--;
					}
				}
				short nStatus = 0;
				// Unlike the add path, the key is passed without Trim, so it must already match
				// the stored key exactly.
				if(-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strFIMMDABenchmarkIndexKey,f_nControlBCastType, 
					ref nStatus))
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFIMMDABenchmarkIndexDelBCastRequest()",
						" CheckAndDeleteScripInstances() Failed.", (short)ELogLevel.ELOGLEVEL_CONFIGURATION);
					return -1;
				}

				// Status 1 is the only case that both queues a removal record and deletes the
				// local touchline record. Other statuses only change the monitor.
				if(1 == nStatus )
				{
					// Convert.ToInt32 throws FormatException when the third field is not an
					// integer, and the symbol bytes are taken as ASCII from the fourth field.
					int nFTCode = Convert.ToInt32(strScripInfoarr[2]);
					byte[] btSymbol = System.Text.Encoding.ASCII.GetBytes(strScripInfoarr[3]);

					// Send the contract to all online clients in profile response so that contract can be removed.

					objInfoFeedFIMMDACntrlBCastReqMsg.InfofeedFIMMDAProfileReq[nProcessedContractStructureBCast].Symbol = new byte[26];
					objInfoFeedFIMMDACntrlBCastReqMsg.InfofeedFIMMDAProfileReq[nProcessedContractStructureBCast].FTCode = nFTCode;
					Buffer.BlockCopy(btSymbol, 0, objInfoFeedFIMMDACntrlBCastReqMsg.InfofeedFIMMDAProfileReq[nProcessedContractStructureBCast].Symbol, 0, btSymbol.Length);
					// The stored touchline record is deleted as soon as the item is queued, before
					// the batch is sent. A later send failure therefore leaves the record already
					// gone.
					m_objFIMMDADataInfo.DeleteFIMMDABenchmarkIndexTouchlineRecord(nFTCode, btSymbol);
					nProcessedContractStructureBCast++;
					m_nBCastSentItems++;
				}
				nScripCount++;
				
				// The flush rule matches the add path: a batch is sent at 20 records or at the
				// last item, and an empty final batch is skipped.
				if(nProcessedContractStructureBCast >= 20 || nScripCount >= nLstCount)
				{
					if(nProcessedContractStructureBCast > 0)
					{
						objInfoFeedFIMMDACntrlBCastReqMsg.NoOfRecords = nProcessedContractStructureBCast;
						// The length is computed the same way as in the add path, so only
						// NoOfRecords record slots are counted in MsgLength.
						objInfoFeedFIMMDACntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = System.Runtime.InteropServices.Marshal.SizeOf(typeof(TickerPlant_FIMMDA.tagInfoFeedFIMMDACntrlBCastReqMsg)) - (50 * System.Runtime.InteropServices.Marshal.SizeOf(typeof(TickerPlant_FIMMDA.tagInfoFeedFIMMDAProfileReq))) + (objInfoFeedFIMMDACntrlBCastReqMsg.NoOfRecords * System.Runtime.InteropServices.Marshal.SizeOf(typeof(TickerPlant_FIMMDA.tagInfoFeedFIMMDAProfileReq)));
					
						byte[] btNetworkByteOrderData = new byte[objInfoFeedFIMMDACntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
						if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedFIMMDACntrlBCastReqMsg, ref btNetworkByteOrderData))
						{
							TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFIMMDABenchmarkIndexDelBCastRequest()",
								"ConvertHostMsgToNetworkMsg Failed. <SendMessageToCommCliInterface -- 3>",(short)ELogLevel.ELOGLEVEL_CONFIGURATION);
							return -1;
						}

						int nFunctionId = 100; 
						// As in the add path, a closed connection skips the send without returning
						// -1.
						if(1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
						{
							if (-1 == SendMessageToCommCliInterface(nFunctionId, btNetworkByteOrderData, btNetworkByteOrderData.Length))
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFIMMDABenchmarkIndexDelBCastRequest:SendMessageToCommCliInterface()",
									"SendMessageToClientInterface failed <ProcessFIMMDABenchmarkIndexDelBCastRequest>", (short)ELogLevel.ELOGLEVEL_CONFIGURATION);
								return -1;
							}
						}
					}
					nProcessedContractStructureBCast = 0;
				}
				// This pause uses the same shared counters as the add methods, so add and delete
				// calls together count toward the 20-record limit.
				if(m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
				{
					System.Threading.Thread.Sleep(100);
					m_nBCastSentItems = 0;
				}
			}
			return 0;
		}

		/// <summary>
		/// Builds an FBIL benchmark-index touchline message for one contract and hands it to a UI
		/// window. A contract with no stored touchline record gets a not-trading message filled
		/// from its scrip info. Returns -1 when the scrip info is missing or a window fails to
		/// process the message.
		/// </summary>
		public short ProcessFBILBenchmarkIndexTouchLineScrip(TickerPlant_UI.IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, byte[] f_btSymbol)
		{
			// Without the FBIL privilege, the method returns 0 and no window is updated.
			if(0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_Common.ESegmentId.FBIL_SEGEMENT,
				(int)TickerPlant_Common.EInstrumentType.FBIL_BENCHMARKINDEX))
			{
				return 0;
			}

			TickerPlant_FBIL.CTickerPlantFBILTouchline objTPFBILTouchline = new TickerPlant_FBIL.CTickerPlantFBILTouchline();
			TickerPlant_FBIL.CTickerPlantFBILScripInfo objTPFBILScripInfo = new TickerPlant_FBIL.CTickerPlantFBILScripInfo();

			// The scrip info is required: a missing entry ends the call. It is also the source for
			// the fallback fields below.
			if(-1 == m_objFBILDataInfo.GetFBILBenchmarkIndexScripInfo(f_nFTCode, f_btSymbol, ref objTPFBILScripInfo))
			{
				TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFBILBenchmarkIndexTouchLineScrip()",
					" GetFBILBenchmarkIndexScripInfo() Failed.", (short)ELogLevel.ELOGLEVEL_CONFIGURATION);
				return -1;
			}
			// The touchline object is passed without ref and is filled in place by the callee. A
			// result of -1 means no record exists, and the contract is shown as not trading.
			if(-1 == m_objFBILDataInfo.GetFBILBenchmarkIndexTouchlineRecord(f_nFTCode, f_btSymbol, objTPFBILTouchline))
			{
				// The header's segment, instrument type and length are copied from the scrip info,
				// and only the message code is replaced with the not-trading code.
				objTPFBILTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = objTPFBILScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
				objTPFBILTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = objTPFBILScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
				objTPFBILTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (int)EMessageBroadCastCode.TP_MESSAGEBROADCAST_SCRIPNOTTRADING;
				objTPFBILTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = objTPFBILScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

				objTPFBILTouchline.m_nFTCode = objTPFBILScripInfo.m_objTickerPlantFBILScripDetail.m_nFTCode;
				Buffer.BlockCopy(objTPFBILScripInfo.m_objTickerPlantFBILScripDetail.m_btSymbol, 0, objTPFBILTouchline.m_btSymbol, 0, (int)ETokenLimitSize.TKN_SYMBOL);
				Buffer.BlockCopy(objTPFBILScripInfo.m_objTickerPlantFBILScripDetail.m_btSymbolDescription, 0, objTPFBILTouchline.m_btSymbolDescription, 0, (int)ETokenLimitSize.TKN_SYMBOL_DESCRIPTION);
				Buffer.BlockCopy(objTPFBILScripInfo.m_objTickerPlantFBILScripDetail.m_btIndexName, 0, objTPFBILTouchline.m_btIndexName, 0, (int)ETokenLimitSize.TKN_FBIL_INDEXNAME);
				Buffer.BlockCopy(objTPFBILScripInfo.m_objTickerPlantFBILScripDetail.m_btTenor, 0, objTPFBILTouchline.m_btTenor, 0, (int)ETokenLimitSize.TKN_FBIL_TENOR);
				objTPFBILTouchline.m_nMaturityDate 		= objTPFBILScripInfo.m_objTickerPlantFBILScripDetail.m_nMaturityDate;
				objTPFBILTouchline.m_nCouponRate		= objTPFBILScripInfo.m_objTickerPlantFBILScripDetail.m_nCouponRate;
				objTPFBILTouchline.m_nPriceMultiplier	= objTPFBILScripInfo.m_objTickerPlantFBILScripDetail.m_nPriceMultiplier;
				objTPFBILTouchline.m_nLastUpdateTime	= objTPFBILScripInfo.m_objTickerPlantFBILScripDetail.m_nLastUpdateTime;
			}
			// The short description and the ISIN are always taken from the scrip info, even when a
			// touchline record was found.
			Buffer.BlockCopy(objTPFBILScripInfo.m_objTickerPlantFBILScripDetail.m_btSymbolShortDescription, 0, objTPFBILTouchline.m_btSymbolShortDescription, 0, (int)ETokenLimitSize.TKN_SYMBOL);
			Buffer.BlockCopy(objTPFBILScripInfo.m_objTickerPlantFBILScripDetail.m_btISIN, 0, objTPFBILTouchline.m_btISIN, 0, (int)ETokenLimitSize.TKN_FBIL_ISIN);
			
			// A found touchline record can still carry a maturity date of 0. In that case the
			// scrip info's date is used, so the window is not given a zero date.
			if(objTPFBILTouchline.m_nMaturityDate == 0)
			{
				objTPFBILTouchline.m_nMaturityDate = objTPFBILScripInfo.m_objTickerPlantFBILScripDetail.m_nMaturityDate;
			}

			CGeneralMessage objGeneralInterMsg = (CGeneralMessage) objTPFBILTouchline;

			// With a window given, it is matched by name against the market watch and select chart
			// names. A window matching neither receives nothing, and the method still returns 0.
			if(null != f_objGeneralUIWindow)
			{

				if(TickerPlant_UI.CfrmMarketWatch.GetMarketWatchString() == f_objGeneralUIWindow.GetWindowName())
				{
					TickerPlant_UI.CfrmMarketWatch objfrmMarketWatch = (TickerPlant_UI.CfrmMarketWatch) f_objGeneralUIWindow;
					if(-1 == objfrmMarketWatch.ProcessMessage(objGeneralInterMsg, (short)EMessageDirection.FROM_BIT_MASK_DIARY))
					{
						TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFBILBenchmarkIndexTouchLineScrip()",
							"ProcessMessage() for Market Watch Failed.", (short)ELogLevel.ELOGLEVEL_CONFIGURATION);
						return -1;
					}
				}

				// This check is separate from the market watch check above rather than an else
				// branch, so each window name is tested against both.
				if(VelviNor.CFrmSelectChart.GetSelectChartString() == f_objGeneralUIWindow.GetWindowName())
				{
					VelviNor.CFrmSelectChart objfrmNormalSelectChart = (VelviNor.CFrmSelectChart) f_objGeneralUIWindow;
					if (-1 == objfrmNormalSelectChart.ProcessMessage (objGeneralInterMsg, (short) EMessageDirection.FROM_BIT_MASK_DIARY))
					{
						TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFBILBenchmarkIndexTouchLineScrip()",
							" ProcessMessage() for Normal Chart Failed.", (short)ELogLevel.ELOGLEVEL_CONFIGURATION);
						return -1;
					}
				}

			}
			else
			{
				// With no target window, the message is routed through ProcessOtherWindowMessages
				// with the same direction flag.
				if (-1 == ProcessOtherWindowMessages ((CGeneralMessage) objGeneralInterMsg, (short) EMessageDirection.FROM_BIT_MASK_DIARY))
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFBILBenchmarkIndexTouchLineScrip()",
						"ProcessOtherWindowMessages() Failed.", (short)ELogLevel.ELOGLEVEL_CONFIGURATION);
					return -1;
				}
			}
			return 0;
		}

		/// <summary>
		/// Follows the same register-and-batch flow as the FIMMDA add method, but with the FBIL
		/// segment, instrument type, key builder and message types. Contracts the monitor reports
		/// with status 0 are sent in batches of up to 20 records in a 50-slot array.
		/// </summary>
		private short ProcessFBILBenchmarkIndexCntrlBCast(System.Collections.ArrayList f_objFBILBenchmarkIndexTouchlineArraylist, short f_nControlBCastType)
		{
			// A user without the FBIL privilege gets 0 here, so FIMMDA processing elsewhere does
			// not depend on this check.
			if(0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_Common.ESegmentId.FBIL_SEGEMENT, 
				(int)TickerPlant_Common.EInstrumentType.FBIL_BENCHMARKINDEX))
			{
				return 0;
			}
			
			int nScripCount = 0;
			int nProcessedCount = 0;
			int nLstCount = f_objFBILBenchmarkIndexTouchlineArraylist.Count;
			short nStatus =0;
			TickerPlant_FBIL.tagInfoFeedFBILCntrlBCastReqMsg objInfoFeedFBILCntrlBCastReqMsg = new TickerPlant_FBIL.tagInfoFeedFBILCntrlBCastReqMsg();
		
			// Each element must be a tagInfoFeedFBILProfileReq, or the foreach cast throws.
			foreach(TickerPlant_FBIL.tagInfoFeedFBILProfileReq objInfoFeedFBILProfileReq in f_objFBILBenchmarkIndexTouchlineArraylist)
			{
				m_nBCastProcessedItems++;

				// The header and the record array are rebuilt at the start of every batch, and
				// nProcessedCount returns to 0 after each flush.
				if(nProcessedCount == 0)
				{
					objInfoFeedFBILCntrlBCastReqMsg.InfoFeedMsgHeader	= new TickerPlant_Common.tagInfoFeedMsgHeader();
					objInfoFeedFBILCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = (int)TickerPlant_Common.EInstrumentType.FBIL_BENCHMARKINDEX;
					objInfoFeedFBILCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = (int)TickerPlant_Common.ESegmentId.FBIL_SEGEMENT;
					objInfoFeedFBILCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (int)TickerPlant_Common.EMessageProfileReqResCode.FBIL_BENCHMARKINDEX_CONTRACT_CONTROL_BCAST_REQUEST;
					objInfoFeedFBILCntrlBCastReqMsg.InfofeedFBILProfileReq = new TickerPlant_FBIL.tagInfoFeedFBILProfileReq[50];
				}				

				string strFBILBenchmarkIndexKey = "";
				if(-1 == TickerPlant_FBIL.CFBILBenchmarkIndexTouchlineDetail.CreateKey((int)TickerPlant_Common.ESegmentId.FBIL_SEGEMENT,
					(int)TickerPlant_Common.EInstrumentType.FBIL_BENCHMARKINDEX,
					objInfoFeedFBILProfileReq.FTCode, objInfoFeedFBILProfileReq.Symbol, ref strFBILBenchmarkIndexKey))
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFBILBenchmarkIndexCntrlBCast()",
						"CFBILBenchmarkIndexTouchlineDetail.CreateKey() Failed.",(short)ELogLevel.ELOGLEVEL_CONFIGURATION);
					return -1;
				}

				// The market watch counter is incremented only when the key was not yet registered
				// for fixed broadcast, and it is checked before the add below changes the monitor.
				if((short)TickerPlant_Common.EControlBCastType.CONTROLBCAST_MARKETWATCH == f_nControlBCastType)
				{
					if(0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(strFBILBenchmarkIndexKey.Trim()))
					{
						m_nBCastSentForMarketWatch++;
					}
				}
				// Cleared per item because CheckAndAddScripInstances reports through this ref
				// variable.
				nStatus = 0;
				if(-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strFBILBenchmarkIndexKey.Trim(), f_nControlBCastType, 1, ref nStatus))
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFBILBenchmarkIndexCntrlBCast()",
						"CheckAndAddScripInstances() Failed.", (short)ELogLevel.ELOGLEVEL_CONFIGURATION);
					return -1;
				}

				if(0 == nStatus)
				{
					// The destination buffer is TKN_SYMBOL bytes, so the source symbol must be no
					// longer than that for BlockCopy to succeed.
					objInfoFeedFBILCntrlBCastReqMsg.InfofeedFBILProfileReq[nProcessedCount].Symbol = new byte[(int)TickerPlant_Common.ETokenLimitSize.TKN_SYMBOL];
					objInfoFeedFBILCntrlBCastReqMsg.InfofeedFBILProfileReq[nProcessedCount].FTCode = objInfoFeedFBILProfileReq.FTCode;
					Buffer.BlockCopy(objInfoFeedFBILProfileReq.Symbol, 0, objInfoFeedFBILCntrlBCastReqMsg.InfofeedFBILProfileReq[nProcessedCount].Symbol, 0, (int)objInfoFeedFBILProfileReq.Symbol.Length);
					nProcessedCount++;
					m_nBCastSentItems++;
				}
				nScripCount++;
			
				// For example, 7 items of which only the first 3 return status 0 produce one
				// message of 3 records, sent when nScripCount reaches 7.
				if(nProcessedCount >= 20 || nScripCount >= nLstCount)
				{
					if(nProcessedCount > 0)
					{
						objInfoFeedFBILCntrlBCastReqMsg.NoOfRecords = nProcessedCount;
						// The length counts only the used record slots, for example S - 50R + 20R
						// for a full batch of 20 records.
						objInfoFeedFBILCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = System.Runtime.InteropServices.Marshal.SizeOf(typeof(TickerPlant_FBIL.tagInfoFeedFBILCntrlBCastReqMsg)) - (50 * System.Runtime.InteropServices.Marshal.SizeOf(typeof(TickerPlant_FBIL.tagInfoFeedFBILProfileReq))) + (objInfoFeedFBILCntrlBCastReqMsg.NoOfRecords * System.Runtime.InteropServices.Marshal.SizeOf(typeof(TickerPlant_FBIL.tagInfoFeedFBILProfileReq)));
		
						byte[] btNetworkByteOrderData = new byte[objInfoFeedFBILCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
						if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedFBILCntrlBCastReqMsg, ref btNetworkByteOrderData))
						{
							TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFBILBenchmarkIndexCntrlBCast()",
								"ConvertHostMsgToNetworkMsg() Failed.", (short)ELogLevel.ELOGLEVEL_CONFIGURATION);
							return -1;
						}

						int nFunctionId = 100; 
						// The batch is sent only while the comm client connection reports open.
						// Otherwise the loop continues without error.
						if(1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
						{
							if (-1 == SendMessageToCommCliInterface(nFunctionId, btNetworkByteOrderData, btNetworkByteOrderData.Length))						
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFBILBenchmarkIndexCntrlBCast()",
									"SendMessageToCommCliInterface() Failed.", (short)ELogLevel.ELOGLEVEL_CONFIGURATION);
								return -1;
							}
						}
					}
					nProcessedCount = 0;
				}
				// The same pacing rule applies here: pause 100 ms after 20 sent records while
				// processed items remain below the shared total.
				if(m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
				{
					System.Threading.Thread.Sleep(100);
					m_nBCastSentItems = 0;
				}
			}
			return 0;
		}

		/// <summary>
		/// Mirrors the FIMMDA delete method for FBIL keys. It decrements the market watch count on
		/// the last instance, removes monitor entries, deletes stored FBIL touchline records for
		/// keys reported with status 1, and sends their removal requests in batches.
		/// </summary>
		private short ProcessFBILBenchmarkIndexDelBCastRequest(System.Collections.ArrayList f_objFBILBenchmarkIndexArraylist, short f_nControlBCastType)
		{
			// A null list is treated as an error before the privilege check, so even a user
			// without the privilege gets -1 for it.
			if(f_objFBILBenchmarkIndexArraylist == null)
			{
				TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFBILBenchmarkIndexDelBCastRequest()",
					"       ProcessFBILBenchmarkIndexDelBCastRequest() Failed.", (short)ELogLevel.ELOGLEVEL_CONFIGURATION);
				return -1;
			}
			
			if(0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_Common.ESegmentId.FBIL_SEGEMENT,
					(int)TickerPlant_Common.EInstrumentType.FBIL_BENCHMARKINDEX))
			{
				return 0;
			}
			
			TickerPlant_FBIL.tagInfoFeedFBILCntrlBCastReqMsg objInfoFeedFBILCntrlBCastReqMsg = new TickerPlant_FBIL.tagInfoFeedFBILCntrlBCastReqMsg();
			int nScripCount = 0;
			int nProcessedCount = 0;
			int nProcessedContractStructureBCast =0;
			int nLstCount = f_objFBILBenchmarkIndexArraylist.Count;

			// nScripCount, not the loop variable, indexes the list. The two stay equal because
			// each is incremented once per pass.
			for(nProcessedCount=0; nProcessedCount < nLstCount; nProcessedCount++)
			{
				string strFBILBenchmarkIndexKey = f_objFBILBenchmarkIndexArraylist[nScripCount].ToString();
				// The key format must match the one the monitor stores. Fields 2 and 3 are read
				// only when the delete reports status 1.
				string[] strScripInfoarr = strFBILBenchmarkIndexKey.Split('|');
				m_nBCastProcessedItems++;
				
				if(nProcessedContractStructureBCast == 0)
				{
					objInfoFeedFBILCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
					objInfoFeedFBILCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = (int)TickerPlant_Common.EInstrumentType.FBIL_BENCHMARKINDEX;
					objInfoFeedFBILCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = (int)TickerPlant_Common.ESegmentId.FBIL_SEGEMENT;
					objInfoFeedFBILCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (int)TickerPlant_Common.EMessageProfileReqResCode.FBIL_BENCHMARKINDEX_CONTRACT_DEL_REQUEST;
					objInfoFeedFBILCntrlBCastReqMsg.InfofeedFBILProfileReq = new TickerPlant_FBIL.tagInfoFeedFBILProfileReq[50];
				}

				if((short)TickerPlant_Common.EControlBCastType.CONTROLBCAST_MARKETWATCH == f_nControlBCastType)
				{
					// Checked before the delete so the monitor can still tell whether this is the
					// key's last instance.
					if(1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strFBILBenchmarkIndexKey))
					{
						m_nBCastSentForMarketWatch--;
					}
				}
				short nStatus = 0;
				if(-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strFBILBenchmarkIndexKey,f_nControlBCastType, 
					ref nStatus))
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFBILBenchmarkIndexDelBCastRequest()",
						" CheckAndDeleteScripInstances() Failed.", (short)ELogLevel.ELOGLEVEL_CONFIGURATION);
					return -1;
				}

				// Only keys whose last instance was removed produce a removal record. The record's
				// FTCode and symbol are rebuilt from the key text, not from a profile struct.
				if(1 == nStatus )
				{
					int nFTCode = Convert.ToInt32(strScripInfoarr[2]);
					byte[] btSymbol = System.Text.Encoding.ASCII.GetBytes(strScripInfoarr[3]);

					// Send the contract to all online clients in profile response so that contract can be removed.

					objInfoFeedFBILCntrlBCastReqMsg.InfofeedFBILProfileReq[nProcessedContractStructureBCast].Symbol = new byte[26];
					objInfoFeedFBILCntrlBCastReqMsg.InfofeedFBILProfileReq[nProcessedContractStructureBCast].FTCode = nFTCode;
					Buffer.BlockCopy(btSymbol, 0, objInfoFeedFBILCntrlBCastReqMsg.InfofeedFBILProfileReq[nProcessedContractStructureBCast].Symbol, 0, btSymbol.Length);
					// The local FBIL touchline store loses the record here, independent of whether
					// the batch is later sent.
					m_objFBILDataInfo.DeleteFBILBenchmarkIndexTouchlineRecord(nFTCode, btSymbol);
					nProcessedContractStructureBCast++;
					m_nBCastSentItems++;
				}
				nScripCount++;
				
				// A batch is flushed at 20 records or at the final key, and the counter is reset
				// either way.
				if(nProcessedContractStructureBCast >= 20 || nScripCount >= nLstCount)
				{
					if(nProcessedContractStructureBCast > 0)
					{
						objInfoFeedFBILCntrlBCastReqMsg.NoOfRecords = nProcessedContractStructureBCast;
						objInfoFeedFBILCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = System.Runtime.InteropServices.Marshal.SizeOf(typeof(TickerPlant_FBIL.tagInfoFeedFBILCntrlBCastReqMsg)) - (50 * System.Runtime.InteropServices.Marshal.SizeOf(typeof(TickerPlant_FBIL.tagInfoFeedFBILProfileReq))) + (objInfoFeedFBILCntrlBCastReqMsg.NoOfRecords * System.Runtime.InteropServices.Marshal.SizeOf(typeof(TickerPlant_FBIL.tagInfoFeedFBILProfileReq)));
					
						byte[] btNetworkByteOrderData = new byte[objInfoFeedFBILCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
						// Conversion fills a buffer sized to the computed MsgLength, and a failure
						// returns -1 with earlier batches already sent.
						if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedFBILCntrlBCastReqMsg, ref btNetworkByteOrderData))
						{
							TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFBILBenchmarkIndexDelBCastRequest()",
								"ConvertHostMsgToNetworkMsg Failed. <SendMessageToCommCliInterface -- 3>",(short)ELogLevel.ELOGLEVEL_CONFIGURATION);
							return -1;
						}

						int nFunctionId = 100; 
						if(1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
						{
							if (-1 == SendMessageToCommCliInterface(nFunctionId, btNetworkByteOrderData, btNetworkByteOrderData.Length))
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFBILBenchmarkIndexDelBCastRequest:SendMessageToCommCliInterface()",
									"SendMessageToClientInterface failed <ProcessFBILBenchmarkIndexDelBCastRequest>", (short)ELogLevel.ELOGLEVEL_CONFIGURATION);
								return -1;
							}
						}
					}
					nProcessedContractStructureBCast = 0;
				}
				// The shared pause check runs after every key, including keys that queued nothing,
				// but it triggers only once 20 records have been sent.
				if(m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
				{
					System.Threading.Thread.Sleep(100);
					m_nBCastSentItems = 0;
				}
			}
			return 0;
		}

		#endregion
	}
}
