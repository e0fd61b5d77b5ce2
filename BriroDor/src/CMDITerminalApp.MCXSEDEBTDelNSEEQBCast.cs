/*
 * Turns terminal subscription changes into batched control-broadcast messages for two feeds:
 * deletions for MCX-SX debt, and profile adds and deletions for NSE equity. Each method walks its
 * input list and reads or updates per-key instance counts in the shared m_objControlBCastMonitor.
 * It fills a fixed-size record array inside a request struct. When the batch limit or the end of
 * the list is reached, it converts the struct to network bytes and sends it through the
 * comm-client interface. Shared fields m_nBCastProcessedItems and m_nBCastSentItems drive a sleep
 * between batches. The NSE add and delete methods call each other one level deep: a provider-key
 * add first sends a delete with m_bIsMDAddSent set, and a provider-key delete re-adds the
 * remaining profile, saving instance counts before that call and restoring them after it.
 */
using System;
using System.Collections;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Configuration.Install;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Net.Sockets;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
using TickerPlant_ICEX;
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

namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		/// <summary>
		/// Sends MCX-SX debt delete-profile requests for a list of '|'-separated keys, where field
		/// 2 is the FTCode and field 3 is the unique instrument identifier. Returns -1 for a null
		/// list or when a monitor call, the network conversion or the send fails. Returns 0
		/// otherwise, including when the user lacks the auction-detail privilege for the segment. A
		/// key with fewer than four fields, or a non-numeric field, makes the index or
		/// Convert.ToInt32 throw.
		/// </summary>
		private short ProcessMCXSEDEBTDelBCastRequest( ArrayList f_objMCXSEDEBTArrayList, short f_nControlBCastType )
		{
			string[]							l_strArrKeys;
			short								l_nAreAllKeysToBeDeleted;
			CControlBCastDetail						l_objControlBCastDetail;

			int									l_nCount=0;
			int									l_nIndex=0;
			int 								l_nRecCount=0;
			int 								l_nFixedInstanceCnt;
			int 								l_nNonFixedInstanceCnt = 0;
			TickerPlant_MCX_SE.tagInfoFeedMCXSEDEBTCntrlBCastReqMsg		l_tagInfoFeedMCXSEDEBTCntrlBCastReqMsg;
			TickerPlant_MCX_SE.tagInfoFeedMCXSEDEBTProfileReq			l_tagInfoFeedMCXSEDEBTProfileReqObj;
			TickerPlant_MCX_SE.tagInfoFeedMCXSEDEBTProfileReq			l_tagInfoFeedMCXSEDEBTProfileReq;
			int									l_nFTCode;
			int									l_nUniqueInstrumentIdentifier;

			byte[]								l_byarrMsgToBeSent;
			int									l_nSessionID;
			// Holds at most one re-add request, because it is filled and then drained within the
			// same loop iteration.
			ArrayList				l_objCntrlBCastArrayList=new ArrayList();
			// Not reset per item; it is read only when l_objCntrlBCastArrayList is non-empty, and
			// that happens only in the iteration that set it.
			short									l_nUpdateSentFlag=0;
			
            // A null list is reported as a failure, while an empty list simply skips the loop and
            // returns 0.
            if( null == f_objMCXSEDEBTArrayList )
            {
                CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEDEBTDelBCastRequest()", "ArrayList Evaluation Failed.", ErrorLog.ERROR_TO_BE_LOGGED );
                return -1;
            }

            // Without the privilege, nothing is sent and no counters change, yet the result is 0,
            // so callers cannot tell this apart from success.
            if( 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed( TickerPlant_MCX_SE.CMCXSE_Constants.SEGMENT_ID_MCXSX_DEBT,
                                                            TickerPlant_Common.CExchAndSegConstants.SEGMENT_FUNCTION_ID_AUCTION_DETAIL ) )
            {
                return 0;
            }

			string l_strKey = null;
			
			// One struct is reused for every batch; its header and record array are rebuilt
			// whenever l_nRecCount is back at 0.
			l_tagInfoFeedMCXSEDEBTCntrlBCastReqMsg = new TickerPlant_MCX_SE.tagInfoFeedMCXSEDEBTCntrlBCastReqMsg();
			
			for( l_nCount=0; l_nCount < f_objMCXSEDEBTArrayList.Count; l_nCount++ )
			{
				// l_nIndex advances in step with l_nCount, so both point at the current key.
				l_strKey	=	f_objMCXSEDEBTArrayList[l_nIndex].ToString();
				l_strArrKeys	=	f_objMCXSEDEBTArrayList[l_nIndex].ToString().Split( '|' );
				// This is a class-level counter shared with the other broadcast methods; the
				// throttle check at the end of each iteration compares it with
				// m_nBCastTotalItemsToBeProcess.
				m_nBCastProcessedItems++;
			
				// Starts a new batch: the first item, and every item after a flush, gets a fresh
				// header and an empty record array.
				if( l_nRecCount == 0 )
				{
					l_tagInfoFeedMCXSEDEBTCntrlBCastReqMsg.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();
					l_tagInfoFeedMCXSEDEBTCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = TickerPlant_Common.CInstrumentTypeConstants.INSTRUMENT_ID_MCX_SE_DEBT;
					l_tagInfoFeedMCXSEDEBTCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = TickerPlant_MCX_SE.CMCXSE_Constants.SEGMENT_ID_MCXSX_DEBT;

					// The provider-key type uses the numeric message code 10291; every other type
					// uses the named delete-profile code.
					if( f_nControlBCastType == CControlBCastConstants.BCAST_TYPE_FIXED_INSTANCE_WITH_PROVIDER_KEY ) 
						l_tagInfoFeedMCXSEDEBTCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10291;	
					else
						l_tagInfoFeedMCXSEDEBTCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (short) TickerPlant_MCX_SE.CMCXSE_ControlBroadcastMsgCodes.MSG_CODE_FEED_MCXSE_DEBT_BROADCAST_DELETE_PROFILE_REQUEST;

					// Records are written at index l_nRecCount, and the batch is flushed at
					// NO_OF_RECORDS_IN_ONE_SHOT, so that constant must not exceed
					// PROFILE_REQUEST_BUFFER_SIZE.
					l_tagInfoFeedMCXSEDEBTCntrlBCastReqMsg.MCXSEDEBTProfileReq	= new TickerPlant_MCX_SE.tagInfoFeedMCXSEDEBTProfileReq[TickerPlant_MCX_SE.CMCXSE_Constants.PROFILE_REQUEST_BUFFER_SIZE];
				}
			
				// For fixed-instance types, removing the last fixed instance of a key lowers the
				// market-watch counter that the add path raised for it.
				if( ( f_nControlBCastType == TickerPlant_MCX_SE.CMCXSE_ControlBroadcastTypes.TERMINAL_BCAST_FIXED_INSTANCE_ADD ) || ( f_nControlBCastType == CControlBCastConstants.BCAST_TYPE_FIXED_INSTANCE_WITH_PROVIDER_KEY ) )
				{
					if( 1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast( l_strKey) ) 	
						m_nBCastSentForMarketWatch--;
				}


				// Reset for each item, because only the monitor calls below set it to 1, and the
				// shared block after the branches acts on it.
				l_nAreAllKeysToBeDeleted = 0;	
				// Plain fixed and non-fixed add types remove an instance through the monitor,
				// unless m_bIsMDAddSent asks for a direct delete.
				if( ( f_nControlBCastType == TickerPlant_MCX_SE.CMCXSE_ControlBroadcastTypes.TERMINAL_BCAST_FIXED_INSTANCE_ADD ) || ( f_nControlBCastType == TickerPlant_MCX_SE.CMCXSE_ControlBroadcastTypes.TERMINAL_BCAST_NONFIXED_INSTANCE_ADD ) )
				{
					// m_bIsMDAddSent is set by a caller that wants the delete sent at once. In
					// that case the monitor is skipped and the record is built directly.
					if(!m_objControlBCastMonitor.m_bIsMDAddSent)
					{
						if( -1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances( l_strKey, f_nControlBCastType, ref l_nAreAllKeysToBeDeleted ) )
						{
							CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEDEBTDelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", ErrorLog.ERROR_TO_BE_LOGGED );
							return -1;
						}
					}
					else
					{
						// In the direct path l_nAreAllKeysToBeDeleted stays 0, so the shared block
						// below does not add the same record a second time.
						l_nFTCode = System.Convert.ToInt32( l_strArrKeys[2] );
						l_nUniqueInstrumentIdentifier  = System.Convert.ToInt32( l_strArrKeys[3] );


						l_tagInfoFeedMCXSEDEBTCntrlBCastReqMsg.MCXSEDEBTProfileReq[l_nRecCount].FTCode = l_nFTCode;
						l_tagInfoFeedMCXSEDEBTCntrlBCastReqMsg.MCXSEDEBTProfileReq[l_nRecCount].UniqueInstrumentIdentifier = l_nUniqueInstrumentIdentifier;
						

						// Removes the cached touchline and additional-info entries for the
						// instrument along with queuing the delete record.
						int touchlineDelete = m_objMCXSEDataInfo.DeleteMCXSEDEBTTouchlineInfo( l_nFTCode, l_nUniqueInstrumentIdentifier );
						int additionalInfoDelete = m_objMCXSEDataInfo.DeleteMCXSEDEBTAdditionalInfo( l_nFTCode, l_nUniqueInstrumentIdentifier );
						l_nRecCount++;
						m_nBCastSentItems++;
					}
				}
				else if ( (f_nControlBCastType == CControlBCastConstants.BCAST_TYPE_FIXED_INSTANCE_WITH_PROVIDER_KEY ) && ( m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey( l_strKey ) ) )
				{
					// Reached only for the provider-key type when the monitor already tracks the
					// key; an unknown key adds nothing to the batch.
					if( -1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances( l_strKey, f_nControlBCastType, ref l_nAreAllKeysToBeDeleted ) )
					{
						CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEDEBTDelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", ErrorLog.ERROR_TO_BE_LOGGED );
						return -1;
					}

					// The detail is read after CheckAndDeleteScripInstances, so the counts checked
					// below are whatever that call left behind.
					l_objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[l_strKey];
					l_nFixedInstanceCnt		= 0;
					// When the key's instances are reported as all to be deleted but the detail
					// still counts fixed or non-fixed instances, a profile request is also queued
					// for a re-add at the end of this iteration.
					if( ( l_nAreAllKeysToBeDeleted == 1 ) && ( null != l_objControlBCastDetail ) )
					{
						l_objControlBCastDetail.GetFixedInstancesCount( ref l_nFixedInstanceCnt );

						if( l_nFixedInstanceCnt > 0 )
						{
							// The re-add uses its own struct, separate from the slot in the
							// outgoing delete array.
							l_tagInfoFeedMCXSEDEBTProfileReqObj = new TickerPlant_MCX_SE.tagInfoFeedMCXSEDEBTProfileReq();
							l_strArrKeys = l_strKey.Split( '|' );

							l_nFTCode  = System.Convert.ToInt32( l_strArrKeys[2] );
							l_nUniqueInstrumentIdentifier = System.Convert.ToInt32( l_strArrKeys[3] );


							// The slot is filled here, but l_nRecCount is advanced in the shared
							// block below, which runs because l_nAreAllKeysToBeDeleted is 1.
							l_tagInfoFeedMCXSEDEBTCntrlBCastReqMsg.MCXSEDEBTProfileReq[l_nRecCount].FTCode = l_nFTCode;
							l_tagInfoFeedMCXSEDEBTCntrlBCastReqMsg.MCXSEDEBTProfileReq[l_nRecCount].UniqueInstrumentIdentifier = l_nUniqueInstrumentIdentifier;

							
							l_tagInfoFeedMCXSEDEBTProfileReqObj.FTCode = l_nFTCode;
							l_tagInfoFeedMCXSEDEBTProfileReqObj.UniqueInstrumentIdentifier = l_nUniqueInstrumentIdentifier;
			

							l_objCntrlBCastArrayList.Add( l_tagInfoFeedMCXSEDEBTProfileReqObj );
							// The flag selects the fixed-instance add type when the queued request
							// is handed to ProcessMCXSEDEBTCntrlBCast.
							l_nUpdateSentFlag = TickerPlant_MCX_SE.CMCXSE_Constants.FIXED_INSTANCE_UPDATE_SENT;
							// Checked first so that each key is recorded only once in the
							// applied-keys table.
							if(!m_objHashAppliedBCastKeys.ContainsKey(l_strKey))
								m_objHashAppliedBCastKeys.Add(l_strKey,l_strKey);
						}
						else 
						{
 
							// Non-fixed instances are considered only when no fixed instance
							// remains, so at most one request is queued per key.
							l_objControlBCastDetail.GetNonFixedInstancesCount( ref l_nNonFixedInstanceCnt );
							if( l_nNonFixedInstanceCnt > 0 )
							{
								l_tagInfoFeedMCXSEDEBTProfileReq = new TickerPlant_MCX_SE.tagInfoFeedMCXSEDEBTProfileReq();
								l_strArrKeys = l_strKey.Split( '|' );

								l_nFTCode  = System.Convert.ToInt32( l_strArrKeys[2] );
								l_nUniqueInstrumentIdentifier = System.Convert.ToInt32( l_strArrKeys[3] );


								l_tagInfoFeedMCXSEDEBTCntrlBCastReqMsg.MCXSEDEBTProfileReq[l_nRecCount].FTCode = l_nFTCode;
								l_tagInfoFeedMCXSEDEBTCntrlBCastReqMsg.MCXSEDEBTProfileReq[l_nRecCount].UniqueInstrumentIdentifier = l_nUniqueInstrumentIdentifier;

								
								l_tagInfoFeedMCXSEDEBTProfileReq.FTCode = l_nFTCode;
								l_tagInfoFeedMCXSEDEBTProfileReq.UniqueInstrumentIdentifier = l_nUniqueInstrumentIdentifier;
				
								l_objCntrlBCastArrayList.Add( l_tagInfoFeedMCXSEDEBTProfileReq );
								l_nUpdateSentFlag = TickerPlant_MCX_SE.CMCXSE_Constants.NON_FIXED_INSTANCE_UPDATE_SENT;
								if(!m_objHashAppliedBCastKeys.ContainsKey(l_strKey))
								{
									m_objHashAppliedBCastKeys.Add(l_strKey,l_strKey);
								}
							}
						}
					}
				}

				// Shared step for every branch whose monitor call reported 1. It queues the delete
				// record and drops the cached data for the instrument.
				if( l_nAreAllKeysToBeDeleted == 1 )
				{
					// For instance, a key whose fields 2 and 3 are "1234" and "5678" yields FTCode
					// 1234 and identifier 5678.
					l_nFTCode	= System.Convert.ToInt32( l_strArrKeys[2] );
					l_nUniqueInstrumentIdentifier = System.Convert.ToInt32( l_strArrKeys[3] );

					
					l_tagInfoFeedMCXSEDEBTCntrlBCastReqMsg.MCXSEDEBTProfileReq[l_nRecCount].FTCode = l_nFTCode;
					l_tagInfoFeedMCXSEDEBTCntrlBCastReqMsg.MCXSEDEBTProfileReq[l_nRecCount].UniqueInstrumentIdentifier = l_nUniqueInstrumentIdentifier;
					
					// The local data stores are cleared as soon as the record is queued, even if
					// the batch is later not sent because the connection is closed.
					int touchlineDelete = m_objMCXSEDataInfo.DeleteMCXSEDEBTTouchlineInfo( l_nFTCode, l_nUniqueInstrumentIdentifier );
					int additionalInfoDelete = m_objMCXSEDataInfo.DeleteMCXSEDEBTAdditionalInfo( l_nFTCode, l_nUniqueInstrumentIdentifier );
					
					l_nRecCount++;	
					m_nBCastSentItems++;
				}
				
				// Flushes when the batch reaches NO_OF_RECORDS_IN_ONE_SHOT records or the last key
				// has been handled, so a partial final batch is still sent.
				l_nIndex++;
                if ( ( l_nRecCount >= TickerPlant_Common.CBroadCastDataSendingConstants.NO_OF_RECORDS_IN_ONE_SHOT ) || ( l_nIndex >= f_objMCXSEDEBTArrayList.Count ) )
                {
					// A flush with no queued records sends nothing but still resets the batch.
					if( l_nRecCount > 0 )
					{
						l_tagInfoFeedMCXSEDEBTCntrlBCastReqMsg.NoOfRecords  = l_nRecCount;
						// The wire length drops the unused part of the record array. For instance,
						// a struct with 20 bytes of fixed fields and room for 50 records of 8
						// bytes is 420 bytes; with 3 records filled, the length is 420 - 400 + 24
						// = 44.
						l_tagInfoFeedMCXSEDEBTCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf( typeof( TickerPlant_MCX_SE.tagInfoFeedMCXSEDEBTCntrlBCastReqMsg ) )	- 
																								 TickerPlant_MCX_SE.CMCXSE_Constants.PROFILE_REQUEST_BUFFER_SIZE * Marshal.SizeOf( typeof( TickerPlant_MCX_SE.tagInfoFeedMCXSEDEBTProfileReq ) )	+
																								 l_tagInfoFeedMCXSEDEBTCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf( typeof( TickerPlant_MCX_SE.tagInfoFeedMCXSEDEBTProfileReq ) ) ;


						// The byte buffer is sized to the trimmed length, so only the filled
						// records are sent.
						l_byarrMsgToBeSent = new byte[l_tagInfoFeedMCXSEDEBTCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
						if( -1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg( l_tagInfoFeedMCXSEDEBTCntrlBCastReqMsg, ref l_byarrMsgToBeSent ) )
						{
							CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEEQDelBCastRequest()", "ConvertHostMsgToNetworkMsg() Failed.", ErrorLog.ERROR_TO_BE_LOGGED );
							return -1;
						}
					
						l_nSessionID = CCommCliInterfaceConstants.SESSION_ID_CREATION;
						// Sends only when the connection status is 1. With a closed connection the
						// batch is dropped without an error and processing continues.
						if(	( 1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() ) &&
							( -1 == SendMessageToCommCliInterface( l_nSessionID, l_byarrMsgToBeSent, l_byarrMsgToBeSent.Length ) ) )
						{	
							CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEEQDelBCastRequest()", "SendMessageToCommCliInterface() Failed.", ErrorLog.ERROR_TO_BE_LOGGED );
							return -1;
						}
					}
				
                    // Resetting to 0 makes the next item rebuild the header and the record array.
                    l_nRecCount = 0;
                }

				// Pauses only when more items remain across the whole broadcast run and at least
				// one batch's worth has been sent since the last pause. For instance, with 100
				// total, 40 processed and 50 sent, it sleeps and then counts again from 0.
				if( ( m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems ) && ( m_nBCastSentItems >= TickerPlant_Common.CBroadCastDataSendingConstants.NO_OF_RECORDS_IN_ONE_SHOT ) )
				{
					Thread.Sleep( TickerPlant_Common.CBroadCastDataSendingConstants.NO_OF_MILIISECONDS_TO_WAIT );		//sleep is in milliseconds
					m_nBCastSentItems = 0;
				}

				// Re-adds the remaining profile for the key queued in this iteration, then clears
				// the list so it is not sent again.
				if(l_objCntrlBCastArrayList.Count>0)
				{
					int				l_nOldFixedInstanceCount = 0;
					int				l_nOldNonFixedInstanceCount = 0;
					if(l_nUpdateSentFlag	==TickerPlant_MCX_SE.CMCXSE_Constants.FIXED_INSTANCE_UPDATE_SENT)
					{
						// Saves the key's instance counts before the add call, because that call
						// may change them.
						m_objControlBCastMonitor.GetInstanceCount(l_strKey,ref l_nOldFixedInstanceCount,ref l_nOldNonFixedInstanceCount);
						ProcessMCXSEDEBTCntrlBCast(l_objCntrlBCastArrayList,TickerPlant_MCX_SE.CMCXSE_ControlBroadcastTypes.TERMINAL_BCAST_FIXED_INSTANCE_ADD);
						l_objCntrlBCastArrayList.Clear();
						// Only the fixed path lowers the market-watch counter here, offsetting the
						// raise the add path makes for a new fixed key.
						m_nBCastSentForMarketWatch--;
						// Passes the counts saved before the add back to the monitor for this key.
						m_objControlBCastMonitor.UpdateInstanceCount(l_strKey,l_nOldFixedInstanceCount,l_nOldNonFixedInstanceCount);
					}
					else if(l_nUpdateSentFlag	==TickerPlant_MCX_SE.CMCXSE_Constants.NON_FIXED_INSTANCE_UPDATE_SENT)
					{
						m_objControlBCastMonitor.GetInstanceCount(l_strKey,ref l_nOldFixedInstanceCount,ref l_nOldNonFixedInstanceCount);
						ProcessMCXSEDEBTCntrlBCast(l_objCntrlBCastArrayList,TickerPlant_MCX_SE.CMCXSE_ControlBroadcastTypes.TERMINAL_BCAST_NONFIXED_INSTANCE_ADD);
						l_objCntrlBCastArrayList.Clear();
						m_objControlBCastMonitor.UpdateInstanceCount(l_strKey,l_nOldFixedInstanceCount,l_nOldNonFixedInstanceCount);
					}	
				}
			}
			return 0;
		}









        /// <summary>
        /// Sends NSE equity profile-add requests for a list of tagInfoFeedNSEEQProfileReq items;
        /// any other item type makes the cast throw. Returns 0 when both the touchline and the
        /// profile privileges are missing. Returns -1 when key creation, CheckAndAddScripInstances,
        /// the conversion or the send fails. For the provider-key type it may first call
        /// ProcessNSEEQDelBCastRequest for the same key.
        /// </summary>
        private short ProcessNSEEQCntrlBCast( ArrayList f_objNSEEQTouchlineProfileData, short f_nControlBCastType )
        {
            // Either privilege alone is enough to continue.
            if( ( 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed( TickerPlant_NSE.CNSEConstants.SEGMENT_ID_NSECM,
                                                                    CExchAndSegConstants.SEGMENT_FUNCTION_ID_TOUCHLINE ) ) &&
                ( 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed( TickerPlant_NSE.CNSEConstants.SEGMENT_ID_NSECM,
                                                                    CExchAndSegConstants.SEGMENT_FUNCTION_ID_PROFILE   ) ) )
            {
                return 0;
            }

			int											l_nCount=0;
			int 										l_nRecCount=0;
			int											l_nTotalRecordsCount;
			TickerPlant_NSE.tagInfoFeedNSEEQCntrlBCastReqMsg		l_tagInfoFeedNSEEQCntrlBCastReqMsg;
			TickerPlant_NSE.tagInfoFeedNSEEQProfileReq  			l_tagInfoFeedNSEEQProfileReq;
			byte[]										l_byarrMsgToBeSent;
			int 										l_nSessionID;
			string										l_strKey;
			short										l_nAreAllKeysToBeDeleted = 0;
			CControlBCastDetail							l_objControlBCastDetail;
			int											l_nFixedInstancesCount;

            // Items are counted up front because the flush condition compares the running count
            // with this total.
            l_nTotalRecordsCount = f_objNSEEQTouchlineProfileData.Count;
            l_tagInfoFeedNSEEQCntrlBCastReqMsg	= new TickerPlant_NSE.tagInfoFeedNSEEQCntrlBCastReqMsg();

            foreach( object l_objResponse in f_objNSEEQTouchlineProfileData )
            {
				m_nBCastProcessedItems++;
				// Each item already carries FTCode, Series and MarketType, and these are copied
				// into the outgoing slot below.
				l_tagInfoFeedNSEEQProfileReq = (TickerPlant_NSE.tagInfoFeedNSEEQProfileReq) l_objResponse;
				if( l_nRecCount == 0 )
				{
					l_tagInfoFeedNSEEQCntrlBCastReqMsg.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();
					l_tagInfoFeedNSEEQCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = TickerPlant_Common.CInstrumentTypeConstants.INSTRUMENT_ID_NSE_EQ;
					l_tagInfoFeedNSEEQCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = TickerPlant_NSE.CNSEConstants.SEGMENT_ID_NSECM;

					// The fixed add-profile type requests the maximum profile; every other type
					// requests the broadcast profile.
					if( f_nControlBCastType == TickerPlant_NSE.CNSEControlBroadcastTypes.TERMINAL_BCAST_FIXED_INSTANCE_ADD_PROFILE ) 
						l_tagInfoFeedNSEEQCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (short) TickerPlant_NSE.CNSEControlBroadcastMsgCodes.MSG_CODE_FEED_NSEEQ_MAX_PROFILE_REQUEST;	
					else
						l_tagInfoFeedNSEEQCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (short) TickerPlant_NSE.CNSEControlBroadcastMsgCodes.MSG_CODE_FEED_NSEEQ_BROADCAST_PROFILE_REQUEST; 	

					l_tagInfoFeedNSEEQCntrlBCastReqMsg.NSEEQProfileReq	= new TickerPlant_NSE.tagInfoFeedNSEEQProfileReq[TickerPlant_NSE.CNSEConstants.PROFILE_REQUEST_BUFFER_SIZE];
				}
				l_strKey = "";
				// The key is built from segment, instrument type, FTCode, series and market type. This same key is
				// used by the delete path, which splits it on '|'.
				if( -1 == TickerPlant_NSE.CNSEEQTouchlineDetail.CreateKey( TickerPlant_NSE.CNSEConstants.SEGMENT_ID_NSECM, TickerPlant_Common.CInstrumentTypeConstants.INSTRUMENT_ID_NSE_EQ,l_tagInfoFeedNSEEQProfileReq.FTCode, l_tagInfoFeedNSEEQProfileReq.Series, l_tagInfoFeedNSEEQProfileReq.MarketType,ref l_strKey ) )
				{
					CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQCntrlBCast()", "CNSEEQTouchlineDetail.CreateKey() Failed.", ErrorLog.ERROR_TO_BE_LOGGED );
					return -1;
				}

				if( ( f_nControlBCastType == TickerPlant_NSE.CNSEControlBroadcastTypes.TERMINAL_BCAST_FIXED_INSTANCE_ADD_PROFILE ) 
					|| ( f_nControlBCastType == CControlBCastConstants.BCAST_TYPE_FIXED_INSTANCE_WITH_PROVIDER_KEY ) )
				{
					// A fixed key the monitor has not yet seen raises the market-watch counter;
					// the delete path lowers it again for the last fixed instance.
					if( 0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast( l_strKey.Trim() ) ) 	
						m_nBCastSentForMarketWatch++;
				}
		
                // Set to 1 when the key already has market-depth instances, and then no profile
                // record is added for this item.
                int l_nIsCheckNeeded = 0;

				// Provider-key adds may first cancel the key's current subscription so that it can
				// be replaced.
				if( f_nControlBCastType == CControlBCastConstants.BCAST_TYPE_FIXED_INSTANCE_WITH_PROVIDER_KEY ) 
				{
					if( m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(l_strKey.Trim()) )
					{
						l_objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[l_strKey];
						l_nFixedInstancesCount	= 0;

						// l_nFixedInstancesCount is reused: it first holds the market-depth count,
						// then the fixed count, then the non-fixed count.
						l_objControlBCastDetail.GetMarketDepthInstancesCount( ref l_nFixedInstancesCount );
						// Only a key with no market-depth instances gets the delete-then-add
						// treatment.
						if( l_nFixedInstancesCount == 0 )
						{
							if(!m_objHashAppliedBCastKeys.ContainsKey(l_strKey))
								m_objHashAppliedBCastKeys.Add(l_strKey,l_strKey);
				
							
							if( null != l_objControlBCastDetail )
							{
								l_objControlBCastDetail.GetFixedInstancesCount(ref l_nFixedInstancesCount);
								if( l_nFixedInstancesCount > 0 )
								{
									ArrayList l_objArrayList = new ArrayList();
									l_objArrayList.Add(l_strKey);
									
									// With m_bIsMDAddSent true, ProcessNSEEQDelBCastRequest builds
									// and sends the delete directly, without monitor calls. Its
									// re-add list then stays empty, so it does not call back into
									// this method.
									m_objControlBCastMonitor.m_bIsMDAddSent = true;
									ProcessNSEEQDelBCastRequest(l_objArrayList,CNSEControlBroadcastTypes.TERMINAL_BCAST_FIXED_INSTANCE_ADD_PROFILE);
									// When the key had a single fixed instance, the counter is
									// raised again, offsetting the decrement
									// ProcessNSEEQDelBCastRequest makes when
									// IsLastInstancesForFixedBCast reports the last instance.
									if(l_nFixedInstancesCount == 1)
										m_nBCastSentForMarketWatch++;
									m_objControlBCastMonitor.m_bIsMDAddSent = false;
								}
								else
								{
									// Falls back to non-fixed instances only when no fixed
									// instance is counted.
									l_objControlBCastDetail.GetNonFixedInstancesCount(ref l_nFixedInstancesCount);
									if( l_nFixedInstancesCount > 0 )
									{
										ArrayList l_objArrayList = new ArrayList();
										l_objArrayList.Add(l_strKey);
									
										m_objControlBCastMonitor.m_bIsMDAddSent = true;
										ProcessNSEEQDelBCastRequest(l_objArrayList,CNSEControlBroadcastTypes.TERMINAL_BCAST_NONFIXED_INSTANCE_ADD);
										m_objControlBCastMonitor.m_bIsMDAddSent = false;
									}
								}
							}
						}
					}
					// The provider-key instance is registered whether or not the key was already
					// tracked.
					if( -1 == m_objControlBCastMonitor.CheckAndAddScripInstances( l_strKey.Trim(), f_nControlBCastType,(short) CConstants.REQ_TYPE_ADD, ref l_nAreAllKeysToBeDeleted ) )
					{
						CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSECntrlBCast()", "CheckAndAddScripInstances() Failed.", ErrorLog.ERROR_TO_BE_LOGGED );
						return -1;
					}
				}
			
                // Plain fixed and non-fixed add types register the instance and then check for
                // market depth.
                if( ( f_nControlBCastType == TickerPlant_NSE.CNSEControlBroadcastTypes.TERMINAL_BCAST_FIXED_INSTANCE_ADD_PROFILE ) ||
					 ( f_nControlBCastType == TickerPlant_NSE.CNSEControlBroadcastTypes.TERMINAL_BCAST_NONFIXED_INSTANCE_ADD ) )
                {
                   if( -1 == m_objControlBCastMonitor.CheckAndAddScripInstances( l_strKey.Trim(), f_nControlBCastType,(short) CConstants.REQ_TYPE_ADD, ref l_nAreAllKeysToBeDeleted ) )
					{
						CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSECntrlBCast()", "CheckAndAddScripInstances() Failed.", ErrorLog.ERROR_TO_BE_LOGGED );
						return -1;
					}
					
					// The market-depth count is read after the add, so it includes whatever
					// CheckAndAddScripInstances recorded.
					if( m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey( l_strKey.Trim() ) )
					{
						CControlBCastDetail l_objControlBCastDetailObj = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[l_strKey.Trim()];
						int l_nMarketDepthInstanceCount = 0;
						l_objControlBCastDetailObj.GetMarketDepthInstancesCount( ref l_nMarketDepthInstanceCount );

						if( l_nMarketDepthInstanceCount > 0 )
						{
							l_nIsCheckNeeded = 1;
						}
					}
				}

				// Items skipped for market depth do not advance l_nRecCount, so they leave no gap
				// in the record array.
				if( l_nIsCheckNeeded == 0 )
				{
					// The whole source Series is block-copied, so a source longer than
					// NSE_EQ_MARKET_TYPE_SERIES_LENGTH makes Buffer.BlockCopy throw; a shorter one
					// leaves trailing zero bytes.
					l_tagInfoFeedNSEEQCntrlBCastReqMsg.NSEEQProfileReq[l_nRecCount].Series = new byte[ TickerPlant_NSE.CNSEConstants.NSE_EQ_MARKET_TYPE_SERIES_LENGTH ];
					l_tagInfoFeedNSEEQCntrlBCastReqMsg.NSEEQProfileReq[l_nRecCount].FTCode = l_tagInfoFeedNSEEQProfileReq.FTCode;
					l_tagInfoFeedNSEEQCntrlBCastReqMsg.NSEEQProfileReq[l_nRecCount].MarketType = l_tagInfoFeedNSEEQProfileReq.MarketType;

					Buffer.BlockCopy( l_tagInfoFeedNSEEQProfileReq.Series, 0, l_tagInfoFeedNSEEQCntrlBCastReqMsg.NSEEQProfileReq[l_nRecCount].Series, 0, l_tagInfoFeedNSEEQProfileReq.Series.Length   );
					l_nRecCount++;
					m_nBCastSentItems++;
				}

				l_nCount++;
                // This method flushes at PROFILE_REQUEST_BUFFER_SIZE records, while the delete
                // methods flush at NO_OF_RECORDS_IN_ONE_SHOT.
                if ( ( l_nRecCount >= TickerPlant_NSE.CNSEConstants.PROFILE_REQUEST_BUFFER_SIZE ) || ( l_nCount >= l_nTotalRecordsCount ) )
                {
					if( l_nRecCount > 0 )
					{
						l_tagInfoFeedNSEEQCntrlBCastReqMsg.NoOfRecords = l_nRecCount;
						// Same trimming as in the delete methods: the full struct size, minus the
						// whole record array, plus the filled records.
						l_tagInfoFeedNSEEQCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength =	Marshal.SizeOf( typeof( TickerPlant_NSE.tagInfoFeedNSEEQCntrlBCastReqMsg ) )	- 
																							TickerPlant_NSE.CNSEConstants.PROFILE_REQUEST_BUFFER_SIZE  * Marshal.SizeOf( typeof( TickerPlant_NSE.tagInfoFeedNSEEQProfileReq ) )	+ 
																							l_tagInfoFeedNSEEQCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf( typeof( TickerPlant_NSE.tagInfoFeedNSEEQProfileReq ) );

						l_byarrMsgToBeSent = new byte[l_tagInfoFeedNSEEQCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
						if( -1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg( l_tagInfoFeedNSEEQCntrlBCastReqMsg, ref l_byarrMsgToBeSent ) )
						{
							CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSECntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", ErrorLog.ERROR_TO_BE_LOGGED );
							return -1;
						}
				
						l_nSessionID = CCommCliInterfaceConstants.SESSION_ID_CREATION;
						// Here any non-zero connection status allows the send, while the delete
						// methods require exactly 1.
						if(	( 0 != m_objCommCliInterfaceInfo.GetConnectionOpenStatus() ) &&
							( -1 == SendMessageToCommCliInterface( l_nSessionID, l_byarrMsgToBeSent, l_byarrMsgToBeSent.Length ) ) )
						{	
							CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSECntrlBCast()", "SendMessageToCommCliInterface() Failed.", ErrorLog.ERROR_TO_BE_LOGGED );
							return -1;
						}
					}
				
                    // Resetting to 0 makes the next item start a new header and record array.
                    l_nRecCount = 0;
                }
				// The same throttle as the delete paths, using the shared counters, so nested
				// calls also add to the same counts.
				if( ( m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems ) && ( m_nBCastSentItems >= TickerPlant_Common.CBroadCastDataSendingConstants.NO_OF_RECORDS_IN_ONE_SHOT ) )
				{
					Thread.Sleep( TickerPlant_Common.CBroadCastDataSendingConstants.NO_OF_MILIISECONDS_TO_WAIT );		//sleep is in milliseconds
					m_nBCastSentItems = 0;
				}
			}
            return 0;
        }
			

        /// <summary>
        /// Sends NSE equity delete-profile requests for '|'-separated keys in the format CreateKey
        /// produces, with FTCode in field 2 and series in field 3. Market type is always sent as
        /// 'N'. Returns -1 for a null list or when a monitor call, the conversion or the send
        /// fails, and 0 otherwise, including when both privileges are missing.
        /// </summary>
        private short ProcessNSEEQDelBCastRequest( ArrayList f_objNSEEQArrayList, short f_nControlBCastType )
        {
            string[]									l_strArrKeys;
			// Holds at most one re-add request, filled and drained in the same iteration and
			// passed to ProcessNSEEQCntrlBCast.
			ArrayList				l_objCntrlBCastArrayList=new ArrayList();
			short										l_nUpdateSentFlag=0;
			
            if( null == f_objNSEEQArrayList )
            {
                CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQDelBCastRequest()", "ArrayList Evaluation Failed.", ErrorLog.ERROR_TO_BE_LOGGED );
                return -1;
            }

            // As in the add path, either the touchline or the profile privilege is enough to
            // proceed.
            if( ( 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed( TickerPlant_NSE.CNSEConstants.SEGMENT_ID_NSECM,
                                                                    CExchAndSegConstants.SEGMENT_FUNCTION_ID_TOUCHLINE ) ) &&
                ( 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed( TickerPlant_NSE.CNSEConstants.SEGMENT_ID_NSECM,
                                                                    CExchAndSegConstants.SEGMENT_FUNCTION_ID_PROFILE   ) ) )
            {
                return 0;
            }

			int											l_nCount=0;
			int											l_nIndex=0;
			int 										l_nRecCount=0;
			int											l_nTotalRecordsCount;
			TickerPlant_NSE.tagInfoFeedNSEEQCntrlBCastReqMsg		l_tagInfoFeedNSEEQCntrlBCastReqMsg;
			TickerPlant_NSE.tagInfoFeedNSEEQProfileReq  			l_tagInfoFeedNSEEQProfileReqObj;
			int 										l_nFTCode;
			byte										l_byMarketType;
			byte[]										l_byarrMsgToBeSent;
			int 										l_nSessionID;
            string										l_strKey;
			short										l_nAreAllKeysToBeDeleted;

			CControlBCastDetail							l_objControlBCastDetail;
			int											l_nFixedInstanceCnt;
			int											l_nNonFixedInstanceCnt = 0;
			// Fixed before the loop; the flush check compares l_nIndex with it.
			l_nTotalRecordsCount = f_objNSEEQArrayList.Count;
			l_tagInfoFeedNSEEQCntrlBCastReqMsg = new TickerPlant_NSE.tagInfoFeedNSEEQCntrlBCastReqMsg();

			for( l_nCount=0; l_nCount < l_nTotalRecordsCount; l_nCount++ )
			{
				// l_nIndex advances with l_nCount, so both refer to the current key.
				l_strKey = f_objNSEEQArrayList[l_nIndex].ToString();
				l_strArrKeys = f_objNSEEQArrayList[l_nIndex].ToString().Split('|');
				m_nBCastProcessedItems++;
			
				if( l_nRecCount == 0 )
				{
					l_tagInfoFeedNSEEQCntrlBCastReqMsg.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();
					l_tagInfoFeedNSEEQCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = TickerPlant_Common.CInstrumentTypeConstants.INSTRUMENT_ID_NSE_EQ;
					l_tagInfoFeedNSEEQCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = TickerPlant_NSE.CNSEConstants.SEGMENT_ID_NSECM;

					// The provider-key type and the other types use two different delete message
					// codes.
					if( f_nControlBCastType == CControlBCastConstants.BCAST_TYPE_FIXED_INSTANCE_WITH_PROVIDER_KEY ) 
						l_tagInfoFeedNSEEQCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (short) TickerPlant_NSE.CNSEControlBroadcastMsgCodes.MSG_CODE_FEED_NSEEQ_BROADCAST_DELETE_PROFILE_REQUEST;	
					else
						l_tagInfoFeedNSEEQCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (short) TickerPlant_NSE.CNSEControlBroadcastMsgCodes.MSG_CODE_FEED_NSEEQ_BROADCAST_PROFILE_REQUEST_DELETE;

					l_tagInfoFeedNSEEQCntrlBCastReqMsg.NSEEQProfileReq	= new TickerPlant_NSE.tagInfoFeedNSEEQProfileReq[TickerPlant_NSE.CNSEConstants.PROFILE_REQUEST_BUFFER_SIZE];
				}
			
				if( ( f_nControlBCastType == TickerPlant_NSE.CNSEControlBroadcastTypes.TERMINAL_BCAST_FIXED_INSTANCE_ADD_PROFILE ) || ( f_nControlBCastType == CControlBCastConstants.BCAST_TYPE_FIXED_INSTANCE_WITH_PROVIDER_KEY ) )
				{
					// Logs the key at level 10 and lowers the market-watch counter when the last
					// fixed instance is being removed.
					if( 1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast( l_strKey) ) 
					{
						TickerPlant_Common.CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP, l_strKey, " l_strArrKeys Failed.", 10 );
						m_nBCastSentForMarketWatch--;
					}
				}

				// Reset for each key, because only the monitor calls set it, and the shared block
				// below depends on it.
				l_nAreAllKeysToBeDeleted = 0;
				if( ( f_nControlBCastType == TickerPlant_NSE.CNSEControlBroadcastTypes.TERMINAL_BCAST_FIXED_INSTANCE_ADD_PROFILE ) || ( f_nControlBCastType == TickerPlant_NSE.CNSEControlBroadcastTypes.TERMINAL_BCAST_NONFIXED_INSTANCE_ADD ) )
				{
					// When set by ProcessNSEEQCntrlBCast, this path skips the monitor and builds
					// the delete at once.
					if(!m_objControlBCastMonitor.m_bIsMDAddSent)
					{
						if( -1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances( l_strKey, f_nControlBCastType, ref l_nAreAllKeysToBeDeleted ) )
						{
							CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQDelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", ErrorLog.ERROR_TO_BE_LOGGED );
							return -1;
						}
					}
					else
					{
						// Convert.ToByte('N') yields the ASCII code of 'N', so the market type in
						// every record is 'N' regardless of the key.
						l_nFTCode = System.Convert.ToInt32( l_strArrKeys[2] );
						l_byMarketType  = System.Convert.ToByte( 'N' );
						
						// The series is taken as ASCII bytes of field 3, but only its first 2
						// bytes go into the slot; a series shorter than 2 characters makes
						// Buffer.BlockCopy throw.
						byte[] l_byarrSeriesCode = new byte[3];
						l_byarrSeriesCode = Encoding.ASCII.GetBytes(l_strArrKeys[3]);
					
						l_tagInfoFeedNSEEQCntrlBCastReqMsg.NSEEQProfileReq[l_nRecCount].Series = new byte[ TickerPlant_NSE.CNSEConstants.NSE_EQ_MARKET_TYPE_SERIES_LENGTH ];
						l_tagInfoFeedNSEEQCntrlBCastReqMsg.NSEEQProfileReq[l_nRecCount].FTCode = l_nFTCode;
						l_tagInfoFeedNSEEQCntrlBCastReqMsg.NSEEQProfileReq[l_nRecCount].MarketType = l_byMarketType;
						Buffer.BlockCopy( l_byarrSeriesCode, 0, l_tagInfoFeedNSEEQCntrlBCastReqMsg.NSEEQProfileReq[l_nRecCount].Series, 0, 2   );

						int l_nDeletedRecords = -1;
						// The full ASCII series is passed when dropping the cached touchline
						// entry, not the 2-byte copy.
						l_nDeletedRecords = m_objNSEDataInfo.DeleteNSEEQTouchlineInfo( l_nFTCode, l_byarrSeriesCode, l_byMarketType );
						l_nRecCount++;		
						m_nBCastSentItems++;
					}
				}
				else if( ( f_nControlBCastType == CControlBCastConstants.BCAST_TYPE_FIXED_INSTANCE_WITH_PROVIDER_KEY ) && ( m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey( l_strKey ) ) )
				{
					// Provider-key deletes apply only to keys the monitor already tracks; the
					// counts read next reflect this call.
					if( -1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances( l_strKey, f_nControlBCastType, ref l_nAreAllKeysToBeDeleted ) )
					{
						CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQDelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", ErrorLog.ERROR_TO_BE_LOGGED );
						return -1;
					}

					l_objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[l_strKey];
					l_nFixedInstanceCnt		= 0;
					if( ( l_nAreAllKeysToBeDeleted == 1 ) && ( null != l_objControlBCastDetail ) )
					{
						l_objControlBCastDetail.GetFixedInstancesCount( ref l_nFixedInstanceCnt );
						if( l_nFixedInstanceCnt > 0 )
						{
							// The re-add request gets the full ASCII series bytes, not a 2-byte
							// copy.
							l_tagInfoFeedNSEEQProfileReqObj = new TickerPlant_NSE.tagInfoFeedNSEEQProfileReq();
							l_strArrKeys = l_strKey.Split( '|' );

							l_nFTCode  = System.Convert.ToInt32( l_strArrKeys[2] );
							l_byMarketType  = System.Convert.ToByte( 'N' );
						
							byte[] l_byarrSeriesCode = new byte[3];
							
							l_byarrSeriesCode = Encoding.ASCII.GetBytes(l_strArrKeys[3]);

							l_tagInfoFeedNSEEQProfileReqObj.Series = l_byarrSeriesCode;
							l_tagInfoFeedNSEEQProfileReqObj.FTCode = l_nFTCode;
							l_tagInfoFeedNSEEQProfileReqObj.MarketType = l_byMarketType;
							l_objCntrlBCastArrayList.Add( l_tagInfoFeedNSEEQProfileReqObj );
							// The flag selects the fixed-instance add type for the re-add below.
							l_nUpdateSentFlag = TickerPlant_NSE.CNSEConstants.FIXED_INSTANCE_UPDATE_SENT;
							if(!m_objHashAppliedBCastKeys.ContainsKey(l_strKey))
								m_objHashAppliedBCastKeys.Add(l_strKey,l_strKey);
						}
						else 
						{
							// Non-fixed instances are considered only when no fixed instance
							// remains.
							l_objControlBCastDetail.GetNonFixedInstancesCount( ref l_nNonFixedInstanceCnt );
							if( l_nNonFixedInstanceCnt > 0 )
							{
								l_tagInfoFeedNSEEQProfileReqObj = new TickerPlant_NSE.tagInfoFeedNSEEQProfileReq();
								l_strArrKeys = l_strKey.Split( '|' );

								l_nFTCode  = System.Convert.ToInt32( l_strArrKeys[2] );
			
								l_tagInfoFeedNSEEQProfileReqObj.FTCode = l_nFTCode;
								l_tagInfoFeedNSEEQProfileReqObj.Series = Encoding.ASCII.GetBytes( l_strArrKeys[3] );
								l_tagInfoFeedNSEEQProfileReqObj.MarketType = System.Convert.ToByte( 'N' );
								l_objCntrlBCastArrayList.Add( l_tagInfoFeedNSEEQProfileReqObj );
								l_nUpdateSentFlag = TickerPlant_NSE.CNSEConstants.NON_FIXED_INSTANCE_UPDATE_SENT;
								if(!m_objHashAppliedBCastKeys.ContainsKey(l_strKey))
								{
									m_objHashAppliedBCastKeys.Add(l_strKey,l_strKey);
								}
							}
						}
					}
				}

				// Shared step for both monitor branches: it queues the delete record and drops the
				// cached touchline entry.
				if( l_nAreAllKeysToBeDeleted == 1 )
				{
					l_nFTCode = System.Convert.ToInt32( l_strArrKeys[2] );
					l_byMarketType  = System.Convert.ToByte( 'N' );
					
					byte[] l_byarrSeriesCode = new byte[3];
					l_byarrSeriesCode = Encoding.ASCII.GetBytes(l_strArrKeys[3]);
					
					l_tagInfoFeedNSEEQCntrlBCastReqMsg.NSEEQProfileReq[l_nRecCount].Series = new byte[ TickerPlant_NSE.CNSEConstants.NSE_EQ_MARKET_TYPE_SERIES_LENGTH ];
					l_tagInfoFeedNSEEQCntrlBCastReqMsg.NSEEQProfileReq[l_nRecCount].FTCode = l_nFTCode;
					l_tagInfoFeedNSEEQCntrlBCastReqMsg.NSEEQProfileReq[l_nRecCount].MarketType = l_byMarketType;
					Buffer.BlockCopy( l_byarrSeriesCode, 0, l_tagInfoFeedNSEEQCntrlBCastReqMsg.NSEEQProfileReq[l_nRecCount].Series, 0, 2   );

					int l_nDeletedRecords = -1;
					l_nDeletedRecords = m_objNSEDataInfo.DeleteNSEEQTouchlineInfo( l_nFTCode, l_byarrSeriesCode, l_byMarketType );
					l_nRecCount++;		
					m_nBCastSentItems++;
				}
				
				l_nIndex++;
                // Flushes at NO_OF_RECORDS_IN_ONE_SHOT records or after the last key. This relies
                // on that constant not exceeding the array's PROFILE_REQUEST_BUFFER_SIZE slots.
                if ( ( l_nRecCount >= TickerPlant_Common.CBroadCastDataSendingConstants.NO_OF_RECORDS_IN_ONE_SHOT ) || ( l_nIndex >= l_nTotalRecordsCount ) )
                {
					if( l_nRecCount > 0 )
					{
						l_tagInfoFeedNSEEQCntrlBCastReqMsg.NoOfRecords  = l_nRecCount;
						// The array was allocated with PROFILE_REQUEST_BUFFER_SIZE slots, so its
						// Length gives the same trimmed size as the constant used in the other
						// methods.
						l_tagInfoFeedNSEEQCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf( typeof( TickerPlant_NSE.tagInfoFeedNSEEQCntrlBCastReqMsg ) )	- 
																						l_tagInfoFeedNSEEQCntrlBCastReqMsg.NSEEQProfileReq.Length * Marshal.SizeOf( typeof( TickerPlant_NSE.tagInfoFeedNSEEQProfileReq ) )	+
																						l_tagInfoFeedNSEEQCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf( typeof( TickerPlant_NSE.tagInfoFeedNSEEQProfileReq ) ) ;

						l_byarrMsgToBeSent = new byte[l_tagInfoFeedNSEEQCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
						if( -1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg( l_tagInfoFeedNSEEQCntrlBCastReqMsg, ref l_byarrMsgToBeSent ) )
						{
							CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQDelBCastRequest()", " ConvertHostMsgToNetworkMsg() Failed.", ErrorLog.ERROR_TO_BE_LOGGED );
							return -1;
						}
					
						l_nSessionID = CCommCliInterfaceConstants.SESSION_ID_CREATION;
						// Sends only when the status is exactly 1; otherwise the batch is dropped
						// and processing goes on.
						if(	( 1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() ) &&
							( -1 == SendMessageToCommCliInterface( l_nSessionID, l_byarrMsgToBeSent, l_byarrMsgToBeSent.Length ) ) )
						{	
							CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQDelBCastRequest()", "SendMessageToCommCliInterface() Failed.", ErrorLog.ERROR_TO_BE_LOGGED );
							return -1;
						}
					}
				
                    // Resetting to 0 makes the next key start a new header and record array.
                    l_nRecCount = 0;
                }

				// The same shared-counter throttle as in the other two methods.
				if( ( m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems ) && ( m_nBCastSentItems >= TickerPlant_Common.CBroadCastDataSendingConstants.NO_OF_RECORDS_IN_ONE_SHOT ) )
				{
					Thread.Sleep( TickerPlant_Common.CBroadCastDataSendingConstants.NO_OF_MILIISECONDS_TO_WAIT );		//sleep is in milliseconds
					m_nBCastSentItems = 0;
				}

				// Re-adds the remaining profile right after this key's delete has been queued,
				// then clears the list.
				if(l_objCntrlBCastArrayList.Count>0)
				{
					int				l_nOldFixedInstanceCount = 0;
					int				l_nOldNonFixedInstanceCount = 0;
					if(l_nUpdateSentFlag	==TickerPlant_NSE.CNSEConstants.FIXED_INSTANCE_UPDATE_SENT)
					{
						m_objControlBCastMonitor.GetInstanceCount(l_strKey,ref l_nOldFixedInstanceCount,ref l_nOldNonFixedInstanceCount);
						// ProcessNSEEQCntrlBCast rebuilds the key from FTCode, Series and
						// MarketType and registers it again. The counts saved just before are then
						// written back to the monitor.
						ProcessNSEEQCntrlBCast(l_objCntrlBCastArrayList,TickerPlant_NSE.CNSEControlBroadcastTypes.TERMINAL_BCAST_FIXED_INSTANCE_ADD_PROFILE);
						l_objCntrlBCastArrayList.Clear();
						// Only the fixed path lowers the market-watch counter, offsetting the
						// raise the add call makes for a key it does not yet see as fixed.
						m_nBCastSentForMarketWatch--;
						m_objControlBCastMonitor.UpdateInstanceCount(l_strKey,l_nOldFixedInstanceCount,l_nOldNonFixedInstanceCount);
					}
					else if(l_nUpdateSentFlag	==TickerPlant_NSE.CNSEConstants.NON_FIXED_INSTANCE_UPDATE_SENT)
					{
						m_objControlBCastMonitor.GetInstanceCount(l_strKey,ref l_nOldFixedInstanceCount,ref l_nOldNonFixedInstanceCount);
						ProcessNSEEQCntrlBCast(l_objCntrlBCastArrayList,TickerPlant_NSE.CNSEControlBroadcastTypes.TERMINAL_BCAST_NONFIXED_INSTANCE_ADD);
						l_objCntrlBCastArrayList.Clear();
						m_objControlBCastMonitor.UpdateInstanceCount(l_strKey,l_nOldFixedInstanceCount,l_nOldNonFixedInstanceCount);
					}	
				}
			}
			
			// Reached after every key has been handled; failures return earlier with -1, so keys
			// after a failure are not processed.
			return 0;

		}

    }
}
