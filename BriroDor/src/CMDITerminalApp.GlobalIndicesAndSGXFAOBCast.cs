/*
 * Handles global-index and SGX FAO data for the terminal's main form. It pushes one global-index
 * touchline into a window, and it batches add and delete control broadcast requests to the
 * communication client. The four broadcast methods share one pattern: check the user's privilege,
 * record or remove each scrip in m_objControlBCastMonitor, collect only the scrips whose state
 * changed into a fixed-size profile array, then convert and send a message when the batch fills or
 * the list ends. They share the form fields m_nBCastProcessedItems, m_nBCastSentItems,
 * m_nBCastTotalItemsToBeProcess and m_nBCastSentForMarketWatch, so pacing and market-watch counts
 * carry across calls. Add requests take typed profile structs, while delete requests take
 * pipe-separated key strings.
 */
using System;
using System.Text;
using System.Collections;
using Microsoft.Win32;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using TickerPlant_Common;
using TickerPlant_UI;
using VelviNor;
using NorviNor;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_MCX;
using TickerPlant_NorviNor;
using TickerPlant_DowJonesNews;
using TickerPlant_ICEX;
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
using TickerPlant_TPContentsNews;
using TickerPlant_MCX_SE;
using TickerPlant_FIMMDA;
using TickerPlant_MoneyMarket;
using TickerPlant_Tullett;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using SelveLor;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NSEL;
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
using TorveZo;
using TordaVia;
using DalvaRix;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;

namespace BriroDor
{
  
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		//Global INdices
		public short ProcessGlobalIndicesTouchLineScrip(IGeneralUIWindow f_objGeneralUIWindow,int f_nFTCode,int f_nInstrumentType,short f_nIndexCode)
		{
               		// The method returns 0 without touching any window only when the privilege
               		// check for this instrument type returns 0. Any other result lets it go on.
               		if(0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(TicketPlant_Constants.GLOBLINDICES_PRIVILEGE_CODE,f_nInstrumentType))
			{
                    	     return 0;
			}
			// Both objects are filled by m_objGlobalIndicesDataInfo below. The scrip info supplies
			// the header values and the index names that the touchline is given.
			CTickerPlantGlobalIndicesTouchline  objTickerPlantGlobalIndicesTouchline = new CTickerPlantGlobalIndicesTouchline();
			CTickerPlantGlobalIndicesScripInfo  objTickerPlantGlobalIndicesScripInfo = new CTickerPlantGlobalIndicesScripInfo();

			// A missing scrip record is a failure, because the names copied below come only from
			// it.
			if(-1 == m_objGlobalIndicesDataInfo.GetGlobalIndicesScripInfo(f_nFTCode,f_nIndexCode,f_nInstrumentType,objTickerPlantGlobalIndicesScripInfo))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessGlobalIndicesTouchLineScrip()"," GetGlobalIndicesScripInfo() Failed.",TicketPlant_Constants.LOG_EXTREME);
				return -1;
			}			
			// When no touchline record is stored yet (-1), a header-only touchline is built from
			// the scrip info so the window can still show the index codes and last update time.
			// The message code is set to TP_TOUCHLINE and the length is taken from the scrip
			// header.
			if(-1 == m_objGlobalIndicesDataInfo.GetGlobalIndicesTouchlineRecord(f_nFTCode,f_nIndexCode,f_nInstrumentType,objTickerPlantGlobalIndicesTouchline))
			{
				objTickerPlantGlobalIndicesTouchline.m_objTickerPlantMsgHeader.m_nSegmentId      =  objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
			objTickerPlantGlobalIndicesTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType =  f_nInstrumentType;
			objTickerPlantGlobalIndicesTouchline.m_objTickerPlantMsgHeader.m_nMsgCode        =  TicketPlant_Constants.TP_TOUCHLINE;
			objTickerPlantGlobalIndicesTouchline.m_objTickerPlantMsgHeader.m_nMsgLength      =  objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
			objTickerPlantGlobalIndicesTouchline.m_nFTCode									 =  objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nFTCode;
			objTickerPlantGlobalIndicesTouchline.m_nIndexCode					             =  objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nIndexCode;
			objTickerPlantGlobalIndicesTouchline.m_nLastUpdateTime                           =  objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nLastUpdateTime;
			}
			// The names are copied from the scrip info whether or not a touchline record was
			// found, overwriting what it held. Copies of MAX_INDEX_NAME and MAX_INDEX_LNAME bytes
			// need both source and target arrays at least that long.
			Buffer.BlockCopy(objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_btIndexName,0,objTickerPlantGlobalIndicesTouchline.m_btIndexName,0,TicketPlant_Constants.MAX_INDEX_NAME);
			Buffer.BlockCopy(objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_btIndexLName,0,objTickerPlantGlobalIndicesTouchline.m_btIndexLName,0,TicketPlant_Constants.MAX_INDEX_LNAME);

			// The same message object is handed to whichever window matches below.
			CGeneralMessage objGeneralMessage = (CGeneralMessage) objTickerPlantGlobalIndicesTouchline;

			// With a target window, the message goes only to that window, and its name decides
			// which form type it is cast to. These are separate if statements, not else-if. A name
			// that matches none of them delivers nothing and still returns 0.
			if(f_objGeneralUIWindow != null)
			{
				if(f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
				{
					CFrmMarketDepth objFrmMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
					// A ProcessMessage result of -1 from any window is logged and returned as -1.
					// Every window gets ALL_PARTICIPANTINFO_PRIVILEGE_CODE as the privilege
					// argument.
					if(-1 == objFrmMarketDepth.ProcessMessage(objGeneralMessage,TicketPlant_Constants.ALL_PARTICIPANTINFO_PRIVILEGE_CODE))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessGlobalIndicesTouchLineScrip()","ProcessMessage() for Market Depth Failed.",TicketPlant_Constants.LOG_EXTREME);
						return -1;
					}
				}
				if(f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
				{
					CfrmMarketWatch objFrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
					if(-1 == objFrmMarketWatch.ProcessMessage(objGeneralMessage,TicketPlant_Constants.ALL_PARTICIPANTINFO_PRIVILEGE_CODE))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessGlobalIndicesTouchLineScrip()","ProcessMessage() for Market Watch Failed.",TicketPlant_Constants.LOG_EXTREME);
						return -1;
					}
				}
				if(f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
				{
					CFrmGetQuotes objFrmGetQuotes = (CFrmGetQuotes)f_objGeneralUIWindow;
					if(-1 == objFrmGetQuotes.ProcessMessage(objGeneralMessage,TicketPlant_Constants.ALL_PARTICIPANTINFO_PRIVILEGE_CODE))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessGlobalIndicesTouchLineScrip()","ProcessMessage() for Get Quote Failed."	,TicketPlant_Constants.LOG_EXTREME);
						return -1;
					}
				}
				if(f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
				{
					CFrmSelectChart objFrmSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;
					if(-1 == objFrmSelectChart.ProcessMessage(objGeneralMessage,TicketPlant_Constants.ALL_PARTICIPANTINFO_PRIVILEGE_CODE))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessGlobalIndicesTouchLineScrip()"," ProcessMessage() for Normal Chart Failed.",TicketPlant_Constants.LOG_EXTREME);
						return -1;
					}
				}
				if(f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
				{
					CFrmPerformanceChart objfrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
					if(-1 == objfrmPerformanceChart.ProcessMessage(objGeneralMessage,TicketPlant_Constants.ALL_PARTICIPANTINFO_PRIVILEGE_CODE))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessGlobalIndicesTouchLineScrip()"," ProcessMessage() for Performance Chart Failed.",TicketPlant_Constants.LOG_EXTREME);
						return -1;
					}
				}
				if(f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
				{
					CFrmCustomIndexChart objFrmCustomIndexChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;
					if(-1 == objFrmCustomIndexChart.ProcessMessage(objGeneralMessage,TicketPlant_Constants.ALL_PARTICIPANTINFO_PRIVILEGE_CODE))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessGlobalIndicesTouchLineScrip"," ProcessMessage() for Custom Index Chart Failed."	,TicketPlant_Constants.LOG_EXTREME);
						return -1;
					}
				}
			}//if(f_objGeneralUIWindow != null)
			else
			{
				// Without a target window, the message is passed to ProcessOtherWindowMessages,
				// with the privilege code narrowed to a byte.
				if(-1 == ProcessOtherWindowMessages(objGeneralMessage, (byte)TicketPlant_Constants.ALL_PARTICIPANTINFO_PRIVILEGE_CODE))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessGlobalIndicesTouchLineScrip()","ProcessOtherWindowMessages() Failed.",TicketPlant_Constants.LOG_EXTREME);
					return -1;
				}
			}
				return 0;
		}
	
		/// <summary>
		/// Sends add requests for global-index profiles, each list item being a
		/// tagInfoFeedGlobalIndicesProfileReq. Only entries for which the monitor reports
		/// NEWLY_ADDED_BCAST go into the message, so a scrip already held by another instance adds
		/// a count but sends nothing. It returns -1 at the first key, monitor, conversion or send
		/// failure, and batches sent before that stay sent.
		/// </summary>
		private short ProcessGlobalIndicesCntrlBCast(ArrayList f_objGlobalIndicesTouchlineArraylist, short f_nControlBCastType)
		{
			int          nCount         = 0;
			int          nIndesInValArly    = 0;
			// This starts as the list size and is reduced below to the number of entries the user
			// may see, because the end-of-list flush compares nCount against it.
			int          nArrayListCount = f_objGlobalIndicesTouchlineArraylist.Count;
			short	     nCurrentCount   = 0;
			tagInfoFeedGlobalIndicesCntrlBCastReqMsg info;
			info = new tagInfoFeedGlobalIndicesCntrlBCastReqMsg();

			// This pre-pass removes entries whose privilege result is 0 or less. For example, 5
			// entries with 2 refused leave nArrayListCount at 3, so the final flush fires on the
			// third allowed entry.
			foreach (tagInfoFeedGlobalIndicesProfileReq objPrivReq in f_objGlobalIndicesTouchlineArraylist)
			{
				if(0 >= m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(TicketPlant_Constants.GLOBLINDICES_PRIVILEGE_CODE,objPrivReq.RequestedInstrumentType))
				{
					nArrayListCount--;
				}
			}

            foreach (tagInfoFeedGlobalIndicesProfileReq objInfoFeedMWGlobalIndicesProfileReq in f_objGlobalIndicesTouchlineArraylist)
			{	
					// if user privilege has changed we don't need to send either subscribe or unsubscribe request
				if(-1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(TicketPlant_Constants.GLOBLINDICES_PRIVILEGE_CODE,objInfoFeedMWGlobalIndicesProfileReq.RequestedInstrumentType))
				{
					continue;
				}	
				m_nBCastProcessedItems++;
				// if user privilege has changed we don't need to send either subscribe or unsubscribe request
				if(0 >= m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(TicketPlant_Constants.GLOBLINDICES_PRIVILEGE_CODE,objInfoFeedMWGlobalIndicesProfileReq.RequestedInstrumentType))
				{
					continue;
				}	
				// Each batch starts with a new header and a profile array of MAX_BCAST_PROFILES
				// slots. The header uses the segment id as its instrument type as well.
				if(nIndesInValArly == 0)
				{
					info.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
					info.InfoFeedMsgHeader.InstrumentType 	= TicketPlant_Constants.GLOBLINDICES_SEGMENT_ID;
					info.InfoFeedMsgHeader.SegmentId 		= TicketPlant_Constants.GLOBLINDICES_SEGMENT_ID;
					info.InfoFeedMsgHeader.MsgCode 			= TicketPlant_Constants.GLOBLINDICES_CTRL_BCAST_REQ_CODE;
					info.GlobalIndicesProfileReq 						= new tagInfoFeedGlobalIndicesProfileReq[TicketPlant_Constants.MAX_BCAST_PROFILES];
				}
 				string strTempSymbol = "";
				// The monitor key is built from the segment, instrument type, FT code and index
				// code, with the index code narrowed to short for CreateKey.
				if(-1 == CGlobalIndicesTouchlineDetail.CreateKey(TicketPlant_Constants.GLOBLINDICES_SEGMENT_ID,objInfoFeedMWGlobalIndicesProfileReq.RequestedInstrumentType,objInfoFeedMWGlobalIndicesProfileReq.FTCode,(short)objInfoFeedMWGlobalIndicesProfileReq.IndexCode,ref strTempSymbol))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessGlobalIndicesCntrlBCast()","CGlobalIndicesTouchlineDetail.CreateKey() Failed.",TicketPlant_Constants.LOG_EXTREME);
					return -1;
				}		

				// For fixed broadcasts, the market-watch count rises only when the key is not yet
				// in the fixed list. The check runs before CheckAndAddScripInstances, so it sees
				// the state from before this entry.
				if (f_nControlBCastType == TicketPlant_Constants.FIXED_BCAST_TYPE)
				{
					if (m_objControlBCastMonitor.IsKeyExistForFixedBCast (strTempSymbol.Trim()) == 0)
					{
						m_nBCastSentForMarketWatch++;
					}
				}
				// nCurrentCount is reset so the ref result reflects only this call.
				nCurrentCount = 0;
				if(-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strTempSymbol.Trim(),f_nControlBCastType,TicketPlant_Constants.NEW_SYMBOL,ref nCurrentCount))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessGlobalIndicesCntrlBCast()","CheckAndAddScripInstances() Failed.",TicketPlant_Constants.LOG_EXTREME);
					return -1;
				}
	
				// Only a scrip that has just become subscribed is written into the batch; the
				// other entries change only the monitor's counts.
				if(nCurrentCount == TicketPlant_Constants.NEWLY_ADDED_BCAST)
				{	
					info.GlobalIndicesProfileReq[nIndesInValArly].IndexCode                       =   objInfoFeedMWGlobalIndicesProfileReq.IndexCode;
					info.GlobalIndicesProfileReq[nIndesInValArly].FTCode                          =   objInfoFeedMWGlobalIndicesProfileReq.FTCode;
					info.GlobalIndicesProfileReq[nIndesInValArly].RequestedInstrumentType         =   objInfoFeedMWGlobalIndicesProfileReq.RequestedInstrumentType;
					nIndesInValArly++;
					m_nBCastSentItems++;
				}

				// nCount rises for every allowed entry, new or not. For example, if
				// MAX_SINGLE_BCAST_SCRIPS were 10 and 23 allowed entries were all new, messages of
				// 10, 10 and 3 records would be sent.
				nCount++;
				// The flush also fires on the last list entry, so a partial final batch is sent.
				// The nCount check uses the count of entries that pass the privilege check.
				if(nIndesInValArly >= TicketPlant_Constants.MAX_SINGLE_BCAST_SCRIPS || nCount >= nArrayListCount)
				{
					if(nIndesInValArly > 0)
					{
						info.NoOfRecords = nIndesInValArly;
						// MsgLength drops the unused profile slots: the full struct size, minus
						// all MAX_BCAST_PROFILES slots, plus the filled ones. For example, if the
						// struct marshalled to 612 bytes with 50 slots of 12 bytes each, 3 records
						// would give 612 - 600 + 36 = 48 bytes.
						info.InfoFeedMsgHeader.MsgLength  = Marshal.SizeOf(typeof(tagInfoFeedGlobalIndicesCntrlBCastReqMsg)) - TicketPlant_Constants.MAX_BCAST_PROFILES * Marshal.SizeOf(typeof(tagInfoFeedGlobalIndicesProfileReq))  + info.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedGlobalIndicesProfileReq));

						// The buffer is sized to that reduced length before the host-to-network
						// conversion fills it.
						byte[] buffer =  new Byte [info.InfoFeedMsgHeader.MsgLength];
						if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(info,ref buffer))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessGlobalIndicesCntrlBCast()","ConvertHostMsgToNetworkMsg() Failed.",TicketPlant_Constants.LOG_EXTREME);
							return -1;
						}
						int  nClientSectionCode = TicketPlant_Constants.COMM_CLI_CNTRLBCAST_MSG_CODE;						
                    		// When the connection is not open, the batch is not sent and no error
                    		// is returned, although the monitor already counts these scrips as
                    		// added.
                    		if(CCommCliInterfaceInfo.CONNECTION_OPENED  == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
						{
							if( -1 == SendMessageToCommCliInterface(nClientSectionCode,buffer,buffer.Length))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessGlobalIndicesCntrlBCast()","SendMessageToCommCliInterface() Failed.",TicketPlant_Constants.LOG_EXTREME);
								return -1;
							}
						}
					}
					// Resetting the index starts a new batch; the header and array are replaced
					// when the next entry arrives.
					nIndesInValArly = 0;
				}			
		
				// Pacing: once MAX_SINGLE_BCAST_SCRIPS scrips have been sent and more items of the
				// overall job remain, the thread sleeps for BCAST_SLEEPTIME and the sent counter
				// restarts. For example, if the limit were 10 and 25 items were due, sleeps would
				// follow the 10th and 20th sent items but not the last.
				if(m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= TicketPlant_Constants.MAX_SINGLE_BCAST_SCRIPS)
				{
					System.Threading.Thread.Sleep(TicketPlant_Constants.BCAST_SLEEPTIME);
					m_nBCastSentItems = 0;
				}

			}//foreach

			return 0;
		}

		/// <summary>
		/// Sends delete requests for global-index scrips. Each item's ToString() is a
		/// pipe-separated key whose fields 1, 2 and 3 hold the instrument type, FT code and index
		/// code. A scrip enters the request, and its stored touchline record is deleted, only when
		/// the monitor reports DELETED_FROM_BCAST. A null list returns -1.
		/// </summary>
		private short ProcessGlobalIndicesDelBCastRequest(ArrayList f_objGlobalIndicesArraylist, short f_nControlBCastType)
		{
			if(null == f_objGlobalIndicesArraylist)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessGlobalIndicesDelBCastRequest()","ProcessGlobalIndicesDelBCastRequest() Failed.",TicketPlant_Constants.LOG_EXTREME);
				return -1;
			}
			tagInfoFeedGlobalIndicesCntrlBCastReqMsg info;
			info  = new tagInfoFeedGlobalIndicesCntrlBCastReqMsg();

			int nCount        = 0;
			int nNoOfRecords  = 0;
			int nGlobalIndicesIndesInVal  = 0;
			int nArraylistCount = f_objGlobalIndicesArraylist.Count;
		
			for(nNoOfRecords = 0; nNoOfRecords < nArraylistCount; nNoOfRecords++)
			{
				// nCount and nNoOfRecords both rise once per pass, so nCount indexes the current
				// item. Each item must split into at least four fields.
				string strInsertString = f_objGlobalIndicesArraylist[nCount].ToString();
				string[] strPartArray = strInsertString.Split( new Char [] {TicketPlant_Constants.PIPE_CHAR});
				m_nBCastProcessedItems++;

				if(nGlobalIndicesIndesInVal == 0)
				{
					// The privilege is checked only when a batch starts, using that item's
					// instrument type. A result of 0 ends the whole method with 0, so the rest of
					// the list is not processed, although m_nBCastProcessedItems already counts
					// this item.
					if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(TicketPlant_Constants.GLOBLINDICES_PRIVILEGE_CODE,Convert.ToInt32(strPartArray[1])) == 0)
					{
						return 0;
					}
					info.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
					info.InfoFeedMsgHeader.InstrumentType 	= TicketPlant_Constants.GLOBLINDICES_SEGMENT_ID;
					info.InfoFeedMsgHeader.SegmentId 		= TicketPlant_Constants.GLOBLINDICES_SEGMENT_ID;
					// The delete path uses GLOBLINDICES_CTRL_BCAST_SYMBOLREQ_CODE, not the add
					// path's request code.
					info.InfoFeedMsgHeader.MsgCode 			= TicketPlant_Constants.GLOBLINDICES_CTRL_BCAST_SYMBOLREQ_CODE;
					info.GlobalIndicesProfileReq 						= new tagInfoFeedGlobalIndicesProfileReq[TicketPlant_Constants.MAX_BCAST_PROFILES];
				}

				if (f_nControlBCastType == TicketPlant_Constants.FIXED_BCAST_TYPE)
				{
					// For fixed broadcasts, the market-watch count falls only when this is the
					// last fixed instance. The check runs before CheckAndDeleteScripInstances
					// removes it.
					if (TicketPlant_Constants.LAST_INSTANCE_FOR_FIXED_BROADCAST == m_objControlBCastMonitor.IsLastInstancesForFixedBCast (strInsertString))
					{
						m_nBCastSentForMarketWatch--;
					}
				}
				short nCurrentCount = 0;
				if(-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strInsertString,f_nControlBCastType,ref nCurrentCount))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessGlobalIndicesDelBCastRequest()"," CheckAndDeleteScripInstances() Failed.",TicketPlant_Constants.LOG_EXTREME);
					return -1;
				}
				if(nCurrentCount == TicketPlant_Constants.DELETED_FROM_BCAST)
				{	
					// These fields are parsed only for scrips actually dropped, and Trim allows
					// spaces around the pipes. The index code must fit in Int16.
					int nFTCode            = Convert.ToInt32(strPartArray[2].Trim());
					Int16 nIndexCode       = Convert.ToInt16(strPartArray[3].Trim());
					int nInstrumentType    = Convert.ToInt32(strPartArray[1].Trim());

					info.GlobalIndicesProfileReq[nGlobalIndicesIndesInVal].IndexCode                       =   nIndexCode;
					info.GlobalIndicesProfileReq[nGlobalIndicesIndesInVal].FTCode                          =   nFTCode;
					info.GlobalIndicesProfileReq[nGlobalIndicesIndesInVal].RequestedInstrumentType         =   nInstrumentType;
					// since this script is no more present in the BcastRequested  List we can Delete it from the GlobalIndicesToucline List

					int nError = m_objGlobalIndicesDataInfo.DeleteGlobalIndicesTouchlineRecord(nInstrumentType,nFTCode,nIndexCode);
					nGlobalIndicesIndesInVal++;
					m_nBCastSentItems++;
				}

				nCount++;
				// This uses the same flush rule as the add path, but here nCount counts every list
				// item, since no entry is skipped.
				if(nGlobalIndicesIndesInVal >= TicketPlant_Constants.MAX_SINGLE_BCAST_SCRIPS || nCount >= nArraylistCount)
				{
					if(nGlobalIndicesIndesInVal > 0)
					{
						info.NoOfRecords = nGlobalIndicesIndesInVal;
						// This uses the same reduced-length formula as the add path, so only the
						// filled profiles are counted.
						info.InfoFeedMsgHeader.MsgLength    =   Marshal.SizeOf(typeof(tagInfoFeedGlobalIndicesCntrlBCastReqMsg)) - TicketPlant_Constants.MAX_BCAST_PROFILES * Marshal.SizeOf(typeof(tagInfoFeedGlobalIndicesProfileReq))  + info.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedGlobalIndicesProfileReq));

						byte[] buffer = new Byte [info.InfoFeedMsgHeader.MsgLength];
						if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(info,ref buffer))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessGlobalIndicesDelBCastRequest()","ConvertHostMsgToNetworkMsg Failed. <SendMessageToCommCliInterface -- 3>",TicketPlant_Constants.LOG_EXTREME);
							return -1;
						}
						int                                nClientSectionCode = TicketPlant_Constants.COMM_CLI_CNTRLBCAST_MSG_CODE;
                    				// With a closed connection the batch is not sent and 0 is
                    				// returned, although the touchline records above are already
                    				// deleted.
                    				if(CCommCliInterfaceInfo.CONNECTION_OPENED  == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
						{
							if( -1 == SendMessageToCommCliInterface(nClientSectionCode,buffer,buffer.Length))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessGlobalIndicesDelBCastRequest:SendMessageToCommCliInterface()","SendMessageToClientInterface failed <ProcessGlobalIndicesDelBCastRequest>",TicketPlant_Constants.LOG_EXTREME);
								return -1;
							}		
						}
					}
					nGlobalIndicesIndesInVal = 0;
				}

				// The pacing works the same way as in the add path and draws on the same shared
				// counters.
				if(m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= TicketPlant_Constants.MAX_SINGLE_BCAST_SCRIPS)
				{
					System.Threading.Thread.Sleep(TicketPlant_Constants.BCAST_SLEEPTIME);
					m_nBCastSentItems = 0;
				}
			}//for
			return 0;
		}

		/// <summary>
		/// Sends add requests for SGX FAO touchline profiles. The privilege is checked once, with
		/// instrument type -1, and only a result of exactly 1 goes on; any other result returns 0
		/// without sending. There is no per-entry filter, so nArrayListCount stays equal to the
		/// list size.
		/// </summary>
		private short ProcessSGXFAOCntrlBCast(ArrayList f_objSGXFAOTouchlineProfileData, short f_nControlBCastType)
		{
			if(1 != m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(TicketPlant_SGX.TicketPlant_SGXConstants.PRIV_SGXFAO_TOUCHLINE_REQ,-1))
			{
                    	     return 0;
			}
			int        nCount                      = 0;
			int        nOfRecords                  = 0;
			int        nArrayListCount = f_objSGXFAOTouchlineProfileData.Count;
			short	   nCurrentCount               = 0;

			tagInfoFeedSGXFAOCntrlBCastReqMsg info;
			info           = new tagInfoFeedSGXFAOCntrlBCastReqMsg();
			foreach(tagInfoFeedSGXFAOProfileReq objInfoFeedSGXFAOProfileReq in f_objSGXFAOTouchlineProfileData)
			{	
				m_nBCastProcessedItems++;
				if(nOfRecords == 0)
				{
					info.InfoFeedMsgHeader                = new tagInfoFeedMsgHeader();
					info.InfoFeedMsgHeader.InstrumentType = TicketPlant_SGX.TicketPlant_SGXConstants.SEGMENTID_SGXFAO;
					info.InfoFeedMsgHeader.SegmentId      = TicketPlant_SGX.TicketPlant_SGXConstants.SEGMENTID_SGXFAO;
					info.InfoFeedMsgHeader.MsgCode        = TicketPlant_SGX.TicketPlant_SGXConstants.MSGCODE_ADD_CNTRLBCAST_SGXFAO_TOUCHLINE;
					info.SGXFAOProfileReq                 = new tagInfoFeedSGXFAOProfileReq[TicketPlant_Constants.MAX_BCAST_PROFILES];
				}
 				string strTempSymbol = "";
				// The monitor key uses instrument type 1 with the FT code and the exchange symbol
				// bytes.
				if(-1 == CSGXFAOTouchlineDetail.CreateKey(TicketPlant_SGX.TicketPlant_SGXConstants.SEGMENTID_SGXFAO,1,objInfoFeedSGXFAOProfileReq.FTCode,objInfoFeedSGXFAOProfileReq.ExchangeSymbol,ref strTempSymbol))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessSGXFAOCntrlBCast()","CSGXFAOTouchlineDetail.CreateKey() Failed",TicketPlant_Constants.LOG_EXTREME);
					return -1;
				}

				if (f_nControlBCastType == TicketPlant_Constants.FIXED_BCAST_TYPE)
				{
					if (m_objControlBCastMonitor.IsKeyExistForFixedBCast (strTempSymbol.Trim()) == 0)
					{
						m_nBCastSentForMarketWatch++;
					}
				}
				
				// nCurrentCount is reset so the ref result reflects only this scrip.
				nCurrentCount = 0;
				if(-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strTempSymbol.Trim(),f_nControlBCastType,TicketPlant_Constants.NEW_SYMBOL,ref nCurrentCount))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessSGXFAOCntrlBCast()"," CheckAndAddScripInstances() Failed.",TicketPlant_Constants.LOG_EXTREME);
					return -1;
				}
				if(nCurrentCount == TicketPlant_Constants.NEWLY_ADDED_BCAST)
				{	
					// Each profile gets its own MAX_SYMBOL array. The copy uses the source length,
					// so the source symbol must be no longer than MAX_SYMBOL bytes or BlockCopy
					// throws.
					info.SGXFAOProfileReq[nOfRecords].ExchangeSymbol     =   new byte[TicketPlant_SGX.TicketPlant_SGXConstants.MAX_SYMBOL];
					info.SGXFAOProfileReq[nOfRecords].FTCode             =   objInfoFeedSGXFAOProfileReq.FTCode;
					Buffer.BlockCopy(objInfoFeedSGXFAOProfileReq.ExchangeSymbol,0,info.SGXFAOProfileReq[nOfRecords].ExchangeSymbol,0,objInfoFeedSGXFAOProfileReq.ExchangeSymbol.Length);
					nOfRecords++;
					m_nBCastSentItems++;
				}

				nCount++;
				// A batch is flushed when it reaches MAX_SINGLE_BCAST_SCRIPS new records or when
				// the last list item has been handled.
				if(nOfRecords >= TicketPlant_Constants.MAX_SINGLE_BCAST_SCRIPS || nCount >= nArrayListCount)
				{
					if(nOfRecords > 0)
					{
						info.NoOfRecords                    = nOfRecords;
						// This uses the same reduced-length formula, with the SGX message and
						// profile types.
						info.InfoFeedMsgHeader.MsgLength    =   Marshal.SizeOf(typeof(tagInfoFeedSGXFAOCntrlBCastReqMsg)) - TicketPlant_Constants.MAX_BCAST_PROFILES * Marshal.SizeOf(typeof(tagInfoFeedSGXFAOProfileReq))  + info.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedSGXFAOProfileReq));
						byte[] buffer = new Byte [info.InfoFeedMsgHeader.MsgLength];
						if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(info,ref buffer))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessSGXFAOCntrlBCast()","ConvertHostMsgToNetworkMsg() Failed.",TicketPlant_Constants.LOG_EXTREME);
							return -1;
						}
						int                                nClientSectionCode = TicketPlant_Constants.COMM_CLI_CNTRLBCAST_MSG_CODE;

                    				// With a closed connection the batch is not sent, no error is
                    				// returned, and the monitor keeps the added instances.
                    				if(CCommCliInterfaceInfo.CONNECTION_OPENED  == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
						{
							if( -1 == SendMessageToCommCliInterface(nClientSectionCode,buffer,buffer.Length))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessSGXFAOCntrlBCast()","SendMessageToCommCliInterface() Failed.",TicketPlant_Constants.LOG_EXTREME);
								return -1;
							}
						}
					}
					nOfRecords = 0;
				}			
				// The pacing matches the global-index paths and shares their counters.
				if(m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= TicketPlant_Constants.MAX_SINGLE_BCAST_SCRIPS)
				{
					System.Threading.Thread.Sleep(TicketPlant_Constants.BCAST_SLEEPTIME);
					m_nBCastSentItems = 0;
				}
			}//foreach
			return 0;
		}

		
		/// <summary>
		/// Sends delete requests for SGX FAO scrips. A null list returns -1. The privilege is
		/// checked with instrument type 1, and the method returns early only on a result of 0.
		/// Items are pipe-separated keys, with field 2 holding the FT code and field 3 the exchange
		/// symbol text.
		/// </summary>
		private short ProcessSGXFAODelBCastRequest(ArrayList f_objSGXArrayList, short f_nControlBCastType)
		{
			if(null == f_objSGXArrayList)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessSGXFAODelBCastRequest()","ProcessSGXFAODelBCastRequest() Failed.",TicketPlant_Constants.LOG_EXTREME);
				return -1;
			}
			if(0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(TicketPlant_SGX.TicketPlant_SGXConstants.PRIV_SGXFAO_TOUCHLINE_REQ,1))
			{
                    	     return 0;
			}

			int        nCount        = 0;
			int        nNoOfRecords  = 0;
			int        nOfRecords    = 0;
			int        nArrayListCount = f_objSGXArrayList.Count;
			tagInfoFeedSGXFAOCntrlBCastReqMsg info;		
			info  = new tagInfoFeedSGXFAOCntrlBCastReqMsg();

			for(nCount = 0; nCount < nArrayListCount; nCount ++)
			{
				// nNoOfRecords rises in step with nCount, so it indexes the current item and also
				// drives the end-of-list flush.
				string strInsertString = f_objSGXArrayList[nNoOfRecords].ToString();
				string[] strPartArray = strInsertString.Split( new Char [] {TicketPlant_Constants.PIPE_CHAR});
				m_nBCastProcessedItems++;
				if(nOfRecords == 0)
				{
					// A new message object is made for each batch. Its header's instrument type is
					// 1, not the segment id used by the add path.
					info             			    = new tagInfoFeedSGXFAOCntrlBCastReqMsg();
					info.InfoFeedMsgHeader          = new tagInfoFeedMsgHeader();
					info.InfoFeedMsgHeader.InstrumentType 	= 1;
					info.InfoFeedMsgHeader.SegmentId 		= TicketPlant_SGX.TicketPlant_SGXConstants.SEGMENTID_SGXFAO;
					info.InfoFeedMsgHeader.MsgCode 			= TicketPlant_SGX.TicketPlant_SGXConstants.MSGCODE_DEL_CNTRLBCAST_SGXFAO_TOUCHLINE;
					info.SGXFAOProfileReq 					= new tagInfoFeedSGXFAOProfileReq[TicketPlant_Constants.MAX_BCAST_PROFILES];
				}

				if (f_nControlBCastType == TicketPlant_Constants.FIXED_BCAST_TYPE)
				{
					// For fixed broadcasts, the market-watch count falls only on the last fixed
					// instance, checked before the monitor deletes it.
					if (TicketPlant_Constants.LAST_INSTANCE_FOR_FIXED_BROADCAST == m_objControlBCastMonitor.IsLastInstancesForFixedBCast (strInsertString))
					{
						m_nBCastSentForMarketWatch--;
					}
				}

				short nCurrentCount = 0;
				if(-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strInsertString,f_nControlBCastType,ref nCurrentCount))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessSGXFAODelBCastRequest()"," CheckAndDeleteScripInstances() Failed.",TicketPlant_Constants.LOG_EXTREME);
					return -1;
				}

				if(nCurrentCount == TicketPlant_Constants.DELETED_FROM_BCAST)
				{	
					int nTempFTCode                = Convert.ToInt32(strPartArray[2]);
					// The symbol text becomes ASCII bytes, with characters outside ASCII turned
					// into '?'. It must fit in MAX_SYMBOL bytes. The same bytes then serve as the
					// key for deleting the stored SGX touchline info.
					byte[] btTempExchangeSymbol    = System.Text.Encoding.ASCII.GetBytes(strPartArray[3]);
					info.SGXFAOProfileReq[nOfRecords].ExchangeSymbol     =   new byte[TicketPlant_SGX.TicketPlant_SGXConstants.MAX_SYMBOL];
					info.SGXFAOProfileReq[nOfRecords].FTCode             =   nTempFTCode;
					Buffer.BlockCopy(btTempExchangeSymbol,0,info.SGXFAOProfileReq[nOfRecords].ExchangeSymbol,0,btTempExchangeSymbol.Length);

					// since this script is no more present in the BcastRequested  
					// List we can Delete it from the SGXFAO Touchline List

					int nError = m_objSGXDataInfo.DeleteSGXFAOTouchlineInfo(nTempFTCode,btTempExchangeSymbol);
					nOfRecords++;
					m_nBCastSentItems++;
				}

				nNoOfRecords ++;
				// A batch is flushed when it is full or when the last item has been handled.
				if(nOfRecords >= TicketPlant_Constants.MAX_SINGLE_BCAST_SCRIPS || nNoOfRecords >= nArrayListCount)
				{
					if(nOfRecords > 0)
					{
						info.NoOfRecords                    = nOfRecords;
						info.InfoFeedMsgHeader.MsgLength    =   Marshal.SizeOf(typeof(tagInfoFeedSGXFAOCntrlBCastReqMsg)) - TicketPlant_Constants.MAX_BCAST_PROFILES * Marshal.SizeOf(typeof(tagInfoFeedSGXFAOProfileReq))  + info.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedSGXFAOProfileReq));
						byte[] buffer = new Byte [info.InfoFeedMsgHeader.MsgLength];
						if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(info,ref buffer))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessSGXFAODelBCastRequest()","ConvertHostMsgToNetworkMsg() Failed.",TicketPlant_Constants.LOG_EXTREME);
							return -1;
						}
						int  nClientSectionCode = TicketPlant_Constants.COMM_CLI_CNTRLBCAST_MSG_CODE;
                    				// With a closed connection the batch is not sent and 0 is
                    				// returned, although the SGX touchline info above is already
                    				// deleted.
                    				if(CCommCliInterfaceInfo.CONNECTION_OPENED  == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
						{
							if( -1 == SendMessageToCommCliInterface(nClientSectionCode,buffer,buffer.Length))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessSGXFAODelBCastRequest()","SendMessageToCommCliInterface() Failed.",TicketPlant_Constants.LOG_EXTREME);
								return -1;
							}
						}
					}
					nOfRecords = 0;
				}
				// The pacing works as in the other three broadcast methods.
				if(m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= TicketPlant_Constants.MAX_SINGLE_BCAST_SCRIPS)
				{
					System.Threading.Thread.Sleep(TicketPlant_Constants.BCAST_SLEEPTIME);
					m_nBCastSentItems = 0;
				}
			}//for
			return 0;
		}
    }
}
