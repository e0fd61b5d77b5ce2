/*
 * Builds and sends CCB and DCB control broadcast requests for the NorviNor, TPContentsNews and
 * CMOTSNews feeds, and delivers an SGX FAO touchline to a UI window. Each request method reads the
 * user's privilege table and keeps the instrument types whose key starts with that feed's exchange
 * id. It writes one profile record per type into a 50-slot array and trims the message length to
 * the records used. It then converts the message through m_objHostToNetworkConversion and sends it
 * only while the comm client connection reports open. The request methods differ only in message
 * struct, exchange id filter and message code. The SGX method checks privilege and expiry,
 * rebuilds a touchline from scrip details when none is stored, and hands it to the matching window
 * or to ProcessOtherWindowMessages.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections;
using System.Configuration.Install;
	#region Namespaces
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_NSE;
using TickerPlant_NCX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_COMEX;
using TickerPlant_CCIL;
using TickerPlant_NYMEX;
using TickerPlant_BSE;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_ACE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_ICE;
using TickerPlant_LIFFE;
using TickerPlant_NMCE;
using TickerPlant_SGX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using SelveLor;
using DalvaRix;
using TickerPlant_DGCX;
using TickerPlant_CSE;
using TickerPlant_SMX;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using VelviNor;
using TickerPlant_CMOTSNews;
using NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_NorviNor;
using TickerPlant_Tullett;
using TickerPlant_DowJonesNews;
using TickerPlant_GeneralFeed;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_MoneyMarket;
using TickerPlant_MCX_SE;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
	#endregion Namespaces
namespace BriroDor
{
	public partial class CMDITerminalApp :System.Windows.Forms.Form
	{
		/// <summary>
		/// Sends a CCB request for the NorviNor feed. Returns 0 when the message is sent, when a
		/// privilege check stops it, or when the connection is not open. Returns -1 only when
		/// conversion or sending reports -1.
		/// </summary>
		public short ProcessNorviNorCntrlBCast(int f_nSegmentId, int f_nInstrumentType)
		{
			Hashtable  hashTable						= new Hashtable();
			// GetUserPrivileges fills the new table by ref. Only its keys are read below, each
			// split as "exchangeId|instrumentType". A non-numeric first part, or a matching key
			// without a second part, throws out of the method.
			m_objUserPrivilegesInfo.GetUserPrivileges(ref hashTable);
			IDictionaryEnumerator enume					= hashTable.GetEnumerator();
			ArrayList arrInstrumentType					= new ArrayList();
			TickerPlant_NorviNor.tagInfoFeedNorviNorCntrlBCastReqMsg tagInfoFeedMsg = new TickerPlant_NorviNor.tagInfoFeedNorviNorCntrlBCastReqMsg();
			
			// Hashtable enumeration order is unspecified, so record order in the message follows
			// whatever order the table yields. For example, keys "N|2" and "N|5", with N the
			// NorviNor id, add instrument types 2 and 5.
			while(enume.MoveNext())
			{
				string lStr_key							= (string)enume.Key;
				string[] lValue							= lStr_key.Split(new Char[] {'|'});
				if(Convert.ToInt32(lValue[0]) == (int)ENUM_EXCHANGEID_USERPRIVILEGES.NorviNor)
					arrInstrumentType.Add(Convert.ToInt32(lValue[1]));
			}
				
			//For NorviNor
			tagInfoFeedMsg.InfoFeedMsgHeader			= new tagInfoFeedMsgHeader();
			// The header takes the caller's segment and instrument type. Each record below takes
			// the caller's segment paired with an instrument type from the privileges.
			tagInfoFeedMsg.InfoFeedMsgHeader.InstrumentType =  f_nInstrumentType;
			tagInfoFeedMsg.InfoFeedMsgHeader.SegmentId =  f_nSegmentId;
			tagInfoFeedMsg.InfoFeedMsgHeader.MsgCode	= (short)ENUM_NORVINOR_MESSAGE_CODES.ENUM_INFOFEED_NORVINOR_CCB_REQ;
			// The array has a fixed capacity of 50 records. The length formula below subtracts
			// exactly 50 record sizes, so the two 50s must stay equal, and at most 50 matching
			// keys fit.
			tagInfoFeedMsg.NorviNorProfileReq	= new tagInfoFeedNorviNorProfileReq [50];
			for(int i=0; i < arrInstrumentType.Count; i++)
			{
				// A single SUBSCRIBE_OFF type abandons the whole request and returns the same 0 as
				// a successful send. Records already filled are dropped and nothing is sent.
				if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(f_nSegmentId	,
					Convert.ToInt32(arrInstrumentType[i])) == (short)ENUM_SUBSCRIBEUNSUBSCRIBE_STATUS.SUBSCRIBE_OFF)
					return 0;
				tagInfoFeedMsg.NorviNorProfileReq[i].RequestedSegmentId = f_nSegmentId;
				tagInfoFeedMsg.NorviNorProfileReq[i].RequestedInstrumentType	= Convert.ToInt32(arrInstrumentType[i]);
			}
			// With no matching keys the count is 0, and the message still goes out with only its
			// fixed part.
			tagInfoFeedMsg.NoOfRecords	= arrInstrumentType.Count;
			// The length is the marshalled size of the whole struct, minus the 50 record slots,
			// plus the slots actually used. For example, a 412-byte struct with 8-byte records and
			// 3 records gives 412 - 400 + 24 = 36 bytes.
			tagInfoFeedMsg.InfoFeedMsgHeader.MsgLength				= (Marshal.SizeOf(new tagInfoFeedNorviNorCntrlBCastReqMsg()) 
				- (50 * Marshal.SizeOf(new tagInfoFeedNorviNorProfileReq()))
				+(tagInfoFeedMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedNorviNorProfileReq())));
			// The buffer is sized to the trimmed length, not the full struct, and passed by ref to
			// the converter.
			byte[] lbt_SendMsg							= new byte[tagInfoFeedMsg.InfoFeedMsgHeader.MsgLength];
			if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(tagInfoFeedMsg, ref lbt_SendMsg))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNorviNorCntrlBCast()" ,
					"ConvertHostMsgToNetworkMsg() Failed.", (short)ENUM_ERRORLOG_SEVERITY.ERRORLOG_SEVERITY_SERIOUS);
				return -1;
			}
			int lClientId								= 100;
			// The && short-circuits: when the status is not 1, the send is skipped and the method
			// falls through to return 0. A closed connection is therefore not treated as an error;
			// only a -1 from the send is logged.
			if(1 == (int)m_objCommCliInterfaceInfo.GetConnectionOpenStatus() && -1 == SendMessageToCommCliInterface(lClientId, lbt_SendMsg, lbt_SendMsg.Length))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNorviNorCntrlBCast()" ,
					"SendMessageToCommCliInterface() Failed.", (short)ENUM_ERRORLOG_SEVERITY.ERRORLOG_SEVERITY_SERIOUS);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// DCB counterpart of ProcessNorviNorCntrlBCast. It uses the same privilege filtering,
		/// record layout, length trimming and return values, and differs only in the message code.
		/// </summary>
		public short ProcessNorviNorDelCntrlBCast(int f_nSegmentId, int f_nInstrumentType)
		{
			Hashtable  hashTable						= new Hashtable();
			m_objUserPrivilegesInfo.GetUserPrivileges(ref hashTable);
			IDictionaryEnumerator enume					= hashTable.GetEnumerator();
			ArrayList arrInstrumentType					= new ArrayList();
			TickerPlant_NorviNor.tagInfoFeedNorviNorCntrlBCastReqMsg tagInfoFeedMsg = new TickerPlant_NorviNor.tagInfoFeedNorviNorCntrlBCastReqMsg();
			
			while(enume.MoveNext())
			{
				string lStr_key							= (string)enume.Key;
				string[] lValue							= lStr_key.Split(new Char[] {'|'});
				if(Convert.ToInt32(lValue[0]) == (int)ENUM_EXCHANGEID_USERPRIVILEGES.NorviNor)
					arrInstrumentType.Add(Convert.ToInt32(lValue[1]));
			}
				
			//For NorviNor
			tagInfoFeedMsg.InfoFeedMsgHeader			= new tagInfoFeedMsgHeader();
			tagInfoFeedMsg.InfoFeedMsgHeader.SegmentId =f_nSegmentId;
			tagInfoFeedMsg.InfoFeedMsgHeader.InstrumentType =  f_nInstrumentType;
			// The DCB code is the only field set differently from the CCB request built from the
			// same privilege table.
			tagInfoFeedMsg.InfoFeedMsgHeader.MsgCode	= (short)ENUM_NORVINOR_MESSAGE_CODES.ENUM_INFOFEED_NORVINOR_DCB_REQ;
			tagInfoFeedMsg.NorviNorProfileReq	= new tagInfoFeedNorviNorProfileReq [50];
			for(int i=0; i < arrInstrumentType.Count; i++)
			{
				// As in the CCB path, one disallowed instrument type cancels the whole request
				// with 0.
				if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(f_nSegmentId	,
					Convert.ToInt32(arrInstrumentType[i])) == (short)ENUM_SUBSCRIBEUNSUBSCRIBE_STATUS.SUBSCRIBE_OFF)
					return 0;
				tagInfoFeedMsg.NorviNorProfileReq[i].RequestedSegmentId = f_nSegmentId;
				tagInfoFeedMsg.NorviNorProfileReq[i].RequestedInstrumentType	= Convert.ToInt32(arrInstrumentType[i]);
			}
			tagInfoFeedMsg.NoOfRecords	= arrInstrumentType.Count;
			// Same trimming as the CCB request: with 0 records, only the struct size minus 50
			// record sizes remains.
			tagInfoFeedMsg.InfoFeedMsgHeader.MsgLength				= (Marshal.SizeOf(new tagInfoFeedNorviNorCntrlBCastReqMsg()) 
				- (50 * Marshal.SizeOf(new tagInfoFeedNorviNorProfileReq()))
				+(tagInfoFeedMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedNorviNorProfileReq())));
			byte[] lbt_SendMsg							= new byte[tagInfoFeedMsg.InfoFeedMsgHeader.MsgLength];
			if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(tagInfoFeedMsg, ref lbt_SendMsg))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNorviNorDelCntrlBCast()" ,
					"ConvertHostMsgToNetworkMsg() Failed.", (short)ENUM_ERRORLOG_SEVERITY.ERRORLOG_SEVERITY_SERIOUS);
				return -1;
			}
			int lClientId								= 100;
			// A closed connection skips sending and still returns 0.
			if(1 == (int)m_objCommCliInterfaceInfo.GetConnectionOpenStatus() && -1 == SendMessageToCommCliInterface(lClientId, lbt_SendMsg, lbt_SendMsg.Length))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNorviNorDelCntrlBCast()" ,
					"SendMessageToCommCliInterface() Failed.", (short)ENUM_ERRORLOG_SEVERITY.ERRORLOG_SEVERITY_SERIOUS);
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// CCB request for the TPContentsNews feed. The flow matches the NorviNor method but uses
		/// the TPContentsNews message and record types.
		/// </summary>
		public short ProcessTPContentsNewsCntrlBCast(int f_nSegmentId, int f_nInstrumentType)
		{
			Hashtable  hashTable						= new Hashtable();
			m_objUserPrivilegesInfo.GetUserPrivileges(ref hashTable);
			IDictionaryEnumerator enume					= hashTable.GetEnumerator();
			ArrayList arrInstrumentType					= new ArrayList();
			TickerPlant_TPContentsNews.tagInfoFeedTPContentsNewsCntrlBCastReqMsg tagInfoFeedMsg = new TickerPlant_TPContentsNews.tagInfoFeedTPContentsNewsCntrlBCastReqMsg();
			
			while(enume.MoveNext())
			{
				string lStr_key							= (string)enume.Key;
				string[] lValue							= lStr_key.Split(new Char[] {'|'});
				// Only keys whose first part equals the TPCONTENTS_NEWS exchange id contribute
				// instrument types.
				if(Convert.ToInt32(lValue[0]) == (int)ENUM_EXCHANGEID_USERPRIVILEGES.TPCONTENTS_NEWS)
					arrInstrumentType.Add(Convert.ToInt32(lValue[1]));
			}
				
			//For TPContentsNews
			tagInfoFeedMsg.InfoFeedMsgHeader			= new tagInfoFeedMsgHeader();
			tagInfoFeedMsg.InfoFeedMsgHeader.InstrumentType =  f_nInstrumentType;
			tagInfoFeedMsg.InfoFeedMsgHeader.SegmentId	=  f_nSegmentId;
			tagInfoFeedMsg.InfoFeedMsgHeader.MsgCode	= (short)ENUM_TPCONTENTS_NEWS_MESSAGE_CODES.ENUM_INFOFEED_TPCONTENTS_NEWS_CCB_REQ;
			// These 50 slots are matched by the 50 in the length formula below.
			tagInfoFeedMsg.TPContentsNewsProfileReq	= new tagInfoFeedTPContentsNewsProfileReq [50];
			for(int i=0; i < arrInstrumentType.Count; i++)
			{
				// Each collected type is checked against the caller's segment. The first
				// SUBSCRIBE_OFF returns 0 before any conversion or send.
				if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(f_nSegmentId	,
					Convert.ToInt32(arrInstrumentType[i])) == (short)ENUM_SUBSCRIBEUNSUBSCRIBE_STATUS.SUBSCRIBE_OFF)
					return 0;
				tagInfoFeedMsg.TPContentsNewsProfileReq[i].RequestedSegmentId = f_nSegmentId;
				tagInfoFeedMsg.TPContentsNewsProfileReq[i].RequestedInstrumentType	= Convert.ToInt32(arrInstrumentType[i]);
			}
			tagInfoFeedMsg.NoOfRecords	= arrInstrumentType.Count;
			// The trim uses the TPContentsNews struct and record sizes, so this feed's length is
			// computed independently of the NorviNor one.
			tagInfoFeedMsg.InfoFeedMsgHeader.MsgLength				= (Marshal.SizeOf(new tagInfoFeedTPContentsNewsCntrlBCastReqMsg()) 
				- (50 * Marshal.SizeOf(new tagInfoFeedTPContentsNewsProfileReq()))
				+(tagInfoFeedMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedTPContentsNewsProfileReq())));
			byte[] lbt_SendMsg							= new byte[tagInfoFeedMsg.InfoFeedMsgHeader.MsgLength];
			if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(tagInfoFeedMsg, ref lbt_SendMsg))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNorviNorCntrlBCast()" ,
					"ConvertHostMsgToNetworkMsg() Failed.", (short)ENUM_ERRORLOG_SEVERITY.ERRORLOG_SEVERITY_SERIOUS);
				return -1;
			}
			int lClientId								= 100;
			// Sent only when the connection status reads 1; otherwise the method returns 0 unsent.
			if(1 == (int)m_objCommCliInterfaceInfo.GetConnectionOpenStatus() && -1 == SendMessageToCommCliInterface(lClientId, lbt_SendMsg, lbt_SendMsg.Length))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNorviNorCntrlBCast()" ,
					"SendMessageToCommCliInterface() Failed.", (short)ENUM_ERRORLOG_SEVERITY.ERRORLOG_SEVERITY_SERIOUS);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// DCB counterpart for TPContentsNews, differing from the CCB method only in the message
		/// code.
		/// </summary>
		public short ProcessTPContentsNewsDelCntrlBCast(int f_nSegmentId, int f_nInstrumentType)
		{
			Hashtable  hashTable						= new Hashtable();
			m_objUserPrivilegesInfo.GetUserPrivileges(ref hashTable);
			IDictionaryEnumerator enume					= hashTable.GetEnumerator();
			ArrayList arrInstrumentType					= new ArrayList();
			TickerPlant_TPContentsNews.tagInfoFeedTPContentsNewsCntrlBCastReqMsg tagInfoFeedMsg = new TickerPlant_TPContentsNews.tagInfoFeedTPContentsNewsCntrlBCastReqMsg();
			
			while(enume.MoveNext())
			{
				string lStr_key							= (string)enume.Key;
				string[] lValue							= lStr_key.Split(new Char[] {'|'});
				// Same TPCONTENTS_NEWS filter as the CCB request, so both list the same instrument
				// types for the same privilege table.
				if(Convert.ToInt32(lValue[0]) == (int)ENUM_EXCHANGEID_USERPRIVILEGES.TPCONTENTS_NEWS)
					arrInstrumentType.Add(Convert.ToInt32(lValue[1]));
			}
				
			//For TPContentsNews
			tagInfoFeedMsg.InfoFeedMsgHeader			= new tagInfoFeedMsgHeader();
			tagInfoFeedMsg.InfoFeedMsgHeader.SegmentId =  f_nSegmentId;
			tagInfoFeedMsg.InfoFeedMsgHeader.InstrumentType =  f_nInstrumentType;
			// The DCB code is what separates this message from the CCB one built by
			// ProcessTPContentsNewsCntrlBCast.
			tagInfoFeedMsg.InfoFeedMsgHeader.MsgCode	= (short)ENUM_TPCONTENTS_NEWS_MESSAGE_CODES.ENUM_INFOFEED_TPCONTENTS_NEWS_DCB_REQ;
			tagInfoFeedMsg.TPContentsNewsProfileReq	= new tagInfoFeedTPContentsNewsProfileReq [50];
			for(int i=0; i < arrInstrumentType.Count; i++)
			{
				// As in the CCB path, this returns 0 before any send when a type is disallowed.
				if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(f_nSegmentId	,
					Convert.ToInt32(arrInstrumentType[i])) == (short)ENUM_SUBSCRIBEUNSUBSCRIBE_STATUS.SUBSCRIBE_OFF)
					return 0;
				tagInfoFeedMsg.TPContentsNewsProfileReq[i].RequestedSegmentId = f_nSegmentId;
				tagInfoFeedMsg.TPContentsNewsProfileReq[i].RequestedInstrumentType	= Convert.ToInt32(arrInstrumentType[i]);
			}
			tagInfoFeedMsg.NoOfRecords	= arrInstrumentType.Count;
			// Used records replace the 50 fixed slots in the length, exactly as in the other
			// requests.
			tagInfoFeedMsg.InfoFeedMsgHeader.MsgLength				= (Marshal.SizeOf(new tagInfoFeedTPContentsNewsCntrlBCastReqMsg()) 
				- (50 * Marshal.SizeOf(new tagInfoFeedTPContentsNewsProfileReq()))
				+(tagInfoFeedMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedTPContentsNewsProfileReq())));
			byte[] lbt_SendMsg							= new byte[tagInfoFeedMsg.InfoFeedMsgHeader.MsgLength];
			if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(tagInfoFeedMsg, ref lbt_SendMsg))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNorviNorDelCntrlBCast()" ,
					"ConvertHostMsgToNetworkMsg() Failed.", (short)ENUM_ERRORLOG_SEVERITY.ERRORLOG_SEVERITY_SERIOUS);
				return -1;
			}
			int lClientId								= 100;
			// A send failure is logged and returns -1; a closed connection returns 0.
			if(1 == (int)m_objCommCliInterfaceInfo.GetConnectionOpenStatus() && -1 == SendMessageToCommCliInterface(lClientId, lbt_SendMsg, lbt_SendMsg.Length))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNorviNorDelCntrlBCast()" ,
					"SendMessageToCommCliInterface() Failed.", (short)ENUM_ERRORLOG_SEVERITY.ERRORLOG_SEVERITY_SERIOUS);
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// CCB request for the CMOTSNews feed, following the same steps as the other feeds.
		/// </summary>
		public short ProcessCMOTSNewsCntrlBCast(int f_nSegmentId, int f_nInstrumentType)
		{
			Hashtable  hashTable						= new Hashtable();
			m_objUserPrivilegesInfo.GetUserPrivileges(ref hashTable);
			IDictionaryEnumerator enume					= hashTable.GetEnumerator();
			ArrayList arrInstrumentType					= new ArrayList();
			TickerPlant_CMOTSNews.tagInfoFeedCMOTSNewsCntrlBCastReqMsg tagInfoFeedMsg = new TickerPlant_CMOTSNews.tagInfoFeedCMOTSNewsCntrlBCastReqMsg();
			
			while(enume.MoveNext())
			{
				string lStr_key							= (string)enume.Key;
				string[] lValue							= lStr_key.Split(new Char[] {'|'});
				// Only keys starting with the CMOTS_NEWS exchange id are kept.
				if(Convert.ToInt32(lValue[0]) == (int)ENUM_EXCHANGEID_USERPRIVILEGES.CMOTS_NEWS)
					arrInstrumentType.Add(Convert.ToInt32(lValue[1]));
			}
				
			// The record array is allocated before the header here; nothing reads either until the
			// loop, so the order has no effect.
			tagInfoFeedMsg.CMOTSNewsProfileReq	= new tagInfoFeedCMOTSNewsProfileReq [50];

			
			//For CMOTSNews
			tagInfoFeedMsg.InfoFeedMsgHeader			= new tagInfoFeedMsgHeader();
			tagInfoFeedMsg.InfoFeedMsgHeader.InstrumentType =  f_nInstrumentType;
			tagInfoFeedMsg.InfoFeedMsgHeader.SegmentId =   f_nSegmentId;
			// CCB code for CMOTSNews, taken from its own message code enum.
			tagInfoFeedMsg.InfoFeedMsgHeader.MsgCode	= (short)ENUM_CMOTS_NEWS_MESSAGE_CODES.CMOTS_NEWS_CCB_REQ;
			
			for(int i=0; i < arrInstrumentType.Count; i++)
			{
				// One disallowed instrument type returns 0 with nothing sent.
				if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(f_nSegmentId	,
					Convert.ToInt32(arrInstrumentType[i])) == (short)ENUM_SUBSCRIBEUNSUBSCRIBE_STATUS.SUBSCRIBE_OFF)
					return 0;
				tagInfoFeedMsg.CMOTSNewsProfileReq[i].RequestedSegmentId = f_nSegmentId;
				tagInfoFeedMsg.CMOTSNewsProfileReq[i].RequestedInstrumentType	= Convert.ToInt32(arrInstrumentType[i]);
			}
			tagInfoFeedMsg.NoOfRecords	= arrInstrumentType.Count;
			// Trimmed length: CMOTSNews struct size minus 50 record sizes plus NoOfRecords record
			// sizes.
			tagInfoFeedMsg.InfoFeedMsgHeader.MsgLength				= (Marshal.SizeOf(new tagInfoFeedCMOTSNewsCntrlBCastReqMsg()) 
				- (50 * Marshal.SizeOf(new tagInfoFeedCMOTSNewsProfileReq()))
				+(tagInfoFeedMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedCMOTSNewsProfileReq())));

			// Convert the Message in NEtwork Order and send to Comm Client
			byte[] lbt_SendMsg							= new byte[tagInfoFeedMsg.InfoFeedMsgHeader.MsgLength];
			if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(tagInfoFeedMsg, ref lbt_SendMsg))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMOTSNewsCntrlBCast()" ,
					"ConvertHostMsgToNetworkMsg() Failed.", (short)ENUM_ERRORLOG_SEVERITY.ERRORLOG_SEVERITY_SERIOUS);
				return -1;
			}
			int lClientId								= 100;
			// The send runs only while the connection status is 1.
			if(1 == (int)m_objCommCliInterfaceInfo.GetConnectionOpenStatus() && -1 == SendMessageToCommCliInterface(lClientId, lbt_SendMsg, lbt_SendMsg.Length))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMOTSNewsCntrlBCast()" ,
					"SendMessageToCommCliInterface() Failed.", (short)ENUM_ERRORLOG_SEVERITY.ERRORLOG_SEVERITY_SERIOUS);
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// DCB counterpart for CMOTSNews, identical to ProcessCMOTSNewsCntrlBCast except for the
		/// message code.
		/// </summary>
		public short ProcessCMOTSNewsDelCntrlBCast(int f_nSegmentId, int f_nInstrumentType)
		{
			Hashtable  hashTable						= new Hashtable();
			m_objUserPrivilegesInfo.GetUserPrivileges(ref hashTable);
			IDictionaryEnumerator enume					= hashTable.GetEnumerator();
			ArrayList arrInstrumentType					= new ArrayList();
			TickerPlant_CMOTSNews.tagInfoFeedCMOTSNewsCntrlBCastReqMsg tagInfoFeedMsg = new TickerPlant_CMOTSNews.tagInfoFeedCMOTSNewsCntrlBCastReqMsg();
			
			while(enume.MoveNext())
			{
				string lStr_key							= (string)enume.Key;
				string[] lValue							= lStr_key.Split(new Char[] {'|'});
				if(Convert.ToInt32(lValue[0]) == (int)ENUM_EXCHANGEID_USERPRIVILEGES.CMOTS_NEWS)
					arrInstrumentType.Add(Convert.ToInt32(lValue[1]));
			}
				
			// Same 50-slot capacity as the CCB request, matched by the 50 in the length formula.
			tagInfoFeedMsg.CMOTSNewsProfileReq	= new tagInfoFeedCMOTSNewsProfileReq [50];

			
			//For CMOTSNews
			tagInfoFeedMsg.InfoFeedMsgHeader			= new tagInfoFeedMsgHeader();
			tagInfoFeedMsg.InfoFeedMsgHeader.SegmentId =f_nSegmentId;
			tagInfoFeedMsg.InfoFeedMsgHeader.InstrumentType =  f_nInstrumentType;
			// The DCB code is the only difference from the CCB message built from the same
			// privileges.
			tagInfoFeedMsg.InfoFeedMsgHeader.MsgCode	= (short)ENUM_CMOTS_NEWS_MESSAGE_CODES.CMOTS_NEWS_DCB_REQ;
			
			// A SUBSCRIBE_OFF type returns 0 before the message is converted.
			for(int i=0; i < arrInstrumentType.Count; i++)
			{
				if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(f_nSegmentId	,
					Convert.ToInt32(arrInstrumentType[i])) == (short)ENUM_SUBSCRIBEUNSUBSCRIBE_STATUS.SUBSCRIBE_OFF)
					return 0;
				tagInfoFeedMsg.CMOTSNewsProfileReq[i].RequestedSegmentId = f_nSegmentId;
				tagInfoFeedMsg.CMOTSNewsProfileReq[i].RequestedInstrumentType = Convert.ToInt32(arrInstrumentType[i]);
			}
			
			tagInfoFeedMsg.NoOfRecords	= arrInstrumentType.Count;
			// The same trimming applies: 2 records, for example, keep the fixed part plus two
			// record sizes.
			tagInfoFeedMsg.InfoFeedMsgHeader.MsgLength				= (Marshal.SizeOf(new tagInfoFeedCMOTSNewsCntrlBCastReqMsg()) 
				- (50 * Marshal.SizeOf(new tagInfoFeedCMOTSNewsProfileReq()))
				+(tagInfoFeedMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedCMOTSNewsProfileReq())));

			byte[] lbt_SendMsg							= new byte[tagInfoFeedMsg.InfoFeedMsgHeader.MsgLength];
			if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(tagInfoFeedMsg, ref lbt_SendMsg))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMOTSNewsDelCntrlBCast()" ,
					"ConvertHostMsgToNetworkMsg() Failed.", (short)ENUM_ERRORLOG_SEVERITY.ERRORLOG_SEVERITY_SERIOUS);
				return -1;
			}
			int lClientId								= 100;
			// A closed connection skips sending and returns 0; only a send returning -1 is logged.
			if(1 == (int)m_objCommCliInterfaceInfo.GetConnectionOpenStatus() && -1 == SendMessageToCommCliInterface(lClientId, lbt_SendMsg, lbt_SendMsg.Length))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCMOTSNewsDelCntrlBCast()" ,
					"SendMessageToCommCliInterface() Failed.", (short)ENUM_ERRORLOG_SEVERITY.ERRORLOG_SEVERITY_SERIOUS);
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Delivers the touchline for one SGX FAO scrip, identified by FT code and exchange symbol.
		/// It goes to f_objGeneralUIWindow, or to ProcessOtherWindowMessages when that is null.
		/// Returns 0 when the privilege is off, after delivery, or when no window name matches.
		/// Returns -1 on a lookup, expiry or processing failure.
		/// </summary>
		public short ProcessSGXFAOTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, byte[] f_btExchangeSymbol, int f_nContractType)
		{
			// Gated on the fixed privilege pair 45, 1. When it is SUBSCRIBE_OFF, nothing is looked
			// up and the method returns 0.
			if(this.m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(45,1) == (short)ENUM_SUBSCRIBEUNSUBSCRIBE_STATUS.SUBSCRIBE_OFF){
				return 0;
			}
			int lnExpiryDate;
			TickerPlant_SGX.CTickerPlantSGXScripInfo lObjLorvaDexSGXScripInfo = new TickerPlant_SGX.CTickerPlantSGXScripInfo();
			TickerPlant_SGX.CTickerPlantSGXTouchline lObjLorvaDexSGXTouchline = new TickerPlant_SGX.CTickerPlantSGXTouchline();			
			// Scrip details are required: they supply the expiry and, when no touchline is stored,
			// every field of the rebuilt one.
			if(-1 == this.m_objSGXDataInfo.GetSGXFAOScripInfo(f_nFTCode,f_btExchangeSymbol,lObjLorvaDexSGXScripInfo ))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessSGXFAOTouchlineScrip()"," GetSGXFAOScripInfo() Failed.",(short)ENUM_ERRORLOG_SEVERITY.ERRORLOG_SEVERITY_SERIOUS);				
				return -1;
			}			
			lnExpiryDate = lObjLorvaDexSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nExpiryDate;
			short nExpiryStatus;
			// An expiry date of 0 skips the expiry check, so such scrips always proceed.
			if(lnExpiryDate != 0)
			{
				// Preset to 1 because CheckForExpiry takes it by ref. Any value other than 1 after
				// the call stops processing with -1.
				nExpiryStatus = 1;
				// Compares the application's m_nTimeStamp against the scrip's expiry date, passing
				// the same 45 used in the privilege check.
				if(-1==TickerPlant_Common.CCommonFunctions.CheckForExpiry(45,this.m_nTimeStamp,lnExpiryDate,ref nExpiryStatus))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessSGXFAOTouchlineScrip()","CCommonFunctions.CheckForExpiry() Failed.",(short)ENUM_ERRORLOG_SEVERITY.ERRORLOG_SEVERITY_SERIOUS);				
					return -1;
				}				
				if(nExpiryStatus != 1)
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessSGXFAOTouchlineScrip()","CCommonFunctions.CheckForExpiry() Failed.",(short)ENUM_ERRORLOG_SEVERITY.ERRORLOG_SEVERITY_SERIOUS);				
					return -1;
				}
			}
			// A -1 here does not fail the method. Instead the touchline is built from the scrip
			// details, so the window still receives segment, instrument, symbol, expiry and strike
			// fields.
			if(-1 == this.m_objSGXDataInfo.GetSGXFAOTouchlineInfo(f_nFTCode,f_btExchangeSymbol,lObjLorvaDexSGXTouchline))
			{			
				lObjLorvaDexSGXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = lObjLorvaDexSGXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
				lObjLorvaDexSGXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = lObjLorvaDexSGXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
				// The rebuilt object carries the BROADCAST_TOUCHLINE code, whatever code the scrip
				// header held.
				lObjLorvaDexSGXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (int)ENUM_LORVADEXMESSAGE_CODE.BROADCAST_TOUCHLINE;
				// The length is copied from the scrip header, not recomputed for the touchline.
				lObjLorvaDexSGXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = lObjLorvaDexSGXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
				lObjLorvaDexSGXTouchline.m_nFTCode = lObjLorvaDexSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nFTCode;
				lObjLorvaDexSGXTouchline.m_nContractExpiry = lObjLorvaDexSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nExpiryDate;				
				lObjLorvaDexSGXTouchline.m_nSessionIndicator = lObjLorvaDexSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nSessionIndicator;
				// These are fixed copies of 21 and 3 bytes; source and destination arrays must
				// each be at least that long or BlockCopy throws.
				Buffer.BlockCopy(lObjLorvaDexSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btExchangeSymbol,0,lObjLorvaDexSGXTouchline.m_btExchangeSymbol,0,21);
				Buffer.BlockCopy(lObjLorvaDexSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btOptionType,0,lObjLorvaDexSGXTouchline.m_btOptionType,0,3);
				lObjLorvaDexSGXTouchline.m_nStrikePrice = lObjLorvaDexSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePrice;
				// The multiplier is narrowed to short, so values outside the short range wrap in
				// the default unchecked context.
				lObjLorvaDexSGXTouchline.m_nStrikePriceMultiplier = (short)lObjLorvaDexSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePriceMultiplier;				
			}
			// Symbol and contract type are set on every path, including when a stored touchline
			// was found, so the caller's contract type always replaces the stored one.
			Buffer.BlockCopy(lObjLorvaDexSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btSymbol,0,lObjLorvaDexSGXTouchline.m_btSymbol,0,21);
			lObjLorvaDexSGXTouchline.m_nContractType = f_nContractType;
			
			// Passed on as a CGeneralMessage so each window's ProcessMessage can take it.
			CGeneralMessage lObjGeneralMessage = lObjLorvaDexSGXTouchline;
			// With a window, its GetWindowName result is compared against each known window string
			// in turn. Each matching check calls ProcessMessage, and the first -1 returns -1. A
			// name that matches none leaves the message undelivered and returns 0.
			if(f_objGeneralUIWindow!=null)
			{
				// The cast relies on the name identifying the window's type; a form of another
				// type would throw InvalidCastException.
				if(f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmMarketDepth.GetMarketDepthString())
				{
					TickerPlant_UI.CFrmMarketDepth lObjMarketDepth = (TickerPlant_UI.CFrmMarketDepth)f_objGeneralUIWindow;
					if(-1 == lObjMarketDepth.ProcessMessage(lObjGeneralMessage,(short)ENUM_TERMINAL_SCRIPWISE_PROCESS_STATUS.FROM_INITIAL_PROCESSING))//Process Touchline request
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessSGXFAOTouchlineScrip()"," ProcessMessage() for Market Depth Failed.",(short)ENUM_ERRORLOG_SEVERITY.ERRORLOG_SEVERITY_SERIOUS);				
						return -1;
					}						
				}		
				// Market watch windows receive the message with the same FROM_INITIAL_PROCESSING
				// status.
				if(f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CfrmMarketWatch.GetMarketWatchString())
				{
					TickerPlant_UI.CfrmMarketWatch lObjMarketWatch = (TickerPlant_UI.CfrmMarketWatch)f_objGeneralUIWindow;
					if(-1 == lObjMarketWatch.ProcessMessage(lObjGeneralMessage,(short)ENUM_TERMINAL_SCRIPWISE_PROCESS_STATUS.FROM_INITIAL_PROCESSING))//Process Touchline request
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessSGXFAOTouchlineScrip()"," ProcessMessage() for Market Watch Failed.",(short)ENUM_ERRORLOG_SEVERITY.ERRORLOG_SEVERITY_SERIOUS);				
						return -1;
					}						
				}					
				if(f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmGetQuotes.GetGetQuoteString())
				{
					TickerPlant_UI.CFrmGetQuotes lObjGetQuotes = (TickerPlant_UI.CFrmGetQuotes)f_objGeneralUIWindow;
					if(-1 == lObjGetQuotes.ProcessMessage(lObjGeneralMessage,(short)ENUM_TERMINAL_SCRIPWISE_PROCESS_STATUS.FROM_INITIAL_PROCESSING))//Process Touchline request
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessSGXFAOTouchlineScrip"," ProcessMessage() for Get Quote Failed.",(short)ENUM_ERRORLOG_SEVERITY.ERRORLOG_SEVERITY_SERIOUS);				
						return -1;
					}						
				}				
				// Chart windows from VelviNor are served the same way as the TickerPlant_UI
				// windows.
				if(f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmSelectChart.GetSelectChartString())
				{
					VelviNor.CFrmSelectChart lObjSelectChart = (VelviNor.CFrmSelectChart)f_objGeneralUIWindow;
					if(-1 == lObjSelectChart.ProcessMessage(lObjGeneralMessage,(short)ENUM_TERMINAL_SCRIPWISE_PROCESS_STATUS.FROM_INITIAL_PROCESSING))//Process Touchline request
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessSGXFAOTouchlineScrip()"," ProcessMessage() for Normal Chart Failed.",(short)ENUM_ERRORLOG_SEVERITY.ERRORLOG_SEVERITY_SERIOUS);				
						return -1;
					}						
				}					
				if(f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmPerformanceChart.GetPerformanceChartString())
				{
					VelviNor.CFrmPerformanceChart lObjPerformanceChart = (VelviNor.CFrmPerformanceChart)f_objGeneralUIWindow;
					if(-1 == lObjPerformanceChart.ProcessMessage(lObjGeneralMessage,(short)ENUM_TERMINAL_SCRIPWISE_PROCESS_STATUS.FROM_INITIAL_PROCESSING))//Process Touchline request
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessSGXFAOTouchlineScrip()"," ProcessMessage() for Performance Chart Failed.",(short)ENUM_ERRORLOG_SEVERITY.ERRORLOG_SEVERITY_SERIOUS);				
						return -1;
					}						
				}					
				if(f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmCustomIndexChart.GetCustomChartString())
				{
					VelviNor.CFrmCustomIndexChart lObjCustomIndexChart = (VelviNor.CFrmCustomIndexChart)f_objGeneralUIWindow;
					if(-1 == lObjCustomIndexChart.ProcessMessage(lObjGeneralMessage,(short)ENUM_TERMINAL_SCRIPWISE_PROCESS_STATUS.FROM_INITIAL_PROCESSING))//Process Touchline request
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessSGXFAOTouchlineScrip"," ProcessMessage() for Custom Index Chart Failed.",(short)ENUM_ERRORLOG_SEVERITY.ERRORLOG_SEVERITY_SERIOUS);				
						return -1;
					}						
				}					
				// Time and sales is the last window type checked; any other name falls through to
				// return 0.
				if(f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmTimeSales.GetTimeSalesString())
				{
					TickerPlant_UI.CFrmTimeSales lObjTimeSales = (TickerPlant_UI.CFrmTimeSales)f_objGeneralUIWindow;
					if(-1 == lObjTimeSales.ProcessMessage(lObjGeneralMessage,(short)ENUM_TERMINAL_SCRIPWISE_PROCESS_STATUS.FROM_INITIAL_PROCESSING))//Process Touchline request
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessSGXFAOTouchlineScrip()"," ProcessMessage() for TimeNSales Failed.",(short)ENUM_ERRORLOG_SEVERITY.ERRORLOG_SEVERITY_SERIOUS);				
						return -1;
					}						
				}					
			}
			else
			{
				// Without a window, the touchline goes to ProcessOtherWindowMessages with the same
				// FROM_INITIAL_PROCESSING status, and only its -1 fails the method.
				if(-1 == ProcessOtherWindowMessages(lObjGeneralMessage,(short)ENUM_TERMINAL_SCRIPWISE_PROCESS_STATUS.FROM_INITIAL_PROCESSING))//Process Touchline request
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessSGXFAOTouchlineScrip()","ProcessOtherWindowMessages() Failed.",(short)ENUM_ERRORLOG_SEVERITY.ERRORLOG_SEVERITY_SERIOUS);				
					return -1;
				}
			}
			// Reached after a successful delivery or when no window name matched.
			return 0;
		}
	}
}
