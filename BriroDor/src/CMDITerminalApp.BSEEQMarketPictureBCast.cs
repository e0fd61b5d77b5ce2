/*
 * Drives BSE equity subscriptions for the main form. It adds scrips to the broadcast feed, deletes
 * them, and pushes one scrip's market picture to a window. The add and delete methods walk a list,
 * update per-scrip instance counts in m_objControlBCastMonitor, pack the FTCodes that pass into
 * control messages of up to 20 records, convert each message to network order and send it. For a
 * full broadcast each method calls the other with a narrower type, and m_bIsMDAddSent marks those
 * nested deletes. Both share the counters that pace sending with 100 ms pauses.
 * ProcessBSEEQMarketPictureScrip builds a picture from stored records and routes it by window
 * name.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_TPContributors;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_ICEX;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;

#pragma warning disable 168, 219, 612, 693
#pragma warning disable 162

namespace BriroDor
{
	// base form for the application
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		/// <summary>
		/// Sends add requests for the scrips in the list, whose items must be
		/// tagInfoFeedBSEEQProfileReq values. Returns 0 when done, or when the user has neither the
		/// cash-market share privilege nor the ETF privilege. Returns -1 on the first failed key,
		/// instance update, conversion or send. Batches flushed before that failure stay sent, and
		/// the partially filled batch is dropped.
		/// </summary>
		private short ProcessBSECntrlBCast(ArrayList f_objBSEEQTouchlineProfileData,short f_nControlBCastType)
		{	
			// Either privilege is enough to go on; nothing is sent only when both checks return 0.
			if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CRefDataMsgValidation.ENUM_SEGMENT.CASH_MARKET , (short)CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.INSTRUMENT_TYPE_ORDINARY_SHARE) == 0  &&
				m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CRefDataMsgValidation.ENUM_SEGMENT.CASH_MARKET , (short)CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.INSTRUMENT_TYPE_ETF) == 0  )
			{
				return 0;
			}
		// i counts list items seen so far and j counts records placed in the message being filled;
		// j goes back to 0 after each flush.
		int i;
			int j;
			short s;
			tagInfoFeedBSEEQProfileReq objBSEEQProfileReq;
			j = 0;
			i = 0;
			int l_nTotalItems;
			l_nTotalItems = f_objBSEEQTouchlineProfileData.Count;
			s = 0;
			tagInfoFeedBSEEQCntrlBCastReqMsg
				l_objBSEEQMarketPictureReq = new tagInfoFeedBSEEQCntrlBCastReqMsg();

		String l_strToken;
			CControlBCastDetail l_objControlBCastDetail;
			int MDInsCount;
			int fiInsCount;
			ArrayList objBSEEQArrayListFixAdd = null;
			ArrayList objBSEEQArrayListMDAdd = null;
			CControlBCastDetail objControlBCastDetail = null;
			// An empty list skips the loop, so nothing is sent and 0 is returned.
			foreach ( object obj in f_objBSEEQTouchlineProfileData)
			{
				// m_nBCastProcessedItems is a field that keeps growing across calls, nested calls
				// included, and is compared with m_nBCastTotalItemsToBeProcess for pacing below.
				m_nBCastProcessedItems++;
				objBSEEQProfileReq = (tagInfoFeedBSEEQProfileReq) obj;

				// Each batch starts with a fresh header and a fresh record array sized to
				// RT_MSG_COUNT_AT_ONE_TIME. The message code depends only on the request type, so
				// every batch of one call carries the same code.
				if(j == 0)
				{
					l_objBSEEQMarketPictureReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();

					l_objBSEEQMarketPictureReq.InfoFeedMsgHeader.InstrumentType = (short) CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.INSTRUMENT_TYPE_ORDINARY_SHARE;
					l_objBSEEQMarketPictureReq.InfoFeedMsgHeader.SegmentId = (short) CRefDataMsgValidation.ENUM_SEGMENT.CASH_MARKET;
					if(f_nControlBCastType == (short)CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.MASTER_DATA_SUBSCRIPTION_OPTION_FULL_BROADCAST)
						l_objBSEEQMarketPictureReq.InfoFeedMsgHeader.MsgCode = (short) CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.BSEEQ_CONTROL_ADD_FIXED_DATA;
					else
						l_objBSEEQMarketPictureReq.InfoFeedMsgHeader.MsgCode = (short) CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.BSEEQ_CONTROL_BROADCAST_SCRIP_REQUEST;
					l_objBSEEQMarketPictureReq.BSEEQProfileReq = new tagInfoFeedBSEEQProfileReq[(int)CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.RT_MSG_COUNT_AT_ONE_TIME];
				}

			
				// Starts from an empty string that CreateKey fills with this scrip's key, which is
				// then used for the monitor lookups of this item.
				l_strToken = new string(new char[] { });



				// The key is built with the cash-market and ordinary-share codes for every item,
				// with only the FTCode varying.
				if( -1 == CBSEEQMarketPictureInfo.CreateKey((short)CRefDataMsgValidation.ENUM_SEGMENT.CASH_MARKET, (short)CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.INSTRUMENT_TYPE_ORDINARY_SHARE, 
					objBSEEQProfileReq.FTCode, ref l_strToken))
				{				
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSECntrlBCast()","CBSEEQMarketPictureInfo.CreateKey() Failed.",(short)CRefDataMsgValidation.ENUM_SEVERITY.ERROR);
					return -1;
				}


				if(f_nControlBCastType == (short)CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.MASTER_DATA_SUBSCRIPTION_OPTION_FIXED_ONLY ||
					f_nControlBCastType == (short)CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.MASTER_DATA_SUBSCRIPTION_OPTION_FULL_BROADCAST)//*** Increment the number of bcast required to be sent if spread is monitored(not already monitored) or full broadcast is invoked.
				{
					// A return of 0 means the key is not yet counted, so
					// m_nBCastSentForMarketWatch rises once per new key;
					// ProcessBSEEQDelBCastRequest lowers it again when
					// IsLastInstancesForFixedBCast reports a stop.
					if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strToken.Trim()) == 0)
					{
						m_nBCastSentForMarketWatch++;
					}
				}
			
				// s starts as DO_PRIVILEGE_BROADCAST for every item. CheckAndAddScripInstances can
				// change it through its ref argument, and only items still holding that value go
				// into the message.
				s = (short)CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.DO_PRIVILEGE_BROADCAST;
			
	
				// For a full broadcast, a scrip already in the monitor with no market-depth
				// instances first has its earlier fixed or additional subscription deleted, before
				// the full instance is added for it.
				if(f_nControlBCastType == (short)CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.MASTER_DATA_SUBSCRIPTION_OPTION_FULL_BROADCAST)
				{
					if(m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(l_strToken.Trim()))
					{
						l_objControlBCastDetail = (CControlBCastDetail)(m_objControlBCastMonitor.m_objHashControlBCastMonitor[l_strToken]);
						MDInsCount = 0;
						l_objControlBCastDetail.GetMarketDepthInstancesCount(ref MDInsCount);
						if(MDInsCount == 0) //* Remove the fixed subscription if there are no Market Depth subscription for this FTCode
						{
							// The key is recorded once in m_objHashAppliedBCastKeys; the
							// containment check keeps a duplicate key out.
							if(!m_objHashAppliedBCastKeys.ContainsKey(l_strToken))
							{
								m_objHashAppliedBCastKeys.Add(l_strToken,l_strToken);
							}
							if(l_objControlBCastDetail != null)
							{
								// MDInsCount is reused here for the fixed-instance count, so its
								// market-depth value is overwritten. Fixed instances win: a scrip
								// with both fixed and non-fixed instances gets only the fixed
								// delete.
								l_objControlBCastDetail.GetFixedInstancesCount(ref MDInsCount); //* If there are no Additional Insance for this FTCode
								if(MDInsCount > 0)
								{
									objBSEEQArrayListFixAdd = new ArrayList();

									objBSEEQArrayListFixAdd.Add(l_strToken);

									// Setting m_bIsMDAddSent makes ProcessBSEEQDelBCastRequest
									// skip CheckAndDeleteScripInstances and queue the FTCode
									// straight away, so this internal delete does not reduce the
									// instance counts. The flag is cleared right after the call
									// whatever the call returns.
									m_objControlBCastMonitor.m_bIsMDAddSent = true;

									ProcessBSEEQDelBCastRequest(objBSEEQArrayListFixAdd,(short)CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.MASTER_DATA_SUBSCRIPTION_OPTION_FIXED_ONLY);
									// Only a fixed count of exactly 1 raises
									// m_nBCastSentForMarketWatch here; a count of 3 adds nothing.
									// This can balance the decrement the nested delete makes when
									// IsLastInstancesForFixedBCast reports the last fixed
									// instance.
									if(MDInsCount == 1)
									{
										m_nBCastSentForMarketWatch++;
									}
									m_objControlBCastMonitor.m_bIsMDAddSent = false;
								}
								else //* Remove the fixed subscription obtained earlier and send a MD add request
								{
									// Non-fixed instances are checked only when no fixed ones
									// remain. A positive count sends an additional-demand delete
									// under the same flag, and a zero count sends nothing.
									l_objControlBCastDetail.GetNonFixedInstancesCount(ref MDInsCount);
									if(MDInsCount > 0)
									{
										objBSEEQArrayListMDAdd = new ArrayList();
										objBSEEQArrayListMDAdd.Add(l_strToken);

										m_objControlBCastMonitor.m_bIsMDAddSent = true;

										ProcessBSEEQDelBCastRequest(objBSEEQArrayListMDAdd,(short)CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.MASTER_DATA_SUBSCRIPTION_OPTION_ADDITIONAL_DEMAND);

										m_objControlBCastMonitor.m_bIsMDAddSent = false;
									}//* End If
								}//* End Else
							}

						}

					}
					// The full-broadcast instance is added whether or not the removal above ran,
					// and a -1 here aborts the whole call.
					if( -1 ==m_objControlBCastMonitor.CheckAndAddScripInstances(l_strToken.Trim(),f_nControlBCastType, (short)CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.INSTRUMENT_TYPE_ORDINARY_SHARE, ref s))	//**** Add N instance
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSECntrlBCast()","CheckAndAddScripInstances() Failed.",(short)CRefDataMsgValidation.ENUM_SEVERITY.ERROR);
						return -1;
					}
				}
			
				// Fixed-only and additional-demand requests skip the full-broadcast removal and
				// only add an instance.
				if(f_nControlBCastType == (short)CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.MASTER_DATA_SUBSCRIPTION_OPTION_FIXED_ONLY ||
					f_nControlBCastType == (short)CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.MASTER_DATA_SUBSCRIPTION_OPTION_ADDITIONAL_DEMAND)
				{
					if( -1 ==m_objControlBCastMonitor.CheckAndAddScripInstances(l_strToken.Trim(),f_nControlBCastType,(short)CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.INSTRUMENT_TYPE_ORDINARY_SHARE,ref s))	//**** Add N instance
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSECntrlBCast()","CheckAndAddScripInstances() Failed.",(short)CRefDataMsgValidation.ENUM_SEVERITY.ERROR);
						return -1;
					}
			
					if(m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(l_strToken.Trim()))	//* If Market Depth already subscribed then don't add the scrip to the list of FI requests.
					{
						objControlBCastDetail = (CControlBCastDetail)(m_objControlBCastMonitor.m_objHashControlBCastMonitor[l_strToken.Trim()]);
						fiInsCount = 0;	
						objControlBCastDetail.GetMarketDepthInstancesCount(ref fiInsCount);
						if(fiInsCount>0)	//* If Market Depth already subscribed then don't add the scrip to the list of FI requests.
						{
							s = (short)CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.DO_NOT_PRIVILEGE_BROADCAST;
						}
					}
				}
		
				// Only items whose s was left unchanged are written into the batch; j is both the
				// next free slot and the record count.
				if(s == (short)CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.DO_PRIVILEGE_BROADCAST)
				{
					l_objBSEEQMarketPictureReq.BSEEQProfileReq[j].FTCode = objBSEEQProfileReq.FTCode;
					j++;
					m_nBCastSentItems++;
				}
		
				++i;
				// A batch is flushed when 20 records are queued or the last list item is reached.
				// For example, a list of 45 items that all pass sends messages of 20, 20 and 5
				// records.
				if(j >= 20 || i >= l_nTotalItems )
				{
					// A final batch with no records is not sent, but j is still reset.
					if(j > 0)
					{

						l_objBSEEQMarketPictureReq.NoOfRecords = (int) j;
						// MsgLength trims the unused slots: it is the marshalled size of the whole
						// message, minus RT_MSG_COUNT_AT_ONE_TIME record sizes, plus NoOfRecords
						// record sizes. With a fixed part F and a record size R, 5 records give F
						// + 5R bytes whatever the capacity is.
						l_objBSEEQMarketPictureReq.InfoFeedMsgHeader.MsgLength = 
							(int)Marshal.SizeOf(typeof(tagInfoFeedBSEEQCntrlBCastReqMsg)) -
							(int)CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.RT_MSG_COUNT_AT_ONE_TIME * 
							(int)Marshal.SizeOf(typeof(tagInfoFeedBSEEQProfileReq)) +
							l_objBSEEQMarketPictureReq.NoOfRecords * 
							(int)Marshal.SizeOf(typeof(tagInfoFeedBSEEQProfileReq));


						byte[] ByteBSEEQMarketPicture;
						// The buffer gets exactly MsgLength bytes, and its whole length is what is
						// handed to SendMessageToCommCliInterface.
						ByteBSEEQMarketPicture = new byte[l_objBSEEQMarketPictureReq.InfoFeedMsgHeader.MsgLength];
						
						
						if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objBSEEQMarketPictureReq, ref ByteBSEEQMarketPicture))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSECntrlBCast()","ConvertHostMsgToNetworkMsg() Failed.",(short)CRefDataMsgValidation.ENUM_SEVERITY.ERROR);
							return -1;
						}
		
						// If GetConnectionOpenStatus does not return 1, the converted batch is
						// discarded without logging, the method carries on and j is still reset.
						int l_nMsgCode = (int)CCommonConfigurationMsgValidation.ENUM_MESSAGE.COMM_OUTBOUND_SEND_WITH_RETRY;
						if(1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) //* Some network administrator kill the dangling sockets frequently, in such cases we dont access the sockets
						{	
							if(-1 == SendMessageToCommCliInterface(l_nMsgCode, ByteBSEEQMarketPicture, ByteBSEEQMarketPicture.Length))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSECntrlBCast()","SendMessageToCommCliInterface() Failed.",(short)CRefDataMsgValidation.ENUM_SEVERITY.ERROR);
								return -1;
							}
						}
					}
					// Resetting j makes the next item rebuild the header and the record array.
					j = 0;
				}

				// Pacing: while the overall job still has items left and 20 or more records were
				// queued since the last pause, the thread sleeps 100 ms and the count restarts.
				// m_nBCastTotalItemsToBeProcess is not set by these methods; once the processed
				// count reaches it, no more pauses occur.
				if(m_nBCastTotalItemsToBeProcess>m_nBCastProcessedItems && m_nBCastSentItems >= 20)
				{
					System.Threading.Thread.Sleep(100);
					m_nBCastSentItems = 0;
				}
			}
			return 0;
		}



		/// <summary>
		/// Fills a market picture for one FTCode and hands it to the given window, or to
		/// ProcessOtherWindowMessages when the window is null. Returns 0 on success or when the
		/// privilege is missing. Returns -1 when the company name lookup, the scrip lookup or the
		/// breadth lookup fails, when neither a scrip record nor a breadth record is found, or when
		/// a window's ProcessMessage fails.
		/// </summary>
		public short ProcessBSEEQMarketPictureScrip(IGeneralUIWindow f_objGeneralUIWindow,int f_nFTCode)//This method sends message to UI i.e. Market Watch,Tick Watch,Time& Sale Window etc.
		{
			if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CRefDataMsgValidation.ENUM_SEGMENT.CASH_MARKET , (short)CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.INSTRUMENT_TYPE_ORDINARY_SHARE) == 0  &&
				m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CRefDataMsgValidation.ENUM_SEGMENT.CASH_MARKET , (short)CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.INSTRUMENT_TYPE_ETF) == 0  )
			{
				return 0;
			}
		short i;
			CTickerPlantBSEEQScripInfo l_objTickerPlantBSEEQScripInfo;
			CTickerPlantBSEEQMarketPictureInfo l_objMarketPictureInfo;
			String l_strCompanyName;
			String l_strFTDescription;
			String l_strSectorName;
			int l_nSectorCode;

			i = (short)0;
			l_objTickerPlantBSEEQScripInfo = new CTickerPlantBSEEQScripInfo();
			l_objMarketPictureInfo = new CTickerPlantBSEEQMarketPictureInfo();

			l_strCompanyName="";
			l_strFTDescription="";
			l_strSectorName="";
			l_nSectorCode = 0;

			//***Retrieving MarketPicture Record from DataStore***
			if(-1 ==  m_objBSEDataInfo.GetBSEEQMarketPictureRecord(f_nFTCode , ref i ,l_objMarketPictureInfo ))
			{
				// i is overwritten by GetBSEEQScrip below, so this first lookup matters only
				// through what it leaves in l_objMarketPictureInfo.
				i =0;
			}
	
			// Only a failed company-name lookup stops the method here. An empty name passes and is
			// rejected below only for the arbitrage watch.
			if(-1 == m_objGlobalDataInfo.GetCompanyName(f_nFTCode,ref l_strCompanyName))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSEEQMarketPictureScrip()",
					"  GetCompanyName() Failed.",(short)CRefDataMsgValidation.ENUM_SEVERITY.ERROR);
				return -1;
			}

			// The null check comes first, so a null window with an empty name falls through to
			// ProcessOtherWindowMessages.
			if((f_objGeneralUIWindow != null && l_strCompanyName == "") && f_objGeneralUIWindow.GetWindowName() == CfrmArbitrageWatch.GetArbitrageWatchString())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSEEQMarketPictureScrip()",
					"  GetCompanyName() Failed. Company Name not present in CompanyMaster table",(short)CRefDataMsgValidation.ENUM_SEVERITY.ERROR);
				return -1;
			}
			if(-1 == m_objGlobalDataInfo.GetFTDescr(f_nFTCode,ref l_strFTDescription))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSEEQMarketPictureScrip()",
					"  GetFTDescr() Failed.",(short)CRefDataMsgValidation.ENUM_SEVERITY.ERROR);
			}//* We shouldn't stop process on this mishap
			// l_nSectorCode keeps its starting 0 unless GetSectorCode writes it, so a failed
			// lookup leads to a sector-name lookup for code 0.
			if(-1 == m_objGlobalDataInfo.GetSectorCode(f_nFTCode,ref l_nSectorCode))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessMCXSEEQTouchlineScrip()",
					"  GetSectorCode() Failed.",(short)CRefDataMsgValidation.ENUM_SEVERITY.ERROR);
			}//* We shouldn't stop process on this mishap
			if(-1 == m_objGlobalDataInfo.GetSectorName(l_nSectorCode,ref l_strSectorName))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessMCXSEEQTouchlineScrip()",
					"  GetSectorCode() Failed.",(short)CRefDataMsgValidation.ENUM_SEVERITY.ERROR);
			}//* No Need to stop process.


			//Retrieving ScripInfo Record from DataStore
			if(-1 == m_objBSEDataInfo.GetBSEEQScrip((int)f_nFTCode ,ref i , ref l_objTickerPlantBSEEQScripInfo))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSEEQMarketPictureScrip()",
					" GetBSEEQScrip() Failed.",(short)CRefDataMsgValidation.ENUM_SEVERITY.ERROR);
				return -1;
			}
	
			// i is now set by GetBSEEQScrip. When it is 0, the market breadth master record is
			// used in place of the scrip record and sets i again.
			if(i == 0)
			{
				CTickerPlantEquityMarketBreadthIndicatorInfo l_objMarketBreadthInfo;
				l_objMarketBreadthInfo = new CTickerPlantEquityMarketBreadthIndicatorInfo();

				if(-1 == m_objBSEDataInfo.GetBSEEQMarketBreadthMasterRecord(f_nFTCode , ref i ,ref l_objMarketBreadthInfo))
				{		
					return -1;
				}
				// Only the header, the FTCode, 13 bytes of symbol description as the scrip id and
				// 3 bytes of series as the group name are taken from the breadth record. Other
				// scrip fields keep the values of the freshly constructed object.
				l_objTickerPlantBSEEQScripInfo.m_objTickerPlantMsgHeader.CopyFrom(l_objMarketBreadthInfo.m_objTickerPlantMsgHeader);
				l_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode = l_objMarketBreadthInfo.m_nFTCode;
				Buffer.BlockCopy(l_objMarketBreadthInfo.m_btSymbolDescription, 0,l_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btScripId, 0, 13);
				Buffer.BlockCopy(l_objMarketBreadthInfo.m_btSeries, 0,l_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btGroupName, 0, 3);
			}

			// Any value other than 1 after these lookups ends the method with -1, so no window
			// hears about a scrip found in neither table.
			if(i == 1)
			{
				// i is cleared and the picture is fetched again by the scrip's FTCode, which in
				// the breadth fallback comes from the breadth record.
				i = 0;
				if(-1 == m_objBSEDataInfo.GetBSEEQMarketPictureRecord(l_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode , ref i ,l_objMarketPictureInfo ))
				{
					return -1;
				}

				// With no stored picture, a skeleton is built from the scrip data with message
				// code MONITOR_PICTURE, carrying the segment, instrument type, FTCode and scrip
				// code.
				if(i == 0)
				{
					l_objMarketPictureInfo.m_objTickerPlantMsgHeader.m_nSegmentId = l_objTickerPlantBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
					l_objMarketPictureInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = l_objTickerPlantBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
					l_objMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgCode = (short)CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.MONITOR_PICTURE;
					l_objMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgLength = l_objTickerPlantBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
					l_objMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nFTCode = l_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode;
					l_objMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nScripCode = l_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nScripCode;
					// BlockCopy copies as many bytes as the ASCII company name has into
					// m_btFTDescription. A name longer than that array makes it throw, and a
					// shorter one leaves the rest of the array as it was.
					Buffer.BlockCopy(Encoding.ASCII.GetBytes(l_strCompanyName), 0,l_objMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btFTDescription, 0, Encoding.ASCII.GetBytes(l_strCompanyName).Length);
				}

				// Group name, scrip id and market lot are copied whether or not a stored picture
				// was found, so these fields always come from the scrip or breadth data.
				Buffer.BlockCopy(l_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btGroupName, 0,l_objMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btGroupName, 0, 3);
				Buffer.BlockCopy(l_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btScripId, 0,l_objMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btScripId, 0, 13);
				l_objMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nMarketLot = l_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nMarketLot;
			}
			else
				return -1;

			
			// The sector name fills m_btSectorName and the FT description fills m_btCompanyName,
			// while the company name went into m_btFTDescription above. These copies run on every
			// path that reaches here.
			Buffer.BlockCopy(Encoding.ASCII.GetBytes(l_strSectorName), 0,l_objMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btSectorName, 0, Encoding.ASCII.GetBytes(l_strSectorName).Length);
			Buffer.BlockCopy(Encoding.ASCII.GetBytes(l_strFTDescription), 0,l_objMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btCompanyName, 0, Encoding.ASCII.GetBytes(l_strFTDescription).Length);

			//info should be sent to the Windows classes as a CGeneralMessage format
			CGeneralMessage l_objGeneralMessage;
			// The picture is handed on through its CGeneralMessage base type, which each window's
			// ProcessMessage takes.
			l_objGeneralMessage = l_objMarketPictureInfo;

			// Window types are matched by comparing GetWindowName with each form's name string. A
			// window matching none of them gets nothing, and 0 is returned.
			if(f_objGeneralUIWindow != null)
			{
				if(f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
				{
					if(-1 == ((CFrmMarketDepth)f_objGeneralUIWindow).ProcessMessage(l_objGeneralMessage ,(short) CRefDataMsgValidation.ENUM_MESSAGE.REGULAR_OPERATION))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSEEQMarketPictureScrip()","ProcessMessage() for Market Depth Failed.",(short)CRefDataMsgValidation.ENUM_SEVERITY.ERROR);
						return -1;
					}
				}
				if(f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
				{
					if(-1 == ((CfrmMarketWatch)f_objGeneralUIWindow).ProcessMessage(l_objGeneralMessage,(short) CRefDataMsgValidation.ENUM_MESSAGE.REGULAR_OPERATION))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSEEQMarketPictureScrip","ProcessMessage() for Market Watch Failed.",(short)CRefDataMsgValidation.ENUM_SEVERITY.ERROR);
						return -1;
					}
				}
				if(f_objGeneralUIWindow.GetWindowName() == CfrmArbitrageWatch.GetArbitrageWatchString())
				{
					if(-1 == ((CfrmArbitrageWatch)f_objGeneralUIWindow).ProcessMessage(l_objGeneralMessage,(short) CRefDataMsgValidation.ENUM_MESSAGE.REGULAR_OPERATION))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSEEQMarketPictureScrip","ProcessMessage() for Arbitrage Watch Failed.",(short)CRefDataMsgValidation.ENUM_SEVERITY.ERROR);
						return -1;
					}
				}
				if(f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
				{
					if(-1 == ((CFrmGetQuotes)f_objGeneralUIWindow).ProcessMessage(l_objGeneralMessage,(short) CRefDataMsgValidation.ENUM_MESSAGE.REGULAR_OPERATION))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSEEQMarketPictureScrip"," ProcessMessage() for Get Quote Failed.",(short)CRefDataMsgValidation.ENUM_SEVERITY.ERROR);
						return -1;
					}
				}
				if(f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
				{
					if(-1 == ((CFrmSelectChart)f_objGeneralUIWindow).ProcessMessage(l_objGeneralMessage,(short) CRefDataMsgValidation.ENUM_MESSAGE.REGULAR_OPERATION))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSEEQMarketPictureScrip"," ProcessMessage() for Normal Chart Failed.",(short)CRefDataMsgValidation.ENUM_SEVERITY.ERROR);
						return -1;
					}
				}
				if(f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
				{
					if(-1 == ((CFrmPerformanceChart)f_objGeneralUIWindow).ProcessMessage(l_objGeneralMessage,(short) CRefDataMsgValidation.ENUM_MESSAGE.REGULAR_OPERATION))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSEEQMarketPictureScrip"," ProcessMessage() for Performance Chart Failed.",(short)CRefDataMsgValidation.ENUM_SEVERITY.ERROR);
						return -1;
					}
				}
				if(f_objGeneralUIWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString())
				{
					if(-1 == ((CFrmTimeSales)f_objGeneralUIWindow).ProcessMessage(l_objGeneralMessage,(short) CRefDataMsgValidation.ENUM_MESSAGE.REGULAR_OPERATION))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSEEQMarketPictureScrip"," ProcessMessage() for Time And Sales Failed.",(short)CRefDataMsgValidation.ENUM_SEVERITY.ERROR);
						return -1;
					}
				}
				if(f_objGeneralUIWindow.GetWindowName() == CFrmPivotPointCalculator.GetPivotPointCalculatorString())
				{
					if(-1 == ((CFrmPivotPointCalculator)f_objGeneralUIWindow).ProcessMessage(l_objGeneralMessage,(short) CRefDataMsgValidation.ENUM_MESSAGE.REGULAR_OPERATION))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSEEQMarketPictureScrip"," ProcessMessage() for Pivot Point Calculator Failed.",(short)CRefDataMsgValidation.ENUM_SEVERITY.ERROR);
						return -1;
					}
				}
				if(f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
				{
					if(-1 == ((CFrmCustomIndexChart)f_objGeneralUIWindow).ProcessMessage(l_objGeneralMessage,(short) CRefDataMsgValidation.ENUM_MESSAGE.REGULAR_OPERATION))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSEEQMarketPictureScrip"," ProcessMessage() for Custom Index Chart Failed.",(short)CRefDataMsgValidation.ENUM_SEVERITY.ERROR);
						return -1;
					}
				}

				// Tick watch gets the message only when i is 1, that is, when the second picture
				// lookup found a stored record; a skeleton picture is not sent to it.
				if(i == 1 && (f_objGeneralUIWindow.GetWindowName() == CFrmScripWatch.GetTickWatchString()))
				{
					if(-1 == ((CFrmScripWatch)f_objGeneralUIWindow).ProcessMessage(l_objGeneralMessage,(short) CRefDataMsgValidation.ENUM_MESSAGE.REGULAR_OPERATION))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSEEQMarketPictureScrip"," ProcessMessage() for Tick Watch Failed.",(short)CRefDataMsgValidation.ENUM_SEVERITY.ERROR);
						return -1;
					}
				}
			}//Compulsorily used When No Derta Records are Present
			else if(-1 == ProcessOtherWindowMessages(l_objGeneralMessage,(short) CRefDataMsgValidation.ENUM_MESSAGE.REGULAR_OPERATION))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSEEQMarketPictureScrip()"," ProcessOtherWindowMessages() Failed.",(short)CRefDataMsgValidation.ENUM_SEVERITY.ERROR);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Sends delete requests for '|'-separated key strings whose third field is parsed as the
		/// FTCode, and removes the stored picture and additional records of each scrip that is
		/// stopped. For a full broadcast it can then re-add a fixed or additional subscription that
		/// remaining instances still need. Returns 0 when done or when the privilege is missing,
		/// and -1 on a null list or any failed step.
		/// </summary>
		private short ProcessBSEEQDelBCastRequest(ArrayList f_objBSEEQArrayList,short f_nControlBCastType)
		{
			if(f_objBSEEQArrayList == null)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSEEQDelBCastRequest()"," ProcessBSEEQDelBCastRequest() Failed.",(short)CRefDataMsgValidation.ENUM_SEVERITY.ERROR);
				return -1;
			}

			if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CRefDataMsgValidation.ENUM_SEGMENT.CASH_MARKET , (short)CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.INSTRUMENT_TYPE_ORDINARY_SHARE) == 0  &&
				m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CRefDataMsgValidation.ENUM_SEGMENT.CASH_MARKET , (short)CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.INSTRUMENT_TYPE_ETF) == 0  )
			{
				return 0;
			}

			{
				// j counts records in the current batch, k is the list index and moves in step
				// with i, and r remembers which narrower type to re-add.
				ArrayList objBSEEQArrayListAdd;
		int j;
				int k;
				int r;
				short s = 0;
				int l_nTotalItems;
				objBSEEQArrayListAdd = new ArrayList();
				short t;
				j = 0;
				k = 0;
				r = 0;
				t = 0;
				l_nTotalItems = f_objBSEEQArrayList.Count;
				tagInfoFeedBSEEQCntrlBCastReqMsg
					l_objBSEEQMarketPictureReq = new tagInfoFeedBSEEQCntrlBCastReqMsg();
				for(int i = 0; i < l_nTotalItems; i++)
				{
					// Each item is turned into a string and split on '|'. Convert.ToInt32 on
					// str[2] throws if the key has fewer than three fields or a non-numeric third
					// field.
					string l_strToken = f_objBSEEQArrayList[k].ToString();
					String[] str;
					str=l_strToken.Split( new char[]{'|'});

					m_nBCastProcessedItems++;
			
					if(j == 0)
					{
						l_objBSEEQMarketPictureReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();

						l_objBSEEQMarketPictureReq.InfoFeedMsgHeader.InstrumentType = (short) CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.INSTRUMENT_TYPE_ORDINARY_SHARE;
						l_objBSEEQMarketPictureReq.InfoFeedMsgHeader.SegmentId = (short) CRefDataMsgValidation.ENUM_SEGMENT.CASH_MARKET;
						if(f_nControlBCastType == (short)CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.MASTER_DATA_SUBSCRIPTION_OPTION_FULL_BROADCAST)
							l_objBSEEQMarketPictureReq.InfoFeedMsgHeader.MsgCode = (short) CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.BSEEQ_CONTROL_DELETE_FIXED_DATA;
						else
							l_objBSEEQMarketPictureReq.InfoFeedMsgHeader.MsgCode = (short) CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.BSEEQ_CONTROL_DELETE_SCRIP_REQUEST;

						l_objBSEEQMarketPictureReq.BSEEQProfileReq = new tagInfoFeedBSEEQProfileReq[(int)CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.RT_MSG_COUNT_AT_ONE_TIME];
					}

					if(f_nControlBCastType == (short)CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.MASTER_DATA_SUBSCRIPTION_OPTION_FIXED_ONLY ||
						f_nControlBCastType == (short)CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.MASTER_DATA_SUBSCRIPTION_OPTION_FULL_BROADCAST)//*** Decrement the number of bcast to be sent if spread is not monitored by any user i.e. all instances are to be stopped(or full broadcast is stopped).
					{
						// COUNTER_STOP from IsLastInstancesForFixedBCast undoes the
						// m_nBCastSentForMarketWatch increment made when the key was first added.
						if((short)CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.MASTER_DATA_SUBSCRIPTION_COUNTER_STOP == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(l_strToken))
						{
							m_nBCastSentForMarketWatch--;
						}
					}
			
			
					// s starts as DO_PRIVILEGE_BROADCAST. A scrip is put into the message only
					// when s becomes COUNTER_STOP or when it goes through the m_bIsMDAddSent
					// branch.
					s = (short)CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.DO_PRIVILEGE_BROADCAST;
			
					if(f_nControlBCastType == (short)CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.MASTER_DATA_SUBSCRIPTION_OPTION_FIXED_ONLY ||
						f_nControlBCastType == (short)CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.MASTER_DATA_SUBSCRIPTION_OPTION_ADDITIONAL_DEMAND)//***Delete N instance
					{
						// m_bIsMDAddSent is set by ProcessBSECntrlBCast around its nested call. In
						// that case the instance counts are left alone, and the FTCode is queued
						// and its stored records removed at once.
						if(!m_objControlBCastMonitor.m_bIsMDAddSent)
						{
							if( -1 ==m_objControlBCastMonitor.CheckAndDeleteScripInstances(l_strToken,f_nControlBCastType , ref s))	
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSEEQDelBCastRequest()"," CheckAndDeleteScripInstances() Failed.",(short)CRefDataMsgValidation.ENUM_SEVERITY.ERROR);
								return -1;
							}
						}
						else
						{
							l_objBSEEQMarketPictureReq.BSEEQProfileReq [(int) j ].FTCode = Convert.ToInt32(str[2]);
							//*** Checkin code for Deletion of only N As we have to delete all records.
							m_objBSEDataInfo.DeleteBSEEQMarketPictureRecord(Convert.ToInt32(str[2]),ref t);
							m_objBSEDataInfo.DeleteBSEEQAdditionalRecord(Convert.ToInt32(str[2]));
							j++;
							m_nBCastSentItems++;
						}
					}
					// For a full-broadcast delete of a scrip not in the monitor, s keeps
					// DO_PRIVILEGE_BROADCAST and no re-add is prepared.
					if(f_nControlBCastType == (short)CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.MASTER_DATA_SUBSCRIPTION_OPTION_FULL_BROADCAST)
					{//***Delete N instance
						if(m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(l_strToken))
						{
							if(-1 ==m_objControlBCastMonitor.CheckAndDeleteScripInstances(l_strToken,f_nControlBCastType ,ref s))	
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSEEQDelBCastRequest()"," CheckAndDeleteScripInstances() Failed.",(short)CRefDataMsgValidation.ENUM_SEVERITY.ERROR);
								return -1;
							}
						
						
							CControlBCastDetail l_objControlBCastDetail = (CControlBCastDetail)(m_objControlBCastMonitor.m_objHashControlBCastMonitor[l_strToken]);
							int Instances = 0;
							// When the full instance stops and fixed instances remain, a
							// FIXED_ONLY re-add is prepared. Otherwise, remaining non-fixed
							// instances prepare an ADDITIONAL_DEMAND re-add. Either profile
							// request carries only the FTCode parsed from the key.
							if(s == (short)CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.MASTER_DATA_SUBSCRIPTION_COUNTER_STOP
								&& l_objControlBCastDetail != null)
							{
								l_objControlBCastDetail.GetFixedInstancesCount(ref Instances); //* If there are no Additional Insance for this FTCode
								if(Instances > 0)
								{
									tagInfoFeedBSEEQProfileReq	l_objBSEEQProfileReq = new tagInfoFeedBSEEQProfileReq();
									string[] l_strTokenTempFix = l_strToken.Split( new char[]{'|'});
									int FTCodeTemp = Convert.ToInt32(l_strTokenTempFix[2]);
									l_objBSEEQProfileReq.FTCode = FTCodeTemp;
									objBSEEQArrayListAdd.Add(l_objBSEEQProfileReq);
									r = (int) CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.MASTER_DATA_SUBSCRIPTION_OPTION_FIXED_ONLY;
									if(!m_objHashAppliedBCastKeys.ContainsKey(l_strToken))
									{
										m_objHashAppliedBCastKeys.Add(l_strToken,l_strToken);
									}
								}
								else
								{
									l_objControlBCastDetail.GetNonFixedInstancesCount(ref Instances);
									if(Instances > 0)
									{
										tagInfoFeedBSEEQProfileReq	l_objBSEEQProfileReq = new tagInfoFeedBSEEQProfileReq();
										string[] l_strTokenTempND = l_strToken.Split( new char[]{'|'});
										int FTCodeTemp = Convert.ToInt32(l_strTokenTempND[2]);
										l_objBSEEQProfileReq.FTCode = FTCodeTemp;
										objBSEEQArrayListAdd.Add(l_objBSEEQProfileReq);
										r = (int) CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.MASTER_DATA_SUBSCRIPTION_OPTION_ADDITIONAL_DEMAND;
										if(!m_objHashAppliedBCastKeys.ContainsKey(l_strToken))
										{
											m_objHashAppliedBCastKeys.Add(l_strToken,l_strToken);
										}
									}//* End If Instance > 0
								}//* End Else
							}//* End If Check and delete scrip is successful
						}//* End if the FTCode exist for MD 

					}//* End if Bcast Full check and delete

					// Stopped scrips are queued, and their stored market picture and additional
					// records are deleted before the batch is sent.
					if(s == (short)CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.MASTER_DATA_SUBSCRIPTION_COUNTER_STOP)
					{
						l_objBSEEQMarketPictureReq.BSEEQProfileReq [(int) j ].FTCode = Convert.ToInt32(str[2]);
						//*** Checkin code for Deletion of only N As we have to delete all records.
						m_objBSEDataInfo.DeleteBSEEQMarketPictureRecord(Convert.ToInt32(str[2]),ref t);
						m_objBSEDataInfo.DeleteBSEEQAdditionalRecord(Convert.ToInt32(str[2]));
						j++;
						m_nBCastSentItems++;
					}
			
					k++;
					// Same flush rule and length formula as the add path, with the delete message
					// code set in the header.
					if(j >= 20|| k >= l_nTotalItems)
					{
						if(j > 0)
						{
							l_objBSEEQMarketPictureReq.NoOfRecords = (int) j;
							l_objBSEEQMarketPictureReq.InfoFeedMsgHeader.MsgLength = 
								(int)Marshal.SizeOf(typeof(tagInfoFeedBSEEQCntrlBCastReqMsg)) -
								(int)CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.RT_MSG_COUNT_AT_ONE_TIME * 
								(int)Marshal.SizeOf(typeof(tagInfoFeedBSEEQProfileReq)) +
								l_objBSEEQMarketPictureReq.NoOfRecords * 
								(int)Marshal.SizeOf(typeof(tagInfoFeedBSEEQProfileReq));

							byte[] ByteBSEEQMarketPicture;
							ByteBSEEQMarketPicture = new byte[l_objBSEEQMarketPictureReq.InfoFeedMsgHeader.MsgLength];
								
						
							if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objBSEEQMarketPictureReq, ref ByteBSEEQMarketPicture))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSEEQDelBCastRequest()"," ConvertHostMsgToNetworkMsg() Failed.",(short)CRefDataMsgValidation.ENUM_SEVERITY.ERROR);
								return -1;
							}

							int l_nMsgCode = (int)CCommonConfigurationMsgValidation.ENUM_MESSAGE.COMM_OUTBOUND_SEND_WITH_RETRY;
							if(1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) //* Some network administrator kill the dangling sockets frequently, in such cases we dont access the sockets
							{	
								if(-1 == SendMessageToCommCliInterface(l_nMsgCode, ByteBSEEQMarketPicture, ByteBSEEQMarketPicture.Length))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSEEQDelBCastRequest()","SendMessageToCommCliInterface() Failed.",(short)CRefDataMsgValidation.ENUM_SEVERITY.ERROR);
									return -1;
								}
							}
						}
						j = 0;
					}

					// The pacing counters are the same fields the add path uses, so records queued
					// by nested calls count toward the 20 before a pause.
					if(m_nBCastTotalItemsToBeProcess>m_nBCastProcessedItems && m_nBCastSentItems >= 20)
					{
						System.Threading.Thread.Sleep(100);
						m_nBCastSentItems = 0;
					}

					// Send the ADD request if the 4007 is DEL request for the same scrip to force UDPBcast to get Market Depth
					if(objBSEEQArrayListAdd.Count > 0)
					{	
						// The re-add runs in the same iteration as the delete that prepared it.
						// ProcessBSECntrlBCast gets a one-item list, so it flushes its own message
						// within that call.
						int OldInsCount = 0;
						int OldInsCount2 = 0;
						if(r == (int)CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.MASTER_DATA_SUBSCRIPTION_OPTION_FIXED_ONLY)
						{
							// Instance counts are read before the nested add and written back
							// after it, so the counts after the re-add are the ones saved before
							// it. The decrement that follows cancels the increment the FIXED_ONLY
							// add path can make to m_nBCastSentForMarketWatch.
							m_objControlBCastMonitor.GetInstanceCount(l_strToken,ref OldInsCount,ref OldInsCount2);
							ProcessBSECntrlBCast(objBSEEQArrayListAdd,(short)CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.MASTER_DATA_SUBSCRIPTION_OPTION_FIXED_ONLY);
							m_nBCastSentForMarketWatch--;
							m_objControlBCastMonitor.UpdateInstanceCount(l_strToken,OldInsCount,OldInsCount2);
						}
						else if(r == (int)CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.MASTER_DATA_SUBSCRIPTION_OPTION_ADDITIONAL_DEMAND)
						{
							// The additional-demand add path does not touch
							// m_nBCastSentForMarketWatch, so no decrement is needed here. Neither
							// narrower add calls back into this method, so the nesting stays one
							// level deep.
							m_objControlBCastMonitor.GetInstanceCount(l_strToken,ref OldInsCount,ref OldInsCount2);
							ProcessBSECntrlBCast(objBSEEQArrayListAdd,(short)CRefDataMsgValidation.ENUM_TERMINAL_CONFIGURATION.MASTER_DATA_SUBSCRIPTION_OPTION_ADDITIONAL_DEMAND);
							m_objControlBCastMonitor.UpdateInstanceCount(l_strToken,OldInsCount,OldInsCount2);
						}
						// Clearing the list keeps one scrip's re-add from being repeated on later
						// iterations; r is left as it is but is read only when the list is
						// non-empty.
						objBSEEQArrayListAdd.Clear();
					}// End if the BcastArrayLists are greater than 0.
				}//* Ending For loop


			}//***** Ending Fixed deletion first for for the query locks issue.*****//
			// Stored records of scrips stopped on earlier iterations stay deleted even when a
			// later item makes the method return -1.
			return 0;
		}
	}
}
