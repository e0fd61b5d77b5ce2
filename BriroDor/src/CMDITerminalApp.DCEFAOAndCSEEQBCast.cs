/*
 * Packs DCE futures-and-options and CSE equity scrips into fixed-capacity control-broadcast add or
 * delete request messages and sends them through the comm client interface, and pushes one CSE
 * equity touchline to a UI window. Each scrip is turned into a touchline key, and
 * m_objControlBCastMonitor tracks its fixed, non-fixed and market-depth instances; that decides
 * whether the scrip goes into the outgoing batch. The add and delete methods call each other when
 * a scrip switches between ordinary and market-depth broadcast, using
 * m_objControlBCastMonitor.m_bIsMDAddSent as the signal. The shared counters
 * m_nBCastProcessedItems, m_nBCastSentItems and m_nBCastTotalItemsToBeProcess pace sending across
 * calls with short sleeps.
 */
using System;
using System.Windows.Forms;
using System.Configuration.Install;
using System.Runtime.InteropServices;
using System.Threading;
using System.Collections;
using System.Net.Sockets;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using TickerPlant_NSE;
using TickerPlant_CCIL ;
using TickerPlant_NCX;
using TickerPlant_ICEX;
using TickerPlant_MCX_SE;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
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
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;


namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {			
			#region DCE MEMBER FUNCTIONS
			/// <summary>
			/// Walks a list of tagInfoFeedDCEFAOProfileReq items and registers each key with the
			/// monitor. It packs the scrips that still need a server request into batches of up to
			/// 20 and sends each batch as a DCE control-broadcast add request. It returns 0 on
			/// success, or when the user lacks the DCE F&amp;O privilege, in which case nothing is
			/// sent. It returns -1 on the first failure, and batches already sent are not rolled
			/// back.
			/// </summary>
			private Int16 ProcessDCEFAOCntrlBCast(ArrayList f_objDCEFAOTouchlineProfileData, Int16 f_nControlBCastType)
			{
				// The privilege check comes before any counter or monitor state is touched, so an
				// unprivileged call leaves every shared counter unchanged.
				if(1 != m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CGlobalVariables.DCE_SEGMENT,CGlobalVariables.FO_INSTRUMNET ))
				{
					return 0;
				}
				int l_nRecords = 0 ;
				int l_nTotalProfileReq = 0 ;
				// The list must not be null, because Count is read here, before the try block. An
				// empty list skips the loop and returns 0 without sending anything.
				int n_nProfileRecords = f_objDCEFAOTouchlineProfileData.Count;
				Int16 l_nMDStatus = 0 ;
				tagInfoFeedDCEFAOCntrlBCastReqMsg l_objCntrlBCastMsg = new tagInfoFeedDCEFAOCntrlBCastReqMsg();
				tagInfoFeedDCEFAOProfileReq l_objProfileData;
				try
				{    
					// Every element must be a boxed tagInfoFeedDCEFAOProfileReq. Any other type
					// makes the cast throw, which the catch block below turns into -1.
					foreach(object l_objObject in f_objDCEFAOTouchlineProfileData)
					{
						m_nBCastProcessedItems++;
						l_objProfileData = (tagInfoFeedDCEFAOProfileReq) l_objObject;      
						// A zero count marks the start of a new batch. The header is rebuilt and a
						// fresh 50-slot array is allocated, so entries from the previously sent
						// batch never leak into the next one.
						if(0 == l_nTotalProfileReq)
						{
							l_objCntrlBCastMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
							l_objCntrlBCastMsg.InfoFeedMsgHeader.InstrumentType = CGlobalVariables.FO_INSTRUMNET;
							l_objCntrlBCastMsg.InfoFeedMsgHeader.SegmentId = CGlobalVariables.DCE_SEGMENT ;
							l_objCntrlBCastMsg.InfoFeedMsgHeader.MsgCode = CGlobalVariables.DCE_CONTROL_BCAST_ADD_REQ;
							l_objCntrlBCastMsg.DCEFAOProfileReq = new tagInfoFeedDCEFAOProfileReq[50];
						}

						//---------------For Control Broadcast-----------//
						string l_strTouchlineKey = "" ;         
						// The key built here identifies the scrip in the monitor's hash table. The
						// same key string is what the delete path later splits on '|' to recover
						// the FT code and the symbol.
						if(-1 == CDCEFAOTouchlineDetail.CreateKey(CGlobalVariables.DCE_SEGMENT,CGlobalVariables.FO_INSTRUMNET,l_objProfileData.FTCode,l_objProfileData.ExchangeSymbol,ref l_strTouchlineKey))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessDCEFAOCntrlBCast()"," CDCEFAOTouchlineDetail.CreateKey() Failed.", (Int16)EnumErrorType.ERROR);
							return -1 ;
						}

						// The market-watch counter is raised only the first time a key enters
						// fixed broadcast. When IsKeyExistForFixedBCast returns anything other
						// than 0, the counter is left alone.
						if(CGlobalVariables.CONTROL_BCAST == f_nControlBCastType || CGlobalVariables.CONTROL_BCAST_MARKETWATCH == f_nControlBCastType)
						{
							if(0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strTouchlineKey.Trim()))
							{
								m_nBCastSentForMarketWatch++;
							}
						}
						//For Each exchange contract 
						l_nMDStatus = 0; 
						// On a switch to market depth, a scrip already broadcast without depth
						// first gets a delete request. The flag m_bIsMDAddSent is set around that
						// call so the delete path packs the entry directly instead of touching
						// instance counts. Only after that is the market-depth instance added.
						if(CGlobalVariables.CONTROL_BCAST_MARKETDEPTH == f_nControlBCastType)
						{
							if(m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(l_strTouchlineKey.Trim())) 
							{
								CControlBCastDetail l_objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[l_strTouchlineKey]  ;
								int l_nInstancesCount = 0 ;
								l_objControlBCastDetail.GetMarketDepthInstancesCount(ref l_nInstancesCount) ;
								// This branch runs only when the key has no market-depth instances
								// yet. When depth is already subscribed, no delete is needed
								// before the add.
								if(0 == l_nInstancesCount && l_objControlBCastDetail != null)
								{
									l_objControlBCastDetail.GetFixedInstancesCount(ref l_nInstancesCount) ;
									if(l_nInstancesCount > 0)
									{
										ArrayList l_objTempData = new ArrayList() ;
										l_objTempData.Add(l_strTouchlineKey) ;
										m_objControlBCastMonitor.m_bIsMDAddSent = true ;
										ProcessDCEFAODelBCastRequest(l_objTempData,(Int16)CGlobalVariables.BCAST_FOR_MARKETWATCH) ;
										// With exactly one fixed instance, the counter is raised
										// again to balance the decrement the delete path may make
										// for a last fixed instance. That keeps
										// m_nBCastSentForMarketWatch unchanged across the switch.
										if(1 == l_nInstancesCount)
										{
											m_nBCastSentForMarketWatch++ ;
										}
										m_objControlBCastMonitor.m_bIsMDAddSent = false ;
									}
									else
									{
										// If there are no fixed instances but there are non-fixed
										// ones, the delete is sent with the default type instead.
										// The market-watch counter is not adjusted in this case.
										l_objControlBCastDetail.GetNonFixedInstancesCount(ref l_nInstancesCount) ;
										if(l_nInstancesCount > 0)
										{
											ArrayList l_objTempData = new ArrayList() ;
											l_objTempData.Add(l_strTouchlineKey) ;
											m_objControlBCastMonitor.m_bIsMDAddSent = true ;
											ProcessDCEFAODelBCastRequest(l_objTempData,(Int16)CGlobalVariables.BCAST_FOR_DEFAULT) ;
											m_objControlBCastMonitor.m_bIsMDAddSent = false ;
										}

									}
								}
							}

							// CheckAndAddScripInstances reports through l_nMDStatus whether a
							// request still has to go to the server. A non-zero status keeps the
							// scrip out of the batch below.
							if(-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(l_strTouchlineKey.Trim(),f_nControlBCastType,CGlobalVariables.MARKET_DEPTH_BCAST,ref l_nMDStatus))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessDCEFAOCntrlBCast()","CheckAndAddScripInstances() Failed.",(Int16)EnumErrorType.ERROR);
								return -1 ;
							}
						}
									

						// For plain and default broadcast the instance is recorded first. If the
						// key already has market-depth instances, the status is forced to
						// MARKET_DEPTH_BCAST, because a depth subscription makes a separate add
						// unnecessary.
						if(CGlobalVariables.CONTROL_BCAST == f_nControlBCastType||CGlobalVariables.CONTROL_BCAST_DEFAULT == f_nControlBCastType )
						{
							if(-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(l_strTouchlineKey.Trim(),f_nControlBCastType,CGlobalVariables.CONTROL_BCAST,ref l_nMDStatus))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessDCEFAOCntrlBCast()","CheckAndAddScripInstances() Failed.",(Int16)EnumErrorType.ERROR);
								return -1 ;
							}

							if(m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(l_strTouchlineKey.Trim()))
							{
								CControlBCastDetail l_objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[l_strTouchlineKey.Trim()] ;
								int l_nInstancesCount = 0 ;
								l_objControlBCastDetail.GetMarketDepthInstancesCount(ref l_nInstancesCount) ;
								if(l_nInstancesCount > 0)
								{
									l_nMDStatus = CGlobalVariables.MARKET_DEPTH_BCAST;
								}
							}
						}
						// Only scrips whose status stayed 0 take a slot in the batch. Each packed
						// scrip raises both the batch count and the shared sent-item counter used
						// for throttling.
						if(0 == l_nMDStatus)  // MDStatus == 1 means 300 broadcast was requested
						{
							l_objCntrlBCastMsg.DCEFAOProfileReq[l_nTotalProfileReq].ExchangeSymbol = new byte[21];
							l_objCntrlBCastMsg.DCEFAOProfileReq[l_nTotalProfileReq].FTCode = l_objProfileData.FTCode;
							// The symbol is copied into a 21-byte buffer. A source symbol longer
							// than 21 bytes makes BlockCopy throw, and the catch returns -1.
							Buffer.BlockCopy(l_objProfileData.ExchangeSymbol,0,l_objCntrlBCastMsg.DCEFAOProfileReq[l_nTotalProfileReq].ExchangeSymbol,0,l_objProfileData.ExchangeSymbol.Length);  
							l_nTotalProfileReq++;
							m_nBCastSentItems++;
						}

						//----Control Broadcast ends here------------//

						l_nRecords++;
						// A batch is flushed when it reaches 20 entries or when the last input
						// item has been handled. For 45 packable scrips this gives three sends of
						// 20, 20 and 5 entries.
						if((l_nTotalProfileReq >= 20)||(l_nRecords >= n_nProfileRecords))
						{
							if(l_nTotalProfileReq > 0)
							{
								l_objCntrlBCastMsg.NoOfRecords = l_nTotalProfileReq;
								// The wire length is the full struct size with all 50 slots, minus
								// the unused slots. For example, with 3 records the length is the
								// struct size minus 47 profile-entry sizes.
								l_objCntrlBCastMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(new tagInfoFeedDCEFAOCntrlBCastReqMsg()) - (50 * Marshal.SizeOf(new tagInfoFeedDCEFAOProfileReq())) + (l_objCntrlBCastMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedDCEFAOProfileReq()));
								byte []l_arrByte;
								l_arrByte = new byte[l_objCntrlBCastMsg.InfoFeedMsgHeader.MsgLength];
								if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objCntrlBCastMsg,ref l_arrByte))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessDCEFAOCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.",(Int16)EnumErrorType.ERROR);
									return -1 ;
								}
                                int l_nPlugInId = 100;
                                // A send is attempted only while the connection status is 1. With
                                // a closed connection the batch is dropped without an error, and
                                // the loop continues with a reset count.
                                if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() && -1 == SendMessageToCommCliInterface(l_nPlugInId, l_arrByte, l_arrByte.Length))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDCEFAOCntrlBCast()", "SendMessageToCommCliInterface() Failed.", (Int16)EnumErrorType.ERROR);
                                    return -1;
                                }
							}
							// The batch count is reset even when nothing was packed, so the next
							// item starts a new header and array.
							l_nTotalProfileReq = 0;

							// Pacing uses the shared counters. Once 60 entries have been sent and
							// more items remain in the overall run, the thread sleeps and the sent
							// counter restarts from zero.
							if(60 <= m_nBCastSentItems && (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems))
							{
								Thread.Sleep(CGlobalVariables.MARKERWATCH_REQ_DELAY); // Sleep for 0.1 second before processing the next set of requests
								m_nBCastSentItems = 0 ;
							}
						}
					}
				}
				catch(Exception ex)
				{
					// Any exception, including a bad cast or an oversized symbol copy, is logged
					// with its message, and the method returns -1 without sending the pending
					// batch.
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessDCEFAOCntrlBCast()",ex.Message, (Int16)EnumErrorType.ERROR);
					return -1;
				}
				return 0;
			}

			/// <summary>
			/// Takes a list of touchline key strings and builds DCE control-broadcast delete
			/// requests in batches of up to 20. Along the way it updates the monitor, removes
			/// cached touchline data, and may re-add a scrip whose remaining instances still need a
			/// broadcast. The numeric type is compared against the literals 1, 2 and 3. There is no
			/// try block, so parse or copy exceptions reach the caller.
			/// </summary>
			private Int16 ProcessDCEFAODelBCastRequest(ArrayList f_objDCEArrayList, Int16 f_nControlBCastType)
			{
				// A null list is logged and rejected with -1 before any counter changes. An empty
				// list sends nothing and returns 0.
				if(null == f_objDCEArrayList) 
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessDCEFAODelBCastRequest()","Array List Evaluation Failed.",(Int16)EnumErrorType.ERROR);
					return -1 ;
				}

				ArrayList l_objMDToBeAddedRequest = new ArrayList();
				Int16 l_nIsMDBCast = 0 ;
				int l_nRecords = 0;
				int l_Index = 0 ;
				int l_nTotalProfileReq = 0 ;
				int n_nProfileRecords = f_objDCEArrayList.Count;

				tagInfoFeedDCEFAOCntrlBCastReqMsg l_objCntrlBCastMsg = new tagInfoFeedDCEFAOCntrlBCastReqMsg() ;
				// l_Index advances in step with l_nRecords, so both address the same element on
				// each pass.
				for(l_nRecords = 0 ; l_nRecords < n_nProfileRecords ; l_nRecords++ )           
				{
					String l_strData = f_objDCEArrayList[l_Index].ToString();
					string l_strOriginalBCASTKey = l_strData;
					// Each key is expected to hold at least four '|'-separated fields: the third
					// is the FT code and the fourth is the exchange symbol. Fewer fields or a
					// non-numeric code throws.
					string [] l_objDataArray = l_strOriginalBCASTKey.Split(new char[] {'|'});             
					m_nBCastProcessedItems++;
					// As in the add path, a new header and 50-slot array are created whenever a
					// batch starts.
					if(0 == l_nTotalProfileReq)
					{
						l_objCntrlBCastMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
						l_objCntrlBCastMsg.InfoFeedMsgHeader.InstrumentType = CGlobalVariables.FO_INSTRUMNET;
						l_objCntrlBCastMsg.InfoFeedMsgHeader.SegmentId = CGlobalVariables.DCE_SEGMENT  ;
						l_objCntrlBCastMsg.InfoFeedMsgHeader.MsgCode = CGlobalVariables.DCE_CONTROL_BCAST_DEL_REQ;
						l_objCntrlBCastMsg.InfoFeedMsgHeader.MsgCode = CGlobalVariables.DCE_CONTROL_BCAST_DEL_REQ;
						l_objCntrlBCastMsg.DCEFAOProfileReq = new tagInfoFeedDCEFAOProfileReq[50];
					}
					//For Control Broadcast
					if(1 == f_nControlBCastType || 3 == f_nControlBCastType)
					{
						if(1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(l_strData)) 
						{
							m_nBCastSentForMarketWatch--;
						}
					}

					//Instances Count
					Int16 l_nMDStatus = 0 ;
					if(1 == f_nControlBCastType || 2 == f_nControlBCastType )
					{
						// In the normal case, the monitor decides through l_nMDStatus whether a
						// server delete is due. When m_bIsMDAddSent is set by the add path, the
						// monitor is bypassed and the entry is packed at once, because the add
						// path manages the instances itself.
						if(false == m_objControlBCastMonitor.m_bIsMDAddSent) 
						{
							if(-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(l_strData,f_nControlBCastType,ref l_nMDStatus))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessDCEFAODelBCastRequest()"," CheckAndDeleteScripInstances() Failed.",(Int16)EnumErrorType.ERROR);
								return -1 ;
							}
						}
						else
						{
							//300 Broadcast Delete was requested for Market Depth
							l_objCntrlBCastMsg.DCEFAOProfileReq[l_nTotalProfileReq].FTCode = Convert.ToInt32(l_objDataArray[2]);
							byte [] btarraySymbol = System.Text.Encoding.ASCII.GetBytes(l_objDataArray[3]);
							l_objCntrlBCastMsg.DCEFAOProfileReq[l_nTotalProfileReq].ExchangeSymbol = new byte[21];
							System.Buffer.BlockCopy(btarraySymbol,0,l_objCntrlBCastMsg.DCEFAOProfileReq[l_nTotalProfileReq].ExchangeSymbol,0,btarraySymbol.Length) ;
							// The cached DCE touchline for the scrip is removed at the same moment
							// its delete request is packed.
							m_objDCEDataInfo.DeleteDCEFAOTouchlineInfo(Convert.ToInt32(l_objDataArray[2]),btarraySymbol);
							l_nTotalProfileReq++;
							m_nBCastSentItems++;
						}
					}
					else if(3 == f_nControlBCastType)
					{
						if(m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(l_strData)) 
						{
							if(-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(l_strData,f_nControlBCastType,ref l_nMDStatus))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessDCEFAODelBCastRequest()"," CheckAndDeleteScripInstances() Failed.",(Int16)EnumErrorType.ERROR);
								return -1 ;
							}
							CControlBCastDetail l_objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[l_strData] ;
							int l_nInstancesCount = 0 ;
							// Fixed instances take precedence: the non-fixed count is checked only
							// when no fixed instance is left.
							if(1 == l_nMDStatus && l_objControlBCastDetail != null)
							{
								l_objControlBCastDetail.GetFixedInstancesCount(ref l_nInstancesCount) ;
								if(l_nInstancesCount > 0)
								{
									tagInfoFeedDCEFAOProfileReq l_objTempFTDCEFAOReqData = new tagInfoFeedDCEFAOProfileReq() ;
									string [] l_objTempFetchData = l_strData.Split(new char[] {'|'}) ;
									Int32 l_nFTCode = Convert.ToInt32(l_objTempFetchData[2]) ;
									l_objTempFTDCEFAOReqData.FTCode = l_nFTCode ;
									byte [] l_btTempSymbol = System.Text.Encoding.ASCII.GetBytes(l_objTempFetchData[3]) ;
									l_objTempFTDCEFAOReqData.ExchangeSymbol = new byte[21];
									System.Buffer.BlockCopy(l_btTempSymbol,0,l_objTempFTDCEFAOReqData.ExchangeSymbol,0,l_btTempSymbol.Length) ;
									l_objMDToBeAddedRequest.Add(l_objTempFTDCEFAOReqData);
									l_nIsMDBCast = 1 ;
								}
								else
								{
									l_objControlBCastDetail.GetNonFixedInstancesCount(ref l_nInstancesCount) ;
									if(l_nInstancesCount > 0)
									{
										tagInfoFeedDCEFAOProfileReq l_objTempFTDCEFAOReqData = new tagInfoFeedDCEFAOProfileReq() ;
										string [] l_objTempFetchData = l_strData.Split(new char[] {'|'}) ;
										Int32 l_nFTCode = Convert.ToInt32(l_objTempFetchData[2]) ;
										l_objTempFTDCEFAOReqData.FTCode = l_nFTCode ;
										byte [] l_btTempSymbol = System.Text.Encoding.ASCII.GetBytes(l_objTempFetchData[3]) ;
										l_objTempFTDCEFAOReqData.ExchangeSymbol = new byte[21];
										System.Buffer.BlockCopy(l_btTempSymbol,0,l_objTempFTDCEFAOReqData.ExchangeSymbol,0,l_btTempSymbol.Length) ;
										l_objMDToBeAddedRequest.Add(l_objTempFTDCEFAOReqData);
										l_nIsMDBCast = 2 ;
									}

								}
							}
						}
					}

					
					// Status 1 from the monitor means the scrip is packed into the delete batch
					// and its cached touchline is removed. In the m_bIsMDAddSent case the status
					// stays 0, so the scrip is never packed twice.
					if(l_nMDStatus == 1)  // MDStatus == 1 means 300 broadcast was requested
					{
						l_objCntrlBCastMsg.DCEFAOProfileReq[l_nTotalProfileReq].FTCode = Convert.ToInt32(l_objDataArray[2]) ;
						byte [] btarraySymbol = System.Text.Encoding.ASCII.GetBytes(l_objDataArray[3]);
						l_objCntrlBCastMsg.DCEFAOProfileReq[l_nTotalProfileReq].ExchangeSymbol = new byte[21];
						System.Buffer.BlockCopy(btarraySymbol,0,l_objCntrlBCastMsg.DCEFAOProfileReq[l_nTotalProfileReq].ExchangeSymbol,0,btarraySymbol.Length) ;
						m_objDCEDataInfo.DeleteDCEFAOTouchlineInfo(Convert.ToInt32(l_objDataArray[2]),btarraySymbol);
						l_nTotalProfileReq++;
						m_nBCastSentItems++;
					}

					l_Index++;

					//----Control Broadcast ends here------------//

					// A queued re-add flushes the batch first, so its delete reaches the server before it.
					if((l_nTotalProfileReq >= 20)||(l_Index >= n_nProfileRecords)||(l_objMDToBeAddedRequest.Count > 0))
					{
						if(l_nTotalProfileReq > 0)
						{
							l_objCntrlBCastMsg.NoOfRecords = l_nTotalProfileReq;
							// The message length is computed the same way as in the add path: the
							// full size minus the unused slots out of 50.
							l_objCntrlBCastMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(new tagInfoFeedDCEFAOCntrlBCastReqMsg()) - (50 * Marshal.SizeOf(new tagInfoFeedDCEFAOProfileReq())) + (l_objCntrlBCastMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedDCEFAOProfileReq()));
							byte []l_arrByte;
							l_arrByte = new byte[l_objCntrlBCastMsg.InfoFeedMsgHeader.MsgLength];
							if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objCntrlBCastMsg,ref l_arrByte))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessDCEFAODelBCastRequest()", "ConvertHostMsgToNetworkMsg() Failed.",(Int16)EnumErrorType.ERROR);
								return -1 ;
							}
                            int l_nPlugInId = 100;
                            // The send happens only when the connection status is 1. Otherwise the
                            // batch is discarded, and processing goes on.
                            if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() && -1 == SendMessageToCommCliInterface(l_nPlugInId, l_arrByte, l_arrByte.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDCEFAODelBCastRequest()", "SendMessageToCommCliInterface() Failed.", (Int16)EnumErrorType.ERROR);
                                return -1;
                            }
						}
						l_nTotalProfileReq = 0;
					}

					// Deletes are paced more tightly than adds. After 20 sent entries, and while
					// items remain in the overall run, the thread sleeps 100 milliseconds.
					if(20 <= m_nBCastSentItems && (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems))
					{
						Thread.Sleep(100); // Sleep for 0.1 second before processing the next set of requests
						m_nBCastSentItems = 0 ;
					}

					//MarketDepth
					if(l_objMDToBeAddedRequest.Count > 0)
					{
						int l_nFTCode = 0 ;
						int l_nInstanceCount = 0 ;
						// Before the re-add, the monitor's instance count for the key is read.
						// After the add call it is written back, so the count after the re-add
						// equals the value read before it.
						if(l_nIsMDBCast == 1)
						{
							m_objControlBCastMonitor.GetInstanceCount(l_strData,ref l_nFTCode,ref l_nInstanceCount) ;
							ProcessDCEFAOCntrlBCast(l_objMDToBeAddedRequest,1);
							// After re-adding a fixed-instance scrip, the market-watch counter is
							// lowered once more.
							m_nBCastSentForMarketWatch--;
							m_objControlBCastMonitor.UpdateInstanceCount(l_strData, l_nFTCode, l_nInstanceCount);
						}
						else if(l_nIsMDBCast == 2)
						{
							m_objControlBCastMonitor.GetInstanceCount(l_strData,ref l_nFTCode,ref l_nInstanceCount) ;
							ProcessDCEFAOCntrlBCast(l_objMDToBeAddedRequest,2);
							m_objControlBCastMonitor.UpdateInstanceCount(l_strData, l_nFTCode, l_nInstanceCount ) ;
						}
						// The queue is cleared after each re-add, so it holds at most one scrip
						// and the flush condition above fires only for that item.
						l_objMDToBeAddedRequest.Clear();
					}
				}
				return 0;
			}
			#endregion

            #region CSE MEMBER FUNCTIONS
            /// <summary>
            /// Builds a touchline message for one CSE equity scrip from the stored scrip and
            /// touchline data, and hands it to the given window or to the other open windows. It
            /// returns 0 on success or when the user lacks the CSE equity privilege, and -1 when a
            /// window rejects the message.
            /// </summary>
            public Int16 ProcessCSEEQTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow, Int32 f_nFTCode,byte [] f_btSymbol)
			{
				if(1 != m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CGlobalVariables.CSE_SEGMENT,CGlobalVariables.EQ_INSTRUMNET ))
				{
					return 0;
				}
				CTickerPlantCSEEQScripInfo l_objCSEEQScripDetail = new CTickerPlantCSEEQScripInfo();
				CTickerPlantCSETouchlineInfo  l_objCSETouchlineInfo = new CTickerPlantCSETouchlineInfo();
				
				Int16 l_nRetVal = 0;
				Int32 l_nHistTouchlineExistInWindow	= -1 ;

				// The scrip details fill l_objCSEEQScripDetail in place. Those static fields are
				// copied into the touchline below, whether or not a live touchline record exists.
				m_objCSEDataInfo.GetCSEEQScripInfo(f_nFTCode,f_btSymbol,ref l_nRetVal,l_objCSEEQScripDetail);
				// A -1 means no stored touchline, so the header and FT code are taken from the
				// scrip info. Get Quote can then show the scrip with no prices received yet.
				if(-1 == m_objCSEDataInfo.GetCSEEQTouchlineRecord(f_nFTCode,f_btSymbol,l_objCSETouchlineInfo))
				{
					// Assigns default header values to the touchline info, used in Get Quote
					l_objCSETouchlineInfo.m_objTickerPlantMsgHeader.m_nSegmentId	= l_objCSEEQScripDetail.m_objTickerPlantMsgHeader.m_nSegmentId; 
					l_objCSETouchlineInfo.m_objTickerPlantMsgHeader.m_nInstrumentType		= l_objCSEEQScripDetail.m_objTickerPlantMsgHeader.m_nInstrumentType; 
					l_objCSETouchlineInfo.m_objTickerPlantMsgHeader.m_nMsgCode		= CGlobalVariables.TOUCHLINE; 
					l_objCSETouchlineInfo.m_objTickerPlantMsgHeader.m_nMsgLength	= l_objCSEEQScripDetail.m_objTickerPlantMsgHeader.m_nMsgLength; 
					l_objCSETouchlineInfo.m_nFTCode		= l_objCSEEQScripDetail.m_objTickerPlantCSEScripDetail.m_nFTCode; 
				}
				// Fixed-length copies: symbol, short symbol and issue-type description use
				// CSE_SYMBOL_LENGTH, ISIN uses CSE_ISIN_LENGTH, and the description uses
				// CSE_SYMBOL_DESC_LEN. Each source buffer must be at least that long.
				Buffer.BlockCopy(l_objCSEEQScripDetail.m_objTickerPlantCSEScripDetail.m_btSymbol,0,l_objCSETouchlineInfo.m_btSymbol,0,CGlobalVariables.CSE_SYMBOL_LENGTH);
				Buffer.BlockCopy(l_objCSEEQScripDetail.m_objTickerPlantCSEScripDetail.m_btISIN,0,l_objCSETouchlineInfo.m_btISIN,0,CGlobalVariables.CSE_ISIN_LENGTH);
				Buffer.BlockCopy(l_objCSEEQScripDetail.m_objTickerPlantCSEScripDetail.m_btShortSymbol,0,l_objCSETouchlineInfo.m_btShortSymbol,0,CGlobalVariables.CSE_SYMBOL_LENGTH);
				Buffer.BlockCopy(l_objCSEEQScripDetail.m_objTickerPlantCSEScripDetail.m_btIssueTypeDescription,0,l_objCSETouchlineInfo.m_btIssueTypeDescription,0,CGlobalVariables.CSE_SYMBOL_LENGTH);
				Buffer.BlockCopy(l_objCSEEQScripDetail.m_objTickerPlantCSEScripDetail.m_btSymbolDescription,0,l_objCSETouchlineInfo.m_btSymbolDescription,0,CGlobalVariables.CSE_SYMBOL_DESC_LEN);
				
				CGeneralMessage	l_objMessage = l_objCSETouchlineInfo;
				// The window is matched by comparing its name with each known window type's name
				// string, and then cast to that type. The checks are separate if statements rather
				// than an else chain, and the first ProcessMessage failure returns -1.
				if(null != f_objGeneralUIWindow) 
				{
					if(TickerPlant_UI.CFrmMarketDepth.GetMarketDepthString() == f_objGeneralUIWindow.GetWindowName())
					{
                        TickerPlant_UI.CFrmMarketDepth l_objFrmMarketDepth = (TickerPlant_UI.CFrmMarketDepth)f_objGeneralUIWindow;
						if(-1 == l_objFrmMarketDepth.ProcessMessage(l_objMessage,CGlobalVariables.DEFAULT_BROADCAST))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessCSEEQTouchlineScrip()","ProcessMessage() for Market Depth Failed.", (Int16)EnumErrorType.ERROR);
							return -1 ;
						}
					}

					if(TickerPlant_UI.CfrmMarketWatch.GetMarketWatchString() == f_objGeneralUIWindow.GetWindowName())
					{
                        TickerPlant_UI.CfrmMarketWatch l_objFrmMarketWatch = (TickerPlant_UI.CfrmMarketWatch)f_objGeneralUIWindow;
						if(-1 == l_objFrmMarketWatch.ProcessMessage(l_objMessage,CGlobalVariables.DEFAULT_BROADCAST))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessCSEEQTouchlineScrip()","ProcessMessage() for Market Watch Failed.", (Int16)EnumErrorType.ERROR);
							return -1 ;
						}
					}
					if(TickerPlant_UI.CFrmGetQuotes.GetGetQuoteString() == f_objGeneralUIWindow.GetWindowName())
					{
                        TickerPlant_UI.CFrmGetQuotes l_objFrmGetQuotes = (TickerPlant_UI.CFrmGetQuotes)f_objGeneralUIWindow;
						if(-1 == l_objFrmGetQuotes.ProcessMessage(l_objMessage,CGlobalVariables.DEFAULT_BROADCAST))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessCSEEQTouchlineScrip","" +
								" ProcessMessage() for Get Quote Failed.", (Int16)EnumErrorType.ERROR);
							return -1 ;
						}
					}

					if(VelviNor.CFrmSelectChart.GetSelectChartString() == f_objGeneralUIWindow.GetWindowName())
					{
                        VelviNor.CFrmSelectChart l_objFrmChart = (VelviNor.CFrmSelectChart)f_objGeneralUIWindow;
						if(-1 == l_objFrmChart.ProcessMessage(l_objMessage,CGlobalVariables.DEFAULT_BROADCAST))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessCSEEQTouchlineScrip()","" +
								" ProcessMessage() for Normal Chart Failed.", (Int16)EnumErrorType.ERROR);
							return -1 ;
						}
					}

					if(VelviNor.CFrmPerformanceChart.GetPerformanceChartString() == f_objGeneralUIWindow.GetWindowName())
					{
                        VelviNor.CFrmPerformanceChart l_objFrmChart = (VelviNor.CFrmPerformanceChart)f_objGeneralUIWindow;
						if(-1 == l_objFrmChart.ProcessMessage(l_objMessage,CGlobalVariables.DEFAULT_BROADCAST))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessCSEEQTouchlineScrip","  ProcessMessage() for Performance Chart Failed.", (Int16)EnumErrorType.ERROR);
							return -1 ;
						}
					}

					if(VelviNor.CFrmCustomIndexChart.GetCustomChartString() == f_objGeneralUIWindow.GetWindowName())
					{
                        VelviNor.CFrmCustomIndexChart l_objFrmChart = (VelviNor.CFrmCustomIndexChart)f_objGeneralUIWindow;
						if(-1 == l_objFrmChart.ProcessMessage(l_objMessage,CGlobalVariables.DEFAULT_BROADCAST))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessCSEEQTouchlineScrip","  ProcessMessage() for Custom Index Chart Failed.", (Int16)EnumErrorType.ERROR);
							return -1 ;
						}
					}

					if(TickerPlant_UI.CFrmTimeSales.GetTimeSalesString() == f_objGeneralUIWindow.GetWindowName())
					{
						TickerPlant_UI.CFrmTimeSales l_objFrmTimeSales = (TickerPlant_UI.CFrmTimeSales)f_objGeneralUIWindow;
						{
							if(-1 == l_objFrmTimeSales.ProcessMessage(l_objMessage,CGlobalVariables.DEFAULT_BROADCAST))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessCSEEQTouchlineScrip","  ProcessMessage() for TimeSales Failed.", (Int16)EnumErrorType.ERROR);
								return -1 ;
							}
						}
					}
				}
				else
				{
					// With no target window, the message goes through ProcessOtherWindowMessages
					// using the default broadcast type.
					if(-1 == ProcessOtherWindowMessages(l_objMessage,CGlobalVariables.DEFAULT_BROADCAST))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessCSEEQTouchlineScrip()","ProcessOtherWindowMessages() Failed.", (Int16)EnumErrorType.ERROR);
						return -1 ;
					}
				}
				return 0;
			}

			/// <summary>
			/// CSE equity counterpart of the DCE add path, using the same instance bookkeeping,
			/// batches of 20 and 60-entry pacing. It differs in choosing a market-depth add message
			/// code and in using a 26-byte symbol buffer. It returns 0 on success or when the user
			/// lacks the privilege, and -1 on failure.
			/// </summary>
			private Int16 ProcessCSEEQCntrlBCast(ArrayList f_objCSEEQTouchlineProfileData, Int16 f_nControlBCastType)
			{
				if(1 != m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CGlobalVariables.CSE_SEGMENT,CGlobalVariables.EQ_INSTRUMNET ))
				{
					return 0;
				}
				int l_nRecords = 0 ;
				int l_nTotalProfileReq = 0 ;
				int n_nProfileRecords = f_objCSEEQTouchlineProfileData.Count;

				Int16 l_nMDStatus = 0 ;
				tagInfoFeedCSEEQCntrlBCastReqMsg l_objCntrlBCastMsg = new tagInfoFeedCSEEQCntrlBCastReqMsg();
				tagInfoFeedCSEEQProfileReq l_objProfileData;

				try
				{    
					foreach(object l_objObject in f_objCSEEQTouchlineProfileData)
					{
						m_nBCastProcessedItems++;
						l_objProfileData = (tagInfoFeedCSEEQProfileReq) l_objObject;      
						if(0 == l_nTotalProfileReq)
						{
							l_objCntrlBCastMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
							l_objCntrlBCastMsg.InfoFeedMsgHeader.InstrumentType = CGlobalVariables.EQ_INSTRUMNET;
							l_objCntrlBCastMsg.InfoFeedMsgHeader.SegmentId = CGlobalVariables.CSE_SEGMENT;
							// Unlike the DCE path, market-depth requests get their own message
							// code. The code is fixed per batch from the call's type, so one call
							// never mixes the two codes.
							if(f_nControlBCastType == CGlobalVariables.CONTROL_BCAST_MARKETDEPTH)
								l_objCntrlBCastMsg.InfoFeedMsgHeader.MsgCode = CGlobalVariables.CSE_CONTROL_BCAST_MD_ADD_REQ;
							else
								l_objCntrlBCastMsg.InfoFeedMsgHeader.MsgCode = CGlobalVariables.CSE_CONTROL_BCAST_ADD_REQ; 
							l_objCntrlBCastMsg.CSEEQProfileReq = new tagInfoFeedCSEEQProfileReq[50];
						}
    
						//---------------For Control Broadcast-----------//
						string l_strTouchlineKey = "" ;         
						if(-1 == CCSEEQTouchlineDetail.CreateKey(CGlobalVariables.CSE_SEGMENT,CGlobalVariables.EQ_INSTRUMNET,l_objProfileData.FTCode,l_objProfileData.Symbol,ref l_strTouchlineKey))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessCSEEQCntrlBCast()","CCSEEQTouchlineDetail.CreateKey() Failed.", (Int16)EnumErrorType.ERROR);
							return -1 ;
						}

						if(CGlobalVariables.CONTROL_BCAST == f_nControlBCastType || CGlobalVariables.CONTROL_BCAST_MARKETWATCH == f_nControlBCastType)
						{
							if(0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strTouchlineKey.Trim()))
							{
								m_nBCastSentForMarketWatch++;
							}
						}
						//For Each exchange contract 
						l_nMDStatus = 0; 
						// The switch to market depth works as in the DCE path. The old broadcast
						// is deleted with m_bIsMDAddSent set, and then the market-depth instance
						// is added.
						if(CGlobalVariables.CONTROL_BCAST_MARKETDEPTH == f_nControlBCastType)
						{
							if(m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(l_strTouchlineKey.Trim())) 
							{
								CControlBCastDetail l_objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[l_strTouchlineKey]  ;
								int l_nInstancesCount = 0 ;
								l_objControlBCastDetail.GetMarketDepthInstancesCount(ref l_nInstancesCount) ;
								if(0 == l_nInstancesCount && l_objControlBCastDetail != null)
								{
									l_objControlBCastDetail.GetFixedInstancesCount(ref l_nInstancesCount) ;
									if(l_nInstancesCount > 0)
									{
										ArrayList l_objTempData = new ArrayList() ;
										l_objTempData.Add(l_strTouchlineKey) ;
										m_objControlBCastMonitor.m_bIsMDAddSent = true ;
										// With exactly one fixed instance, the market-watch
										// counter is raised after the delete to balance its
										// possible decrement there.
										ProcessCSEEQDelBCastRequest(l_objTempData,(Int16)CGlobalVariables.BCAST_FOR_MARKETWATCH) ;
										if(1 == l_nInstancesCount)
										{
											m_nBCastSentForMarketWatch++ ;
										}
										m_objControlBCastMonitor.m_bIsMDAddSent = false ;
									}
									else
									{
										l_objControlBCastDetail.GetNonFixedInstancesCount(ref l_nInstancesCount) ;
										if(l_nInstancesCount > 0)
										{
											ArrayList l_objTempData = new ArrayList() ;
											l_objTempData.Add(l_strTouchlineKey) ;
											m_objControlBCastMonitor.m_bIsMDAddSent = true ;
											ProcessCSEEQDelBCastRequest(l_objTempData,(Int16)CGlobalVariables.BCAST_FOR_DEFAULT) ;
											m_objControlBCastMonitor.m_bIsMDAddSent = false ;
										}

									}
								}
							}

							// The instance is recorded with MARKET_DEPTH_BCAST, and the returned
							// status decides whether the scrip is packed.
							if(-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(l_strTouchlineKey.Trim(),f_nControlBCastType,CGlobalVariables.MARKET_DEPTH_BCAST,ref l_nMDStatus))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSECntrlBCast()","CheckAndAddScripInstances() Failed.", (Int16)EnumErrorType.ERROR);
								return -1 ;
							}
						}
									

						if(CGlobalVariables.CONTROL_BCAST == f_nControlBCastType||CGlobalVariables.CONTROL_BCAST_DEFAULT == f_nControlBCastType )
						{
							if(-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(l_strTouchlineKey.Trim(),f_nControlBCastType,CGlobalVariables.CONTROL_BCAST,ref l_nMDStatus))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSECntrlBCast()","CheckAndAddScripInstances() Failed.", (Int16)EnumErrorType.ERROR);
								return -1 ;
							}

							if(m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(l_strTouchlineKey.Trim()))
							{
								CControlBCastDetail l_objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[l_strTouchlineKey.Trim()] ;
								int l_nInstancesCount = 0 ;
								l_objControlBCastDetail.GetMarketDepthInstancesCount(ref l_nInstancesCount) ;
								if(l_nInstancesCount > 0)
								{
									l_nMDStatus = CGlobalVariables.MARKET_DEPTH_BCAST;
								}
							}
						}

						//Control Broadcast ends
						if(0 == l_nMDStatus)  // MDStatus == 1 means 300 broadcast was requested
						{
							// CSE symbols are copied into a 26-byte buffer. A longer source symbol
							// throws, and the method returns -1 through the catch.
							l_objCntrlBCastMsg.CSEEQProfileReq[l_nTotalProfileReq].Symbol = new byte[26];
							l_objCntrlBCastMsg.CSEEQProfileReq[l_nTotalProfileReq].FTCode = l_objProfileData.FTCode;
							Buffer.BlockCopy(l_objProfileData.Symbol,0,l_objCntrlBCastMsg.CSEEQProfileReq[l_nTotalProfileReq].Symbol,0,l_objProfileData.Symbol.Length); 
							l_nTotalProfileReq++;
							m_nBCastSentItems++;
						}

						l_nRecords++;
						// A batch is flushed at 20 packed entries or after the last input item,
						// and only non-empty batches are sent.
						if((l_nTotalProfileReq >= 20)||(l_nRecords >= n_nProfileRecords))
						{
							if(l_nTotalProfileReq > 0)
							{
								l_objCntrlBCastMsg.NoOfRecords = l_nTotalProfileReq;
								// The length is the full struct minus the unused slots out of 50.
								// For example, with 20 records, 30 profile-entry sizes are
								// subtracted.
								l_objCntrlBCastMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(new tagInfoFeedCSEEQCntrlBCastReqMsg()) - (50 * Marshal.SizeOf(new tagInfoFeedCSEEQProfileReq())) + (l_objCntrlBCastMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedCSEEQProfileReq()));
								byte []l_arrByte;
								l_arrByte = new byte[l_objCntrlBCastMsg.InfoFeedMsgHeader.MsgLength];
								if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objCntrlBCastMsg,ref l_arrByte))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessCSEEQCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.",(Int16)EnumErrorType.ERROR);
									return -1 ;
								}
								int l_nPlugInId = 100;
                                if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() && -1 == SendMessageToCommCliInterface(l_nPlugInId, l_arrByte, l_arrByte.Length))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCSEEQCntrlBCast()", "SendMessageToCommCliInterface() Failed.", (Int16)EnumErrorType.ERROR);
                                    return -1;
                                }
							}
							l_nTotalProfileReq = 0;

							// Pacing is shared with the DCE path through the same counters. Once
							// 60 sent entries accumulate with work remaining, the thread sleeps
							// and the counter resets.
							if(60 <= m_nBCastSentItems && (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems))
							{
								Thread.Sleep(CGlobalVariables.MARKERWATCH_REQ_DELAY); // Sleep for 0.1 second before processing the next set of requests
								m_nBCastSentItems = 0 ;
							}
						}
					}
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessCSEEQCntrlBCast()",ex.Message, (Int16)EnumErrorType.ERROR);
					return -1;
				}
				return 0;
			}
            #endregion
    }
}
