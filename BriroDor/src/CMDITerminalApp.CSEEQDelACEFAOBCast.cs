/*
 * Sends batched subscription control requests to the feed and builds touchline messages for UI
 * windows: one method unsubscribes CSE equity scrips, one subscribes ACE F&O scrips, and one turns
 * a stored ACE F&O scrip into a touchline for a window. Both batching methods fill a request
 * struct with up to 20 records, compute its wire length, convert it with
 * m_objHostToNetworkConversion and send it when the connection is open. They share the processed,
 * sent and market-watch counters and the control broadcast monitor, whose instance counts decide
 * whether a scrip is sent at all. Sending pauses for 100 ms after every 20 sent items while more
 * items remain. An ACE market-depth request first calls ProcessACEFAODelBCastRequest for the same
 * key, with the monitor's m_bIsMDAddSent flag set only for that nested call.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using System.Runtime.InteropServices;
using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_NCDEX;
using TickerPlant_MCX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_NCX;
using TickerPlant_GlobalIndices;
using TickerPlant_BSEINX;
using TickerPlant_CSE;
using TickerPlant_DGCX;
using TordaVia;
using TickerPlant_CBOT;
using TickerPlant_BFX;
using TickerPlant_GBOT;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_DCE;
using TickerPlant_ECOIND;
using TickerPlant_ACE;
using TickerPlant_NSEL;


namespace BriroDor
{
	/// <summary>
	/// MDI TERMINAL APPLICATION.
	/// </summary>
	/// 
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{			
		#region Variable Declaration					




		/// <summary>
		/// Communication interface; a built batch is sent only when GetConnectionOpenStatus returns
		/// 1, otherwise it is dropped without an error and the batch still resets.
		/// </summary>
		private CCommCliInterfaceInfo							m_objCommCliInterfaceInfo			=null;
		
		/// <summary>
		/// Turns a request struct into the byte array of the length set in its header, just before
		/// it is sent.
		/// </summary>
		private CHostToNetworkConversion						m_objHostToNetworkConversion		=null;

		/// <summary>
		/// CSE equity store; a scrip's touchline and additional records are deleted from it as the
		/// scrip is put into a delete request.
		/// </summary>
		private CCSEEQDataInfo									m_objCSEDataInfo					= null;		


		/// <summary>
		/// Timestamp passed to CCommonFunctions.CheckForExpiry when deciding whether an ACE futures
		/// contract has expired.
		/// </summary>
		private int												m_nTimeStamp						= 0;
		/// <summary>
		/// Keys of ACE scrips that got a market-depth request while they had no market-depth
		/// instance; a key is added only if it is not already present.
		/// </summary>
		private Hashtable										m_objHashAppliedBCastKeys			= null;

		#endregion Variable Declaration
		#region "ProcessCSEEQDelBCastRequest"
		/// <summary>
		/// Each list item is a '|' separated key whose field 2 must be a numeric FTCode and field 3
		/// the symbol. Returns -1 on a null list or a failing step, 0 when real-time CSE equity is
		/// not allowed or all items are processed.
		/// </summary>
		private short ProcessCSEEQDelBCastRequest( ArrayList f_objCSEEQArrayList,short f_nControlBCastType)
		{
			if(f_objCSEEQArrayList == null)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessCSEEQDelBCastRequest()","ArrayList Evaluation Failed.",1);
				return -1;
			}

			// A user without real-time CSE equity rights gets 0, which counts as success, and
			// nothing is sent.
			if( m_objUserPrivilegesInfo.IsUserPrivilegesAllowed( TickerPlant_Common.CInfoFeedCodes.INFOFEED_CSE_EQ, TickerPlant_Common.CInfoFeedCodes.INFOFEED_RT_ALLOWED) == 0)
				return 0;

			// Single pending resubscribe struct for the current key, plus the control broadcast
			// type it must be sent with; a length of 0 means nothing is pending.
			ArrayList	hashToInfoFeedStruct				= new ArrayList();
			short		nHashToInfoFeedStructLength			= 0;
			short		nLastInstance						= 0;
			short		nTempIndex							= 0;
			int			nLoopIndex							= 0;
			int			nItemIndex							= 0;
			int			nRecordIndex						= 0;
			int			nArrayListCount						= f_objCSEEQArrayList.Count;

			TickerPlant_CSE.tagInfoFeedCSEEQCntrlBCastReqMsg	 objCSEEQProfileReq;

			objCSEEQProfileReq	= new TickerPlant_CSE.tagInfoFeedCSEEQCntrlBCastReqMsg();
			

			for(nLoopIndex=0;nLoopIndex<nArrayListCount;nLoopIndex++)
			{
				#region "var"
				string	strHashKey = "";
				#endregion "Var"
			
				// nItemIndex advances once per pass, in step with nLoopIndex, so the items are
				// read in list order.
				strHashKey=f_objCSEEQArrayList[nItemIndex].ToString();

				string strKey=strHashKey;
				string[] strkeysFields = strKey.Split('|');
				// Counts every item, sent or not; the throttle below compares it with
				// m_nBCastTotalItemsToBeProcess.
				m_nBCastProcessedItems++;

				// nRecordIndex is 0 at the first item and again after each flushed batch, so every
				// batch gets a fresh header and a fresh record array.
				if( nRecordIndex == 0 )
				{
					objCSEEQProfileReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
					objCSEEQProfileReq.InfoFeedMsgHeader.InstrumentType	= TickerPlant_Common.CInfoFeedCodes.INFOFEED_CASH_MKT;
					objCSEEQProfileReq.InfoFeedMsgHeader.SegmentId		= TickerPlant_Common.CInfoFeedCodes.INFOFEED_CSE_EQ;
					
					if(f_nControlBCastType == TickerPlant_Common.CInfoFeedCodes.INFOFEED_CONTROL_BCAST_DEL_IF_MD_ADD )
						 objCSEEQProfileReq.InfoFeedMsgHeader.MsgCode		= 10263; //Ctrl Bcast Rt MD Del
					else
						 objCSEEQProfileReq.InfoFeedMsgHeader.MsgCode		= 10265; //Ctrl Bcast Rt  Del
				
					// The array has 50 slots, but a batch is flushed at 20 records, so at most 20
					// slots are ever filled.
					objCSEEQProfileReq.CSEEQProfileReq					= new tagInfoFeedCSEEQProfileReq[50];
				}

				if(f_nControlBCastType == TickerPlant_Common.CInfoFeedCodes.INFOFEED_CONTROL_BCAST_ADD || 
					f_nControlBCastType == TickerPlant_Common.CInfoFeedCodes.INFOFEED_CONTROL_BCAST_DEL_IF_MD_ADD)
				{
					// Removing the last fixed instance of a key means one scrip less is held for
					// market watch.
					if( 1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast( strKey ))
					{
						m_nBCastSentForMarketWatch--;
					}
				}
			
				// Reset per item so a value left by the previous key cannot add this key to the
				// batch.
				nLastInstance = 0;
					
				if(f_nControlBCastType == TickerPlant_Common.CInfoFeedCodes.INFOFEED_CONTROL_BCAST_ADD || f_nControlBCastType == TickerPlant_Common.CInfoFeedCodes.INFOFEED_CONTROL_BCAST_DEL)
				{

					// While m_bIsMDAddSent is false the monitor decides, through nLastInstance,
					// whether this was the key's last instance; only then is it removed from the
					// feed below.
					if(!m_objControlBCastMonitor.m_bIsMDAddSent)
					{
						if(-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances( strKey , f_nControlBCastType , ref nLastInstance))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSEEQDelBCastRequest()"," CheckAndDeleteScripInstances() Failed.",1);
							return -1;
						}
					} 
					else
					{
						// With m_bIsMDAddSent set the key is removed straight away with no
						// instance check; nLastInstance stays 0 here, so the block further down
						// does not add the record a second time.
						objCSEEQProfileReq.CSEEQProfileReq[nRecordIndex].FTCode= System.Convert.ToInt32(strkeysFields[2]);
						byte[] btMDSymbol = System.Text.Encoding.ASCII.GetBytes(strkeysFields[3]);
						// The symbol must fit in 26 bytes; BlockCopy throws on a longer one.
						objCSEEQProfileReq.CSEEQProfileReq[nRecordIndex].Symbol = new Byte[26];
						System.Buffer.BlockCopy(btMDSymbol,0,objCSEEQProfileReq.CSEEQProfileReq[nRecordIndex].Symbol,0,btMDSymbol.Length);
						m_objCSEDataInfo.DeleteCSEEQTouchlineRecord(System.Convert.ToInt32(strkeysFields[2]), System.Text.Encoding.ASCII.GetBytes(strkeysFields[3]), ref nTempIndex);
						m_objCSEDataInfo.DeleteCSEEQAdditionalRecord(System.Convert.ToInt32(strkeysFields[2]), System.Text.Encoding.ASCII.GetBytes(strkeysFields[3]));

						nRecordIndex++;
						m_nBCastSentItems++;
						
					}
				}
				else if( f_nControlBCastType == TickerPlant_Common.CInfoFeedCodes.INFOFEED_CONTROL_BCAST_DEL_IF_MD_ADD )
				{
					// Only keys the monitor tracks are handled for a market-depth delete; others
					// add nothing to the batch.
					if(m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey((object)strKey))
					{
						if(-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances( strKey , f_nControlBCastType , ref nLastInstance))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSEEQDelBCastRequest()"," CheckAndDeleteScripInstances() Failed.",1);
							return -1;
		
						}
						CControlBCastDetail objControlBCastDetail = (CControlBCastDetail) m_objControlBCastMonitor.m_objHashControlBCastMonitor[(object)strKey]; 


						int nInstancesCount		= 0;
						// When the market-depth instance was the last one but other instances
						// remain, the key must be subscribed again as a plain touchline: with ADD
						// if fixed instances remain, else with DEL if non-fixed instances remain.
						if( nLastInstance == 1 && objControlBCastDetail != null)
						{
							objControlBCastDetail.GetFixedInstancesCount(ref nInstancesCount);
							if(nInstancesCount > 0)
							{
								TickerPlant_CSE.tagInfoFeedCSEEQProfileReq objCSEEQProfileReq_MDADD				= new  TickerPlant_CSE.tagInfoFeedCSEEQProfileReq();
								string[] strKeyList				= strKey.Split('|');
								int nFTCode						= Convert.ToInt32(strKeyList[2]);
								byte[] btSymbol					= System.Text.Encoding.ASCII.GetBytes(strkeysFields[3]);
								objCSEEQProfileReq_MDADD.Symbol	= new Byte[26]; 
								objCSEEQProfileReq_MDADD.FTCode =nFTCode; 
								System.Buffer.BlockCopy(btSymbol,0,objCSEEQProfileReq_MDADD.Symbol,0,btSymbol.Length);
								hashToInfoFeedStruct.Add(objCSEEQProfileReq_MDADD);
								// The broadcast type is stored in the length variable; any
								// non-zero value marks a pending resubscribe, handled after this
								// item's batch check.
								nHashToInfoFeedStructLength = TickerPlant_Common.CInfoFeedCodes.INFOFEED_CONTROL_BCAST_ADD;
							}
							else
							{
								objControlBCastDetail.GetNonFixedInstancesCount(ref nInstancesCount);
								if(nInstancesCount > 0)
								{
									TickerPlant_CSE.tagInfoFeedCSEEQProfileReq objCSEEQProfileReq_MDADD;
									objCSEEQProfileReq_MDADD		= new  TickerPlant_CSE.tagInfoFeedCSEEQProfileReq();
									string[] strKeyList				= strKey.Split('|');
									int nFTCode						= Convert.ToInt32(strKeyList[2]);
									byte[] btSymbol					= System.Text.Encoding.ASCII.GetBytes(strkeysFields[3]);
									objCSEEQProfileReq_MDADD.Symbol = new Byte[26]; 
									objCSEEQProfileReq_MDADD.FTCode =nFTCode; 
									System.Buffer.BlockCopy(btSymbol,0,objCSEEQProfileReq_MDADD.Symbol,0,btSymbol.Length);
									hashToInfoFeedStruct.Add(objCSEEQProfileReq_MDADD);
									nHashToInfoFeedStructLength		= TickerPlant_Common.CInfoFeedCodes.INFOFEED_CONTROL_BCAST_DEL;

								}
							}
						}
					}
				}

				// The key goes into the request and its cached CSE touchline and additional
				// records are deleted, so the windows hold no stale data for it.
				if( nLastInstance == 1 )
				{
					
					int nFTCode				= Convert.ToInt32(strkeysFields[2]);															
					byte [] strSymbol		= new byte[26];
					strSymbol				= System.Text.Encoding.ASCII.GetBytes(strkeysFields[3]);

					objCSEEQProfileReq.CSEEQProfileReq[nRecordIndex].Symbol		= new Byte[26]; 
					objCSEEQProfileReq.CSEEQProfileReq[nRecordIndex].FTCode	    = nFTCode; 
					System.Buffer.BlockCopy(strSymbol,0,objCSEEQProfileReq.CSEEQProfileReq[nRecordIndex].Symbol,0,strSymbol.Length);

					m_objCSEDataInfo.DeleteCSEEQTouchlineRecord(nFTCode, strSymbol, ref nTempIndex);
					m_objCSEDataInfo.DeleteCSEEQAdditionalRecord(System.Convert.ToInt32(strkeysFields[2]), strSymbol);

					nRecordIndex++;
					m_nBCastSentItems++;
				}

				// A batch is flushed when it holds 20 records or when the last list item has been
				// handled, whichever comes first.
				nItemIndex++;
				if(nRecordIndex >= 20 || nItemIndex >= nArrayListCount)
				{
					// A batch with no records sends nothing but still resets nRecordIndex, so the
					// next item starts a new header.
					if(nRecordIndex > 0)
					{
						
						objCSEEQProfileReq.NoOfRecords									= nRecordIndex;
					
						// The wire length drops the 50 record slots reserved in the struct and
						// adds back only the filled ones. Example: with 3 records it is the struct
						// size minus 47 record sizes.
						objCSEEQProfileReq.InfoFeedMsgHeader.MsgLength					= Marshal.SizeOf(typeof(tagInfoFeedCSEEQCntrlBCastReqMsg))
																						- 50 
																						* Marshal.SizeOf(typeof(tagInfoFeedCSEEQProfileReq))
																						+ objCSEEQProfileReq.NoOfRecords
																						* Marshal.SizeOf(typeof(tagInfoFeedCSEEQProfileReq));
						byte[] btCSEEQProfileReq										= new byte[objCSEEQProfileReq.InfoFeedMsgHeader.MsgLength];
						if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg( objCSEEQProfileReq , ref btCSEEQProfileReq)) 
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessCSEEQDelBCastRequest()","ConvertHostMsgToNetworkMsg() Failed.",1);
							return -1;
						}
				
						int nChangeIndex		= CGlobalVariables.CLIENT_APP_MSG_TYPE_SUBSCRIPTION;
						
						if( 1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
						{
							if( -1 == SendMessageToCommCliInterface(nChangeIndex , btCSEEQProfileReq , btCSEEQProfileReq.Length))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessCSEEQDelBCastRequest()","SendMessageToCommCliInterface() Failed.",1);
								return -1;
							}
						}
					}
					nRecordIndex=0;
				}

				// Throttle: after 20 sent items, while more items remain overall, the thread
				// sleeps 100 ms and the sent count starts again from 0.
				if(m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
				{
					System.Threading.Thread.Sleep(100);
					m_nBCastSentItems=0;
				}

				// The resubscribe runs after the batch check, so a delete flushed on this pass
				// goes out before the matching add.
				if( nHashToInfoFeedStructLength > 0 )
				{
					int nControlBCastCount			= 0;
					int nControlBCastInstances		= 0;

					if(nHashToInfoFeedStructLength == CInfoFeedCodes.INFOFEED_CONTROL_BCAST_ADD)
					{
						// The key's counts are read before ProcessCSEEQCntrlBCast and passed back
						// to UpdateInstanceCount after it, so the monitor keeps the counts the
						// resubscribe found.
						m_objControlBCastMonitor.GetInstanceCount( strKey, ref nControlBCastCount, ref nControlBCastInstances );
						ProcessCSEEQCntrlBCast(hashToInfoFeedStruct, CInfoFeedCodes.INFOFEED_CONTROL_BCAST_ADD);
						// For an ADD resubscribe the market-watch count is lowered here, apart
						// from any change ProcessCSEEQCntrlBCast makes.
						m_nBCastSentForMarketWatch--;
						m_objControlBCastMonitor.UpdateInstanceCount(strKey,nControlBCastCount, nControlBCastInstances );
					}
					else if(nHashToInfoFeedStructLength == CInfoFeedCodes.INFOFEED_CONTROL_BCAST_DEL)
					{
						m_objControlBCastMonitor.GetInstanceCount( strKey, ref nControlBCastCount, ref nControlBCastInstances );
						ProcessCSEEQCntrlBCast(hashToInfoFeedStruct, CInfoFeedCodes.INFOFEED_CONTROL_BCAST_DEL);
						m_objControlBCastMonitor.UpdateInstanceCount(strKey,nControlBCastCount, nControlBCastInstances );
					}
					// Cleared each time so the next key starts with no pending resubscribe.
					hashToInfoFeedStruct.Clear();
					nHashToInfoFeedStructLength = 0;
						
				}
			}
			
			return 0;
			
		}
		#endregion "ProcessCSEEQDelBCastRequest"

		#region "ProcessACEFAOTouchlineScrip"
		/// <summary>
		/// Returns 0 when the user lacks real-time ACE F&amp;O rights or the contract has expired,
		/// -1 when the scrip info lookup or a window's ProcessMessage fails, and 0 otherwise.
		/// </summary>
		public short ProcessACEFAOTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, byte[] f_btUniqueIdentifier, byte[] f_btSymbol, int f_nExpiryDate , int f_nContractType, string f_strSymbol)
		{

			if( m_objUserPrivilegesInfo.IsUserPrivilegesAllowed( TickerPlant_Common.CInfoFeedCodes.INFOFEED_ACE_FAO, TickerPlant_Common.CInfoFeedCodes.INFOFEED_RT_ALLOWED) == 0)
				return 0;

			short			nAllowOperation							= 1;

			// Expiry is checked only for contract type 0 with a non-zero expiry date; other
			// contracts always go on.
			if(f_nContractType == 0 && f_nExpiryDate != 0)
			{
				if( -1 ==  CCommonFunctions.CheckForExpiry( TickerPlant_Common.CInfoFeedCodes.INFOFEED_ACE_FAO,m_nTimeStamp ,f_nExpiryDate , ref nAllowOperation ))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessACEFAOTouchlineScrip()","CCommonFunctions.CheckForExpiry() Failed.",1);
					return -1;
				}
				if(nAllowOperation == 0)
					return 0;
			}

			// Both objects start empty; the touchline is filled from the store, or from the scrip
			// info when the store has no touchline record.
			CTickerPlantACEScripInfo						objLorvaDexACEScripInfo			= new CTickerPlantACEScripInfo();
			CTickerPlantACETouchline						objLorvaDexACETouchline			= new CTickerPlantACETouchline();

			//For Getting Scrip Info On On-Line MessageS

			if(-1 ==  m_objACEDataInfo.GetACEFAOTouchlineRecord(f_nFTCode, f_btUniqueIdentifier, f_btSymbol, objLorvaDexACETouchline) )
			{
				// nAllowOperation is reused here: 0 now means no cached touchline record exists,
				// so one is built from the scrip info below.
				nAllowOperation = 0;
			}
				
			// Unlike a missing touchline, missing scrip info is a failure, because the static
			// fields below come only from it.
			if(-1 ==  m_objACEDataInfo.GetACEFAOScripInfo(f_nFTCode, f_btSymbol, f_btUniqueIdentifier, objLorvaDexACEScripInfo))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessACEFAOTouchlineScrip()"," GetACEFAOScripInfo() Failed.",1);
				return -1;
			}

			if(nAllowOperation == 0)
			{
				//COPYING THE DATA ACCORDING THE TOUCHLINE MSG
				objLorvaDexACETouchline.m_objTickerPlantMsgHeader.m_nSegmentId		= objLorvaDexACEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
				objLorvaDexACETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType	= objLorvaDexACEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
				// A touchline built from scrip info carries message code 1 and the scrip info's
				// message length.
				objLorvaDexACETouchline.m_objTickerPlantMsgHeader.m_nMsgCode			= 1;
				objLorvaDexACETouchline.m_objTickerPlantMsgHeader.m_nMsgLength		= objLorvaDexACEScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
					
				objLorvaDexACETouchline.m_nFTCode									= f_nFTCode;
				objLorvaDexACETouchline.m_nACEContractExpiry							= objLorvaDexACEScripInfo.m_objScripDetail.m_nExpiryDate;
					
				// Exactly 31 bytes are copied for the identifier and the symbol, so the source and
				// target buffers must each hold at least 31 bytes.
				System.Buffer.BlockCopy(objLorvaDexACEScripInfo.m_objScripDetail.m_btUniqueIdentifier,0,objLorvaDexACETouchline.m_btUniqueIdentifier,0,31);
				System.Buffer.BlockCopy(objLorvaDexACEScripInfo.m_objScripDetail.m_btSymbol,0,objLorvaDexACETouchline.m_btACESymbol,0,31);
			}

			// The caller's symbol fills in only when the touchline symbol is blank after trailing
			// null bytes are removed; a known symbol is never replaced.
			if(f_strSymbol != "" && TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objLorvaDexACETouchline.m_btACESymbol)=="")
			{
				System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(f_strSymbol),0,objLorvaDexACETouchline.m_btACESymbol,0,System.Text.Encoding.ASCII.GetBytes(f_strSymbol).Length);
			}

			//COPYING THE DATA NOT AVAILABLE IN THE TOUCHLINE MSG
			objLorvaDexACETouchline.m_nSecurityType								= objLorvaDexACEScripInfo.m_objScripDetail.m_nSecurityType;				
			// The contract type comes from the caller, not from the stored scrip info.
			objLorvaDexACETouchline.m_nContractType								= f_nContractType;	
			System.Buffer.BlockCopy(objLorvaDexACEScripInfo.m_objScripDetail.m_btBaseDeliveryCenter,0,objLorvaDexACETouchline.m_btBaseDeliveryCenter,0,31);

			System.Buffer.BlockCopy(objLorvaDexACEScripInfo.m_objScripDetail.m_btCommodityGroup,0,objLorvaDexACETouchline.m_btCmdtyGroup,0,31);
			objLorvaDexACETouchline.m_nMarketLot									= objLorvaDexACEScripInfo.m_objScripDetail.m_nTradingLot;

			objLorvaDexACETouchline.m_nContractStartDate							= objLorvaDexACEScripInfo.m_objScripDetail.m_nContractStartDate;	
			objLorvaDexACETouchline.m_nContractEndDate							= objLorvaDexACEScripInfo.m_objScripDetail.m_nContractEndDate;	
			objLorvaDexACETouchline.m_nTenderStartDate							= objLorvaDexACEScripInfo.m_objScripDetail.m_nTenderStartDate;	
			objLorvaDexACETouchline.m_nTenderEndDate								= objLorvaDexACEScripInfo.m_objScripDetail.m_nTenderEndDate;	
			objLorvaDexACETouchline.m_nDeliveryStartDate							= objLorvaDexACEScripInfo.m_objScripDetail.m_nDeliveryStartDate;	
			objLorvaDexACETouchline.m_nDeliveryEndDate							= objLorvaDexACEScripInfo.m_objScripDetail.m_nDeliveryEndDate;	

			System.Buffer.BlockCopy(objLorvaDexACEScripInfo.m_objScripDetail.m_btTradingUnit,0,objLorvaDexACETouchline.m_btTradingUnit,0,31);
				
			// Only 26 bytes of the security type name are copied into the instrument name.
			System.Buffer.BlockCopy(objLorvaDexACEScripInfo.m_objScripDetail.m_btSecurityTypeNAme,0,objLorvaDexACETouchline.m_btInstrumentName,0,26);


			// The touchline is passed as a CGeneralMessage so the same object can be handed to any
			// of the windows below.
			CGeneralMessage objGenMessage = objLorvaDexACETouchline;
			// With a window, it is compared by name with each known form type and cast to that
			// type; each check is a separate if, so every matching branch runs. With no window,
			// ProcessOtherWindowMessages gets the message.
			if(null != f_objGeneralUIWindow)
			{
				if (f_objGeneralUIWindow.GetWindowName() == CfrmArbitrageWatch.GetArbitrageWatchString())
				{
					CfrmArbitrageWatch objfrmArbitrageWatch         = (CfrmArbitrageWatch)f_objGeneralUIWindow;
					if(-1 == objfrmArbitrageWatch.ProcessMessage(objGenMessage, 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessACEFAOTouchlineScrip()","  ProcessMessage() for Arbitrage Watch Failed.",1);
						return -1;
					}
				}

				if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
				{
					CFrmMarketDepth  objFrmMarketDepth         = (CFrmMarketDepth)f_objGeneralUIWindow;
					if(-1 == objFrmMarketDepth.ProcessMessage(objGenMessage , 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessACEFAOTouchlineScrip()","ProcessMessage() for Market Depth Failed.",1);
						return -1;
					}
				}

				if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
				{
					CfrmMarketWatch  objCfrmMarketWatch        = (CfrmMarketWatch)f_objGeneralUIWindow;
					if(-1 == objCfrmMarketWatch.ProcessMessage(objGenMessage , 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessACEFAOTouchlineScrip()","ProcessMessage() for Market Watch Failed.",1);
						return -1;
					}
				}
						

				if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
				{
					CFrmGetQuotes objCFrmGetQuotes            = (CFrmGetQuotes)f_objGeneralUIWindow ;
					if(-1 == objCFrmGetQuotes.ProcessMessage(objGenMessage , 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessACEFAOTouchlineScrip()","ProcessMessage() for Get Quote Failed.",1);
						return -1;
					}
				}
			
				if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmSelectChart.GetSelectChartString())
				{
					VelviNor.CFrmSelectChart objfrmSelectChart = (VelviNor.CFrmSelectChart)f_objGeneralUIWindow;
					if(-1 == objfrmSelectChart.ProcessMessage(objGenMessage , 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessACEFAOTouchlineScrip()"," ProcessMessage() for Normal Chart Failed.",1);
						return -1;
					}
				}
		
				if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmPerformanceChart.GetPerformanceChartString())
				{
					VelviNor.CFrmPerformanceChart objfrmPerformanceChart = (VelviNor.CFrmPerformanceChart)f_objGeneralUIWindow;
					if(-1 == objfrmPerformanceChart.ProcessMessage(objGenMessage , 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessACEFAOTouchlineScrip"," ProcessMessage() for Performance Chart Failed.",1);
						return -1;
					}
				}

				if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmCustomIndexChart.GetCustomChartString())
				{
					VelviNor.CFrmCustomIndexChart objfrmCustomIndexChart = (VelviNor.CFrmCustomIndexChart)f_objGeneralUIWindow;
					if(-1 == objfrmCustomIndexChart.ProcessMessage(objGenMessage , 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessACEFAOTouchlineScrip"," ProcessMessage() for Custom Index Chart Failed.",1);
						return -1;
					}
				}



				if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmPivotPointCalculator.GetPivotPointCalculatorString())
				{
					TickerPlant_UI.CFrmPivotPointCalculator objFrmPivotPointCalculator = (TickerPlant_UI.CFrmPivotPointCalculator)f_objGeneralUIWindow;
					if(-1 == objFrmPivotPointCalculator.ProcessMessage(objGenMessage , 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessACEFAOTouchlineScrip"," ProcessMessage() for Pivot Point Calculator Failed.",1);
						return -1;
					}
				}
		
				if (f_objGeneralUIWindow.GetWindowName() == CFrmParityCalculator.GetParityCalculatorString())
				{
					CFrmParityCalculator objFrmParityCalculator = (CFrmParityCalculator)f_objGeneralUIWindow;
					// The parity calculator is called through its one-argument ProcessMessage.
					if(-1 == objFrmParityCalculator.ProcessMessage(objGenMessage))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessACEFAOTouchlineScrip()"," ProcessMessage() for Parity Calculator Failed.",1);
						return -1;
					}
				}

				if (f_objGeneralUIWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString())
				{
					CFrmTimeSales objFrmTimeSales            = (CFrmTimeSales)f_objGeneralUIWindow;
					if(-1 == objFrmTimeSales.ProcessMessage(objGenMessage , 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessACEFAOTouchlineScrip"," ProcessMessage() for Time and Sales Failed.",1);
						return -1;
					}
				}

				// Tick watch gets the message only when nAllowOperation is still 1, that is when a
				// real cached touchline record existed; a touchline built from scrip info is not
				// passed to it.
				if(nAllowOperation == 1 && f_objGeneralUIWindow.GetWindowName() == CFrmScripWatch.GetTickWatchString())
				{
					CFrmScripWatch  objFrmScripWatch = (CFrmScripWatch)f_objGeneralUIWindow;
					if(-1 == objFrmScripWatch.ProcessMessage(objGenMessage, 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessACEFAOTouchlineScrip"," ProcessMessage() for Tick Watch Failed.",1);
						return -1;
					}

				}

			}
			else if(-1 == ProcessOtherWindowMessages(objGenMessage, 0))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessACEFAOTouchlineScrip()","ProcessOtherWindowMessages() Failed.",1);
				return -1;
			}

			return 0;
		}
		#endregion "ProcessACEFAOTouchlineScrip"

		#region "ProcessACEFAOCntrlBCast"

		/// <summary>
		/// Each list item must be a tagInfoFeedACEFAOProfileReq; the cast throws on anything else.
		/// Returns -1 when key creation, a monitor update, conversion or sending fails, and 0
		/// otherwise, including when real-time ACE F&amp;O is not allowed.
		/// </summary>
		private short ProcessACEFAOCntrlBCast( ArrayList f_objACEFAOTouchlineProfileData ,short f_nControlBCastType)
		{
			if( m_objUserPrivilegesInfo.IsUserPrivilegesAllowed( TickerPlant_Common.CInfoFeedCodes.INFOFEED_ACE_FAO, TickerPlant_Common.CInfoFeedCodes.INFOFEED_RT_ALLOWED) == 0)
				return 0;
			#region "Variable Declaration"
			int													nLoopIndex = 0;
			int													nRecordIndex = 0;
			int													nReqCount = f_objACEFAOTouchlineProfileData.Count;
			short												nLastInstance = 0;

			TickerPlant_ACE.tagInfoFeedACEFAOCntrlBCastReqMsg	objACEFAOProfileReq;
			objACEFAOProfileReq									= new TickerPlant_ACE.tagInfoFeedACEFAOCntrlBCastReqMsg();
			#endregion "Variable Declaration"

			// One pass per item: build the key, update the monitor, add the record if it is to be
			// sent, then flush and throttle.
			foreach(object objACEFOProfileData in f_objACEFAOTouchlineProfileData )
			{
				m_nBCastProcessedItems++;
				TickerPlant_ACE.tagInfoFeedACEFAOProfileReq	objACEFOProfileReq				= (TickerPlant_ACE.tagInfoFeedACEFAOProfileReq)objACEFOProfileData;
				
				// A fresh header and record array are made at the first item and after each
				// flushed batch.
				if(nRecordIndex == 0 )
				{
					objACEFAOProfileReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
					objACEFAOProfileReq.InfoFeedMsgHeader.InstrumentType	= TickerPlant_Common.CInfoFeedCodes.INFOFEED_CASH_MKT;
					objACEFAOProfileReq.InfoFeedMsgHeader.SegmentId			= TickerPlant_Common.CInfoFeedCodes.INFOFEED_ACE_FAO;

					if(f_nControlBCastType == TickerPlant_Common.CInfoFeedCodes.INFOFEED_CONTROL_BCAST_DEL_IF_MD_ADD )
						objACEFAOProfileReq.InfoFeedMsgHeader.MsgCode	= 10268;
					else
						objACEFAOProfileReq.InfoFeedMsgHeader.MsgCode	= 10270;

					// The array is sized by INFOFEED_ACE_FAO_CNTRL_BCAST_MAX_REQ_RECORDS, but a
					// batch is flushed at 20 records.
					objACEFAOProfileReq.ACEFAOProfileReq				= new tagInfoFeedACEFAOProfileReq[CInfoFeedCodes.INFOFEED_ACE_FAO_CNTRL_BCAST_MAX_REQ_RECORDS];
				}
				
				string			strKey				="";

				// The monitor and the applied-keys table are keyed by this string, built from
				// segment, touchline type, FTCode, identifier and symbol.
				if(-1 ==  TickerPlant_ACE.CACEFAOTouchlineDetail.CreateKey( TickerPlant_Common.CInfoFeedCodes.INFOFEED_ACE_FAO, 
					TickerPlant_Common.CInfoFeedCodes.INFOFEED_ACE_FAO_TOUCHLINE, 
					objACEFOProfileReq.FTCode, 
					objACEFOProfileReq.UniqueIdentifier, 
					objACEFOProfileReq.Symbol,
					ref strKey))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessACEFAOCntrlBCast()","CACEFAOTouchlineDetail.CreateKey() Failed.",1);
					return -1;
				}

				if(f_nControlBCastType == TickerPlant_Common.CInfoFeedCodes.INFOFEED_CONTROL_BCAST_ADD || 
					f_nControlBCastType == TickerPlant_Common.CInfoFeedCodes.INFOFEED_CONTROL_BCAST_DEL_IF_MD_ADD )
				{
					// A key not yet held as a fixed broadcast is a new scrip for market watch, so
					// the count grows.
					if( 0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast( strKey.Trim() ) )
					{
						m_nBCastSentForMarketWatch++;
					}
				}

				nLastInstance = 0;

				if( f_nControlBCastType == TickerPlant_Common.CInfoFeedCodes.INFOFEED_CONTROL_BCAST_DEL_IF_MD_ADD )
				{
					// For a market-depth request on a tracked key that has no market-depth
					// instance yet, its plain touchline subscription is passed to
					// ProcessACEFAODelBCastRequest first, with m_bIsMDAddSent set only for that
					// call.
					if(m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey((object)strKey.Trim()))
					{
						CControlBCastDetail	objControlBCastDetail	= (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[(object)strKey]; 
						int nInstancesCount		= 0;
						objControlBCastDetail.GetMarketDepthInstancesCount(ref nInstancesCount);

						if(nInstancesCount == 0)
						{
							if(!m_objHashAppliedBCastKeys.ContainsKey((object)strKey))
							{
								m_objHashAppliedBCastKeys.Add((object)strKey,(object)strKey);
							}

							if( objControlBCastDetail != null)
							{
								objControlBCastDetail.GetFixedInstancesCount(ref nInstancesCount);
								if(nInstancesCount > 0)
								{
									
									ArrayList objACEFAOProfileReqList = new ArrayList();
									objACEFAOProfileReqList.Add(strKey);
									m_objControlBCastMonitor.m_bIsMDAddSent = true;
									ProcessACEFAODelBCastRequest(objACEFAOProfileReqList,TickerPlant_Common.CInfoFeedCodes.INFOFEED_CONTROL_BCAST_ADD);
									// With exactly one fixed instance the market-watch count is
									// raised here after the nested call.
									if(nInstancesCount == 1)
									{
										m_nBCastSentForMarketWatch++;
									}
									m_objControlBCastMonitor.m_bIsMDAddSent = false;
								}
								else
								{
									// With no fixed instances the nested call uses the DEL type,
									// and only when non-fixed instances remain.
									objControlBCastDetail.GetNonFixedInstancesCount(ref nInstancesCount);
									if(nInstancesCount > 0)
									{
										ArrayList objACEFAOProfileReqList = new ArrayList();
										objACEFAOProfileReqList.Add(strKey);
										m_objControlBCastMonitor.m_bIsMDAddSent = true;
										ProcessACEFAODelBCastRequest(objACEFAOProfileReqList,TickerPlant_Common.CInfoFeedCodes.INFOFEED_CONTROL_BCAST_DEL);
										m_objControlBCastMonitor.m_bIsMDAddSent = false;
									}
								}
							}
						}
					}
					
					// The key is then registered as a market-depth instance; nLastInstance from
					// the monitor decides below whether it is sent.
					if(-1 == m_objControlBCastMonitor.CheckAndAddScripInstances( strKey.Trim() , f_nControlBCastType , CControlBCastDetail.CONTROL_BCAST_M_DEPTH , ref nLastInstance))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessACEFAOCntrlBCast()","CheckAndAddScripInstances() Failed.",1);
						return -1;
					}
				}

				if(f_nControlBCastType == TickerPlant_Common.CInfoFeedCodes.INFOFEED_CONTROL_BCAST_DEL || 
					f_nControlBCastType == TickerPlant_Common.CInfoFeedCodes.INFOFEED_CONTROL_BCAST_ADD)
				{
					// For plain ADD or DEL the instance is registered first; if the key already
					// has a market-depth instance, nLastInstance is forced to 1 so no touchline
					// record is sent.
					if(-1 == m_objControlBCastMonitor.CheckAndAddScripInstances( strKey.Trim() , f_nControlBCastType , CControlBCastDetail.CONTROL_BCAST_M_DEPTH , ref nLastInstance))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessACEFAOCntrlBCast()","CheckAndAddScripInstances() Failed.",1);
						return -1;
					}

					if(m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey((object)strKey.Trim()))
					{
						CControlBCastDetail	objControlBCastDetail	= (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[(object)strKey.Trim()]; 
						int nInstancesCount		= 0;
						objControlBCastDetail.GetMarketDepthInstancesCount(ref nInstancesCount);
				
						if(nInstancesCount > 0)
						{
							nLastInstance = 1;							
						}
					}
				}

				// Only a key left with nLastInstance 0 goes into the batch.
				if(nLastInstance == 0)
				{
					// Buffers are sized by INFOFEED_ACE_FAO_CONTRACTNO_MAXLENGTH_31; a longer
					// identifier or symbol makes BlockCopy throw.
					objACEFAOProfileReq.ACEFAOProfileReq[nRecordIndex].UniqueIdentifier	= new Byte[CInfoFeedACEFAOTouchlineDetail.INFOFEED_ACE_FAO_CONTRACTNO_MAXLENGTH_31]; 
					objACEFAOProfileReq.ACEFAOProfileReq[nRecordIndex].Symbol	        = new Byte[CInfoFeedACEFAOTouchlineDetail.INFOFEED_ACE_FAO_CONTRACTNO_MAXLENGTH_31]; 
					objACEFAOProfileReq.ACEFAOProfileReq[nRecordIndex].FTCode			= objACEFOProfileReq.FTCode; 

					System.Buffer.BlockCopy(objACEFOProfileReq.UniqueIdentifier,0,objACEFAOProfileReq.ACEFAOProfileReq[nRecordIndex].UniqueIdentifier,0,objACEFOProfileReq.UniqueIdentifier.Length);
					System.Buffer.BlockCopy(objACEFOProfileReq.Symbol,0,objACEFAOProfileReq.ACEFAOProfileReq[nRecordIndex].Symbol,0,objACEFOProfileReq.Symbol.Length);

					nRecordIndex++;
					m_nBCastSentItems++;
				}
				nLoopIndex++;
				// Flush at 20 records or after the last item; an empty batch sends nothing but
				// still resets.
				if(nRecordIndex >= 20 || nLoopIndex >= nReqCount)
				{
					if(nRecordIndex > 0)
					{
						objACEFAOProfileReq.NoOfRecords									= nRecordIndex;
						// Wire length is the full struct minus the reserved record slots plus the
						// filled ones. Example: with 5 records, the struct size minus (max records
						// - 5) record sizes.
						objACEFAOProfileReq.InfoFeedMsgHeader.MsgLength					= Marshal.SizeOf(typeof(tagInfoFeedACEFAOCntrlBCastReqMsg))
							- CInfoFeedCodes.INFOFEED_ACE_FAO_CNTRL_BCAST_MAX_REQ_RECORDS 
							* Marshal.SizeOf(typeof(tagInfoFeedACEFAOProfileReq))
							+ objACEFAOProfileReq.NoOfRecords
							* Marshal.SizeOf(typeof(tagInfoFeedACEFAOProfileReq));
						byte[] btACEFAOProfileReq										= new byte[objACEFAOProfileReq.InfoFeedMsgHeader.MsgLength];
						if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg( objACEFAOProfileReq , ref btACEFAOProfileReq)) 
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessACEFAOCntrlBCast()","ConvertHostMsgToNetworkMsg() Failed.",1);
							return -1;
						}
				
						int nChangeIndex		= CGlobalVariables.CLIENT_APP_MSG_TYPE_SUBSCRIPTION;
						
						if( 1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
						{
							if( -1 == SendMessageToCommCliInterface(nChangeIndex ,btACEFAOProfileReq , btACEFAOProfileReq.Length))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessACEFAOCntrlBCast()","SendMessageToCommCliInterface() Failed.",1);
								return -1;
							}
						}
					}
					nRecordIndex=0;
				}

				// Same throttle as the CSE delete: a 100 ms sleep after 20 sent items while more
				// items remain overall.
				if(m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
				{
					System.Threading.Thread.Sleep(100);
					m_nBCastSentItems=0;
				}
			}
			
			return 0;
		}
		#endregion "ProcessACEFAOCntrlBCast"
	}
}
