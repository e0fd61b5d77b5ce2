/*
 * Builds and sends index control-broadcast requests from the terminal: subscribe requests for
 * single NCDEX, BFX and GBOT FAO indices, and batched unsubscribe requests for indices removed
 * from the flash grid. A subscribe method checks the user's future-broadcast right, builds the
 * index key and fetches the master record. It registers the instance with m_objControlBCastMonitor
 * and sends a one-record message, sending the FT code only when that instance was not already
 * registered. ProcessBCastIndicesDeleteReq sorts "segment|instrument|FT code" keys into
 * per-segment lists and hands each list to a delete method. A delete method removes instances from
 * the monitor and, for each one physically removed, drops the local data records and adds its FT
 * code to messages of up to 20 codes. All methods share m_nBCastSentForMarketWatch, the monitor,
 * the host-to-network converter and the CommCli connection; every message is sent only while that
 * connection reports open.
 */
#region USING DIRECTIVES

using System;
using System.Collections;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Configuration.Install;
using System.Runtime.InteropServices;

using TickerPlant_Global;
using TickerPlant_Common;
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
using DalvaRix;


using TickerPlant_BURSAMALAYSIA;


#endregion

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
        ///****************************************************************
		///	Function Name	:	ProcessNCDEXFAOIndexBCastRequest
		///	Params			:	CIndicesSegment, control BCast type
		///	Returns			:	nt (-1 to 0)
		///	Description		:	Function for processing NCDEX FAO Indices BCast Request from Terminal  
		/// ***************************************************************
		public short ProcessNCDEXFAOIndexBCastRequest(CIndicesSegment f_objIndicesSegment,Int16 f_nControlBCastType)
		{
			/*check weather the user has the right to recieve this Bcast*/
			if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CSegments.SEGMENT_NCDEX,(Int16)CBroadCastingRights.BCAST_FUTURE) == 0)
			{
				// Lacking the NCDEX future right is not an error: the method returns 0 without
				// touching the monitor, the market-watch counter or the connection.
				return 0;
			}
			// Loop position in the request list; with one record it only runs 0.
			int nIndex = 0;
			// Number of FT codes placed in the current message; it is also the next free slot in
			// the profile array and is reset to 0 after each send.
			int nRecordcount = 0;
			// Number of records handled so far, counting records that were already added and so
			// were not placed in the message.
			int nRecordsSent = 0;
			// Because NoRecords is 1, the loop body runs once, and the flush condition below is
			// met on that single pass because nRecordsSent reaches 1.
			int NoRecords = 1;		//Indicates no of index for closing rate request is 1
			// Output flag from CheckAndAddScripInstances; only the value 0 lets the FT code into
			// the message.
			Int16 nAlreadyAdded = 0;
			// Request message with a common header and a fixed-size array of profile entries, one
			// per FT code to subscribe.
			TickerPlant_NCDEX.tagInfoFeedNCDEXFAOIndicesCntrlBCastReqMsg
				objNCDEXFAOIndexCntrlBCastReqMsg = new TickerPlant_NCDEX.tagInfoFeedNCDEXFAOIndicesCntrlBCastReqMsg();
			// Filled by GetNCDEXIndexMasterRecord below; the record itself is not read afterwards
			// in this method.
			TickerPlant_NCDEX.CTickerPlantNCDEXIndexMasterInfo objLorvaDexNCDEXIndexMasterInfo = null;

			for(nIndex = 0; nIndex < NoRecords; nIndex++)
			{
				// The header and profile array are rebuilt only when a new message starts, that is
				// on the first pass or after nRecordcount was reset following a send.
				if(nRecordcount == 0)
				{
					objNCDEXFAOIndexCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    // Header instrument type is set to 1 here, as in every request built in this
                    // file, whatever the instrument type of the request.
                    objNCDEXFAOIndexCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = 1; 
					objNCDEXFAOIndexCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = (short)CSegments.SEGMENT_NCDEX;
					objNCDEXFAOIndexCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (short)CControlBCastMessageTypes.CTRLBCAST_NCDEX_FAO_INDICES;
					// The array is allocated at its full per-feed capacity so that it marshals to
					// the struct's declared size; MsgLength later trims the unused slots from the
					// wire length.
					objNCDEXFAOIndexCntrlBCastReqMsg.NCDEXFAOIndicesProfileReq = new TickerPlant_NCDEX.tagInfoFeedNCDEXFAOIndicesProfileReq[(int)TickerPlant_NCDEX.CNCDEXIndexConstants.NCDEX_MAXNOOFINDEX_PERFEED];
				
				}
				// CreateKey fills this through ref; the trimmed key is what the monitor uses for
				// its lookups.
				string strKey = "";
				objLorvaDexNCDEXIndexMasterInfo = new TickerPlant_NCDEX.CTickerPlantNCDEXIndexMasterInfo();
				
				TickerPlant_NCDEX.CTickerPlantNCDEXIndex objLorvaDexNCDEXIndex = new TickerPlant_NCDEX.CTickerPlantNCDEXIndex();
					
							
				// The key is built from segment, instrument type and FT code. On failure the
				// method logs and returns -1 before the monitor or the counter is changed.
				if(-1 == TickerPlant_NCDEX.CNCDEXIndexInfo.CreateKey(f_objIndicesSegment.m_nSegmentId, f_objIndicesSegment.m_nInstrumentType, f_objIndicesSegment.m_nFTCode, ref strKey))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP,"ProcessNCDEXFAOIndexBCastRequest()", "CNCDEXIndexInfo.CreateKey() Failed .",(Int16)CErrorCodes.BT_ERR_NOT_INDEX);
					return -1;
				}
				
				// The index must exist in the NCDEX master data; if it does not, the request is
				// rejected with -1 and nothing is registered in the monitor.
				if(-1 == m_objNCDEXDataInfo.GetNCDEXIndexMasterRecord(f_objIndicesSegment.m_nSegmentId,f_objIndicesSegment.m_nInstrumentType,f_objIndicesSegment.m_nFTCode,ref objLorvaDexNCDEXIndexMasterInfo))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP,"ProcessNCDEXFAOIndexBCastRequest()", "GetNCDEXIndexMasterRecord() Failed .",(Int16)CErrorCodes.BT_ERR_NOT_INDEX);
					return -1;
				}
				//to check weather any request came for fixed BCast
				if(f_nControlBCastType == (Int16)TickerPlant_Common.CBCastType.FIXED_BCAST)
				{
					//checking whether this is the first time 
					if(0==m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()))
					{
						// The market-watch count goes up only when no fixed broadcast exists yet
						// for this key. The check runs before CheckAndAddScripInstances, so it
						// sees the monitor's state before this request is registered.
						m_nBCastSentForMarketWatch = m_nBCastSentForMarketWatch + 1;
					}
				}
				//virtual close rate request for each instance
				nAlreadyAdded = 0;
				// The instance is registered for the given broadcast type in by-FT-code format. A
				// nonzero nAlreadyAdded means the index is already being broadcast, so no new
				// request entry is added.
				m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, (Int16)TickerPlant_Common.CBCastFormat.BYFTCODE,ref nAlreadyAdded);

				// When the key was already present, nRecordcount stays 0, but nRecordsSent still
				// advances.
				if(nAlreadyAdded == 0)
				{
					// The FT code comes straight from the request segment, converted to Int32,
					// rather than from the master record.
					objNCDEXFAOIndexCntrlBCastReqMsg.NCDEXFAOIndicesProfileReq[nRecordcount].FTCode = System.Convert.ToInt32(f_objIndicesSegment.m_nFTCode);
					nRecordcount+=1;
				}
				// The record counts as handled whether or not it went into the message, so the
				// flush below triggers on the final record.
				nRecordsSent+=1;
				// A message is sent when 20 codes are collected or every record has been handled.
				// There is no nRecordcount > 0 check here, so an already-added index still
				// produces a message with NoOfRecords 0.
				if(nRecordcount >= 20 || nRecordsSent >= NoRecords)
				{					
					objNCDEXFAOIndexCntrlBCastReqMsg.NoOfRecords = nRecordcount;
					// Wire length is the struct size minus the unused profile slots. For example,
					// a 220-byte struct with 50 slots of 4 bytes and one record gives 220 - 200 +
					// 4 = 24. The result is cast to Int16.
					objNCDEXFAOIndexCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = (Int16)(Marshal.SizeOf(typeof(TickerPlant_NCDEX.tagInfoFeedNCDEXFAOIndicesCntrlBCastReqMsg)) - ((int)TickerPlant_NCDEX.CNCDEXIndexConstants.NCDEX_MAXNOOFINDEX_PERFEED * Marshal.SizeOf(typeof(TickerPlant_NCDEX.tagInfoFeedNCDEXFAOIndicesProfileReq))) + (objNCDEXFAOIndexCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(typeof(TickerPlant_NCDEX.tagInfoFeedNCDEXFAOIndicesProfileReq))));
					// The buffer is sized to the trimmed length, and abyMsg.Length is what is
					// passed to the send below.
					byte[] abyMsg = new byte[objNCDEXFAOIndexCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];						
					// A conversion failure aborts with -1 after the instance has already been
					// added to the monitor.
					if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objNCDEXFAOIndexCntrlBCastReqMsg, ref abyMsg))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP,"ProcessNCDEXFAOIndexBCastRequest()", "ConvertHostMsgToNetworkMsg() Failed .",(Int16)CErrorCodes.BT_ERR_NOT_INDEX);
						return -1;
					}
					// Every request in this file is addressed to the terminal broadcast
					// application id.
					int nDesBCastAppID  = (int)CSegments.BCAST_TERMINALAPP;
					// When the connection is not open the message is skipped silently, the method
					// still returns 0, and the monitor keeps the instance it just registered.
					if(1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
					{
						// A send failure returns -1; the monitor entry and the counter change made
						// above are not rolled back.
						if(-1 == SendMessageToCommCliInterface(nDesBCastAppID, abyMsg, abyMsg.Length))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP,"ProcessNCDEXFAOIndexBCastRequest()", "SendMessageToCommCliInterface() Failed .",(Int16)CErrorCodes.BT_ERR_NOT_INDEX);
							return -1;
						}
					}
					// A 500 ms pause between consecutive messages applies only while records
					// remain. With NoRecords 1, nRecordsSent is already 1 here, so no pause
					// happens.
					if(NoRecords > nRecordsSent)
					{
						Thread.Sleep(500);
					}
					// Resetting the count makes the next pass, if any, rebuild the header and
					// array for a fresh message.
					nRecordcount = 0;
				}
			}
			// Reaching the end, including the case where the connection was closed, is reported as
			// success.
			return 0;
		}
		///****************************************************************
		///	Function Name	:	ProcessBFXFAOIndexBCastRequest
		///	Params			:	CIndicesSegment, control BCast type
		///	Returns			:	int (-1 to 0)
		///	Description		:	Function for processing BFX FAO Indices BCast Request from Terminal  
		/// ***************************************************************
		public short ProcessBFXFAOIndexBCastRequest(CIndicesSegment f_objIndicesSegment,Int16 f_nControlBCastType)
		{
			/*check weather the user has the right to recieve this Bcast*/
			if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CSegments.SEGMENT_BFX,(Int16)CBroadCastingRights.BCAST_FUTURE) == 0)
			{
				// Without the BFX future right, the method returns 0 and does nothing, like the
				// NCDEX variant.
				return 0;
			}
			int nIndex = 0;
			int nRecordcount = 0;
			int nRecordsSent = 0;
			// A single record, so the loop runs once and flushes on that pass.
			int NoRecords = 1;		//Indicates no of index for closing rate request is 1
			Int16 nAlreadyAdded = 0;
            // BFX request message: header plus a fixed array of profile entries sized by
            // BFX_MAXNOOFINDEX_PERFEED.
            TickerPlant_BFX.tagInfoFeedBFXFAOIndicesCntrlBCastReqMsg objBFXFAOIndexCntrlBCastReqMsg = new TickerPlant_BFX.tagInfoFeedBFXFAOIndicesCntrlBCastReqMsg();
            // Unlike the NCDEX variant, this master info is read later to supply the FT code
            // placed in the message.
            TickerPlant_BFX.CTickerPlantBFXIndexMasterInfo objLorvaDexBFXIndexMasterInfo = null;

			for(nIndex = 0; nIndex < NoRecords; nIndex++)
			{
				// A new message is started only when no codes are pending.
				if(nRecordcount == 0)
				{
					objBFXFAOIndexCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    objBFXFAOIndexCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = 1; 
					objBFXFAOIndexCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = (short)CSegments.SEGMENT_BFX;
					objBFXFAOIndexCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (short)CControlBCastMessageTypes.CTRLBCAST_BFX_FAO_INDICES;
					// Allocated at full capacity; the unused slots are subtracted from MsgLength
					// below.
					objBFXFAOIndexCntrlBCastReqMsg.BFXFAOIndicesProfileReq = new TickerPlant_BFX.tagInfoFeedBFXFAOIndicesProfileReq[(int)TickerPlant_BFX.CBFXIndexConstants.BFX_MAXNOOFINDEX_PERFEED];
				}
				string strKey = "";
				// A fresh master info object is passed to GetBFXIndexMasterRecord without ref, so
				// that call has to fill this instance in place for the FT code read below to be
				// meaningful.
				objLorvaDexBFXIndexMasterInfo = new TickerPlant_BFX.CTickerPlantBFXIndexMasterInfo();
				
				TickerPlant_BFX.CTickerPlantBFXIndex objLorvaDexBFXIndex = new TickerPlant_BFX.CTickerPlantBFXIndex();
					
							
				// The key from segment, instrument type and FT code drives every monitor lookup;
				// on failure the method returns -1 with no state changed.
				if(-1 == TickerPlant_BFX.CBFXIndexInfo.CreateKey(f_objIndicesSegment.m_nSegmentId, f_objIndicesSegment.m_nInstrumentType, f_objIndicesSegment.m_nFTCode, ref strKey))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP,"ProcessBFXFAOIndexBCastRequest()", "CBFXIndexInfo.CreateKey() Failed .",(Int16)CErrorCodes.BT_ERR_NOT_INDEX);
					return -1;
				}
				
				// The master lookup must succeed before the instance is registered; on failure the
				// method returns -1.
				if(-1 == m_objBFXDataInfo.GetBFXIndexMasterRecord(f_objIndicesSegment.m_nSegmentId,f_objIndicesSegment.m_nInstrumentType,f_objIndicesSegment.m_nFTCode,objLorvaDexBFXIndexMasterInfo))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP,"ProcessBFXFAOIndexBCastRequest()", "GetBFXIndexMasterRecord() Failed .",(Int16)CErrorCodes.BT_ERR_NOT_INDEX);
					return -1;
				}
				//to check weather any request came for fixed BCast
				if(f_nControlBCastType == (Int16)TickerPlant_Common.CBCastType.FIXED_BCAST)
				{
					//checking whether this is the first time 
					if(0==m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()))
					{
						// The market-watch count is raised only the first time a fixed broadcast
						// is requested for this key, checked before the add below.
						m_nBCastSentForMarketWatch = m_nBCastSentForMarketWatch + 1;
					}
				}
				//virtual close rate request for each instance
				nAlreadyAdded = 0;
				// Registers this instance; nAlreadyAdded is reset first so that a call leaving it
				// untouched still reads as not already added.
				m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, (Int16)TickerPlant_Common.CBCastFormat.BYFTCODE,ref nAlreadyAdded);

				if(nAlreadyAdded == 0)
				{
                    // The FT code is taken from the fetched master record, not from the request
                    // segment as in the NCDEX method.
                    objBFXFAOIndexCntrlBCastReqMsg.BFXFAOIndicesProfileReq[nRecordcount].FTCode = objLorvaDexBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nFTCode;
					nRecordcount+=1;
				}
				nRecordsSent+=1;
				// The send happens after 20 codes or on the last record; with one record it
				// happens on the only pass, even when nRecordcount is 0.
				if(nRecordcount >= 20 || nRecordsSent >= NoRecords)
				{					
                    objBFXFAOIndexCntrlBCastReqMsg.NoOfRecords = nRecordcount;
                    // Header size plus NoOfRecords profile entries. For example, with one record
                    // this is the full struct size minus (BFX max - 1) entry sizes.
                    objBFXFAOIndexCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = (Int16)(Marshal.SizeOf(typeof(TickerPlant_BFX.tagInfoFeedBFXFAOIndicesCntrlBCastReqMsg)) - ((int)TickerPlant_BFX.CBFXIndexConstants.BFX_MAXNOOFINDEX_PERFEED * Marshal.SizeOf(typeof(TickerPlant_BFX.tagInfoFeedBFXFAOIndicesProfileReq))) + (objBFXFAOIndexCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(typeof(TickerPlant_BFX.tagInfoFeedBFXFAOIndicesProfileReq))));
					byte[] abyMsg = new byte[objBFXFAOIndexCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];						
                    // A conversion failure aborts with -1; the monitor registration made above
                    // stays in place.
                    if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objBFXFAOIndexCntrlBCastReqMsg, ref abyMsg))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP,"ProcessBFXFAOIndexBCastRequest()", "ConvertHostMsgToNetworkMsg() Failed .",(Int16)CErrorCodes.BT_ERR_NOT_INDEX);
						return -1;
					}
					int nDesBCastAppID  = (int)CSegments.BCAST_TERMINALAPP;
					// The message is sent only when the connection status is 1; a closed
					// connection still ends in a return of 0.
					if(1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
					{
						if(-1 == SendMessageToCommCliInterface(nDesBCastAppID, abyMsg, abyMsg.Length))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP,"ProcessBFXFAOIndexBCastRequest()", "SendMessageToCommCliInterface() Failed .",(Int16)CErrorCodes.BT_ERR_NOT_INDEX);
							return -1;
						}
					}
					// This pause can only occur with more than one record, which this method never
					// has.
					if(NoRecords > nRecordsSent)
					{
						Thread.Sleep(500);
					}
					// Resetting here lets a following pass, if any, start a new header and array.
					nRecordcount = 0;
				}
			}
			return 0;
		}
		/// ****************************************************************
		///	Function Name	:	ProcessGBOTFAOIndexBCastRequest
		///	Params			:	CIndicesSegment, control BCast type
		///	Returns			:	int (-1 to 0)
		///	Description		:	Function for processing GBOT FAO Indices BCast Request from Terminal  
		/// ***************************************************************
		public short ProcessGBOTFAOIndexBCastRequest(CIndicesSegment f_objIndicesSegment,Int16 f_nControlBCastType)
		{
			/*check weather the user has the right to recieve this Bcast*/
			if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CSegments.SEGMENT_GBOT,(Int16)CBroadCastingRights.BCAST_FUTURE) == 0)
			{
				// Without the GBOT future right, the method returns 0 with no side effects.
				return 0;
			}
			int nIndex = 0;
			int nRecordcount = 0;
			int nRecordsSent = 0;
			// One record, so the loop runs once and the send happens on that pass.
			int NoRecords = 1;		//Indicates no of index for closing rate request is 1
			Int16 nAlreadyAdded = 0;
            // GBOT request message with a fixed profile array sized by GBOT_MAXNOOFINDEX_PERFEED.
            TickerPlant_GBOT.tagInfoFeedGBOTFAOIndicesCntrlBCastReqMsg objGBOTFAOIndexCntrlBCastReqMsg = new TickerPlant_GBOT.tagInfoFeedGBOTFAOIndicesCntrlBCastReqMsg();
            // Filled in place by GetGBOTIndexMasterRecord and read later for the FT code.
            TickerPlant_GBOT.CTickerPlantGBOTIndexMasterInfo objLorvaDexGBOTIndexMasterInfo = null;

			for(nIndex = 0; nIndex < NoRecords; nIndex++)
			{
				if(nRecordcount == 0)
				{
					// A fresh header is built for each new message; segment and message code
					// identify a GBOT FAO indices request.
					objGBOTFAOIndexCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    objGBOTFAOIndexCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = 1; 
					objGBOTFAOIndexCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = (short)CSegments.SEGMENT_GBOT;
					objGBOTFAOIndexCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (short)CControlBCastMessageTypes.CTRLBCAST_GBOT_FAO_INDICES;
					// Full-capacity array; MsgLength subtracts the unused slots.
					objGBOTFAOIndexCntrlBCastReqMsg.GBOTFAOIndicesProfileReq = new TickerPlant_GBOT.tagInfoFeedGBOTFAOIndicesProfileReq[(int)TickerPlant_GBOT.CGBOTIndexConstants.GBOT_MAXNOOFINDEX_PERFEED];
				}
				string strKey = "";
				objLorvaDexGBOTIndexMasterInfo = new TickerPlant_GBOT.CTickerPlantGBOTIndexMasterInfo();
				
				TickerPlant_GBOT.CTickerPlantGBOTIndex objLorvaDexGBOTIndex = new TickerPlant_GBOT.CTickerPlantGBOTIndex();
					
							
				// The same segment|instrument|FT code inputs as the other subscribe methods; on
				// failure it logs and returns -1.
				if(-1 == TickerPlant_GBOT.CGBOTIndexInfo.CreateKey(f_objIndicesSegment.m_nSegmentId, f_objIndicesSegment.m_nInstrumentType, f_objIndicesSegment.m_nFTCode, ref strKey))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP,"ProcessGBOTFAOIndexBCastRequest()", "CGBOTIndexInfo.CreateKey() Failed .",(Int16)CErrorCodes.BT_ERR_NOT_INDEX);
					return -1;
				}
				
				// Passed without ref, as in the BFX variant; a lookup failure rejects the request
				// with -1.
				if(-1 == m_objGBOTDataInfo.GetGBOTIndexMasterRecord(f_objIndicesSegment.m_nSegmentId,f_objIndicesSegment.m_nInstrumentType,f_objIndicesSegment.m_nFTCode,objLorvaDexGBOTIndexMasterInfo))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP,"ProcessGBOTFAOIndexBCastRequest()", "GetGBOTIndexMasterRecord() Failed .",(Int16)CErrorCodes.BT_ERR_NOT_INDEX);
					return -1;
				}
				//to check weather any request came for fixed BCast
				if(f_nControlBCastType == (Int16)TickerPlant_Common.CBCastType.FIXED_BCAST)
				{
					//checking whether this is the first time 
					if(0==m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()))
					{
						// First fixed broadcast for this key, checked before the key is added,
						// raises the market-watch count.
						m_nBCastSentForMarketWatch = m_nBCastSentForMarketWatch + 1;
					}
				}
				//virtual close rate request for each instance
				nAlreadyAdded = 0;
				// The monitor decides through nAlreadyAdded whether this instance is new.
				m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, (Int16)TickerPlant_Common.CBCastFormat.BYFTCODE,ref nAlreadyAdded);

				if(nAlreadyAdded == 0)
				{
                    // The FT code comes from the master record's index master entry.
                    objGBOTFAOIndexCntrlBCastReqMsg.GBOTFAOIndicesProfileReq[nRecordcount].FTCode = objLorvaDexGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nFTCode;
					nRecordcount+=1;
				}
				nRecordsSent+=1;
				// Flushes on the single pass; no empty-batch guard, so an already-added key yields
				// a zero-record message.
				if(nRecordcount >= 20 || nRecordsSent >= NoRecords)
				{					
                    objGBOTFAOIndexCntrlBCastReqMsg.NoOfRecords = nRecordcount;
                    // The length drops the (max - NoOfRecords) unused profile entries from the
                    // marshalled struct size and must fit in Int16.
                    objGBOTFAOIndexCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = (Int16)(Marshal.SizeOf(typeof(TickerPlant_GBOT.tagInfoFeedGBOTFAOIndicesCntrlBCastReqMsg)) - ((int)TickerPlant_GBOT.CGBOTIndexConstants.GBOT_MAXNOOFINDEX_PERFEED * Marshal.SizeOf(typeof(TickerPlant_GBOT.tagInfoFeedGBOTFAOIndicesProfileReq))) + (objGBOTFAOIndexCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(typeof(TickerPlant_GBOT.tagInfoFeedGBOTFAOIndicesProfileReq))));
					byte[] abyMsg = new byte[objGBOTFAOIndexCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];						
                    // Converts the host struct into abyMsg; -1 aborts the request.
                    if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objGBOTFAOIndexCntrlBCastReqMsg, ref abyMsg))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP,"ProcessGBOTFAOIndexBCastRequest()", "ConvertHostMsgToNetworkMsg() Failed .",(Int16)CErrorCodes.BT_ERR_NOT_INDEX);
						return -1;
					}
					int nDesBCastAppID  = (int)CSegments.BCAST_TERMINALAPP;
					// The send is skipped without error when the connection is not open.
					if(1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
					{
						if(-1 == SendMessageToCommCliInterface(nDesBCastAppID, abyMsg, abyMsg.Length))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP,"ProcessGBOTFAOIndexBCastRequest()", "SendMessageToCommCliInterface() Failed .",(Int16)CErrorCodes.BT_ERR_NOT_INDEX);
							return -1;
						}
					}
					// Not reached with a single record, since nRecordsSent already equals
					// NoRecords.
					if(NoRecords > nRecordsSent)
					{
						Thread.Sleep(500);
					}
					// Resets the batch count for any following pass.
					nRecordcount = 0;
				}
			}
			return 0;
		}
		///****************************************************************
		///	Function Name	:	ProcessBCastIndicesDeleteReq
		///	Params			:	Indec keys-from flush grid  
		///	Returns			:	nt (-1 to 0)
		///	Description		:	Function for processing indeices delete from Terminal from flashblock 
		/// ***************************************************************
		private short ProcessBCastIndicesDeleteReq(string[] f_strArraryKeyCollection, Int16 f_nControlBCastType)
		{
			//if log off request is initiated then before performing flash all message processing set to blankin flash grid-fix
			if(m_nLogOffRequestStatus == 1)
			{
				//no need of deleting keys from controlBCastmonitor as controlBCastMonitor object is created everytime
				return 0;
			}
			// One list per segment and instrument bucket; each keeps the whole original key string
			// for its delete method.
			ArrayList objBSEArrayList = new ArrayList();
			ArrayList objMCXFAOArrayList = new ArrayList();
			ArrayList objMCXSpotArrayList = new ArrayList();
			ArrayList objNCDEXFAOArrayList = new ArrayList();
			ArrayList objNCDEXSpotArrayList = new ArrayList();
			ArrayList objNSEEQArrayList = new ArrayList();
			ArrayList objMCXSEEQArrayList = new ArrayList();
			ArrayList objBFXFAOArrayList = new ArrayList();
			ArrayList objGBOTFAOArrayList = new ArrayList();
			ArrayList objCSEEQArrayList = new ArrayList();
			// The CCIL bucket collects keys of instrument type INSTRUMENT_INDICES under
			// SEGMENT_CCIL.
			ArrayList objCCILArrayList = new ArrayList();
			
			// Null and empty entries are skipped; a null array itself would throw in foreach.
			foreach (string strKeyCollection in f_strArraryKeyCollection)
			{
				if (strKeyCollection != null && strKeyCollection != "")
				{
                    // Keys are expected as segment|instrument|FT code. Entries with fewer than two
                    // parts are ignored here, and Convert.ToInt32 throws on non-numeric parts.
                    string[] strKeys = strKeyCollection.Split('|');
                    if (strKeys.Length >= 2)
                    {
                        int nSegmentId = Convert.ToInt32(strKeys[0]);
                        int nInstrumentType = Convert.ToInt32(strKeys[1]);
                        // A segment and instrument pair with no matching case is dropped, so its
                        // key is never deleted from the monitor.
                        switch(nSegmentId)
                        {
                                #region CASESEGMENT_BSE
                            // BSE keys are accepted only for INSTRUMENT_INDICES.
                            case (int)CSegments.SEGMENT_BSE:
                                switch(nInstrumentType)
                                {
                                    #region CASEINSTRUMENTTYPE_INDICES
		                            case (int)CInstruments.INSTRUMENT_INDICES:
                                        objBSEArrayList.Add(strKeyCollection);
                                        break;
                                    #endregion CASEINSTRUMENTTYPE_INDICES
                                }
                                break;
                                #endregion CASESEGMENT_BSE
                            // MCX splits into two buckets: INSTRUMENT_INDICES keys go to the FAO
                            // list and INSTRUMENT_SPOT_INDICES keys go to the spot list.
                            case (int)CSegments.SEGMENT_MCX:
                                switch(nInstrumentType)
                                {
                                    case (int)CInstruments.INSTRUMENT_INDICES:
                                        objMCXFAOArrayList.Add(strKeyCollection);
                                        break;
                                    case (int)CInstruments.INSTRUMENT_SPOT_INDICES:
                                        objMCXSpotArrayList.Add(strKeyCollection);
                                        break;
                                }
                                break;
                            // NCDEX is split the same way as MCX, into FAO and spot lists.
                            case (int)CSegments.SEGMENT_NCDEX:
                                switch(nInstrumentType)
                                {
                                    case (int)CInstruments.INSTRUMENT_INDICES:
                                        objNCDEXFAOArrayList.Add(strKeyCollection);
                                        break;
                                    case (int)CInstruments.INSTRUMENT_SPOT_INDICES:
                                        objNCDEXSpotArrayList.Add(strKeyCollection);
                                        break;
                                }
                                break;
                            // NSE keys are accepted only for INSTRUMENT_INDICES.
                            case (int)CSegments.SEGMENT_NSE:
                                switch(nInstrumentType)
                                {
                                    case (int)CInstruments.INSTRUMENT_INDICES:
                                        objNSEEQArrayList.Add(strKeyCollection);
                                        break;
                                }
                                break;
                            // The MCX_SX segment matches INSTRUMENT_EQUITY_INDICES rather than
                            // INSTRUMENT_INDICES.
                            case (int)CSegments.SEGMENT_MCX_SX:
                                switch(nInstrumentType)
                                {
                                    case (int)CInstruments.INSTRUMENT_EQUITY_INDICES:
                                        objMCXSEEQArrayList.Add(strKeyCollection);
                                        break;
                                }
                                break;
                            // BFX keys are accepted only for INSTRUMENT_INDICES.
                            case (int)CSegments.SEGMENT_BFX:
                                switch(nInstrumentType)
                                {
                                    case (int)CInstruments.INSTRUMENT_INDICES:
                                        objBFXFAOArrayList.Add(strKeyCollection);
                                        break;
                                }
                                break;
                            // GBOT keys are accepted only for INSTRUMENT_INDICES.
                            case (int)CSegments.SEGMENT_GBOT:
                                switch(nInstrumentType)
                                {
                                    case (int)CInstruments.INSTRUMENT_INDICES:
                                        objGBOTFAOArrayList.Add(strKeyCollection);
                                        break;
                                }
                                break;
                            // CSE keys are accepted only for INSTRUMENT_INDICES.
                            case (int)CSegments.SEGMENT_CSE:
                                switch(nInstrumentType)
                                {
                                    case (int)CInstruments.INSTRUMENT_INDICES:
                                        objCSEEQArrayList.Add(strKeyCollection);
                                        break;
                                }
                                break;

                            // CCIL keys are accepted only for INSTRUMENT_INDICES.
                            case (int)CSegments.SEGMENT_CCIL:
                                switch (nInstrumentType)
                                {
                                    case (int)CInstruments.INSTRUMENT_INDICES:
                                        objCCILArrayList.Add(strKeyCollection);
                                        break;
                                }
                                break;
                        }
                    }
                }
			}
			// Lists are processed in a fixed order: BSE, MCX FAO, MCX spot, NCDEX FAO, NCDEX spot,
			// NSE, BFX, GBOT, CSE, CCIL, then MCX SX. The first -1 stops the run, so later lists
			// keep their monitor entries while earlier deletions stand.
			if (objBSEArrayList.Count > 0)
			{
				if (-1 == ProcessBSEEQIndicesDelBCastRequest(objBSEArrayList, f_nControlBCastType))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessBCastIndicesDeleteReq()", "ProcessBSEEQIndicesDelBCastRequest() Failed .", (short)CErrorCodes.BT_FAILURE);
					return -1;
				}
			}
			// Empty lists are skipped, so a delete method is called only with at least one key.
			if (objMCXFAOArrayList.Count > 0)
			{
				if (-1 == ProcessMCXFAOIndicesDelBCastRequest(objMCXFAOArrayList, f_nControlBCastType))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessBCastIndicesDeleteReq()", "ProcessMCXFAOIndicesDelBCastRequest() Failed .", (short)CErrorCodes.BT_FAILURE);
					return -1;
				}
			}
			if (objMCXSpotArrayList.Count > 0)
			{
				if (-1 == ProcessMCXSpotIndicesDelBCastRequest(objMCXSpotArrayList, f_nControlBCastType))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessBCastIndicesDeleteReq()", "ProcessMCXSpotIndicesDelBCastRequest() Failed .", (short)CErrorCodes.BT_FAILURE);
					return -1;
				}
			}
			if (objNCDEXFAOArrayList.Count > 0)
			{
				if (-1 == ProcessNCDEXFAOIndicesDelBCastRequest(objNCDEXFAOArrayList, f_nControlBCastType))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessBCastIndicesDeleteReq()", "ProcessNCDEXFAOIndicesDelBCastRequest() Failed .", (short)CErrorCodes.BT_FAILURE);
					return -1;
				}
			}
			if (objNCDEXSpotArrayList.Count > 0)
			{
				if (-1 == ProcessNCDEXSpotIndicesDelBCastRequest(objNCDEXSpotArrayList, f_nControlBCastType))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessBCastIndicesDeleteReq()", "ProcessNCDEXSpotIndicesDelBCastRequest() Failed .", (short)CErrorCodes.BT_FAILURE);
					return -1;
				}
			}
			// NSE keys are handled by ProcessNSEEQIndicesDeleteBCastRequest.
			if (objNSEEQArrayList.Count > 0)
			{
				if (-1 == ProcessNSEEQIndicesDeleteBCastRequest(objNSEEQArrayList, f_nControlBCastType))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessBCastIndicesDeleteReq()", "ProcessNSEEQIndicesDeleteBCastRequest() Failed .", (short)CErrorCodes.BT_FAILURE);
					return -1;
				}
			}
			if (objBFXFAOArrayList.Count > 0)
			{
				if (-1 == ProcessBFXFAOIndicesDelBCastRequest(objBFXFAOArrayList, f_nControlBCastType))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessBCastIndicesDeleteReq()", "ProcessBFXFAOIndicesDelBCastRequest() Failed .", (short)CErrorCodes.BT_FAILURE);
					return -1;
				}
			}
			if (objGBOTFAOArrayList.Count > 0)
			{
				if (-1 == ProcessGBOTFAOIndicesDelBCastRequest(objGBOTFAOArrayList, f_nControlBCastType))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessBCastIndicesDeleteReq()", "ProcessGBOTFAOIndicesDelBCastRequest() Failed .", (short)CErrorCodes.BT_FAILURE);
					return -1;
				}
			}
			if (objCSEEQArrayList.Count > 0)
			{
				if (-1 == ProcessCSEEQIndexDeleteBCastRequest(objCSEEQArrayList, f_nControlBCastType))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessBCastIndicesDeleteReq()", "ProcessCSEEQIndexDeleteBCastRequest() Failed .", (short)CErrorCodes.BT_FAILURE);
					return -1;
				}
			}
            // CCIL keys are handled by ProcessCCILRBINDSOMDelBcast.
            if (objCCILArrayList.Count > 0)
            {
                if (-1 == ProcessCCILRBINDSOMDelBcast(objCCILArrayList, f_nControlBCastType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessBCastIndicesDeleteReq()", "ProcessCSEEQIndexDeleteBCastRequest() Failed .", (short)CErrorCodes.BT_FAILURE);
                    return -1;
                }
            }
			// MCX SX is dispatched last, after CCIL, even though it was bucketed earlier in the
			// switch.
			if (objMCXSEEQArrayList.Count > 0)
			{
				if (-1 == ProcessMCXSEEQIndicesDeleteBCastRequest(objMCXSEEQArrayList, f_nControlBCastType))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessBCastIndicesDeleteReq()", "ProcessMCXSEEQIndicesDeleteBCastRequest() Failed .", (short)CErrorCodes.BT_FAILURE);
					return -1;
				}
			}
			// Success is returned when every non-empty list was processed, or when nothing
			// matched.
			return 0;
		}
		///****************************************************************
		///	Function Name	:	ProcessBSEEQIndicesDelBCastRequest
		///	Params			:	Indec keys-from flush grid  
		///	Returns			:	nt (-1 to 0)
		///	Description		:	Function for processing BSE EQ indeices delete from Terminal from flashblock 
		/// ***************************************************************
		private short ProcessBSEEQIndicesDelBCastRequest(ArrayList f_objBSEArrayList, Int16 f_nControlBCastType)
		{
			// A null list is rejected with -1, although the dispatcher always passes a non-empty
			// list.
			if (f_objBSEArrayList == null)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessBSEEQIndicesDelBCastRequest()", "Arraylist cannot be null .", (Int16)CErrorCodes.BT_SUCCESS);
				return -1;
			}
			/*check weather the user has the right to recieve this Bcast*/
			if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CSegments.SEGMENT_BSE, (Int16)CBroadCastingRights.BCAST_INDICES) == 0 &&
				m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CSegments.SEGMENT_BSE, (Int16)CBroadCastingRights.BCAST_NEWS_INDICES) == 0)
			{
				// Reached only when both the BSE indices right and the BSE news-indices right are
				// denied; either one is enough to continue.
				return 0;
			}
			// One message object is reused across batches; its header and array are rebuilt
			// whenever a batch starts.
			TickerPlant_BSE.tagInfoFeedBSEEQIndicesCntrlBCastReqMsg objBSEEQIndicesCntrlBCastReqMsg = new TickerPlant_BSE.tagInfoFeedBSEEQIndicesCntrlBCastReqMsg();
			// Count of FT codes in the current message, which is also the next free profile slot.
			int nRecordcountinMsg = 0;
			int index = 0;
			int nRecordsSent = 0;
			// The total number of keys; the last batch is flushed when nRecordsSent reaches it.
			int NoRecords = f_objBSEArrayList.Count;
			for (index = 0; index < NoRecords; index++)
			{
				// The FT code is read from strSplitKeys[2], so a key with only two parts fails at
				// that index once its record is deleted.
				string strKey = f_objBSEArrayList[index].ToString();
				string[] strSplitKeys = strKey.Split('|');
				// A new header and array are created at the start of each batch of up to 20 codes.
				if (nRecordcountinMsg == 0)
				{
					objBSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
					objBSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = 1;
					objBSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = (short)CSegments.SEGMENT_BSE;
					objBSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (short)CControlBCastMessageTypes.CTRLBCAST_BSE_EQ_INDICES;
					objBSEEQIndicesCntrlBCastReqMsg.BSEEQIndicesProfileReq = new TickerPlant_BSE.tagInfoFeedBSEEQIndicesProfileReq[(int)TickerPlant_BSE.CGarnoTecConstants.BSE_MAXNOOFINDEX_PERFEED];
				}
				//to check weather any request came for fixed BCast
				if (f_nControlBCastType == (Int16)TickerPlant_Common.CBCastType.FIXED_BCAST)
				{
					//checking whether these keys are already there or not
					if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strKey))
					{
						// The market-watch count is decremented when this is the last
						// fixed-broadcast instance of the key, checked before the monitor removes
						// it.
						m_nBCastSentForMarketWatch = m_nBCastSentForMarketWatch - 1;
					}
				}
				// Set by the monitor to 1 only when the key's entry was physically removed; other
				// values mean instances remain.
				Int16 nIsRecordDeleted = 0;
				//delete scrip instance from the control bcast monitor
				if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strKey, f_nControlBCastType, ref nIsRecordDeleted))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessBSEEQIndicesDelBCastRequest()", "CheckAndDeleteScripInstances() Failed .", (Int16)CErrorCodes.BT_SUCCESS);
					return -1;
				}
				//unsubscribe the scrip only when that is deleted physically from the controlbcast monitor
				if (nIsRecordDeleted == 1)
				{
					// The FT code is queued for unsubscription only when no instance of the key
					// remains in the monitor.
					objBSEEQIndicesCntrlBCastReqMsg.BSEEQIndicesProfileReq[nRecordcountinMsg].FTCode = Convert.ToInt32(strSplitKeys[2]);
					//delete the record from CBSE data info class
					m_objBSEDataInfo.DeleteBSEEIndiceseRecord(Convert.ToInt32(strSplitKeys[2]));
					m_objBSEDataInfo.DeleteBSEEIndicesAdditionalRecord(Convert.ToInt32(strSplitKeys[2]));
					// Advances to the next free slot in the message.
					nRecordcountinMsg = nRecordcountinMsg + 1;
				}
				// Counted for every key, deleted or not, so the final batch flushes on the last
				// key.
				nRecordsSent = nRecordsSent + 1;
				// Flush at 20 codes or at the last key. For example, 45 deletable keys give
				// messages of 20, 20 and 5.
				if (nRecordcountinMsg >= 20 || nRecordsSent >= NoRecords)
				{
					// A batch in which no key was physically deleted is not sent at all.
					if (nRecordcountinMsg > 0)
					{
						objBSEEQIndicesCntrlBCastReqMsg.NoOfRecords = nRecordcountinMsg;
						// Wire length equals the struct size minus (BSE max - NoOfRecords) profile
						// entry sizes, cast to Int16.
						objBSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = (Int16)(Marshal.SizeOf(typeof(TickerPlant_BSE.tagInfoFeedBSEEQIndicesCntrlBCastReqMsg)) - ((int)TickerPlant_BSE.CGarnoTecConstants.BSE_MAXNOOFINDEX_PERFEED * Marshal.SizeOf(typeof(TickerPlant_BSE.tagInfoFeedBSEEQIndicesProfileReq))) + (objBSEEQIndicesCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(typeof(TickerPlant_BSE.tagInfoFeedBSEEQIndicesProfileReq))));
						byte[] abyMsg = new byte[objBSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
						if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objBSEEQIndicesCntrlBCastReqMsg, ref abyMsg))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessBSEEQIndicesDelBCastRequest()", "Arraylist cannot be null .", (Int16)CErrorCodes.BT_SUCCESS);
							return -1;
						}
						int nDesBCastAppID = (int)CSegments.BCAST_TERMINALAPP;
						// With the connection closed the batch is dropped silently, although local
						// records and monitor entries are already removed.
						if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
						{
							if (-1 == SendMessageToCommCliInterface(nDesBCastAppID, abyMsg, abyMsg.Length))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessBSEEQIndicesDelBCastRequest()", "SendMessageToCommCliInterface() Failed .", (Int16)CErrorCodes.BT_SUCCESS);
								return -1;
							}
						}
					}
					// Reset even when nothing was sent, so the next key starts a new batch; no
					// pause is taken between batches here.
					nRecordcountinMsg = 0;
				}
			}
			return 0;
		}
		///****************************************************************
		///	Function Name	:	ProcessMCXFAOIndicesDelBCastRequest
		///	Params			:	Indec keys-from flush grid  
		///	Returns			:	nt (-1 to 0)
		///	Description		:	Function for processing MCX FAO indeices delete from Terminal from flashblock 
		/// ***************************************************************
		private short ProcessMCXFAOIndicesDelBCastRequest(ArrayList f_objMCXFAOArrayList,Int16 f_nControlBCastType)
		{
			// A null list is rejected with -1 and logged.
			if(f_objMCXFAOArrayList == null)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP,"ProcessMCXFAOIndicesDelBCastRequest()", "Arraylist cannot be null .",(Int16)CErrorCodes.BT_SUCCESS);
				return -1;
			}
			/*check weather the user has the right to recieve this Bcast*/
			if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CSegments.SEGMENT_MCX,(Int16)CBroadCastingRights.BCAST_FUTURE) == 0)
			{
				// Without the MCX future right, nothing is deleted from the monitor or the local
				// data, and 0 is returned.
				return 0;
			}            
            // Reused across batches; the header and profile array are reset whenever
            // nRecordcountinMsg is 0.
            tagInfoFeedMCXFAOIndicesCntrlBCastReqMsg objMCXFAOIndicesCntrlBCastReqMsg = new tagInfoFeedMCXFAOIndicesCntrlBCastReqMsg();
			int nRecordcountinMsg = 0;
			int index = 0,nRecordsSent = 0;
			int NoRecords = f_objMCXFAOArrayList.Count;
			// Fixed MCX segment and index instrument type, used for the local data deletions
			// regardless of what the key's own first two parts say.
			int nSegmentId = (int)CSegments.SEGMENT_MCX, nInstrumentType = (int)CInstruments.INSTRUMENT_INDICES;
			for(index = 0; index < NoRecords; index++)
			{
				// The key is split on '|', and its third part is the FT code.
				string strKey = f_objMCXFAOArrayList[index].ToString();				
				string[] strSplitKeys = strKey.Split('|');
				// Starts a new batch with a fresh header and a full-capacity profile array.
				if(nRecordcountinMsg == 0)
				{
					objMCXFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    objMCXFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = 1; 
					objMCXFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = (short)CSegments.SEGMENT_MCX;
					objMCXFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (short)CControlBCastMessageTypes.CTRLBCAST_MCX_FAO_INDICES;
					objMCXFAOIndicesCntrlBCastReqMsg.MCXFAOIndicesProfileReq = new tagInfoFeedMCXFAOIndicesProfileReq[(int)CMCXIndexConstants.MCX_MAXNOOFINDEX_PERFEED];				
				}
				//to check weather any request came for fixed BCast
				if(f_nControlBCastType == (Int16)TickerPlant_Common.CBCastType.FIXED_BCAST)
				{					
					//checking whether these keys are already there or not
					if(1==m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strKey))
					{
						// The market-watch count drops only when this removes the last
						// fixed-broadcast instance, checked before the delete call.
						m_nBCastSentForMarketWatch = m_nBCastSentForMarketWatch - 1;
					}
				}
				Int16 nIsRecordDeleted = 0;
				//delete scrip instance from the control bcast monitor
				if(-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strKey, f_nControlBCastType, ref nIsRecordDeleted))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP,"ProcessMCXFAOIndicesDelBCastRequest()", "CheckAndDeleteScripInstances() Failed.",(Int16)CErrorCodes.BT_SUCCESS);
					return -1;
				}
				//unsubscribe the scrip only when that is deleted physically from the controlbcast monitor
				if(nIsRecordDeleted == 1)
				{
					// Only fully removed keys are unsubscribed; their FT code goes into the next
					// free slot.
					objMCXFAOIndicesCntrlBCastReqMsg.MCXFAOIndicesProfileReq[nRecordcountinMsg].FTCode = Convert.ToInt32(strSplitKeys[2]);
					//delete the record from CMCX data info class
					m_objMCXDataInfo.DeleteMCXIndexInfoRecord(nSegmentId, nInstrumentType, objMCXFAOIndicesCntrlBCastReqMsg.MCXFAOIndicesProfileReq[nRecordcountinMsg].FTCode);
					m_objMCXDataInfo.DeleteMCXIndexAdditionalInfoRecord(nSegmentId, nInstrumentType, objMCXFAOIndicesCntrlBCastReqMsg.MCXFAOIndicesProfileReq[nRecordcountinMsg].FTCode);
					nRecordcountinMsg+=1;
				}
				nRecordsSent = nRecordsSent + 1;
				// Sends after every 20 queued codes and once more after the last key, if anything
				// is queued.
				if(nRecordcountinMsg >= 20 || nRecordsSent >= NoRecords)
				{					
					// Batches with no physically deleted keys produce no message.
					if(nRecordcountinMsg > 0)
					{
						objMCXFAOIndicesCntrlBCastReqMsg.NoOfRecords = nRecordcountinMsg;
						// Length trimmed to header plus NoOfRecords profile entries, with
						// MCX_MAXNOOFINDEX_PERFEED as the declared capacity.
						objMCXFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = (Int16)(Marshal.SizeOf(typeof(tagInfoFeedMCXFAOIndicesCntrlBCastReqMsg)) - ((int)CMCXIndexConstants.MCX_MAXNOOFINDEX_PERFEED * Marshal.SizeOf(typeof(tagInfoFeedMCXFAOIndicesProfileReq))) + (objMCXFAOIndicesCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedMCXFAOIndicesProfileReq))));
						byte[] abyMsg = new byte[objMCXFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];						
						// A conversion failure returns -1 after the local records for this batch
						// were already deleted.
						if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objMCXFAOIndicesCntrlBCastReqMsg, ref abyMsg))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP,"ProcessMCXFAOIndicesDelBCastRequest()", "ConvertHostMsgToNetworkMsg() Failed.",(Int16)CErrorCodes.BT_SUCCESS);
							return -1;
						}
						int nDesBCastAppID  = (int)CSegments.BCAST_TERMINALAPP;
						// Sent only when the CommCli connection status is 1; otherwise the batch
						// is discarded and processing continues.
						if(1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
						{
							if(-1 == SendMessageToCommCliInterface(nDesBCastAppID, abyMsg, abyMsg.Length))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP,"ProcessMCXFAOIndicesDelBCastRequest()", "SendMessageToCommCliInterface() Failed .",(Int16)CErrorCodes.BT_SUCCESS);
								return -1;
							}
						}
					}
					// Reset even when the batch was empty, so the next key starts a new message.
					nRecordcountinMsg = 0;
				}
			}
			// Returns 0 once all keys are processed, whether or not any message was sent.
			return 0;
		}
	}
}
