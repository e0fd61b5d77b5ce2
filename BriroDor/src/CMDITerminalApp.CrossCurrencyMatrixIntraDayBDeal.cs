/*
 * Builds and sends control-broadcast add and delete requests for equity and FAO events, intraday
 * block deals, equity price analysis and the cross-currency forex matrix, as part of the
 * terminal's main form. Most event methods follow one path. First comes a privilege check that
 * quietly returns 0 when denied. Then m_objControlBCastMonitor checks and adds or deletes the
 * subscription and reports through a ref status whether a request record is needed. The
 * single-record request is trimmed to its used size, converted to network bytes by
 * m_objHostToNetworkConversion, and sent through SendMessageToCommCliInterface only while the comm
 * client connection is open. The cross-currency methods instead gather forex spot requests from
 * form keys into one batch for ProcessIntlFOREXSpotCntrlBCast, or pass delete keys straight to
 * ProcessIntlFOREXSpotDelBCastRequest.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Configuration.Install;
using System.Text;
using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_Global;
using VelviNor;
using TickerPlant_ICEX;
using TickerPlant_NSE;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_CCIL;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;

using TickerPlant_MutualFund;
using TickerPlant_MCX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_INTL_FOREX;

using TickerPlant_LME;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using Tickerplant_SpreadSymbol;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using NorviNor;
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
using TickerPlant_MCX_SE;
using TickerPlant_TPContributors;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using SelveLor;
using DalvaRix;

namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		#region ProcessEQAdvanceDeclinesDelCntrlBCast
		/// <summary>
		/// This function processes BSE/NSE AdvanceDecline Control broadcast delete request
		/// </summary>
		/// <param name="f_nSegmentId">Processing Segment Id</param>
		/// <param name="f_nInstrumentType">Processing Instrument Type</param>
		/// <param name="f_nVASMessageType">Processing VAS Message Type</param>
		/// <param name="f_nEventID">Processing Event Id</param>
		/// <returns>
		/// returns 0 on success, -1 on failure
		/// </returns>
		private int ProcessEQAdvanceDeclinesDelCntrlBCast(int f_nSegmentId, int f_nInstrumentType, int f_nVASMessageType, int f_nEventID)
		{
			// nVASMessageType and nMsgCode stay 0 unless the switch below recognises the incoming
			// type, so any other type still goes on to the monitor and builds a request whose
			// header MsgCode and record VAS type are both 0.
			int		nVASMessageType = 0, nMsgCode = 0;
			int		nRequestCount;	
			short	nStatus;
			tagInfoFeedEventCntrlBCastReqMsg objNetworkMsgDelReq;
			byte[]	arrSendMsg;

			// Only the advance/decline info broadcast is mapped here, to its control-broadcast VAS
			// type and to the equity event delete message code used in the header.
			switch(f_nVASMessageType)
			{
				case (int)eVASMessageType.MSG_VAS_ADVANCE_DECLINE_INFO_BCAST:
					nVASMessageType = (int)eVASCBMessageType.MSG_VAS_ADVANCE_DECLINE_INFO_CNTRL_BCAST;
					nMsgCode = (int)eMessageCode.MSG_INFOFEED_EQ_EVENT_CNTRL_BCAST_DEL_REQ;
					break;			
			}
			// A user without privilege for this segment and instrument type gets 0, not -1, so
			// callers see the request as done; the monitor is never consulted and nothing is sent.
			if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(f_nSegmentId,f_nInstrumentType)==0)
			{
				return 0;
			}
			nRequestCount = 0;
			nStatus = 0;
			objNetworkMsgDelReq = new tagInfoFeedEventCntrlBCastReqMsg();
			objNetworkMsgDelReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
			objNetworkMsgDelReq.InfoFeedMsgHeader.InstrumentType = f_nInstrumentType;
			objNetworkMsgDelReq.InfoFeedMsgHeader.SegmentId	= f_nSegmentId;
			objNetworkMsgDelReq.InfoFeedMsgHeader.MsgCode = nMsgCode;
			// The record array is allocated at its full capacity of MAX_BSE_EQUITY_EVENT_RECORDS
			// entries although at most one entry is filled; the MsgLength step below leaves the
			// unused tail out of the bytes sent.
			objNetworkMsgDelReq.EventProfileReq = new tagInfoFeedEventProfileReq[tagInfoFeedEventCntrlBCastReqMsg.MAX_BSE_EQUITY_EVENT_RECORDS];

			nStatus = 0;
			// The monitor is asked before anything is built, because its ref status decides
			// whether a delete record exists at all; a -1 from it is logged and returned at once.
			if(-1 == m_objControlBCastMonitor.CheckAndDeleteEventBcastScrip(f_nSegmentId,f_nInstrumentType,nVASMessageType, f_nEventID,ref nStatus))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessEQAdvanceDeclinesDelCntrlBCast()", "CheckAndDeleteEventBcastScrip() Failed.", (short)eErrorLogType.WARNING_LOG);
				return -1;
			}
			// Status 1 is the only value that produces a delete record; any other status leaves
			// nRequestCount at 0 and the method ends with 0 without sending.
			if(nStatus == 1)
			{
				objNetworkMsgDelReq.EventProfileReq[nRequestCount].RequestedSegmentId = f_nSegmentId;
				objNetworkMsgDelReq.EventProfileReq[nRequestCount].RequestedInstrumentType = f_nInstrumentType;
				objNetworkMsgDelReq.EventProfileReq[nRequestCount].VASMessageType = nVASMessageType;
				objNetworkMsgDelReq.EventProfileReq[nRequestCount].EventId = f_nEventID;
				nRequestCount++;
			}
			// With no record in the request, nothing is converted or sent and the method still
			// reports success.
			if(nRequestCount > 0)
			{
				objNetworkMsgDelReq.NoOfRecords = nRequestCount;
				// MsgLength is the marshalled size of the whole request minus the full record
				// array plus only the used records. For example, if the struct marshals to 1000
				// bytes with room for 50 records of 16 bytes, one used record gives 1000 - 800 +
				// 16 = 216 bytes, and arrSendMsg is allocated at exactly that length.
				objNetworkMsgDelReq.InfoFeedMsgHeader.MsgLength = 	Marshal.SizeOf(typeof(tagInfoFeedEventCntrlBCastReqMsg)) - tagInfoFeedEventCntrlBCastReqMsg.MAX_BSE_EQUITY_EVENT_RECORDS * Marshal.SizeOf(typeof(tagInfoFeedEventProfileReq)) +
					objNetworkMsgDelReq.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedEventProfileReq));

				arrSendMsg = new byte[objNetworkMsgDelReq.InfoFeedMsgHeader.MsgLength];
				// ConvertHostMsgToNetworkMsg writes the converted message into the buffer passed
				// by ref; a -1 from it ends the method before any send.
				nStatus = m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objNetworkMsgDelReq,ref arrSendMsg);
				if(-1 == nStatus)
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessEventTrackerDelCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", (short)eErrorLogType.WARNING_LOG);
					return -1;
				}

				// nStatus is reused to carry the info-feed message type into the send call, and
				// then holds the send result.
				nStatus = (int)eInfoFeedMsgType.MSG_INFOFEED_EQ_EVENT_CNTRL_BCAST_REQ;
				// The && short-circuits: when the connection status is not 1,
				// SendMessageToCommCliInterface is not called, nothing goes out and the method
				// falls through to return 0. Only a send that returns -1 on an open connection
				// makes this method return -1.
				if((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) 
					&& (nStatus = SendMessageToCommCliInterface(nStatus,arrSendMsg,arrSendMsg.Length)) == -1)
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessEQAdvanceDeclinesDelCntrlBCast()", "SendMessageToCommCliInterface() Failed.", (short)eErrorLogType.WARNING_LOG);
					return -1;
				}
			}
			else
			{
				nRequestCount = 0;
			}
			return 0;
		}//ProcessEQAdvanceDeclinesDelCntrlBCast
		#endregion

		#region ProcessCrossCurrencyMatrixInfo
		/// <summary>
		/// This function is for getting Intl. Forex data snapshot arguments passed to it.
		/// </summary>
		/// <param>The Input is Control Arraylist that holds Intl. Forex keys with ScripCode and caption</param>
		/// <returns>-1 In case of failure and 0 being Success</returns>
		public short ProcessCrossCurrencyMatrixInfo(CFrmCrossCurrencyMatrix f_objFrmCrossCurrencyMatrix, ArrayList f_arrKeys)
		{
			// arrTemp collects one spot profile request per key that the form still holds, so that
			// all of them reach the server in a single add request after the loop.
			ArrayList arrTemp = new ArrayList();

			// Each key is a '|'-separated string: fields 0 and 1 are parsed as integers, field 2
			// is the FTCode and field 3 the exchange symbol. Convert.ToInt32 throws on a
			// non-numeric field and indexing throws on a key with fewer than four fields. An empty
			// list skips the loop and returns 0 with no privilege check and no send.
			for(int nLoop=0;nLoop<f_arrKeys.Count;nLoop++)
			{
				string	strKey = f_arrKeys[nLoop].ToString();
				string[] arrField = strKey.Split('|');
				int ProductType = Convert.ToInt32(arrField[0]);
				int SegmentId = Convert.ToInt32(arrField[1]);

				//Check Privileges
				if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)eUserPrivileges.USER_PRIV_INTL_FOREX,(int)eUserPrivileges.INTERNATIONAL_FOREX) == 0)		
				{
					// The privilege check uses fixed international forex arguments, so it gives
					// the same answer for every key; a denied user fails on the first key with -1,
					// before any lookup or touchline processing and without a log entry.
					return -1;												//user not allowed to refresh snapshot info
				}

				
				int nFTCode;
				byte[]	arrExchangeSymbol = new byte[tagInfoFeedIntlFOREXSpotProfileReq.MAX_INFOFEED_INTL_FOREX_EXCHANGE_SYMBOL];
				nFTCode = Convert.ToInt32(arrField[2]);
				// The symbol bytes come straight from ASCII encoding of field 3, so their length
				// is the symbol's character count rather than the fixed protocol field size.
				arrExchangeSymbol = System.Text.Encoding.ASCII.GetBytes(arrField[3]);
				CTickerPlantIntlFOREXScripInfo		objTickerPlantIntlFOREXScripInfo;
				objTickerPlantIntlFOREXScripInfo  = new CTickerPlantIntlFOREXScripInfo();
				// The lookup fills objTickerPlantIntlFOREXScripInfo for this FTCode and symbol; a
				// -1 aborts the whole batch, so requests already queued in arrTemp for earlier
				// keys are never sent, and this method does not undo the touchline processing done
				// for them.
				if( -1 == m_objIntlFOREXDataInfo.GetIntlFOREXSpotScripInfo(nFTCode,arrExchangeSymbol,objTickerPlantIntlFOREXScripInfo))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCrossCurrencyMatrixInfo()", "GetIntlFOREXSpotScripInfo()", (short)eErrorLogType.WARNING_LOG);
					return -1;
				}

				// Touchline processing runs for every key before the key is checked against the
				// form, so it also happens for keys that IsKeyExist rejects below.
				if( -1 == ProcessIntlFOREXSpotTouchlineScrip(f_objFrmCrossCurrencyMatrix,nFTCode,arrExchangeSymbol)) 
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCrossCurrencyMatrixInfo()", " ProcessIntlFOREXSpotTouchlineScrip() Failed.", (short)eErrorLogType.WARNING_LOG);
					return -1; 
				}	

				tagInfoFeedIntlFOREXSpotProfileReq objNetworkMsgCrossCurrencyMatrixReq = new tagInfoFeedIntlFOREXSpotProfileReq();
				objNetworkMsgCrossCurrencyMatrixReq.FTCode = nFTCode;
				// The exchange symbol is copied into a zero-filled buffer of
				// MAX_INFOFEED_INTL_FOREX_EXCHANGE_SYMBOL bytes; a shorter symbol keeps trailing
				// zeros, and a longer one makes Buffer.BlockCopy throw ArgumentException.
				objNetworkMsgCrossCurrencyMatrixReq.ExchangeSymbol = new byte[tagInfoFeedIntlFOREXSpotProfileReq.MAX_INFOFEED_INTL_FOREX_EXCHANGE_SYMBOL];
				System.Buffer.BlockCopy (arrExchangeSymbol,0,objNetworkMsgCrossCurrencyMatrixReq.ExchangeSymbol,0,arrExchangeSymbol.Length);
				
				// Only keys the form still reports through IsKeyExist are queued, so a key removed
				// from the form in the meantime is looked up and processed above but not
				// subscribed.
				if(f_objFrmCrossCurrencyMatrix.IsKeyExist(strKey))
				{
					arrTemp.Add(objNetworkMsgCrossCurrencyMatrixReq);
				}
			}
			// The batch goes out once with MSG_ADD_CNTRL_BROADCAST; if no key survived the form
			// check, nothing is sent and 0 is returned.
			if(arrTemp.Count > 0)
			{					
				if(-1 == ProcessIntlFOREXSpotCntrlBCast(arrTemp,(short)eControlBCastActionType.MSG_ADD_CNTRL_BROADCAST))
				{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCrossCurrencyMatrixInfo()","ProcessIntlFOREXSpotCntrlBCast() Failed.",(short)eErrorLogType.WARNING_LOG);
						return -1;
				}
				arrTemp.Clear();			
			}
		return 0;							
		}//ProcessCrossCurrencyMatrixInfo
		#endregion

		#region SendDeleteRequestCrossCurrencyMatrix
		/// <summary>
		/// This function sends Delete control broadcast snape shot request for the scrips grid
		/// </summary>
		/// <param name="l_arrKey">Requests of the scrips to be deleted</param>
		/// <param name="f_nControlBCastType">Control broadcast action type</param>
		/// <returns>-1 In case of failure and 0 being Success</returns>
		private short SendDeleteRequestCrossCurrencyMatrix(System.Collections.ArrayList l_arrKey, short f_nControlBCastType)
		{		
			// Both progress counters are reset before anything else, so they start from zero even
			// when the list is empty and no request goes out.
			m_nBCastProcessedItems = 0;
			m_nBCastSentItems = 0;
			// An empty key list returns 0 without calling ProcessIntlFOREXSpotDelBCastRequest;
			// otherwise the list and the action type are passed through unchanged and only a -1
			// from that call is turned into a logged failure.
			if(l_arrKey.Count > 0)
			{
				if(-1 == ProcessIntlFOREXSpotDelBCastRequest(l_arrKey, f_nControlBCastType))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "SendDeleteRequestCrossCurrencyMatrix()", " ProcessIntlFOREXSpotDelBCastRequest() Failed.", (short)eErrorLogType.WARNING_LOG);
					return -1;
				}
			}
			return 0;
		}
		#endregion

		#region ProcessNSEIntraDayBDealCntrlBCast

		/// <summary>
		/// Process the intraday block deal control broadcast request after 
		/// checking User Privileges
		/// </summary>
		/// <returns>
		/// This function returns 0 on Success and -1 on Failure
		/// </returns>
		private short ProcessNSEIntraDayBDealCntrlBCast()
		{


			// The request is skipped with 0 only when the user lacks both the NSE CON and the NSE
			// WRNT privilege; either one alone is enough to go on.
			if((m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)eUserPrivileges.USER_PRIV_NSE,
				(int)eUserPrivileges.USER_PRIV_CON) == 0) 
				&& (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
				(int)eUserPrivileges.USER_PRIV_NSE,(int)eUserPrivileges.USER_PRIV_WRNT) == 0))
			{
				return 0;
			}
			int		nRequestCount = 0;
			short	nStatus = 0;
			tagInfoFeedEventCntrlBCastReqMsg objNetworkMsgReq;
			objNetworkMsgReq = new tagInfoFeedEventCntrlBCastReqMsg();
			objNetworkMsgReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
			// Segment, instrument type, message code and, below, the VAS type and event id are all
			// fixed to NSE equity intraday block deals, which is why this method takes no
			// parameters.
			objNetworkMsgReq.InfoFeedMsgHeader.InstrumentType = (int)eControlBCastMsgInstrumentType.CNTRL_INSTRUMENT_TYPE_EQ;
			objNetworkMsgReq.InfoFeedMsgHeader.SegmentId	= (int)eMessageSegmentType.NSE_SEGMENT_ID;
			objNetworkMsgReq.InfoFeedMsgHeader.MsgCode = (int)eMessageCode.MSG_INFOFEED_EQ_EVENT_CNTRL_BCAST_REQ;
			objNetworkMsgReq.EventProfileReq = new tagInfoFeedEventProfileReq[tagInfoFeedEventCntrlBCastReqMsg.MAX_BSE_EQUITY_EVENT_RECORDS];
		
			nStatus = 0;
			// Here the add check decides the rest: nStatus 0 is the only value that produces an
			// add record, whereas the delete methods act on 1. A monitor failure is logged and
			// returned before anything is built.
			if(-1 == m_objControlBCastMonitor.CheckAndAddEventScrip((int)eMessageSegmentType.NSE_SEGMENT_ID,
				(int)eControlBCastMsgInstrumentType.CNTRL_INSTRUMENT_TYPE_EQ,
				(int)eVASCBMessageType.MSG_VAS_TICKER_PLANT_TIME_INFO_BCAST,
				(int)eTP_TIME_EventIDs.EVENT_ID_NSE_INTRA_DAY_BDEALS,ref nStatus))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEIntraDayBDealCntrlBCast()", "CheckAndAddScripInstances() Failed.", (short)eErrorLogType.WARNING_LOG);
				return -1;
			}
			if(nStatus == 0)
			{
				objNetworkMsgReq.EventProfileReq[nRequestCount].RequestedSegmentId = (int)eMessageSegmentType.NSE_SEGMENT_ID;
				objNetworkMsgReq.EventProfileReq[nRequestCount].RequestedInstrumentType = (int)eControlBCastMsgInstrumentType.CNTRL_INSTRUMENT_TYPE_EQ;
				objNetworkMsgReq.EventProfileReq[nRequestCount].VASMessageType = (int)eVASCBMessageType.MSG_VAS_TICKER_PLANT_TIME_INFO_BCAST;
				objNetworkMsgReq.EventProfileReq[nRequestCount].EventId = (int)eTP_TIME_EventIDs.EVENT_ID_NSE_INTRA_DAY_BDEALS;
				nRequestCount++;
			}
		
			// When the monitor reports any status other than 0, no record exists and the method
			// returns 0 without converting or sending.
			if(nRequestCount > 0)
			{
				objNetworkMsgReq.NoOfRecords = nRequestCount;
				// Same trimming as in the other requests: the fixed part of the struct plus one
				// record's size, since NoOfRecords is at most 1 here.
				objNetworkMsgReq.InfoFeedMsgHeader.MsgLength = 	Marshal.SizeOf(typeof(tagInfoFeedEventCntrlBCastReqMsg)) - tagInfoFeedEventCntrlBCastReqMsg.MAX_BSE_EQUITY_EVENT_RECORDS * Marshal.SizeOf(typeof(tagInfoFeedEventProfileReq)) +
					objNetworkMsgReq.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedEventProfileReq));
		
				byte[] arrSendMsg = new byte[objNetworkMsgReq.InfoFeedMsgHeader.MsgLength];
				nStatus = m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objNetworkMsgReq,ref arrSendMsg);
		
				if(-1 == nStatus)
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", (short)eErrorLogType.WARNING_LOG);
					return -1;
				}
		
				nStatus = (int)eInfoFeedMsgType.MSG_INFOFEED_EQ_EVENT_CNTRL_BCAST_REQ;
				// As elsewhere, a closed connection skips the send and the method still returns 0;
				// only a failed send on an open connection yields -1.
				if((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) 
					&& (nStatus = SendMessageToCommCliInterface(nStatus,arrSendMsg,arrSendMsg.Length)) == -1)
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQCntrlBCast()", "SendMessageToCommCliInterface() Failed.", (short)eErrorLogType.WARNING_LOG);
					return -1;
				}
			}
			else
			{
				nRequestCount = 0;
			}
			return 0; 
		}//ProcessNSEIntraDayBDealCntrlBCast
		#endregion


		#region ProcessFAOIntraDayBDealCntrlBCast

		/// <summary>
		/// Process the intraday block deal control broadcast request after 
		/// checking User Privileges
		/// </summary>
		/// <returns>
		/// This function returns 0 on Success and -1 on Failure
		/// </returns>
		private short ProcessFAOIntraDayBDealCntrlBCast(int f_nSegmentId, int f_nInstrumentType, int f_nEventID)
		{


			// Privilege, segment, instrument type and event id all come from the caller, and the
			// privilege check uses the same segment and instrument pair; denial returns 0 without
			// touching the monitor.
			if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(f_nSegmentId,
				f_nInstrumentType) == 0)
			{
				return 0;
			}
			int		nRequestCount = 0;
			short	nStatus = 0;
			tagInfoFeedEventCntrlBCastReqMsg objNetworkMsgReq;
			objNetworkMsgReq = new tagInfoFeedEventCntrlBCastReqMsg();
			objNetworkMsgReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
			objNetworkMsgReq.InfoFeedMsgHeader.InstrumentType = f_nInstrumentType;
			objNetworkMsgReq.InfoFeedMsgHeader.SegmentId	= f_nSegmentId;
			objNetworkMsgReq.InfoFeedMsgHeader.MsgCode = (int)eMessageCode.MSG_INFOFEED_EQ_EVENT_CNTRL_BCAST_REQ;
			objNetworkMsgReq.EventProfileReq = new tagInfoFeedEventProfileReq[tagInfoFeedEventCntrlBCastReqMsg.MAX_BSE_EQUITY_EVENT_RECORDS];
		
			nStatus = 0;
			// Only the VAS type is fixed, to the FAO time info broadcast;
			// ProcessFAOIntraDayBDealDelCntrlBCast passes the same VAS type to the monitor for the
			// delete.
			if(-1 == m_objControlBCastMonitor.CheckAndAddEventScrip(f_nSegmentId,
				f_nInstrumentType,
				(int)eVASCBMessageType.MSG_VAS_FAO_TIME_INFO_BCAST,
				f_nEventID,ref nStatus))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFAOIntraDayBDealCntrlBCast()", "CheckAndAddScripInstances() Failed.", (short)eErrorLogType.WARNING_LOG);
				return -1;
			}
			// nStatus 0 from the add check is the only case that fills a record; the record
			// repeats the caller's segment, instrument type and event id.
			if(nStatus == 0)
			{
				objNetworkMsgReq.EventProfileReq[nRequestCount].RequestedSegmentId = f_nSegmentId;
				objNetworkMsgReq.EventProfileReq[nRequestCount].RequestedInstrumentType = f_nInstrumentType;
				objNetworkMsgReq.EventProfileReq[nRequestCount].VASMessageType = (int)eVASCBMessageType.MSG_VAS_FAO_TIME_INFO_BCAST;
				objNetworkMsgReq.EventProfileReq[nRequestCount].EventId = f_nEventID;
				nRequestCount++;
			}
		
			if(nRequestCount > 0)
			{
				objNetworkMsgReq.NoOfRecords = nRequestCount;
				// MsgLength keeps the fixed part of the request and one record, so the converted
				// buffer carries no unused record slots.
				objNetworkMsgReq.InfoFeedMsgHeader.MsgLength = 	Marshal.SizeOf(typeof(tagInfoFeedEventCntrlBCastReqMsg)) - tagInfoFeedEventCntrlBCastReqMsg.MAX_BSE_EQUITY_EVENT_RECORDS * Marshal.SizeOf(typeof(tagInfoFeedEventProfileReq)) +
					objNetworkMsgReq.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedEventProfileReq));
		
				byte[] arrSendMsg = new byte[objNetworkMsgReq.InfoFeedMsgHeader.MsgLength];
				nStatus = m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objNetworkMsgReq,ref arrSendMsg);
		
				if(-1 == nStatus)
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFAOIntraDayBDealCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", (short)eErrorLogType.WARNING_LOG);
					return -1;
				}
		
				nStatus = (int)eInfoFeedMsgType.MSG_INFOFEED_EQ_EVENT_CNTRL_BCAST_REQ;
				// The send happens only on an open connection; with the connection closed the add
				// request is dropped and 0 is returned.
				if((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) 
					&& (nStatus = SendMessageToCommCliInterface(nStatus,arrSendMsg,arrSendMsg.Length)) == -1)
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFAOIntraDayBDealCntrlBCast()", "SendMessageToCommCliInterface() Failed.", (short)eErrorLogType.WARNING_LOG);
					return -1;
				}
			}
			else
			{
				nRequestCount = 0;
			}
			return 0; 
		}//ProcessFAOIntraDayBDealCntrlBCast
		#endregion

		#region Process Intraday Broadcast Request functions

		#region ProcessBSEIntraDayBDealDelCntrlBCast

		/// <summary>
		/// Process all the Control Broadcast Delete Requests after 
		/// checking User Privileges
		/// </summary>
		/// <returns>
		/// This function returns 0 on Success and -1 on Failure
		/// </returns>
		private short ProcessBSEIntraDayBDealDelCntrlBCast()
		{


			// The BSE delete is skipped with 0 when the user lacks the BSE cash privilege; it
			// takes no parameters because segment, instrument type and event id are fixed to BSE
			// equity intraday block deals.
			if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)eUserPrivileges.USER_PRIV_BSE,
				(int)eUserPrivileges.USER_PRIV_CASH) == 0)
			{
				return 0;
			}
			int		nRequestCount = 0;
			int		m_nBCastSentForMarketWatch = 0;
			short	nStatus = 0;
			tagInfoFeedEventCntrlBCastReqMsg objNetworkMsgDelReq;
			objNetworkMsgDelReq = new tagInfoFeedEventCntrlBCastReqMsg();
			objNetworkMsgDelReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
			objNetworkMsgDelReq.InfoFeedMsgHeader.InstrumentType = (int)eControlBCastMsgInstrumentType.CNTRL_INSTRUMENT_TYPE_EQ;
			objNetworkMsgDelReq.InfoFeedMsgHeader.SegmentId	= (int)eMessageSegmentType.BSE_SEGMENT_ID;
			objNetworkMsgDelReq.InfoFeedMsgHeader.MsgCode = (int)eMessageCode.MSG_INFOFEED_EQ_EVENT_CNTRL_BCAST_DEL_REQ;
			objNetworkMsgDelReq.EventProfileReq = new tagInfoFeedEventProfileReq[tagInfoFeedEventCntrlBCastReqMsg.MAX_BSE_EQUITY_EVENT_RECORDS];
			nStatus = 0;
			// The monitor is asked with the same BSE segment, equity instrument type, ticker plant
			// time info VAS type and BSE block deal event id that the record below carries.
			if(-1 == m_objControlBCastMonitor.CheckAndDeleteEventBcastScrip((int)eMessageSegmentType.BSE_SEGMENT_ID,
				(int)eControlBCastMsgInstrumentType.CNTRL_INSTRUMENT_TYPE_EQ,
				(int)eVASCBMessageType.MSG_VAS_TICKER_PLANT_TIME_INFO_BCAST,
				(int)eTP_TIME_EventIDs.EVENT_ID_BSE_INTRA_DAY_BDEALS,ref nStatus))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQCntrlBCast()", "CheckAndAddScripInstances() Failed.", (short)eErrorLogType.WARNING_LOG);
				return -1;
			}
			// Status 1 is the only value that produces a delete record; otherwise the method ends
			// with 0 and sends nothing.
			if(nStatus == 1)
			{
				objNetworkMsgDelReq.EventProfileReq[nRequestCount].RequestedSegmentId = (int)eMessageSegmentType.BSE_SEGMENT_ID;
				objNetworkMsgDelReq.EventProfileReq[nRequestCount].RequestedInstrumentType = (int)eControlBCastMsgInstrumentType.CNTRL_INSTRUMENT_TYPE_EQ;
				objNetworkMsgDelReq.EventProfileReq[nRequestCount].VASMessageType = (int)eVASCBMessageType.MSG_VAS_TICKER_PLANT_TIME_INFO_BCAST;
				objNetworkMsgDelReq.EventProfileReq[nRequestCount].EventId = (int)eTP_TIME_EventIDs.EVENT_ID_BSE_INTRA_DAY_BDEALS;
				nRequestCount++;
			}
			m_nBCastSentForMarketWatch++;
		
			if(nRequestCount > 0)
			{
				objNetworkMsgDelReq.NoOfRecords = nRequestCount;
				// The trimmed length keeps the fixed part of the request plus NoOfRecords record
				// slots, here one.
				objNetworkMsgDelReq.InfoFeedMsgHeader.MsgLength = 	Marshal.SizeOf(typeof(tagInfoFeedEventCntrlBCastReqMsg)) - tagInfoFeedEventCntrlBCastReqMsg.MAX_BSE_EQUITY_EVENT_RECORDS * Marshal.SizeOf(typeof(tagInfoFeedEventProfileReq)) +
					objNetworkMsgDelReq.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedEventProfileReq));
		
				byte[] arrSendMsg = new byte[objNetworkMsgDelReq.InfoFeedMsgHeader.MsgLength];
				nStatus = m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objNetworkMsgDelReq,ref arrSendMsg);
		
				if(-1 == nStatus)
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", (short)eErrorLogType.WARNING_LOG);
					return -1;
				}
		
				nStatus = (int)eInfoFeedMsgType.MSG_INFOFEED_EQ_EVENT_CNTRL_BCAST_REQ;
				// A closed connection skips the send and returns 0; a send returning -1 is logged
				// and returned.
				if((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) 
					&& (nStatus = SendMessageToCommCliInterface(nStatus,arrSendMsg,arrSendMsg.Length)) == -1)
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQCntrlBCast()", "SendMessageToCommCliInterface() Failed.", (short)eErrorLogType.WARNING_LOG);
					return -1;
				}
			}
			else
			{
				m_nBCastSentForMarketWatch = 0;
				nRequestCount = 0;
			}
			return 0;
		}//ProcessBSEIntraDayBDealDelCntrlBCast
		#endregion

		#region ProcessMCXSXEQIntraDayBDealDelCntrlBCast

		/// <summary>
		/// Process all the Control Broadcast Delete Requests after 
		/// checking User Privileges
		/// </summary>
		/// <returns>
		/// This function returns 0 on Success and -1 on Failure
		/// </returns>
		private short ProcessMCXSXEQIntraDayBDealDelCntrlBCast()
		{


			// The delete is skipped with 0 when the user lacks the MCX-SX privilege; the header
			// below uses the currency instrument type and the MCXSX segment rather than equity.
			if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)eUserPrivileges.USER_PRIV_MCX_SX,
				(int)eUserPrivileges.USER_PRIV_MCXSX) == 0)
			{
				return 0;
			}
			int		nRequestCount = 0;
			int		m_nBCastSentForMarketWatch = 0;
			short	nStatus = 0;
			tagInfoFeedEventCntrlBCastReqMsg objNetworkMsgDelReq;
			objNetworkMsgDelReq = new tagInfoFeedEventCntrlBCastReqMsg();
			objNetworkMsgDelReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
			objNetworkMsgDelReq.InfoFeedMsgHeader.InstrumentType = (int)eControlBCastMsgInstrumentType.CNTRL_INSTRUMENT_TYPE_CURRENCY;
			objNetworkMsgDelReq.InfoFeedMsgHeader.SegmentId	= (int)eMessageSegmentType.MCXSX_SEGMENT_ID;
			objNetworkMsgDelReq.InfoFeedMsgHeader.MsgCode = (int)eMessageCode.MSG_INFOFEED_EQ_EVENT_CNTRL_BCAST_DEL_REQ;
			objNetworkMsgDelReq.EventProfileReq = new tagInfoFeedEventProfileReq[tagInfoFeedEventCntrlBCastReqMsg.MAX_BSE_EQUITY_EVENT_RECORDS];
			nStatus = 0;
			if(-1 == m_objControlBCastMonitor.CheckAndDeleteEventBcastScrip((int)eMessageSegmentType.MCXSX_SEGMENT_ID,
				(int)eControlBCastMsgInstrumentType.CNTRL_INSTRUMENT_TYPE_CURRENCY,
				(int)eVASCBMessageType.MSG_VAS_TICKER_PLANT_TIME_INFO_BCAST,
				(int)eTP_TIME_EventIDs.EVENT_ID_BSE_INTRA_DAY_BDEALS,ref nStatus))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQCntrlBCast()", "CheckAndAddScripInstances() Failed.", (short)eErrorLogType.WARNING_LOG);
				return -1;
			}
			// Status 1 from the delete check is the only case that fills a record and leads to a
			// send.
			if(nStatus == 1)
			{
				objNetworkMsgDelReq.EventProfileReq[nRequestCount].RequestedSegmentId = (int)eMessageSegmentType.MCXSX_SEGMENT_ID;
				objNetworkMsgDelReq.EventProfileReq[nRequestCount].RequestedInstrumentType = (int)eControlBCastMsgInstrumentType.CNTRL_INSTRUMENT_TYPE_CURRENCY;
				objNetworkMsgDelReq.EventProfileReq[nRequestCount].VASMessageType = (int)eVASCBMessageType.MSG_VAS_TICKER_PLANT_TIME_INFO_BCAST;
				objNetworkMsgDelReq.EventProfileReq[nRequestCount].EventId = (int)eTP_TIMEEventIDs_MCX_SX.EVENT_ID_MCXSX_CONTRIBUTOR_TIME_INFO;
				nRequestCount++;
			}
			m_nBCastSentForMarketWatch++;
		
			if(nRequestCount > 0)
			{
				objNetworkMsgDelReq.NoOfRecords = nRequestCount;
				// Trimmed the same way as the other event requests: the fixed part of the struct
				// plus one record.
				objNetworkMsgDelReq.InfoFeedMsgHeader.MsgLength = 	Marshal.SizeOf(typeof(tagInfoFeedEventCntrlBCastReqMsg)) - tagInfoFeedEventCntrlBCastReqMsg.MAX_BSE_EQUITY_EVENT_RECORDS * Marshal.SizeOf(typeof(tagInfoFeedEventProfileReq)) +
					objNetworkMsgDelReq.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedEventProfileReq));
		
				byte[] arrSendMsg = new byte[objNetworkMsgDelReq.InfoFeedMsgHeader.MsgLength];
				nStatus = m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objNetworkMsgDelReq,ref arrSendMsg);
		
				if(-1 == nStatus)
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", (short)eErrorLogType.WARNING_LOG);
					return -1;
				}
		
				nStatus = (int)eInfoFeedMsgType.MSG_INFOFEED_EQ_EVENT_CNTRL_BCAST_REQ;
				// Sent only while the comm client connection is open; otherwise nothing goes out
				// and 0 is returned.
				if((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) 
					&& (nStatus = SendMessageToCommCliInterface(nStatus,arrSendMsg,arrSendMsg.Length)) == -1)
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQCntrlBCast()", "SendMessageToCommCliInterface() Failed.", (short)eErrorLogType.WARNING_LOG);
					return -1;
				}
			}
			else
			{
				m_nBCastSentForMarketWatch = 0;
				nRequestCount = 0;
			}
			return 0;
		}//ProcessMCXSXEQIntraDayBDealDelCntrlBCast


		#endregion

		#region ProcessNSEIntraDayBDealDelCntrlBCast

		/// <summary>
		/// Process the intraday block deal control broadcast delete request after 
		/// checking User Privileges
		/// </summary>
		/// <returns>
		/// This function returns 0 on Success and -1 on Failure
		/// </returns>
		private short ProcessNSEIntraDayBDealDelCntrlBCast()
		{


			// Same privilege rule as the NSE add path: skipped with 0 only when both the CON and
			// WRNT privileges are denied.
			if((m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)eUserPrivileges.USER_PRIV_NSE,
				(int)eUserPrivileges.USER_PRIV_CON) == 0) 
				&& (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
				(int)eUserPrivileges.USER_PRIV_NSE,(int)eUserPrivileges.USER_PRIV_WRNT) == 0))
			{
				return 0;
			}
			int		nRequestCount = 0;
			short	nStatus = 0;
			tagInfoFeedEventCntrlBCastReqMsg objNetworkMsgDelReq;
			objNetworkMsgDelReq = new tagInfoFeedEventCntrlBCastReqMsg();
			objNetworkMsgDelReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
			objNetworkMsgDelReq.InfoFeedMsgHeader.InstrumentType = (int)eControlBCastMsgInstrumentType.CNTRL_INSTRUMENT_TYPE_EQ;
			objNetworkMsgDelReq.InfoFeedMsgHeader.SegmentId	= (int)eMessageSegmentType.NSE_SEGMENT_ID;
			objNetworkMsgDelReq.InfoFeedMsgHeader.MsgCode = (int)eMessageCode.MSG_INFOFEED_EQ_EVENT_CNTRL_BCAST_DEL_REQ;
			objNetworkMsgDelReq.EventProfileReq = new tagInfoFeedEventProfileReq[tagInfoFeedEventCntrlBCastReqMsg.MAX_BSE_EQUITY_EVENT_RECORDS];
		
			nStatus = 0;
			// The monitor is asked with the same segment, instrument type, VAS type and event id
			// that ProcessNSEIntraDayBDealCntrlBCast uses for the add, so both paths address the
			// same monitor entry.
			if(-1 == m_objControlBCastMonitor.CheckAndDeleteEventBcastScrip((int)eMessageSegmentType.NSE_SEGMENT_ID,
				(int)eControlBCastMsgInstrumentType.CNTRL_INSTRUMENT_TYPE_EQ,
				(int)eVASCBMessageType.MSG_VAS_TICKER_PLANT_TIME_INFO_BCAST,
				(int)eTP_TIME_EventIDs.EVENT_ID_NSE_INTRA_DAY_BDEALS,ref nStatus))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEIntraDayBDealDelCntrlBCast()", "CheckAndDeleteEventBcastScrip() Failed.", (short)eErrorLogType.WARNING_LOG);
				return -1;
			}
			// Status 1 is the only value that produces a delete record; any other value returns 0
			// without a send.
			if(nStatus == 1)
			{
				objNetworkMsgDelReq.EventProfileReq[nRequestCount].RequestedSegmentId = (int)eMessageSegmentType.NSE_SEGMENT_ID;
				objNetworkMsgDelReq.EventProfileReq[nRequestCount].RequestedInstrumentType = (int)eControlBCastMsgInstrumentType.CNTRL_INSTRUMENT_TYPE_EQ;
				objNetworkMsgDelReq.EventProfileReq[nRequestCount].VASMessageType = (int)eVASCBMessageType.MSG_VAS_TICKER_PLANT_TIME_INFO_BCAST;
				objNetworkMsgDelReq.EventProfileReq[nRequestCount].EventId = (int)eTP_TIME_EventIDs.EVENT_ID_NSE_INTRA_DAY_BDEALS;
				nRequestCount++;
			}
			if(nRequestCount > 0)
			{
				objNetworkMsgDelReq.NoOfRecords = nRequestCount;
				// The request is trimmed to its fixed part plus one record before conversion.
				objNetworkMsgDelReq.InfoFeedMsgHeader.MsgLength = 	Marshal.SizeOf(typeof(tagInfoFeedEventCntrlBCastReqMsg)) - tagInfoFeedEventCntrlBCastReqMsg.MAX_BSE_EQUITY_EVENT_RECORDS * Marshal.SizeOf(typeof(tagInfoFeedEventProfileReq)) +
					objNetworkMsgDelReq.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedEventProfileReq));
		
				byte[] arrSendMsg = new byte[objNetworkMsgDelReq.InfoFeedMsgHeader.MsgLength];
				nStatus = m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objNetworkMsgDelReq,ref arrSendMsg);
		
				if(-1 == nStatus)
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", (short)eErrorLogType.WARNING_LOG);
					return -1;
				}
		
				nStatus = (int)eInfoFeedMsgType.MSG_INFOFEED_EQ_EVENT_CNTRL_BCAST_REQ;
				// A closed connection skips the send and returns 0; only a failed send on an open
				// connection returns -1.
				if((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) 
					&& (nStatus = SendMessageToCommCliInterface(nStatus,arrSendMsg,arrSendMsg.Length)) == -1)
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQCntrlBCast()", "SendMessageToCommCliInterface() Failed.", (short)eErrorLogType.WARNING_LOG);
					return -1;
				}
			}
			else
			{
				nRequestCount = 0;
			}
			return 0; 
		}//ProcessNSEIntraDayBDealDelCntrlBCast


		#endregion

		#region ProcessFAOIntraDayBDealDelCntrlBCast

		/// <summary>
		/// Process the intraday block deal control broadcast delete request after 
		/// checking User Privileges
		/// </summary>
		/// <returns>
		/// This function returns 0 on Success and -1 on Failure
		/// </returns>
		private short ProcessFAOIntraDayBDealDelCntrlBCast(int f_nSegmentId, int f_nInstrumentType, int f_nEventID)
		{


			// Segment, instrument type and event id come from the caller and must match the ones
			// given to ProcessFAOIntraDayBDealCntrlBCast, since the monitor is asked with them
			// together with the same FAO VAS type.
			if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(f_nSegmentId,
				f_nInstrumentType) == 0)
			{
				return 0;
			}
			int		nRequestCount = 0;
			short	nStatus = 0;
			tagInfoFeedEventCntrlBCastReqMsg objNetworkMsgDelReq;
			objNetworkMsgDelReq = new tagInfoFeedEventCntrlBCastReqMsg();
			objNetworkMsgDelReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
			objNetworkMsgDelReq.InfoFeedMsgHeader.InstrumentType = f_nInstrumentType;
			objNetworkMsgDelReq.InfoFeedMsgHeader.SegmentId	= f_nSegmentId;
			objNetworkMsgDelReq.InfoFeedMsgHeader.MsgCode = (int)eMessageCode.MSG_INFOFEED_EQ_EVENT_CNTRL_BCAST_DEL_REQ;
			objNetworkMsgDelReq.EventProfileReq = new tagInfoFeedEventProfileReq[tagInfoFeedEventCntrlBCastReqMsg.MAX_BSE_EQUITY_EVENT_RECORDS];
		
			nStatus = 0;
			// A monitor failure is logged and returned as -1 before any record is built.
			if(-1 == m_objControlBCastMonitor.CheckAndDeleteEventBcastScrip(f_nSegmentId,
				f_nInstrumentType,
				(int)eVASCBMessageType.MSG_VAS_FAO_TIME_INFO_BCAST,
				f_nEventID,ref nStatus))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFAOIntraDayBDealDelCntrlBCast()", "CheckAndDeleteEventBcastScrip() Failed.", (short)eErrorLogType.WARNING_LOG);
				return -1;
			}
			// Status 1 is the only value that fills a delete record with the caller's segment,
			// instrument type and event id.
			if(nStatus == 1)
			{
				objNetworkMsgDelReq.EventProfileReq[nRequestCount].RequestedSegmentId = f_nSegmentId;
				objNetworkMsgDelReq.EventProfileReq[nRequestCount].RequestedInstrumentType = f_nInstrumentType;
				objNetworkMsgDelReq.EventProfileReq[nRequestCount].VASMessageType = (int)eVASCBMessageType.MSG_VAS_FAO_TIME_INFO_BCAST;
				objNetworkMsgDelReq.EventProfileReq[nRequestCount].EventId = f_nEventID;
				nRequestCount++;
			}
			if(nRequestCount > 0)
			{
				objNetworkMsgDelReq.NoOfRecords = nRequestCount;
				// The length covers the fixed part of the request plus NoOfRecords record slots,
				// so unused slots are not converted or sent.
				objNetworkMsgDelReq.InfoFeedMsgHeader.MsgLength = 	Marshal.SizeOf(typeof(tagInfoFeedEventCntrlBCastReqMsg)) - tagInfoFeedEventCntrlBCastReqMsg.MAX_BSE_EQUITY_EVENT_RECORDS * Marshal.SizeOf(typeof(tagInfoFeedEventProfileReq)) +
					objNetworkMsgDelReq.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedEventProfileReq));
		
				byte[] arrSendMsg = new byte[objNetworkMsgDelReq.InfoFeedMsgHeader.MsgLength];
				nStatus = m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objNetworkMsgDelReq,ref arrSendMsg);
		
				if(-1 == nStatus)
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFAOIntraDayBDealDelCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", (short)eErrorLogType.WARNING_LOG);
					return -1;
				}
		
				nStatus = (int)eInfoFeedMsgType.MSG_INFOFEED_EQ_EVENT_CNTRL_BCAST_REQ;
				// Sent only on an open connection; a closed connection leaves the delete unsent
				// and returns 0.
				if((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) 
					&& (nStatus = SendMessageToCommCliInterface(nStatus,arrSendMsg,arrSendMsg.Length)) == -1)
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFAOIntraDayBDealDelCntrlBCast()", "SendMessageToCommCliInterface() Failed.", (short)eErrorLogType.WARNING_LOG);
					return -1;
				}
			}
			else
			{
				nRequestCount = 0;
			}
			return 0; 
		}//ProcessFAOIntraDayBDealDelCntrlBCast
		#endregion



		#region ProcessEQPriceAnalysisCntrlBCast

		/// <summary>
		/// This function processes BSE/NSE Price analysis broadcast request
		/// </summary>
		/// <param name="f_nSegmentId">Request Segment Id</param>
		/// <param name="f_nInstrumentType">Request Instrument Type</param>
		/// <param name="f_nVASMessageType">VASM message Type</param>
		/// <param name="f_nIndexFTCode">Request Index FTCode</param>
		/// <param name="f_nSectorCode">Request Sector Code</param>
		/// <param name="f_strGroup">Requested Security Group</param>
		/// <returns>
		/// 0 on Success and -1 on Failure
		/// </returns>
		private short ProcessEQPriceAnalysisCntrlBCast(int f_nSegmentId, 
			int f_nInstrumentType, 
			int f_nVASMessageType,  
			int f_nIndexFTCode, 
			int f_nSectorCode, 
			string f_strGroup)
		{
			// Three application types are mapped to their control-broadcast VAS types; any other
			// leaves nVASMessageType at 0, and that 0 is still passed to the monitor and written
			// into the record.
			int nVASMessageType = 0;
			//converting application messagetype to 
			//vas message type to be send to the server

			switch(f_nVASMessageType)
			{
				case (int) eVASMessageType.MSG_VAS_EQ_MARKET_STATUS_INFO:
					nVASMessageType = (int) eVASCBMessageType.MSG_VAS_EQ_MARKET_STATUS_PRICE_ANALYSIS_INFO_CNTRL_BCAST;
					break;
				case (int) eVASMessageType.MSG_VAS_TOP10_GAINERS_LOSERS:
					nVASMessageType = (int) eVASCBMessageType.MSG_VAS_TOP10_GAINERS_LOSERS_CNTRL_BCAST;
					break;
				case (int)eVASMessageType.MSG_VAS_EQ_AVERAGE_LAST52WEEK_PLAIN:
					nVASMessageType = (int)eVASCBMessageType.MSG_VAS_PRICECHART_INFO_CNTRL_BCAST;
					break;
			}

			// The privilege check follows the mapping and uses the caller's segment and instrument
			// type; denial returns 0 with no monitor call.
			if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(f_nSegmentId,f_nInstrumentType)==0)
			{
				return 0;
			}
			
			int		nRecordStatus = 0,
					nRequestCount = 0;

			short	nStatus = 0;
			tagInfoFeedEQPriceAnalysisCntrlBCastReqMsg objNetworkMsgReq;
            			   
			objNetworkMsgReq = new tagInfoFeedEQPriceAnalysisCntrlBCastReqMsg();
			objNetworkMsgReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();		
			objNetworkMsgReq.InfoFeedMsgHeader.InstrumentType = f_nInstrumentType;
			objNetworkMsgReq.InfoFeedMsgHeader.SegmentId	= f_nSegmentId;
			// The header code is a numeric literal rather than an eMessageCode member, unlike the
			// other requests in this class.
			objNetworkMsgReq.InfoFeedMsgHeader.MsgCode = 10084;
			// The record array is sized to MAX_BSE_EQUITY_PRICE_ANALYSIS_RECORDS, but at most one
			// entry is filled and sent.
			objNetworkMsgReq.EQPriceAnalysisProfileReq = new tagInfoFeedEQPriceAnalysisProfileReq[tagInfoFeedEQPriceAnalysisCntrlBCastReqMsg.MAX_BSE_EQUITY_PRICE_ANALYSIS_RECORDS];
		
			nStatus = 0;
			// The monitor is given the segment, instrument type, VAS type, index FTCode, sector
			// code and group together; nStatus 0 afterwards is the only value that leads to a
			// record.
			if(-1 == m_objControlBCastMonitor.CheckAndAddEQPriceAnalysisSctrip(f_nSegmentId,
							 f_nInstrumentType,
							 nVASMessageType,
							 f_nIndexFTCode,
							 f_nSectorCode,
							 f_strGroup,
							 ref nStatus))
			{				
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessEQPriceAnalysisCntrlBCast()", "CheckAndAddEventScrip() Failed.", (short)eErrorLogType.WARNING_LOG);
				return -1;
			}
			
			if(nStatus == 0)
			{
				// Before the message is built, m_nEQPriceAnalysisCount grows by one and the shared
				// field m_nBCastSentForMarketWatch by m_nEQPriceAnalysisNoOfRecords; for example,
				// 5 plus 10 gives 15. Neither is rolled back if conversion or sending fails later.
				m_nEQPriceAnalysisCount++;
				m_nBCastSentForMarketWatch = m_nBCastSentForMarketWatch + m_nEQPriceAnalysisNoOfRecords;
				objNetworkMsgReq.EQPriceAnalysisProfileReq[nRequestCount].RequestedSegmentId = f_nSegmentId;
				objNetworkMsgReq.EQPriceAnalysisProfileReq[nRequestCount].RequestedInstrumentType	= f_nInstrumentType;
				objNetworkMsgReq.EQPriceAnalysisProfileReq[nRequestCount].VASMessageType = nVASMessageType;
				objNetworkMsgReq.EQPriceAnalysisProfileReq[nRequestCount].IndexFTCode = f_nIndexFTCode;
				objNetworkMsgReq.EQPriceAnalysisProfileReq[nRequestCount].SectorCode = f_nSectorCode;
				
				// The group string is ASCII-encoded and copied into a zero-filled MAX_SH_GROUP
				// buffer; a longer group makes BlockCopy throw, and a null group makes GetBytes
				// throw.
				byte[] arrTempSector = Encoding.ASCII.GetBytes(f_strGroup);
				objNetworkMsgReq.EQPriceAnalysisProfileReq[nRequestCount].Group = new byte[tagInfoFeedEQPriceAnalysisProfileReq.MAX_SH_GROUP];
				System.Buffer.BlockCopy(arrTempSector,0,objNetworkMsgReq.EQPriceAnalysisProfileReq[nRequestCount].Group,0,arrTempSector.Length);
				nRequestCount++;
			}

			 nRecordStatus++;		 

			if(nRequestCount > 0)
			{
				objNetworkMsgReq.NoOfRecords = nRequestCount;
				// The length is trimmed like the event requests but with the price analysis record
				// type: struct size minus MAX_BSE_EQUITY_PRICE_ANALYSIS_RECORDS records plus
				// NoOfRecords records.
				objNetworkMsgReq.InfoFeedMsgHeader.MsgLength = 
					Marshal.SizeOf(typeof(tagInfoFeedEQPriceAnalysisCntrlBCastReqMsg)) -
					tagInfoFeedEQPriceAnalysisCntrlBCastReqMsg.MAX_BSE_EQUITY_PRICE_ANALYSIS_RECORDS * Marshal.SizeOf(typeof(tagInfoFeedEQPriceAnalysisProfileReq)) +
					objNetworkMsgReq.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedEQPriceAnalysisProfileReq));

				byte[] arrSendMsg = new byte[objNetworkMsgReq.InfoFeedMsgHeader.MsgLength];
				nStatus = m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objNetworkMsgReq,ref arrSendMsg);
				if(-1 == nStatus)
				{ 
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessEQPriceAnalysisCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", (short)eErrorLogType.WARNING_LOG);
					return -1;
				}

				// The price analysis request is sent under its own info-feed message type, not the
				// event control type used by the other methods. As elsewhere, a closed connection
				// skips the send and returns 0.
				nStatus = (int)eInfoFeedMsgType.MSG_INFOFEED_EQ_MARKET_PRICE_ANALYSIS_CNTRL_BCAST_REQ;
				if((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) 
					&& (nStatus = SendMessageToCommCliInterface(nStatus,arrSendMsg,arrSendMsg.Length)) == -1)
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessEQPriceAnalysisCntrlBCast()", "SendMessageToCommCliInterface() Failed.", (short)eErrorLogType.WARNING_LOG);
					return -1;
				}
			}
			else
			{
				nRequestCount = 0;
			}
		
			return 0;
		}//ProcessEQPriceAnalysisCntrlBCast
		#endregion
		#endregion
	} // End of CMDITerminalApp class.
} // End of BriroDor namespace.
