/*
 * Builds and sends control-broadcast request messages for segment 24 instruments, and feeds cached
 * touchline data to UI windows. The three list-driven methods walk a list of records and update
 * the shared control-broadcast monitor and counters. They pack qualifying records into a message
 * of up to 20 entries, convert it to network form and send it with service request 100 when the
 * connection is open. All three share m_nBCastProcessedItems and m_nBCastSentItems, which they use
 * to pause 100 ms after 20 sent entries while work remains. The two touchline methods read a scrip
 * and its touchline from m_objCCILDataInfo, build a touchline from scrip details when none is
 * cached, and hand it to the matching window or to ProcessOtherWindowMessages. Each method returns
 * -1 when a step fails and 0 otherwise, including when the user lacks the privilege.
 */
using System;
using System.Resources;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Configuration.Install;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Text;
using Microsoft.Win32;
using System.Collections;

using TickerPlant_Common;

using TickerPlant_NSE;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_CCIL;
using TickerPlant_NSECOM;
using TickerPlant_BSE;
using TickerPlant_BSECOM;
using TickerPlant_BSEINX;
using TickerPlant_MCX;
using TickerPlant_NYMEX;
using TickerPlant_COMEX;
using TickerPlant_Global;
using TickerPlant_ICEX;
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
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using SelveLor;
using TickerPlant_UI;
using DalvaRix;

namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		/// <summary>
		/// Sends delete requests (message code 10055, instrument type 3) for CBLO records whose
		/// last subscription instance is removed. Each list entry's ToString() is a '|'-separated
		/// record: field 2 is the FT code, field 3 the CBLO id and field 4 the settlement
		/// indicator. The whole record string is the key passed to the monitor.
		/// </summary>
		public short ProcessCCILCBLODelBCast(System.Collections.ArrayList f_objCCILCBLOArrayList, short f_nControlBCastType)
		{
			// A null list is logged and returns -1 before the privilege check runs.
			if(f_objCCILCBLOArrayList == null)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCBLODelBCast()", "ArrayList Evaluation Failed.", 1);
                return -1;
			}

			// Without the privilege for segment 24, instrument type 3, the method returns 0 with
			// nothing counted or sent, so the caller sees the same result as a success.
			if(0==m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 3))
			{
				return 0;
			}
			
			// One message struct serves every batch; its header and entry array are replaced each
			// time a batch starts.
			TickerPlant_CCIL.tagInfoFeedCCILCBLOCntrlBCastReqMsg l_objCCILCBLOCntrlBCastReqMsg;
			l_objCCILCBLOCntrlBCastReqMsg = new TickerPlant_CCIL.tagInfoFeedCCILCBLOCntrlBCastReqMsg();
			
			int l_nRecordNo;
			int l_nFileRecordNo;
			int l_nCount;

			l_nRecordNo=0;
			// l_nFileRecordNo advances once per pass, in step with the loop counter; it picks the
			// current record and marks the last one for the final flush.
			l_nFileRecordNo=0;
			// l_nCount is the number of entries in the batch being built and also the next free
			// array slot.
			l_nCount=0;

			int l_nTotalRecords;
			l_nTotalRecords=f_objCCILCBLOArrayList.Count;

			for(l_nRecordNo=0;l_nRecordNo<l_nTotalRecords;l_nRecordNo++)
			{
				string l_strRecord;
				l_strRecord=f_objCCILCBLOArrayList[l_nFileRecordNo].ToString();

				string l_strScripDetails;
				l_strScripDetails=l_strRecord;
				string[] l_strScrips=l_strScripDetails.Split('|');

                // Counted for every record, whether or not it yields an entry, so the throttle can
                // compare it with m_nBCastTotalItemsToBeProcess.
                m_nBCastProcessedItems++;
				
				// A fresh header and array at the start of each batch keep entries of a sent batch
				// out of the next one. While records are skipped the count stays 0 and the header
				// is simply rebuilt.
				if(l_nCount == 0)
				{
					l_objCCILCBLOCntrlBCastReqMsg.InfoFeedMsgHeader=new tagInfoFeedMsgHeader();
					l_objCCILCBLOCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType=3;
					l_objCCILCBLOCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId=24;
					l_objCCILCBLOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10055;
					l_objCCILCBLOCntrlBCastReqMsg.CCILCBLOProfileReq=new TickerPlant_CCIL.tagInfoFeedCCILCBLOProfileReq [50];
				}

				// For a fixed broadcast, the market watch count drops when the monitor reports
				// this record as its last fixed instance. This must be asked before
				// CheckAndDeleteScripInstances removes the instance.
				if(f_nControlBCastType == 1)//Fixed Broadcast
				{
					if(1==m_objControlBCastMonitor.IsLastInstancesForFixedBCast(l_strRecord))
					{
						m_nBCastSentForMarketWatch--;
					}
				}
				
				short l_nIsLastInstance=0;

				// Removes one instance and sets l_nIsLastInstance to 1 when none remain; only then
				// is a delete request built. A failure returns at once, and entries already
				// batched are not sent.
				if(-1==m_objControlBCastMonitor.CheckAndDeleteScripInstances(l_strRecord, f_nControlBCastType, ref l_nIsLastInstance))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCBLODelBCast()", " CheckAndDeleteScripInstances() Failed.", 1);
                    return -1;
				}
				
				if(l_nIsLastInstance == 1)
				{
					int l_nFTCode;
					byte[] l_btCBLOID;
					byte[] l_btSettlementIdentifier;

					// Convert.ToInt32 throws FormatException on a non-numeric field, and a record
					// with fewer than five fields throws when field 4 is read.
					l_nFTCode=System.Convert.ToInt32(l_strScrips[2]);

					l_btCBLOID=System.Text.Encoding.ASCII.GetBytes(l_strScrips[3]);

					// The CBLO id goes into a fixed 12-byte field. A shorter id is zero-padded, so
					// "AB" becomes 'A', 'B' and ten zero bytes. Buffer.BlockCopy throws
					// ArgumentException for an id longer than 12 bytes.
					l_objCCILCBLOCntrlBCastReqMsg.CCILCBLOProfileReq[l_nCount].CBLOID=new byte[12];
					Buffer.BlockCopy(l_btCBLOID, 0, l_objCCILCBLOCntrlBCastReqMsg.CCILCBLOProfileReq[l_nCount].CBLOID, 0, l_btCBLOID.Length);
					
					
					l_btSettlementIdentifier=System.Text.Encoding.ASCII.GetBytes(l_strScrips[4]);
					// The settlement indicator is zero-padded to 5 bytes the same way, and one
					// longer than 5 bytes throws.
					l_objCCILCBLOCntrlBCastReqMsg.CCILCBLOProfileReq[l_nCount].SettlementIndicator=new byte[5];
					Buffer.BlockCopy(l_btSettlementIdentifier, 0, l_objCCILCBLOCntrlBCastReqMsg.CCILCBLOProfileReq[l_nCount].SettlementIndicator, 0, l_btSettlementIdentifier.Length);
					
					l_objCCILCBLOCntrlBCastReqMsg.CCILCBLOProfileReq[l_nCount].FTCode=l_nFTCode;

					TickerPlant_CCIL.CTickerPlantCCILCBLOTouchline l_objCCILCBLOTouchline=new TickerPlant_CCIL.CTickerPlantCCILCBLOTouchline();
					int l_nResult=-1;

					// Removes the cached touchline for this scrip. Its result is not checked, so
					// the request is queued whether or not an entry was found.
					l_nResult=m_objCCILDataInfo.DeleteCCILCBLOTouchlineInfo(l_nFTCode, l_btCBLOID,l_btSettlementIdentifier,l_objCCILCBLOTouchline);

					l_nCount++;
                    // m_nBCastSentItems counts entries since the last pause and drives the
                    // throttle below.
                    m_nBCastSentItems++;
				}

				l_nFileRecordNo++;
				
				// A batch is flushed at 20 entries or after the last record, so the 50-slot array
				// is never filled past slot 19.
				if(l_nCount >= 20 || l_nFileRecordNo >= l_nTotalRecords)
				{
					if(l_nCount > 0)
					{
						l_objCCILCBLOCntrlBCastReqMsg.NoOfRecords=l_nCount;
						// The length leaves out unused slots: the full struct size minus 50
						// entries, plus NoOfRecords entries. For example, with 3 entries of 40
						// bytes each, the length is the full size minus 47 × 40 = 1880 bytes.
						l_objCCILCBLOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength=	Marshal.SizeOf(typeof(tagInfoFeedCCILCBLOCntrlBCastReqMsg))-50*Marshal.SizeOf(typeof(tagInfoFeedCCILCBLOProfileReq))
							+(l_objCCILCBLOCntrlBCastReqMsg.NoOfRecords)*Marshal.SizeOf(typeof(tagInfoFeedCCILCBLOProfileReq));

						// The buffer is sized to the trimmed length, and
						// ConvertHostMsgToNetworkMsg fills it from the struct.
						byte[] l_objNetworkMessage=new byte[l_objCCILCBLOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
						if(-1==m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objCCILCBLOCntrlBCastReqMsg, ref l_objNetworkMessage))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCBLODelBCast()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
                            return -1;
						}

						int l_nServiceRequestIdentifier=100;
						
						// When the connection is not open the batch is built but not sent.
						// Processing goes on, and the monitor and cache deletions already made
						// stay in effect.
						if(1==m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
						{
							if(-1==SendMessageToCommCliInterface(l_nServiceRequestIdentifier, l_objNetworkMessage, l_objNetworkMessage.Length))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILRBINDSOMDelBcast()", "SendMessageToCommCliInterface() Failed.", 1);
                                return -1;
							}
						}
					}
					// Reset inside the flush block even when nothing was sent, so the next record
					// starts a new batch.
					l_nCount=0;
				}

                // Pauses 100 ms on the calling thread after 20 sent entries, then restarts the
                // count. Once the last item has been processed the first condition fails, so there
                // is no pause at the end.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    System.Threading.Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
			}

			return 0;
		}

		/// <summary>
		/// Sends add requests (message code 10056, instrument type 4) for REPO profiles. Here the
		/// list holds tagInfoFeedCCILREPOProfileReq structs, cast directly, so any other item type
		/// throws InvalidCastException. The monitor key is built by CreateKey rather than taken
		/// from a record string.
		/// </summary>
		public short ProcessCCILREPOCntrlBCast(System.Collections.ArrayList f_objCCILREPOTouchlineProfileData, short f_nControlBCastType)
		{
			if(0==m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 4))
			{
				return 0;
			}

            // l_nRecordNo counts entries in the current batch and picks the array slot, while
            // l_nIndex counts list items to detect the last one.
            int l_nRecordNo = 0, l_nIndex = 0;
            int l_nTotalRecords = f_objCCILREPOTouchlineProfileData.Count;
			short l_nIsKeyExistForBCast=0;

			TickerPlant_CCIL.tagInfoFeedCCILREPOCntrlBCastReqMsg l_objCCILREPOCntrlBCastReqMsg;
			l_objCCILREPOCntrlBCastReqMsg=new TickerPlant_CCIL.tagInfoFeedCCILREPOCntrlBCastReqMsg();

            foreach (Object l_Object in f_objCCILREPOTouchlineProfileData)
            {
                m_nBCastProcessedItems++;
                TickerPlant_CCIL.tagInfoFeedCCILREPOProfileReq l_ProfileReq = (TickerPlant_CCIL.tagInfoFeedCCILREPOProfileReq)l_Object;
				// A new header and 50-slot array at the start of each batch, as in the delete
				// methods.
				if(l_nRecordNo == 0)
				{
					l_objCCILREPOCntrlBCastReqMsg.InfoFeedMsgHeader=new tagInfoFeedMsgHeader();
					l_objCCILREPOCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType=4;
					l_objCCILREPOCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId=24;
					l_objCCILREPOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10056;
					l_objCCILREPOCntrlBCastReqMsg.CCILREPOProfileReq=new TickerPlant_CCIL.tagInfoFeedCCILREPOProfileReq [50];
				}

				string l_strKey;
				l_strKey="";

				// The key combines segment 24, instrument type 4, the FT code and the symbol. It
				// is trimmed before both monitor calls so that both look up the same string.
				if(-1==TickerPlant_CCIL.CCCILREPOTouchlineInfo.CreateKey(24, 4, l_ProfileReq.FTCode, l_ProfileReq.CCILSymbol, ref l_strKey))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCBLOCntrlBCast()", "CCILCBLOTouchlineInfo.CreateKey() Failed.", 1);
					return -1;
				}

				// For a fixed broadcast, the market watch count rises when no fixed instance
				// exists yet for this key. This is asked before CheckAndAddScripInstances
				// registers the instance.
				if(f_nControlBCastType == 1)
				{
					l_nIsKeyExistForBCast=m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strKey.Trim());
					if(0==l_nIsKeyExistForBCast)
					{
						m_nBCastSentForMarketWatch++;
					}
				}

				short l_nIsFirstInstance= 0;

				// Registers one instance for the key. An entry is added to the batch only when
				// l_nIsFirstInstance comes back as 0.
				if(-1==m_objControlBCastMonitor.CheckAndAddScripInstances(l_strKey.Trim(), f_nControlBCastType, 1, ref l_nIsFirstInstance))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCBLOCntrlBCast()", "CheckAndAddScripInstances() Failed.", 1);
					return -1;
				}

                if (l_nIsFirstInstance == 0)
                {
                    // The symbol goes into a 5-byte field, zero-padded. A source longer than 5
                    // bytes makes Buffer.BlockCopy throw.
                    l_objCCILREPOCntrlBCastReqMsg.CCILREPOProfileReq[l_nRecordNo].CCILSymbol = new byte[5];

                    l_objCCILREPOCntrlBCastReqMsg.CCILREPOProfileReq[l_nRecordNo].FTCode = l_ProfileReq.FTCode;
                    Buffer.BlockCopy(l_ProfileReq.CCILSymbol, 0, l_objCCILREPOCntrlBCastReqMsg.CCILREPOProfileReq[l_nRecordNo].CCILSymbol, 0, l_ProfileReq.CCILSymbol.Length);
                    l_nRecordNo++;
                    m_nBCastSentItems++;
                }

				l_nIndex++;

                // Same flush rule as the delete methods: 20 entries, or the last list item.
                if (l_nRecordNo >= 20 || l_nIndex >= l_nTotalRecords)
				{
                    if (l_nRecordNo > 0)
					{
						l_objCCILREPOCntrlBCastReqMsg.NoOfRecords=l_nRecordNo;
						// With a full batch of 20, the length is the full struct size minus 30
						// unused entry sizes.
						l_objCCILREPOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength=	Marshal.SizeOf(typeof(tagInfoFeedCCILREPOCntrlBCastReqMsg))-50*Marshal.SizeOf(typeof(tagInfoFeedCCILREPOProfileReq))
							+(l_objCCILREPOCntrlBCastReqMsg.NoOfRecords)*Marshal.SizeOf(typeof(tagInfoFeedCCILREPOProfileReq));

						byte[] l_objNetworkMessage=new byte[l_objCCILREPOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
						if(-1==m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objCCILREPOCntrlBCastReqMsg, ref l_objNetworkMessage))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILREPOCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
							return -1;
						}

						int l_nServiceRequestIdentifier=100;
						
						if(1==m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
						{
							if(-1==SendMessageToCommCliInterface(l_nServiceRequestIdentifier, l_objNetworkMessage, l_objNetworkMessage.Length))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCBLOCntrlBCast()", "SendMessageToCommCliInterface() Failed.", 1);
								return -1;
							}
						}
					}
					// Cleared after every flush so the next item starts a new batch.
					l_nRecordNo=0;
				}

                // Same throttle as the delete methods, sharing the same counters.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    System.Threading.Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
			}

			return 0;
		}
		
		/// <summary>
		/// Shows the REPO touchline of one scrip in a window. f_nExistStatus is set by
		/// GetCCILREPOScrip and passed back to the caller; a value of 0 means the scrip is unknown,
		/// which is logged and returns -1.
		/// </summary>
		public short ProcessCCILREPOTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, byte[] f_btCCILSymbol, ref short f_nExistStatus)
		{
			if(0==m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 4))
			{
				return 0;
			}

			short l_nResult=1;
			
			if(l_nResult==0)
			{
				return 0;
			}
			
			TickerPlant_CCIL.CTickerPlantCCILREPOScripInfo l_objReceivedCCILREPOScripInfo=new TickerPlant_CCIL.CTickerPlantCCILREPOScripInfo();
			TickerPlant_CCIL.CTickerPlantCCILREPOTouchline l_objReceivedCCILREPOTouchline=new TickerPlant_CCIL.CTickerPlantCCILREPOTouchline();
			
			// The scrip must be found in m_objCCILDataInfo. Both a failed lookup and a missing
			// scrip return -1 before any window is touched.
			if(-1==m_objCCILDataInfo.GetCCILREPOScrip(f_nFTCode, f_btCCILSymbol, ref f_nExistStatus, ref l_objReceivedCCILREPOScripInfo))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILREPOTouchlineScrip()", "GetCCILREPOScrip() Failed.", 1);
				return -1;
			}

			if(f_nExistStatus == 0)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILREPOTouchlineScrip()", "GetCCILREPOScrip() Failed.", 1);
				return -1;
			}
			
			// When no touchline is cached (-1), one is filled from the scrip details. Segment,
			// instrument type and length come from the scrip header, the message code is 13, and
			// the symbol, FT code, last update time and price multiplier are copied. All other
			// fields keep what the constructor set.
			if(-1==m_objCCILDataInfo.GetCCILREPOTouchlineInfo(f_nFTCode, f_btCCILSymbol, l_objReceivedCCILREPOTouchline))
			{
				l_objReceivedCCILREPOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId= l_objReceivedCCILREPOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;

				l_objReceivedCCILREPOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType=l_objReceivedCCILREPOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;

				l_objReceivedCCILREPOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode=13;
				l_objReceivedCCILREPOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength=l_objReceivedCCILREPOScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

				// The symbol is copied into a 5-byte buffer, so a scrip symbol longer than 5 bytes
				// throws.
				l_objReceivedCCILREPOTouchline.m_btCCILSymbol=new byte[5];
				Buffer.BlockCopy(l_objReceivedCCILREPOScripInfo.m_objScripDetail.m_btCCILSymbol, 0, l_objReceivedCCILREPOTouchline.m_btCCILSymbol, 0, l_objReceivedCCILREPOScripInfo.m_objScripDetail.m_btCCILSymbol.Length);
				l_objReceivedCCILREPOTouchline.m_nFTCode=l_objReceivedCCILREPOScripInfo.m_objScripDetail.m_nFTCode;

				l_objReceivedCCILREPOTouchline.m_nLastTradeTimeStamp=l_objReceivedCCILREPOScripInfo.m_objScripDetail.m_nLastUpdateTime;
				l_objReceivedCCILREPOTouchline.m_nPriceMultiplier=l_objReceivedCCILREPOScripInfo.m_objScripDetail.m_nPriceMultiplier;
			}
			
			// Handled as the base CGeneralMessage so that one object can go to any window type.
			CGeneralMessage l_objGeneralMessage=l_objReceivedCCILREPOTouchline;
			
			// For a given window, its name is compared with each form's name string, and the
			// matching form is cast and given the message with flag 0. The checks are separate
			// ifs, so every comparison is made. A window that matches none gets nothing, and the
			// method returns 0.
			if(f_objGeneralUIWindow != null)
			{
				if(f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmMarketDepth.GetMarketDepthString())
				{
					TickerPlant_UI.CFrmMarketDepth l_objMarketDepth=(CFrmMarketDepth)f_objGeneralUIWindow;

					if(-1==l_objMarketDepth.ProcessMessage(l_objGeneralMessage, 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCBLOTouchlineScrip()", "ProcessMessage() for Market Depth Failed.", 1);
						return -1;
					}
				}

				if(f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CfrmMarketWatch.GetMarketWatchString())
				{
					TickerPlant_UI.CfrmMarketWatch l_objMarketWatch=(CfrmMarketWatch)f_objGeneralUIWindow;

					if(-1==l_objMarketWatch.ProcessMessage(l_objGeneralMessage, 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCBLOTouchlineScrip()", "ProcessMessage() for Market Watch Failed.", 1);
						return -1;
					}
				}

				if(f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmGetQuotes.GetGetQuoteString())
				{
					CFrmGetQuotes l_objFrmGetQuotes=(CFrmGetQuotes)f_objGeneralUIWindow;

					if(-1==l_objFrmGetQuotes.ProcessMessage(l_objGeneralMessage, 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCBLOTouchlineScrip", " ProcessMessage() for Get Quote Failed.", 1);
						return -1;
					}
				}

				if(f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
				{
					CFrmSelectChart l_objFrmSelectChart=(CFrmSelectChart)f_objGeneralUIWindow;
					if(-1==l_objFrmSelectChart.ProcessMessage(l_objGeneralMessage, 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCBLOTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", 1);
						return -1;
					}
				}

				if(f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
				{
					CFrmPerformanceChart l_objCFrmPerformanceChart=(CFrmPerformanceChart)f_objGeneralUIWindow;
					if(-1==l_objCFrmPerformanceChart.ProcessMessage(l_objGeneralMessage, 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCBLOTouchlineScrip", " ProcessMessage() for Performance Chart Failed.", 1);
						return -1;
					}
				}

				if(f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
				{
					CFrmCustomIndexChart l_objCFrmCustomIndexChart=(CFrmCustomIndexChart)f_objGeneralUIWindow;
					if(-1==l_objCFrmCustomIndexChart.ProcessMessage(l_objGeneralMessage, 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCBLOTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", 1);
						return -1;
					}
				}
			}
			else
			{
				// With no window given, the message goes to ProcessOtherWindowMessages.
				if(-1==ProcessOtherWindowMessages(l_objGeneralMessage, 0))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCBLOTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", 1);
					return -1;
				}
			}

			return 0;
		}

		/// <summary>
		/// Sends delete requests (message code 10057, instrument type 4) for REPO records. This
		/// uses the same record format, batching, flush and throttle as the CBLO delete, but reads
		/// only field 2 (FT code) and field 3 (symbol).
		/// </summary>
		public short ProcessCCILREPODelBCast(System.Collections.ArrayList f_objCCILREPOArrayList, short f_nControlBCastType)
		{
			if(f_objCCILREPOArrayList == null)
			{
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCBLODelBCast()", "ArrayList Evaluation Failed.", 1);
                return -1;
			}

			// Without the privilege for segment 24, instrument type 4, the method returns 0 and
			// nothing is counted.
			if(0==m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 4))
			{
				return 0;
			}
			
			TickerPlant_CCIL.tagInfoFeedCCILREPOCntrlBCastReqMsg l_objCCILREPOCntrlBCastReqMsg;
			l_objCCILREPOCntrlBCastReqMsg=new TickerPlant_CCIL.tagInfoFeedCCILREPOCntrlBCastReqMsg();
			
			int l_nRecordNo;
			int l_nFileRecordNo;
			int l_nCount;

			l_nRecordNo=0;
			l_nFileRecordNo=0;
			l_nCount=0;

			int l_nTotalRecords;
			l_nTotalRecords=f_objCCILREPOArrayList.Count;

			for(l_nRecordNo=0;l_nRecordNo<l_nTotalRecords;l_nRecordNo++)
			{
				string l_strRecord;
				l_strRecord=f_objCCILREPOArrayList[l_nFileRecordNo].ToString();

				string l_strScripDetails;
				l_strScripDetails=l_strRecord;
				string[] l_strScrips=l_strScripDetails.Split('|');

                m_nBCastProcessedItems++;
				
				if(l_nCount == 0)
				{
					l_objCCILREPOCntrlBCastReqMsg.InfoFeedMsgHeader=new tagInfoFeedMsgHeader();
					l_objCCILREPOCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType=4;
					l_objCCILREPOCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId=24;
					l_objCCILREPOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10057;
					l_objCCILREPOCntrlBCastReqMsg.CCILREPOProfileReq=new TickerPlant_CCIL.tagInfoFeedCCILREPOProfileReq [50];
				}

				// The market watch count is decremented before the instance is removed, for the
				// same reason as in the CBLO delete.
				if(f_nControlBCastType == 1)//Fixed Broadcast
				{
					if(1==m_objControlBCastMonitor.IsLastInstancesForFixedBCast(l_strRecord))
					{
						m_nBCastSentForMarketWatch--;
					}
				}
				
				short l_nIsLastInstance=0;

				// Only the removal of the last instance leads to a delete request. A failure
				// returns -1 and drops the partly built batch.
				if(-1==m_objControlBCastMonitor.CheckAndDeleteScripInstances(l_strRecord, f_nControlBCastType, ref l_nIsLastInstance))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILREPODelBCast()", " CheckAndDeleteScripInstances() Failed.", 1);
					return -1;
				}
				
				if(l_nIsLastInstance == 1)
				{
					int l_nFTCode;
					byte[] l_btCCILSymbol;
					
					l_nFTCode=System.Convert.ToInt32(l_strScrips[2]);

					l_btCCILSymbol=System.Text.Encoding.ASCII.GetBytes(l_strScrips[3]);
					// The symbol field is 5 bytes, zero-padded; a longer symbol makes
					// Buffer.BlockCopy throw.
					l_objCCILREPOCntrlBCastReqMsg.CCILREPOProfileReq[l_nCount].CCILSymbol=new byte[5];
					Buffer.BlockCopy(l_btCCILSymbol, 0, l_objCCILREPOCntrlBCastReqMsg.CCILREPOProfileReq[l_nCount].CCILSymbol, 0, l_btCCILSymbol.Length);
					l_objCCILREPOCntrlBCastReqMsg.CCILREPOProfileReq[l_nCount].FTCode=l_nFTCode;

					TickerPlant_CCIL.CTickerPlantCCILREPOTouchline l_objCCILCBLOTouchline=new TickerPlant_CCIL.CTickerPlantCCILREPOTouchline();
					int l_nResult=-1;

					// The cached REPO touchline is removed; the result is not checked.
					l_nResult=m_objCCILDataInfo.DeleteCCILREPOTouchlineInfo(l_nFTCode, l_btCCILSymbol,l_objCCILCBLOTouchline);

					l_nCount++;
                    m_nBCastSentItems++;
				}

				l_nFileRecordNo++;
				
				// Flush at 20 entries or after the last record; an empty final batch sends
				// nothing.
				if(l_nCount >= 20 || l_nFileRecordNo >= l_nTotalRecords)
				{
					if(l_nCount > 0)
					{
						l_objCCILREPOCntrlBCastReqMsg.NoOfRecords=l_nCount;
						// The trimmed length is calculated the same way as in the CBLO delete,
						// using the REPO entry size.
						l_objCCILREPOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength=	Marshal.SizeOf(typeof(tagInfoFeedCCILREPOCntrlBCastReqMsg))-50*Marshal.SizeOf(typeof(tagInfoFeedCCILREPOProfileReq))
							+(l_objCCILREPOCntrlBCastReqMsg.NoOfRecords)*Marshal.SizeOf(typeof(tagInfoFeedCCILREPOProfileReq));

						byte[] l_objNetworkMessage=new byte[l_objCCILREPOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
						if(-1==m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objCCILREPOCntrlBCastReqMsg, ref l_objNetworkMessage))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCBLODelBCast()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
                            return -1;
						}

						int l_nServiceRequestIdentifier=100;
						
						if(1==m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
						{
							if(-1==SendMessageToCommCliInterface(l_nServiceRequestIdentifier, l_objNetworkMessage, l_objNetworkMessage.Length))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILRBINDSOMDelBcast()", "SendMessageToCommCliInterface() Failed.", 1);
                                return -1;
							}
						}
					}
					l_nCount=0;
				}

                // Shared throttle: pause 100 ms after 20 sent entries while more items remain.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    System.Threading.Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
			}

			return 0;
		}
		
		/// <summary>
		/// Shows the FOREX spot touchline of one scrip in a window. It requires the privilege for
		/// segment 24, instrument type 7, and looks the scrip up by FT code and composite symbol.
		/// Apart from the fallback fields, the window dispatch is the same as for REPO.
		/// </summary>
		public short ProcessCCILFOREXSpotTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, byte[] f_btCompositeSymbol, ref short f_nExistStatus)
		{
			if(0==m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 7))
			{
				return 0;
			}

			short l_nResult=1;
			
			if(l_nResult==0)
			{
				return 0;
			}
			
			TickerPlant_CCIL.CTickerPlantCCILFOREXSpotScripInfo l_objReceivedCCILScripInfo=new TickerPlant_CCIL.CTickerPlantCCILFOREXSpotScripInfo();
			TickerPlant_CCIL.CTickerPlantCCILFOREXSpotTouchline l_objReceivedCCILTouchline=new TickerPlant_CCIL.CTickerPlantCCILFOREXSpotTouchline();
			
			// A failed lookup or a missing scrip (f_nExistStatus 0) returns -1, and f_nExistStatus
			// is still passed back to the caller.
			if(-1==m_objCCILDataInfo.GetCCILFOREXScrip(f_nFTCode, f_btCompositeSymbol, ref f_nExistStatus, ref l_objReceivedCCILScripInfo))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILFOREXSpotTouchlineScrip()", "GetCCILFOREXScrip() Failed.", 1);
				return -1;
			}

			if(f_nExistStatus == 0)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILFOREXSpotTouchlineScrip()", "GetCCILFOREXScrip() Failed.", 1);
				return -1;
			}

			// When no touchline is cached, one is built from the scrip details with message code
			// 20. Header values come from the scrip header, and the traded time comes from the
			// last update time.
			if(-1==m_objCCILDataInfo.GetCCILFOREXSpotTouchlineInfo(f_nFTCode, f_btCompositeSymbol, l_objReceivedCCILTouchline))
			{
				l_objReceivedCCILTouchline.m_objTickerPlantMsgHeader.m_nSegmentId= l_objReceivedCCILScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
				l_objReceivedCCILTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType=l_objReceivedCCILScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
				l_objReceivedCCILTouchline.m_objTickerPlantMsgHeader.m_nMsgCode=20;
				l_objReceivedCCILTouchline.m_objTickerPlantMsgHeader.m_nMsgLength=l_objReceivedCCILScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

				// Source, trade type, exchange symbol and composite symbol are each copied into an
				// 11-byte zero-padded buffer. Any source longer than 11 bytes throws.
				l_objReceivedCCILTouchline.m_btSource=new byte[11];
				Buffer.BlockCopy(l_objReceivedCCILScripInfo.m_objTickerPlantScripDetail.m_btSource, 0, l_objReceivedCCILTouchline.m_btSource, 0, l_objReceivedCCILScripInfo.m_objTickerPlantScripDetail.m_btSource.Length);

				l_objReceivedCCILTouchline.m_btTradeType=new byte[11];
				Buffer.BlockCopy(l_objReceivedCCILScripInfo.m_objTickerPlantScripDetail.m_btTradeType, 0, l_objReceivedCCILTouchline.m_btTradeType, 0, l_objReceivedCCILScripInfo.m_objTickerPlantScripDetail.m_btTradeType.Length);

				l_objReceivedCCILTouchline.m_btExchangeSymbol=new byte[11];
				Buffer.BlockCopy(l_objReceivedCCILScripInfo.m_objTickerPlantScripDetail.m_btExchangeSymbol, 0, l_objReceivedCCILTouchline.m_btExchangeSymbol, 0, l_objReceivedCCILScripInfo.m_objTickerPlantScripDetail.m_btExchangeSymbol.Length);

				l_objReceivedCCILTouchline.m_btCompositeSymbol=new byte[11];
				Buffer.BlockCopy(l_objReceivedCCILScripInfo.m_objTickerPlantScripDetail.m_btCompositeSymbol, 0, l_objReceivedCCILTouchline.m_btCompositeSymbol, 0, l_objReceivedCCILScripInfo.m_objTickerPlantScripDetail.m_btCompositeSymbol.Length);

				l_objReceivedCCILTouchline.m_nFTCode=l_objReceivedCCILScripInfo.m_objTickerPlantScripDetail.m_nFTCode;
				l_objReceivedCCILTouchline.m_nLastTradedTime=l_objReceivedCCILScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime;
				l_objReceivedCCILTouchline.m_nPriceMultiplier=l_objReceivedCCILScripInfo.m_objTickerPlantScripDetail.m_nPriceMultiplier;
				// The conversion multiplier is copied along with the price multiplier.
				l_objReceivedCCILTouchline.m_nConversionMultiplier=l_objReceivedCCILScripInfo.m_objTickerPlantScripDetail.m_nConversionMultiplier;
			}
			
			CGeneralMessage l_objGeneralMessage=l_objReceivedCCILTouchline;
			
			// Window matching uses the same name comparisons as the REPO method, each checked
			// separately.
			if(f_objGeneralUIWindow != null)
			{
				if(f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmMarketDepth.GetMarketDepthString())
				{
					TickerPlant_UI.CFrmMarketDepth l_objMarketDepth=(CFrmMarketDepth)f_objGeneralUIWindow;

					if(-1==l_objMarketDepth.ProcessMessage(l_objGeneralMessage, 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILFOREXSpotTouchlineScrip()", "ProcessMessage() for Market Depth Failed.", 1);
						return -1;
					}
				}

				if(f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CfrmMarketWatch.GetMarketWatchString())
				{
					TickerPlant_UI.CfrmMarketWatch l_objMarketWatch=(CfrmMarketWatch)f_objGeneralUIWindow;

					if(-1==l_objMarketWatch.ProcessMessage(l_objGeneralMessage, 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILFOREXSpotTouchlineScrip()", "ProcessMessage() for Market Watch Failed.", 1);
						return -1;
					}
				}

				if(f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmGetQuotes.GetGetQuoteString())
				{
					CFrmGetQuotes l_objFrmGetQuotes=(CFrmGetQuotes)f_objGeneralUIWindow;

					if(-1==l_objFrmGetQuotes.ProcessMessage(l_objGeneralMessage, 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILFOREXSpotTouchlineScrip", " ProcessMessage() for Get Quote Failed.", 1);
						return -1;
					}
				}

				if(f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
				{
					CFrmSelectChart l_objFrmSelectChart=(CFrmSelectChart)f_objGeneralUIWindow;
					if(-1==l_objFrmSelectChart.ProcessMessage(l_objGeneralMessage, 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILFOREXSpotTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", 1);
						return -1;
					}
				}

				if(f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
				{
					CFrmPerformanceChart l_objCFrmPerformanceChart=(CFrmPerformanceChart)f_objGeneralUIWindow;
					if(-1==l_objCFrmPerformanceChart.ProcessMessage(l_objGeneralMessage, 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILFOREXSpotTouchlineScrip", " ProcessMessage() for Performance Chart Failed.", 1);
						return -1;
					}
				}

				if(f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
				{
					CFrmCustomIndexChart l_objCFrmCustomIndexChart=(CFrmCustomIndexChart)f_objGeneralUIWindow;
					if(-1==l_objCFrmCustomIndexChart.ProcessMessage(l_objGeneralMessage, 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILFOREXSpotTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", 1);
						return -1;
					}
				}
			}
			else
			{
				// With no window given, the touchline goes to ProcessOtherWindowMessages, and a
				// failure there returns -1.
				if(-1==ProcessOtherWindowMessages(l_objGeneralMessage, 0))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILFOREXSpotTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", 1);
					return -1;
				}
			}

			return 0;
		}

	}
}
