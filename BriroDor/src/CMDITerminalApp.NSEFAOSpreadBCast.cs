//;=================================================
//; Module              : BriroDor
//; File Name         : CMDITerminalApp.cs
//; Creation Date      : 17th Dec-2008
//; Description       : Sample Winform Terminal App for 
//;                        : calling BroadCast request or
//;                        : control BroadCast request.
//; Written Language        : C#.
//;=================================================
using System;

namespace BriroDor 
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form 
	{
		#region NFO-FAO Spread BCAST_RELATED
		
		/***************************************************************
			Procedure Name	: ProcessNSEFAOSpreadCntrlBCast
			Description		: This Function is used  for NSE-FAO 
							  Spread  Touchline Control Broadcast 
							  request.
			Input			: 1. ArrayList NSE FAO Spread  Information 
							  2. Control BroadCast Type
			Output			: Success - 0, Failure - -1 
		****************************************************************/		
		private short ProcessNSEFAOSpreadCntrlBCast(System.Collections.ArrayList f_objNSEFAOTouchlineProfileData,short f_nControlBCastType)
		{
			if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(TickerPlant_Common.tagExchangeCode.NSE_FAO,UserPrivileges.USER_PRIVILEGE_REQ_CNTRL_BCAST)==0)
				return 0;
			// l_nRecordCounter counts the records placed in the current batch and is also the
			// index of the next free slot. l_nNoOfRecords counts the input items consumed, and
			// that count decides when the last, partial batch is flushed.
			int							l_nRecordCounter										= 0;
			int							l_nNoOfRecords											= 0;
			// The total is read once before the loop and compared with l_nNoOfRecords, so the
			// final batch is sent even when it holds fewer than 20 records.
			int							l_nTotalRecsCounter										= f_objNSEFAOTouchlineProfileData.Count;
			short						l_nInstanceCount										= 0;				
			// One request struct is reused for every batch. Only its header and record array are
			// rebuilt when a new batch starts.
			TickerPlant_NSE.tagInfoFeedNSEFAOSpreadCntrlBCastReqMsg	l_objNSECntrlBCastReq					= new TickerPlant_NSE.tagInfoFeedNSEFAOSpreadCntrlBCastReqMsg();
			foreach(object l_objNSECntrlBCastData in f_objNSEFAOTouchlineProfileData)
			{
				// m_nBCastProcessedItems is shared with the delete method and with the throttle
				// test near the end of the loop. It counts every item seen, whether or not a
				// record is built for it.
				m_nBCastProcessedItems++;
				try
				{
                    // The cast throws for an item of another type. The catch below logs the item
                    // and skips it, and control still reaches the flush block, so the item counter
                    // advances.
                    TickerPlant_NSE.tagInfoFeedNSEFAOSpreadProfileReq l_objNSEFAOCntrlBCastData = (TickerPlant_NSE.tagInfoFeedNSEFAOSpreadProfileReq)l_objNSECntrlBCastData;
					// l_nRecordCounter is zero at the start of each batch, so the header and a fresh
					// 50-slot record array are set up here. Records from the previous batch are
					// never sent twice.
					if(l_nRecordCounter==0)
					{
                        l_objNSECntrlBCastReq.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();
						l_objNSECntrlBCastReq.InfoFeedMsgHeader.InstrumentType		 = TickerPlant_Common.tagInstrumentTypes.FUTIDX;
						l_objNSECntrlBCastReq.InfoFeedMsgHeader.SegmentId			 = TickerPlant_Common.tagSegmentCode.FAO;
						// ALL selects the profile message code. Every other type, including
						// ONLY_MARKET_WATCH and ONLY_OTHERS, uses the touchline code.
						if(f_nControlBCastType == (short)CControlBCastDetail.CONTROL_BCAST_TYPE.ALL)
						{
							l_objNSECntrlBCastReq.InfoFeedMsgHeader.MsgCode =  TickerPlant_NSE.tagNSEFAOSpreadCntrlBCastMsgCode.FEEDMSG_NSEFAOSPREADPROFILE_CNTRL_BCAST_REQ;
						}
						else
						{
							l_objNSECntrlBCastReq.InfoFeedMsgHeader.MsgCode =  TickerPlant_NSE.tagNSEFAOSpreadCntrlBCastMsgCode.FEEDMSG_NSEFAOSPREADTOUCHLINE_CNTRL_BCAST_REQ;
						}
                        l_objNSECntrlBCastReq.NSEFAOProfileReq = new TickerPlant_NSE.tagInfoFeedNSEFAOSpreadProfileReq[50];
					}


					string l_strCntrlBCastKey						= "";
					// The key is built from both legs of the spread. The same string is the lookup
					// key in the monitor hash and in m_objHashAppliedBCastKeys, and the delete
					// method splits it on '|' and reads the legs back from fields 2 to 11.
					if(-1==TickerPlant_NSE.CNSEFAOSpreadTouchlineDetail.CreateKey(TickerPlant_Common.tagExchangeCode.NSE_FAO,TickerPlant_Common.tagSegmentCode.NSECUR,
							l_objNSEFAOCntrlBCastData.FTCode1,l_objNSEFAOCntrlBCastData.Instrument1,l_objNSEFAOCntrlBCastData.ExpiryDate1,
							l_objNSEFAOCntrlBCastData.StrikePrice1,l_objNSEFAOCntrlBCastData.OptionType1,l_objNSEFAOCntrlBCastData.FTCode2,
							l_objNSEFAOCntrlBCastData.Instrument2,l_objNSEFAOCntrlBCastData.ExpiryDate2,l_objNSEFAOCntrlBCastData.StrikePrice2,
							l_objNSEFAOCntrlBCastData.OptionType2,ref l_strCntrlBCastKey ))
					{
						TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEFAOCntrlBCast()","CNSEFAOTouchlineDetail.CreateKey() Failed",TickerPlant_Common.tagErrorLevel.ERR_ERROR);  
						// A key failure ends the whole call with -1. Records already placed in the
						// current batch but not yet flushed are not sent.
						return -1;
					}

					// The market-watch counter rises only when the key is not yet registered for
					// fixed broadcast, so a repeated request for the same scrip is not counted
					// twice.
					if((f_nControlBCastType == (short)CControlBCastDetail.CONTROL_BCAST_TYPE.ONLY_MARKET_WATCH) || (f_nControlBCastType == (short)CControlBCastDetail.CONTROL_BCAST_TYPE.ALL))
					{
						if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strCntrlBCastKey.Trim())==0)
							m_nBCastSentForMarketWatch++;
					}
					// Reset for each item. CheckAndAddScripInstances writes this value, and the
					// code further down adds a record to the batch only while it is still zero.
					l_nInstanceCount = 0;

					// For ALL, a touchline subscription already running for the key is taken down
					// before the profile record is added. This happens only when the key has no
					// market-depth instances yet but has fixed or other instances.
					if(f_nControlBCastType == (short)CControlBCastDetail.CONTROL_BCAST_TYPE.ALL)
					{
                        if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(l_strCntrlBCastKey.Trim()))
						{
							CControlBCastDetail l_objBCastDetail	=
								(CControlBCastDetail)(m_objControlBCastMonitor.m_objHashControlBCastMonitor
								[l_strCntrlBCastKey]);
							int nIntanceCount						= 0;
							l_objBCastDetail.GetMarketDepthInstancesCount(
								ref nIntanceCount);

							// A key that already has market-depth instances skips the replacement.
							// Its profile broadcast is already in place.
							if(nIntanceCount == 0)
							{
								// The key is recorded in m_objHashAppliedBCastKeys the first time
								// it is upgraded here. The ContainsKey test keeps Add from
								// throwing on a duplicate.
								if(!m_objHashAppliedBCastKeys.ContainsKey(l_strCntrlBCastKey))
								{
									m_objHashAppliedBCastKeys.Add(
										l_strCntrlBCastKey,l_strCntrlBCastKey);
								}
								if(l_objBCastDetail!=null)
								{
									// nIntanceCount is reused. Fixed instances are checked first,
									// and only when there are none does the non-fixed count decide
									// whether an ONLY_OTHERS delete is sent.
									l_objBCastDetail.GetFixedInstancesCount(
										ref nIntanceCount);
									if(nIntanceCount > 0)
									{
										System.Collections.ArrayList l_objKeyArray = 
											new System.Collections.ArrayList();
										l_objKeyArray.Add(l_strCntrlBCastKey);
										// m_bIsMDAddSent is set around the nested delete so that
										// ProcessNSEFAOSpreadDelBCastRequest builds the delete
										// record straight from the key and does not call
										// CheckAndDeleteScripInstances. The monitor's instance
										// counts stay as they are. The flag is cleared right after
										// the call, so later deletes take the normal path.
										m_objControlBCastMonitor.m_bIsMDAddSent = true;
										ProcessNSEFAOSpreadDelBCastRequest(l_objKeyArray,
											(short)CControlBCastDetail.CONTROL_BCAST_TYPE.ONLY_MARKET_WATCH);
										// The nested ONLY_MARKET_WATCH delete can lower
										// m_nBCastSentForMarketWatch through its last-instance
										// check. With exactly one fixed instance the counter is
										// raised again here to balance that.
										if(nIntanceCount == 1)
										{
											m_nBCastSentForMarketWatch++;
										}
										m_objControlBCastMonitor.m_bIsMDAddSent = false;
									}
									else
									{
										l_objBCastDetail.GetNonFixedInstancesCount(
											ref nIntanceCount);
										if(nIntanceCount > 0)
										{
											System.Collections.ArrayList l_objKeyArray = 
												new System.Collections.ArrayList();
											l_objKeyArray.Add(l_strCntrlBCastKey);
											m_objControlBCastMonitor.m_bIsMDAddSent = true;
											ProcessNSEFAOSpreadDelBCastRequest(l_objKeyArray,
												(short)CControlBCastDetail.CONTROL_BCAST_TYPE.ONLY_OTHERS);
											m_objControlBCastMonitor.m_bIsMDAddSent = false;
										}
									}
								}
							}
						}
					
						// Registers the ALL instance with the monitor. The returned count decides
						// below whether this item gets a record in the batch.
						if(-1==m_objControlBCastMonitor.CheckAndAddScripInstances(l_strCntrlBCastKey.Trim(),f_nControlBCastType,(short)CControlBCastDetail.NSE_SCRIP_STATUS.ACTIVE,ref l_nInstanceCount))
						{
							TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEFAOCntrlBCast()","CheckAndAddScripInstances() Failed.",TickerPlant_Common.tagErrorLevel.ERR_ERROR);  
							return -1;
						}

					}
					// For market-watch or other requests the instance is registered first. If the
					// key already has market-depth instances, the count is then forced to 1,
					// because the running profile broadcast covers the touchline and no separate
					// request is built.
					if((f_nControlBCastType == (short)CControlBCastDetail.CONTROL_BCAST_TYPE.ONLY_MARKET_WATCH) || (f_nControlBCastType == (short)CControlBCastDetail.CONTROL_BCAST_TYPE.ONLY_OTHERS))
					{
						if(-1==m_objControlBCastMonitor.CheckAndAddScripInstances(l_strCntrlBCastKey.Trim(),f_nControlBCastType,(short)CControlBCastDetail.NSE_SCRIP_STATUS.ACTIVE,ref l_nInstanceCount))
						{
							TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEFAOCntrlBCast()","CheckAndAddScripInstances() Failed.",TickerPlant_Common.tagErrorLevel.ERR_ERROR);  
							return -1;
						}
						if(m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(l_strCntrlBCastKey.Trim()))
						{
							CControlBCastDetail l_objBCastDetail	=
								(CControlBCastDetail)(m_objControlBCastMonitor.m_objHashControlBCastMonitor
								[l_strCntrlBCastKey.Trim()]);
							int nIntanceCount = 0;
							l_objBCastDetail.GetMarketDepthInstancesCount(
								ref nIntanceCount);
							if(nIntanceCount > 0)
								l_nInstanceCount = 1;
						}
					}


					// A record is added only while the instance count is zero. Any non-zero count
					// leaves the batch unchanged for this item.
					if(l_nInstanceCount==0)
					{
						l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nRecordCounter].FTCode1			 = l_objNSEFAOCntrlBCastData.FTCode1;
                        // Fixed 7-byte and 3-byte buffers are allocated for each record and the
                        // source bytes are copied in. A source array longer than the buffer makes
                        // BlockCopy throw, and the catch then skips the item.
                        l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nRecordCounter].Instrument1 = new byte[7];
                        l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nRecordCounter].OptionType1 = new byte[3];
						l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nRecordCounter].StrikePrice1		 = l_objNSEFAOCntrlBCastData.StrikePrice1;
						l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nRecordCounter].ExpiryDate1		 = l_objNSEFAOCntrlBCastData.ExpiryDate1;
						System.Buffer.BlockCopy(l_objNSEFAOCntrlBCastData.OptionType1,0,
							l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nRecordCounter].OptionType1,0,l_objNSEFAOCntrlBCastData.OptionType1.Length);
						System.Buffer.BlockCopy(l_objNSEFAOCntrlBCastData.Instrument1,0,
							l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nRecordCounter].Instrument1,0,l_objNSEFAOCntrlBCastData.Instrument1.Length);

						l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nRecordCounter].FTCode2			 = l_objNSEFAOCntrlBCastData.FTCode2;
                        l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nRecordCounter].Instrument2 = new byte[7];
                        l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nRecordCounter].OptionType2 = new byte[3];
						l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nRecordCounter].StrikePrice2		 = l_objNSEFAOCntrlBCastData.StrikePrice2;
						l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nRecordCounter].ExpiryDate2		 = l_objNSEFAOCntrlBCastData.ExpiryDate2;
						System.Buffer.BlockCopy(l_objNSEFAOCntrlBCastData.OptionType2,0,
												l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nRecordCounter].OptionType2,0,l_objNSEFAOCntrlBCastData.OptionType2.Length);
						System.Buffer.BlockCopy(l_objNSEFAOCntrlBCastData.Instrument2,0,
												l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nRecordCounter].Instrument2,0,l_objNSEFAOCntrlBCastData.Instrument2.Length);
						// l_nRecordCounter advances only when a record was written, so skipped
						// items leave no empty slot between filled records.
						l_nRecordCounter++;
						m_nBCastSentItems++;
					}
				}
				catch(System.Exception l_objException)
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEFAOCntrlBCast()","Item skipped: " + l_objException.Message,TickerPlant_Common.tagErrorLevel.ERR_ERROR);
				}
				try
				{
					// Counted in a separate try block, so an item that threw above still counts
					// toward the end-of-input test and the last batch still gets flushed.
					l_nNoOfRecords++;

					// A batch is flushed at 20 records or after the last input item. Example: 45
					// accepted items are sent as batches of 20, 20 and 5.
					if( l_nRecordCounter>=20 || l_nNoOfRecords>=l_nTotalRecsCounter )
					{
						// If every item since the last flush was skipped, the counter is zero and
						// no empty message is sent.
						if(l_nRecordCounter>0)
						{
							
							l_objNSECntrlBCastReq.NoOfRecords								= l_nRecordCounter;
							// MsgLength cuts the unused slots from the marshalled size: the full
							// struct size, minus 50 record sizes, plus NoOfRecords record sizes.
							// Example: with record size R and 5 records, the length is the struct
							// size minus 45×R.
							l_objNSECntrlBCastReq.InfoFeedMsgHeader.MsgLength				= System.Runtime.InteropServices.Marshal.SizeOf(l_objNSECntrlBCastReq)
								-  (50 * System.Runtime.InteropServices.Marshal.SizeOf(typeof(TickerPlant_NSE.tagInfoFeedNSEFAOSpreadProfileReq)))
								+ (l_objNSECntrlBCastReq.NoOfRecords * System.Runtime.InteropServices.Marshal.SizeOf(typeof(TickerPlant_NSE.tagInfoFeedNSEFAOSpreadProfileReq)));

							// The buffer is exactly MsgLength long, so ConvertHostMsgToNetworkMsg
							// writes only the header, the count and the filled records.
							byte[] l_arrReqMsgBuffer								= new byte[l_objNSECntrlBCastReq.InfoFeedMsgHeader.MsgLength];


							if(-1==m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objNSECntrlBCastReq, ref l_arrReqMsgBuffer))
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEFAOCntrlBCast()","ConvertHostMsgToNetworkMsg() Failed.",TickerPlant_Common.tagErrorLevel.ERR_ERROR);  
								return -1;
							}

							// The send happens only while the interface reports an open connection
							// (status 1). When it is closed, the batch is dropped without an error
							// and the loop goes on.
							int nCommCliInterfaceToken = 100;
							if(1==m_objCommCliInterfaceInfo.GetConnectionOpenStatus() &&
								-1==SendMessageToCommCliInterface(nCommCliInterfaceToken, l_arrReqMsgBuffer, l_arrReqMsgBuffer.Length))
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEFAOCntrlBCast()","SendMessageToCommCliInterface() Failed.",TickerPlant_Common.tagErrorLevel.ERR_ERROR);  
								return -1;
							}

						}
						// Reset after each flush, so the next item rebuilds the header and the
						// record array in the block at the top of the loop.
						l_nRecordCounter = 0;
					}
					// Throttle: after every 20 sent records, while items remain in the overall
					// run, the thread sleeps 100 ms and the sent counter starts again. Once the
					// processed count reaches the total, no pause is taken.
					if(m_nBCastTotalItemsToBeProcess>m_nBCastProcessedItems && m_nBCastSentItems>=20)
					{
						System.Threading.Thread.Sleep(100);
						m_nBCastSentItems = 0;
					}
				}
				catch(System.Exception l_objException)
				{
					// A failing batch step is dropped and the rest continue. The return value still
					// reports success in that case.
					continue;
				}
			}

			// Returns 0 even when the catch blocks skipped items. -1 comes only from key, monitor,
			// conversion or send failures.
			return 0;
		}/***** End of ProcessNSEFAOSpreadCntrlBCast *****/ 

		/***************************************************************
			Procedure Name		: ProcessNSEFAOSpreadDelBCastRequest
			Description	: This Function is used  to create and process NSE-FAO Spread 
						Touchline Info Delete BroadCast request
			Input			: NSE-Spread Spread Arraylist 
			Output		    : Success - 0, Failure - -1
		****************************************************************/		
		private short ProcessNSEFAOSpreadDelBCastRequest(System.Collections.ArrayList f_objNSEFAOArrayList, short f_nControlBCastType)
		{
			// A null list is rejected before the privilege check. An empty list passes both
			// checks, skips the loop and returns 0 without sending.
			if(f_objNSEFAOArrayList==null)
			{
				TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEFAODelBCastRequest()","ArrayList Evaluation Failed.",TickerPlant_Common.tagErrorLevel.ERR_ERROR);  
				return -1;
			}
			// Without the control-broadcast privilege the method returns 0 and sends nothing, the
			// same result as a successful run.
			if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(TickerPlant_Common.tagExchangeCode.NSE_FAO,UserPrivileges.USER_PRIVILEGE_REQ_CNTRL_BCAST)==0)
				return 0;
			// l_nSpreadCount records which re-subscription follows this key: 1 for market watch, 2
			// for other watchers. l_objCntrlBCastDataList holds the single record built for the
			// current key and is cleared after use.
			int										l_nSpreadCount							= 0;
			System.Collections.ArrayList			l_objCntrlBCastDataList					= new System.Collections.ArrayList();
			int										l_nNoOfRecords							= 0;
			int										l_nRetVal								= -1;
			// Indexes the list and advances in step with l_nArrayCounter. It also drives the
			// end-of-input test for the last batch.
			int										l_nArrayIncreasingCounter				= 0;
			int										l_nTotalRecsCounter						= f_objNSEFAOArrayList.Count;
			TickerPlant_NSE.tagInfoFeedNSEFAOSpreadCntrlBCastReqMsg	l_objNSECntrlBCastReq					= new TickerPlant_NSE.tagInfoFeedNSEFAOSpreadCntrlBCastReqMsg();

			l_nArrayIncreasingCounter				= 0;	
			for( int l_nArrayCounter=0; l_nArrayCounter< l_nTotalRecsCounter; l_nArrayCounter++)
			{
				// Each list item is expected to be a key string in the layout CreateKey produces.
				// It is split on '|' and fields 2 to 6 and 7 to 11 are read as the two legs.
				string l_strKey										= f_objNSEFAOArrayList[l_nArrayIncreasingCounter].ToString();
				string l_strKeyReceived								= l_strKey;
				string[]	l_arrKeyCollection;
				l_arrKeyCollection									= l_strKeyReceived.Split('|');

				// Shares the processed counter with the add method, so the throttle accounts for
				// work done by both methods in one run.
				m_nBCastProcessedItems++;

				// Uses the same batching as the add method: a fresh header and 50-slot array when
				// no record is pending. The message codes are the delete counterparts of the add
				// codes.
				if(l_nNoOfRecords==0)
				{
					l_objNSECntrlBCastReq.InfoFeedMsgHeader.InstrumentType		  = TickerPlant_Common.tagInstrumentTypes.FUTIDX ;
					l_objNSECntrlBCastReq.InfoFeedMsgHeader.SegmentId			  = TickerPlant_Common.tagSegmentCode.FAO;
					if(f_nControlBCastType == (short)CControlBCastDetail.CONTROL_BCAST_TYPE.ALL)
					{
						l_objNSECntrlBCastReq.InfoFeedMsgHeader.MsgCode = TickerPlant_NSE.tagNSEFAOSpreadCntrlBCastMsgCode.FEEDMSG_NSEFAOSPREADPROFILE_CNTRL_BCAST_DEL_REQ;
					}
					else
					{
						l_objNSECntrlBCastReq.InfoFeedMsgHeader.MsgCode = TickerPlant_NSE.tagNSEFAOSpreadCntrlBCastMsgCode.FEEDMSG_NSEFAOSPREADTOUCHLINE_CNTRL_BCAST_DEL_REQ;
					}
					l_objNSECntrlBCastReq.NSEFAOProfileReq = new TickerPlant_NSE.tagInfoFeedNSEFAOSpreadProfileReq[50];
				}

				// For ONLY_MARKET_WATCH, the market-watch counter drops only when
				// IsLastInstancesForFixedBCast reports that this key's last fixed instance is
				// being removed.
				if(f_nControlBCastType == (short)CControlBCastDetail.CONTROL_BCAST_TYPE.ONLY_MARKET_WATCH)
				{
					if(1==m_objControlBCastMonitor.IsLastInstancesForFixedBCast(l_strKey))
						m_nBCastSentForMarketWatch--;
				}

				// Set by CheckAndDeleteScripInstances. A value of 1 means a delete record is built
				// for this key further down. On the m_bIsMDAddSent path it stays 0.
				short l_nBroadCastStatus				= 0;
				if( (f_nControlBCastType == (short)CControlBCastDetail.CONTROL_BCAST_TYPE.ONLY_MARKET_WATCH) || (f_nControlBCastType == (short)CControlBCastDetail.CONTROL_BCAST_TYPE.ONLY_OTHERS) )					
				{
					// Normal path: the monitor decides through CheckAndDeleteScripInstances
					// whether the broadcast stops. When called from the add method with the flag
					// set, the record is built from the key directly and the monitor counts are
					// left untouched.
					if(!m_objControlBCastMonitor.m_bIsMDAddSent)
					{
						if(-1==m_objControlBCastMonitor.CheckAndDeleteScripInstances(l_strKey,f_nControlBCastType,ref l_nBroadCastStatus ))
						{
							TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEFAOSpreadDelBCastRequest()"," CheckAndDeleteScripInstances() Failed.",TickerPlant_Common.tagErrorLevel.ERR_ERROR);  
							return -1;
						}
					}
					else
					{
						// Convert.ToInt32 throws on a non-numeric field, and indexing throws when
						// the key has fewer than 12 fields. Neither case is caught inside this
						// method.
						int								l_nFTCode1		= Convert.ToInt32(l_arrKeyCollection[2]);
						byte[]							l_arrInstrument1= System.Text.Encoding.ASCII.GetBytes(l_arrKeyCollection[3]);
						int								l_nExpDate1		= Convert.ToInt32(l_arrKeyCollection[4]);
						int								l_nStrikePrice1	= Convert.ToInt32(l_arrKeyCollection[5]);
						byte[]							l_arrOptType1	= System.Text.Encoding.ASCII.GetBytes(l_arrKeyCollection[6]);

						int								l_nFTCode2		= Convert.ToInt32(l_arrKeyCollection[7]);
						byte[]							l_arrInstrument2= System.Text.Encoding.ASCII.GetBytes(l_arrKeyCollection[8]);
						int								l_nExpDate2		= Convert.ToInt32(l_arrKeyCollection[9]);
						int							l_nStrikePrice2		= Convert.ToInt32(l_arrKeyCollection[10]);
						byte[]							l_arrOptType2		= System.Text.Encoding.ASCII.GetBytes(l_arrKeyCollection[11]);
					
						l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nNoOfRecords].OptionType1		= new byte[3];
						l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nNoOfRecords].Instrument1		= new byte[7];
						l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nNoOfRecords].FTCode1			= l_nFTCode1;
						l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nNoOfRecords].ExpiryDate1		= l_nExpDate1;
						l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nNoOfRecords].StrikePrice1		= l_nStrikePrice1;
						System.Buffer.BlockCopy(l_arrOptType1,0,l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nNoOfRecords].OptionType1,0,l_arrOptType1.Length);
						System.Buffer.BlockCopy(l_arrInstrument1,0,l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nNoOfRecords].Instrument1,0,l_arrInstrument1.Length);

						l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nNoOfRecords].OptionType2		= new byte[3];
						l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nNoOfRecords].Instrument2		= new byte[7];
						l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nNoOfRecords].FTCode2			= l_nFTCode2;
						l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nNoOfRecords].ExpiryDate2		= l_nExpDate2;
						l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nNoOfRecords].StrikePrice2		= l_nStrikePrice2;
						System.Buffer.BlockCopy(l_arrOptType2,0,l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nNoOfRecords].OptionType2,0,l_arrOptType2.Length);
						System.Buffer.BlockCopy(l_arrInstrument2,0,l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nNoOfRecords].Instrument2,0,l_arrInstrument2.Length);


						// Both the touchline record and the additional info held for the spread
						// are removed from m_objNSEDataInfo before the delete request is sent.
						l_nRetVal												= m_objNSEDataInfo.DeleteNSEFAOSpreadTouchlineRecord(l_nFTCode1,l_arrInstrument1,l_nExpDate1,l_nStrikePrice1,l_arrOptType1,l_nFTCode2,l_arrInstrument2,l_nExpDate2,l_nStrikePrice2,l_arrOptType2);
						l_nRetVal												= m_objNSEDataInfo.DeleteNSEFAOSpreadAdditionalInfo(l_nFTCode1,l_arrInstrument1,l_nExpDate1,l_nStrikePrice1,l_arrOptType1,l_nFTCode2,l_arrInstrument2,l_nExpDate2,l_nStrikePrice2,l_arrOptType2);
	      
						// The record is counted in this branch. l_nBroadCastStatus stays 0 here,
						// so the block at the end of the item does not add the same key a second
						// time.
						l_nNoOfRecords++;
						m_nBCastSentItems++;
					}
				}
				else if( (f_nControlBCastType == (short)CControlBCastDetail.CONTROL_BCAST_TYPE.ALL) && 
                    m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(l_strKey))
				{
					// For ALL, the key must already be in the monitor. The delete runs first;
					// then, if the broadcast stopped but fixed or other instances remain, a
					// touchline record is prepared for re-subscription.
					if(-1==m_objControlBCastMonitor.CheckAndDeleteScripInstances(l_strKey,f_nControlBCastType,ref l_nBroadCastStatus ))
					{
						TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEFAODelBCastRequest()"," CheckAndDeleteScripInstances() Failed.",TickerPlant_Common.tagErrorLevel.ERR_ERROR);  
						return -1;
					}

					// The detail is fetched after CheckAndDeleteScripInstances has run, and its
					// fixed and non-fixed counts then pick which re-subscription, if any, is
					// queued.
					CControlBCastDetail	l_objBCastDetail	=
						(CControlBCastDetail)(m_objControlBCastMonitor.m_objHashControlBCastMonitor
						[l_strKey]);
					int nIntanceCount						= 0;

					if( l_nBroadCastStatus == 1 && l_objBCastDetail != null)
					{
						// Fixed instances take priority. If any remain, a market-watch
						// re-subscription is queued with l_nSpreadCount 1; otherwise remaining
						// non-fixed instances queue an ONLY_OTHERS one with l_nSpreadCount 2.
						l_objBCastDetail.GetFixedInstancesCount(
							ref nIntanceCount);
						if(nIntanceCount > 0)
						{
							TickerPlant_NSE.tagInfoFeedNSEFAOSpreadProfileReq    l_objCommanBCast		=
									new TickerPlant_NSE.tagInfoFeedNSEFAOSpreadProfileReq();
							string[] l_objKeyCollection;
							l_objKeyCollection							= l_strKey.Split('|');

							int l_nFTCode1								= Convert.ToInt32(l_objKeyCollection[2]);
							byte[] l_arrInstrument1						= System.Text.Encoding.ASCII.GetBytes(l_objKeyCollection[3]);
							int l_nExpDate1								= Convert.ToInt32(l_objKeyCollection[4]);
							int l_nStrikePrice1							= Convert.ToInt32(l_objKeyCollection[5]);
							byte[] l_arrOptType1						= System.Text.Encoding.ASCII.GetBytes(l_objKeyCollection[6]);

							int l_nFTCode2								= Convert.ToInt32(l_objKeyCollection[7]);
							byte[] l_arrInstrument2						= System.Text.Encoding.ASCII.GetBytes(l_objKeyCollection[8]);
							int l_nExpDate2								= Convert.ToInt32(l_objKeyCollection[9]);
							int l_nStrikePrice2							= Convert.ToInt32(l_objKeyCollection[10]);
							byte[] l_arrOptType2						= System.Text.Encoding.ASCII.GetBytes(l_objKeyCollection[11]);
					
							l_objCommanBCast.FTCode1					= l_nFTCode1;
							l_objCommanBCast.OptionType1				= new byte[3];
							l_objCommanBCast.Instrument1				= new byte[7];
							l_objCommanBCast.ExpiryDate1				= l_nExpDate1;
							l_objCommanBCast.StrikePrice1				= l_nStrikePrice1;
							System.Buffer.BlockCopy(l_arrOptType1,0,
								l_objCommanBCast.OptionType1,0,l_arrOptType1.Length);
							System.Buffer.BlockCopy(l_arrInstrument1,0,
								l_objCommanBCast.Instrument1,0,l_arrInstrument1.Length);

							l_objCommanBCast.FTCode2				= l_nFTCode2;
							l_objCommanBCast.OptionType2			= new byte[3];
							l_objCommanBCast.Instrument2			= new byte[7];
							l_objCommanBCast.ExpiryDate2		= l_nExpDate2;
							l_objCommanBCast.StrikePrice2		= l_nStrikePrice2;
							System.Buffer.BlockCopy(l_arrOptType2,0,
								l_objCommanBCast.OptionType2,0,l_arrOptType2.Length);
							System.Buffer.BlockCopy(l_arrInstrument2,0,
								l_objCommanBCast.Instrument2,0,l_arrInstrument2.Length);

							// The record goes into the separate list, not into the delete batch.
							// It is sent only after this key's delete record has been handled.
							l_objCntrlBCastDataList.Add(l_objCommanBCast);
							l_nSpreadCount = 1;
							if(!m_objHashAppliedBCastKeys.ContainsKey(l_strKey))
							{
								m_objHashAppliedBCastKeys.Add(l_strKey,l_strKey);
							}
						}
						else
						{
							l_objBCastDetail.GetNonFixedInstancesCount(
							ref nIntanceCount);
							if(nIntanceCount > 0)
							{
								TickerPlant_NSE.tagInfoFeedNSEFAOSpreadProfileReq    l_objCommanBCast		=
									new TickerPlant_NSE.tagInfoFeedNSEFAOSpreadProfileReq();

								string[] l_objKeyCollection;
								l_objKeyCollection						= l_strKey.Split('|');
								int l_nFTCode1							= Convert.ToInt32(l_objKeyCollection[2]);
								l_objCommanBCast.FTCode1				= l_nFTCode1;
								byte[] l_arrInstrument1					= System.Text.Encoding.ASCII.GetBytes(l_objKeyCollection[3]);
								byte[] l_arrOptType1					= System.Text.Encoding.ASCII.GetBytes(l_objKeyCollection[6]);
								byte[] l_arrInstrument2					= System.Text.Encoding.ASCII.GetBytes(l_objKeyCollection[8]);
								byte[] l_arrOptType2					= System.Text.Encoding.ASCII.GetBytes(l_objKeyCollection[11]);
								l_objCommanBCast.OptionType1			= new byte[3];
								l_objCommanBCast.Instrument1			= new byte[7];
								l_objCommanBCast.ExpiryDate1			= Convert.ToInt32(l_objKeyCollection[4]);
								l_objCommanBCast.StrikePrice1			= Convert.ToInt32(l_objKeyCollection[5]);
								System.Buffer.BlockCopy(l_arrOptType1,0,l_objCommanBCast.OptionType1,0,l_arrOptType1.Length);
								System.Buffer.BlockCopy(l_arrInstrument1,0,l_objCommanBCast.Instrument1,0,l_arrInstrument1.Length);
								l_objCommanBCast.FTCode2				= Convert.ToInt32(l_objKeyCollection[7]);
								l_objCommanBCast.OptionType2			= new byte[3];
								l_objCommanBCast.Instrument2			= new byte[7];
								l_objCommanBCast.ExpiryDate2			= Convert.ToInt32(l_objKeyCollection[9]);
								l_objCommanBCast.StrikePrice2			= Convert.ToInt32(l_objKeyCollection[10]);
								System.Buffer.BlockCopy(l_arrOptType2,0,l_objCommanBCast.OptionType2,0,l_arrOptType2.Length);
								System.Buffer.BlockCopy(l_arrInstrument2,0,l_objCommanBCast.Instrument2,0,l_arrInstrument2.Length);
								// For the other-watchers re-subscription, both legs are filled in
								// from the key, as in the fixed case.
								l_objCntrlBCastDataList.Add(l_objCommanBCast);
								l_nSpreadCount = 2;
								if(!m_objHashAppliedBCastKeys.ContainsKey(l_strKey))
								{
									m_objHashAppliedBCastKeys.Add(l_strKey,l_strKey);
								}
							}
						}
					}
				}

				// Reached for every key whose broadcast the monitor stopped, from either the
				// market-watch/others branch or the ALL branch. The leg fields are parsed again
				// from the key into the current batch slot.
				if(l_nBroadCastStatus==1 )
				{
					string[] l_objKeyCollection					= l_strKey.Split('|');

					int	l_nFTCode1								= Convert.ToInt32(l_objKeyCollection[2]);
					byte[] l_arrInstrument1						= System.Text.Encoding.ASCII.GetBytes(l_objKeyCollection[3]);
					int l_nExpDate1								= Convert.ToInt32(l_objKeyCollection[4]);
					int l_nStrikePrice1							= Convert.ToInt32(l_objKeyCollection[5]);
					byte[] l_arrOptType1						= System.Text.Encoding.ASCII.GetBytes(l_objKeyCollection[6]);

					int l_nFTCode2								= Convert.ToInt32(l_objKeyCollection[7]);
					byte[]	l_arrInstrument2					= System.Text.Encoding.ASCII.GetBytes(l_objKeyCollection[8]);
					int l_nExpDate2								= Convert.ToInt32(l_objKeyCollection[9]);
					int l_nStrikePrice2							= Convert.ToInt32(l_objKeyCollection[10]);
					byte[]	l_arrOptType2						= System.Text.Encoding.ASCII.GetBytes(l_objKeyCollection[11]);
					
					l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nNoOfRecords].FTCode1			= l_nFTCode1;
					l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nNoOfRecords].OptionType1		= new byte[3];
					l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nNoOfRecords].Instrument1		= new byte[7];
					l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nNoOfRecords].ExpiryDate1		= l_nExpDate1;
					l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nNoOfRecords].StrikePrice1		= l_nStrikePrice1;
					System.Buffer.BlockCopy(l_arrOptType1,0,l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nNoOfRecords].OptionType1,0,l_arrOptType1.Length);
					System.Buffer.BlockCopy(l_arrInstrument1,0,l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nNoOfRecords].Instrument1,0,l_arrInstrument1.Length);

					l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nNoOfRecords].FTCode2			= l_nFTCode2;
					l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nNoOfRecords].OptionType2		= new byte[3];
					l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nNoOfRecords].Instrument2		= new byte[7];
					l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nNoOfRecords].ExpiryDate2		= l_nExpDate2;
					l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nNoOfRecords].StrikePrice2		= l_nStrikePrice2;
					System.Buffer.BlockCopy(l_arrOptType2,0,l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nNoOfRecords].OptionType2,0,l_arrOptType2.Length);
					System.Buffer.BlockCopy(l_arrInstrument2,0,l_objNSECntrlBCastReq.NSEFAOProfileReq[l_nNoOfRecords].Instrument2,0,l_arrInstrument2.Length);


					// The local touchline record for the spread is removed here, alongside adding
					// its delete record to the batch.
					l_nRetVal												= m_objNSEDataInfo.DeleteNSEFAOSpreadTouchlineRecord(l_nFTCode1,l_arrInstrument1,l_nExpDate1,l_nStrikePrice1,l_arrOptType1,l_nFTCode2,l_arrInstrument2,l_nExpDate2,l_nStrikePrice2,l_arrOptType2);
					l_nNoOfRecords++;
					m_nBCastSentItems++;
				}

				// Advanced after the key is fully handled, so the end-of-input test below counts
				// it.
				l_nArrayIncreasingCounter++;

				// The flush rule is the same as in the add method: at 20 records or after the last
				// key. The length again cuts the unused slots of the 50-slot array.
				if( l_nNoOfRecords>=20 || l_nArrayIncreasingCounter>=l_nTotalRecsCounter)
				{
					if(l_nNoOfRecords>0)
					{
						l_objNSECntrlBCastReq.NoOfRecords								= l_nNoOfRecords;
						l_objNSECntrlBCastReq.InfoFeedMsgHeader.MsgLength				= System.Runtime.InteropServices.Marshal.SizeOf(l_objNSECntrlBCastReq)
							-  (50 * System.Runtime.InteropServices.Marshal.SizeOf(typeof(TickerPlant_NSE.tagInfoFeedNSEFAOSpreadProfileReq)))
							+ (l_objNSECntrlBCastReq.NoOfRecords * System.Runtime.InteropServices.Marshal.SizeOf(typeof(TickerPlant_NSE.tagInfoFeedNSEFAOSpreadProfileReq)));

						byte[] l_arrReqMsgBuffer								= new byte[l_objNSECntrlBCastReq.InfoFeedMsgHeader.MsgLength];

						if(-1==m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objNSECntrlBCastReq, ref l_arrReqMsgBuffer))
						{
							TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEFAODelBCastRequest()"," ConvertHostMsgToNetworkMsg() Failed.",TickerPlant_Common.tagErrorLevel.ERR_ERROR);  
							return -1;
						}

						// As in the add method, the batch is sent only while the connection is
						// open. Otherwise it is dropped and the loop continues.
						int nCommCliInterfaceToken = 100;
						if(1==m_objCommCliInterfaceInfo.GetConnectionOpenStatus() &&
							-1==SendMessageToCommCliInterface(nCommCliInterfaceToken, l_arrReqMsgBuffer, l_arrReqMsgBuffer.Length))
						{
							TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEFAODelBCastRequest()"," SendMessageToCommCliInterface() Failed.",TickerPlant_Common.tagErrorLevel.ERR_ERROR);  
							return -1;
						}
					}
					l_nNoOfRecords = 0;
				}
				// The same shared throttle: a 100 ms pause after each 20 sent records while items
				// remain overall.
				if(m_nBCastTotalItemsToBeProcess>m_nBCastProcessedItems && m_nBCastSentItems>=20)
				{
					System.Threading.Thread.Sleep(100);
					m_nBCastSentItems = 0;
				}


				// The re-subscription runs after this key's removal is processed, so the server
				// sees the delete before the new touchline request. The list is cleared afterwards,
				// so later keys in the loop do not repeat it.
				if(l_objCntrlBCastDataList.Count>0)
				{
					int	l_nMarketDepthCount	= 0;
					int	l_nOtherCount		= 0;
					if(l_nSpreadCount ==1)
					{
						// Instance counts are saved before the nested add and restored after it,
						// because ProcessNSEFAOSpreadCntrlBCast registers the instance again
						// through CheckAndAddScripInstances. Restoring keeps the monitor counts as
						// they stood after the delete.
						m_objControlBCastMonitor.GetInstanceCount(l_strKey,ref l_nMarketDepthCount,ref l_nOtherCount);
						ProcessNSEFAOSpreadCntrlBCast(l_objCntrlBCastDataList,(short)CControlBCastDetail.CONTROL_BCAST_TYPE.ONLY_MARKET_WATCH);
						// The nested ONLY_MARKET_WATCH add can raise m_nBCastSentForMarketWatch
						// for this key. Lowering it here leaves the count where the delete put it.
						m_nBCastSentForMarketWatch--;
						m_objControlBCastMonitor.UpdateInstanceCount(l_strKey,l_nMarketDepthCount,l_nOtherCount);
					}
					else if(l_nSpreadCount==2)
					{
						m_objControlBCastMonitor.GetInstanceCount(l_strKey,ref l_nMarketDepthCount,ref l_nOtherCount);
						// Same save-and-restore for other watchers. The counter is not adjusted
						// here because an ONLY_OTHERS add never changes
						// m_nBCastSentForMarketWatch.
						ProcessNSEFAOSpreadCntrlBCast(l_objCntrlBCastDataList,(short)CControlBCastDetail.CONTROL_BCAST_TYPE.ONLY_OTHERS);
						m_objControlBCastMonitor.UpdateInstanceCount(l_strKey,l_nMarketDepthCount,l_nOtherCount);
					}
					l_objCntrlBCastDataList.Clear();
				}
			}

			// Returns 0 after all keys, including when the connection was closed and no batch was
			// sent.
			return 0;
		}/***** End of ProcessNSEFAOSpreadDelBCastRequest *****/ 

		#endregion NFO-FAO Spread BCAST_RELATED
}

}
