/*
 * Sends subscribe and unsubscribe control requests for NSE-segment scrips, and pushes one debt
 * scrip's touchline into a UI window. The delete methods split '|'-separated keys and have
 * m_objControlBCastMonitor drop one instance of each key. Only when a key has no instances left do
 * they add a record to the outgoing batch and purge the cached NSE data. The add method does the
 * reverse, using keys built by CNSEDEBTTouchlineDetail.CreateKey. Batches of up to 20 records are
 * sized, converted by m_objHostToNetworkConversion and sent as request type 100 while the CommCli
 * connection is open, and the shared m_nBCast* counters drive a 100 ms pause.
 */
using System;
using System.Text;
using System.Collections;
using System.Data;
using System.Runtime.InteropServices;
using System.Threading;

using System.Windows.Forms;


using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_NCX;
using TickerPlant_BSE;
using TickerPlant_MCX;
using TickerPlant_CMOTSNews;
using TickerPlant_BFX;
using TickerPlant_UI;
using VelviNor;

namespace BriroDor
{
public partial class CMDITerminalApp : System.Windows.Forms.Form
{

	/// <summary>
	/// Unsubscribes corporate-bond keys. Returns -1 on a null list or when a monitor, conversion or
	/// send step fails, which aborts the rest of the list. Returns 0 when privilege (4,5) is
	/// missing, when every key is handled, or when an exception is caught. Batches sent before a
	/// failure stay sent.
	/// </summary>
	private short	ProcessNSECORPBONDDelBCastRequest(ArrayList f_objNSECORPBONDArrayList, short f_nControlBCastType)
	{

		try
		{
			if(f_objNSECORPBONDArrayList == null)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSECORPBONDDelBCastRequest()",
						"ArrayList Evaluation Failed.",1);
				return -1;
			}

			// The privilege pair equals the header's SegmentId 4 and InstrumentType 5 set below.
			// Without the privilege the monitor keeps every key untouched and the caller still
			// gets 0.
			if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4,5) == 0)
				return 0;

			int							nCounter				=	0;
			int							nCntForArrayList		=	0;
			int							nCntForBCastMsg			=	0;
			// Read once before the loop, so the loop covers exactly the items present at entry.
			int							nTotalCount				=	f_objNSECORPBONDArrayList.Count;

		
			// One struct is reused for every batch; its header and 50-slot record array are
			// recreated whenever a new batch starts.
			tagInfoFeedNSECORPBONDCntrlBCastReqMsg	InfoFeedNSECORPBONDCntrlBCastReqMsg;
			InfoFeedNSECORPBONDCntrlBCastReqMsg		=	new tagInfoFeedNSECORPBONDCntrlBCastReqMsg();

			for(nCounter = 0 ; nCounter < nTotalCount ;nCounter++)
			{
				string	[]	strTokenArr;
				string		key;
				key		=	f_objNSECORPBONDArrayList[nCntForArrayList].ToString();
				// nCntForArrayList advances in step with nCounter, so it indexes the same element.
				// Each key needs at least four '|' fields: index 2 holds the token and index 3 the
				// symbol.
				strTokenArr		=	key.Split('|');
			
				// Form-wide counter shared with the other broadcast methods. It is compared with
				// m_nBCastTotalItemsToBeProcess at the end of each pass to decide whether
				// throttling still applies.
				m_nBCastProcessedItems++;

				// nCntForBCastMsg is 0 at the first item and after every flush, so this opens a
				// fresh batch.
				if(nCntForBCastMsg == 0)
				{
					InfoFeedNSECORPBONDCntrlBCastReqMsg.InfoFeedMsgHeader						=	new tagInfoFeedMsgHeader();
					InfoFeedNSECORPBONDCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType		=	5;
					InfoFeedNSECORPBONDCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId				=	4;//NSE
					InfoFeedNSECORPBONDCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode				=	10317;
					// The array has 50 slots, but a batch is flushed at 20, so at most 20 are
					// filled; the empty slots are left out of MsgLength.
					InfoFeedNSECORPBONDCntrlBCastReqMsg.NSECORPBONDProfileReq					=	new tagInfoFeedNSECORPBONDProfileReq[50];
				}
				//*******************************
				// if last MarketWatch , decreasing 
				//********************************
				if(f_nControlBCastType == 1)
				{
					// Runs before CheckAndDeleteScripInstances, so the monitor is asked about the
					// key before this call removes an instance of it. Only type 1 requests adjust
					// m_nBCastSentForMarketWatch.
					if(1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(key))
						m_nBCastSentForMarketWatch--;
				}

				short	nKeyIsZero	=	0;

				// A -1 returns at once. Records already collected in the unsent batch are dropped,
				// although their cached touchlines were already deleted.
				if(-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(key,f_nControlBCastType,ref nKeyIsZero))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSECORPBONDDelBCastRequest()"," CheckAndDeleteScripInstances() Failed.",1);
					return -1;
				}

				// The monitor sets nKeyIsZero to 1 when no instance of the key remains. A key that
				// still has instances produces no record and keeps its cached data.
				if(nKeyIsZero == 1)
				{					
					
					// Convert.ToInt32 throws on non-numeric text; the catch at the end then
					// returns 0 and the pending batch is not sent.
					int	nTokenNo			=	Convert.ToInt32(strTokenArr[2]);
					byte [] btSymbol		=	new byte[31];
					// GetBytes replaces the 31-byte array with one sized to the symbol text, so
					// the fixed-size field is allocated separately below.
					btSymbol				=	System.Text.ASCIIEncoding.ASCII.GetBytes(strTokenArr[3]);

					InfoFeedNSECORPBONDCntrlBCastReqMsg.NSECORPBONDProfileReq[nCntForBCastMsg].Symbol	=	new byte[31];

					InfoFeedNSECORPBONDCntrlBCastReqMsg.NSECORPBONDProfileReq[nCntForBCastMsg].FTCode	=	nTokenNo;

					// Copies only the symbol's length and leaves the rest of the 31 bytes zero. A
					// symbol longer than 31 bytes makes BlockCopy throw into the catch, so the
					// method returns 0.
					System.Buffer.BlockCopy(btSymbol,0,InfoFeedNSECORPBONDCntrlBCastReqMsg.NSECORPBONDProfileReq[nCntForBCastMsg].Symbol,0,btSymbol.Length);

					int		nRetValue = -1;

					// The cached touchline for this token and symbol is removed at once, before
					// the batch holding its record is sent.
					m_objNSEDataInfo.DeleteNSECORPBONDTouchlineInfo(nTokenNo,btSymbol);
	
					// nCntForBCastMsg is both the next free slot and the batch's record count.
					nCntForBCastMsg++;

					// Counts queued records across calls for the throttle below, although the
					// network send happens only when a batch is flushed.
					m_nBCastSentItems++;
				}
				
				nCntForArrayList++;

				// Flushes when 20 records are collected or when the last list item is reached. For
				// example, 45 keys that all reach zero give batches of 20, 20 and 5.
				if(nCntForBCastMsg >= 20 || nCntForArrayList >= nTotalCount)
				{
					// The final batch can be empty when the last keys still had instances. Then
					// nothing is sent, but the counter is still reset.
					if(nCntForBCastMsg > 0)
					{

						InfoFeedNSECORPBONDCntrlBCastReqMsg.NoOfRecords					=	nCntForBCastMsg;
						// The full struct size includes all 50 slots. Subtracting 50 record sizes
						// and adding back NoOfRecords sizes means 7 records give the full size
						// minus 43 record sizes, which is what the network buffer is allocated to.
						InfoFeedNSECORPBONDCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength	=	Marshal.SizeOf(new tagInfoFeedNSECORPBONDCntrlBCastReqMsg()) 
							-	50 * Marshal.SizeOf(new tagInfoFeedNSECORPBONDProfileReq()) +  
							InfoFeedNSECORPBONDCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedNSECORPBONDProfileReq());

						byte [] InfoFeedNSECORPBONDCntrlBCastReqNetworkMsg = new byte[InfoFeedNSECORPBONDCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

						// A -1 from the conversion aborts the method with this batch unsent.
						if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg
							(InfoFeedNSECORPBONDCntrlBCastReqMsg,ref InfoFeedNSECORPBONDCntrlBCastReqNetworkMsg))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSECORPBONDDelBCastRequest()","ConvertHostMsgToNetworkMsg() Failed.",1);
							return -1;
						}

						//send the InfoFeedNSECORPBONDCntrlBCastReqMsg to CommCli Interface
						int	f_nRequestType	=	100;

						// When the connection status is not 1, the send is skipped without error
						// and processing continues. The monitor has already recorded the removals.
						if(m_objCommCliInterfaceInfo.GetConnectionOpenStatus()== 1 && -1 ==
							SendMessageToCommCliInterface(f_nRequestType, InfoFeedNSECORPBONDCntrlBCastReqNetworkMsg,
							InfoFeedNSECORPBONDCntrlBCastReqNetworkMsg.Length))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSECORPBONDDelBCastRequest()","SendMessageToCommCliInterface() Failed.",1);
							return -1;
						}
					}
					// Reset after every flush, whether sent or not, so the next item rebuilds the
					// header and array.
					nCntForBCastMsg = 0;
				}
				// Throttling applies only while items of the overall job remain. After every 20
				// queued records the thread sleeps 100 ms and the count restarts, so there is no
				// pause after the final item.
				if(m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems)
				{
					if(m_nBCastSentItems >= 20)
					{
						Thread.Sleep(100);
						m_nBCastSentItems	=	0;
					}
				}
			} //end of loop
		}
		catch(Exception)
		{
		}
		// Reached after the loop or after a caught exception. An exception mid-loop leaves the
		// unsent batch and the remaining keys unprocessed.
		return 0;
	}


	/// <summary>
	/// Same batching, flushing and throttling as ProcessNSECORPBONDDelBCastRequest, for keys under
	/// privilege (4,4) and header InstrumentType 4. Symbols are 26 bytes, and the last-instance
	/// removal purges both touchline and additional cached data.
	/// </summary>
	private short	ProcessNSEWDMDelBCastRequest(ArrayList f_objNSEWDMArrayList, short f_nControlBCastType)
	{

		try
		{
			if(f_objNSEWDMArrayList == null)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEWDMDelBCastRequest()",
						"ArrayList Evaluation Failed.",1);
				return -1;
			}

			if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4,4) == 0)
				return 0;

			int							nCounter				=	0;
			int							nCntForArrayList		=	0;
			int							nCntForBCastMsg			=	0;
			int							nTotalCount				=	f_objNSEWDMArrayList.Count;

		
			tagInfoFeedNSEWDMCntrlBCastReqMsg	InfoFeedNSEWDMCntrlBCastReqMsg;
			InfoFeedNSEWDMCntrlBCastReqMsg		=	new tagInfoFeedNSEWDMCntrlBCastReqMsg();

			for(nCounter = 0 ; nCounter < nTotalCount ;nCounter++)
			{
				string	[]	strTokenArr;
				string		key;
				// Keys need at least four '|' fields: the token at index 2 and the symbol at index
				// 3.
				key		=	f_objNSEWDMArrayList[nCntForArrayList].ToString();
				strTokenArr		=	key.Split('|');
			
				m_nBCastProcessedItems++;

				if(nCntForBCastMsg == 0)
				{
					InfoFeedNSEWDMCntrlBCastReqMsg.InfoFeedMsgHeader					=	new tagInfoFeedMsgHeader();
					InfoFeedNSEWDMCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType		=	4;
					InfoFeedNSEWDMCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId				=	4;//NSE
					InfoFeedNSEWDMCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode				=	10127;
					InfoFeedNSEWDMCntrlBCastReqMsg.NSEWDMProfileReq					=	new tagInfoFeedNSEWDMProfileReq[50];
				}
				//*******************************
				// if last MarketWatch , decreasing 
				//********************************
				if(f_nControlBCastType == 1)
				{
					if(1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(key))
						m_nBCastSentForMarketWatch--;
				}

				short	nKeyIsZero	=	0;

				if(-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(key,f_nControlBCastType,ref nKeyIsZero))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEWDMDelBCastRequest()"," CheckAndDeleteScripInstances() Failed.",1);
					return -1;
				}

				if(nKeyIsZero == 1)
				{					
					
					int	nTokenNo			=	Convert.ToInt32(strTokenArr[2]);
					// The fixed field is 26 bytes. A longer symbol makes the BlockCopy below
					// throw, and the method ends through the catch with 0.
					byte [] btSymbol		=	new byte[26];
					btSymbol				=	System.Text.ASCIIEncoding.ASCII.GetBytes(strTokenArr[3]);

					InfoFeedNSEWDMCntrlBCastReqMsg.NSEWDMProfileReq[nCntForBCastMsg].Symbol	=	new byte[26];

					InfoFeedNSEWDMCntrlBCastReqMsg.NSEWDMProfileReq[nCntForBCastMsg].FTCode	=	nTokenNo;

					System.Buffer.BlockCopy(btSymbol,0,InfoFeedNSEWDMCntrlBCastReqMsg.NSEWDMProfileReq[nCntForBCastMsg].Symbol,0,btSymbol.Length);

					int		nRetValue = -1;

					// Both caches for the token are purged before the batch carrying its
					// unsubscribe record is sent.
					m_objNSEDataInfo.DeleteNSEWDMTouchlineInfo(nTokenNo,btSymbol);
					//delete NSEWDM Additional Information
					m_objNSEDataInfo.DeleteNSEWDMAdditionalInfo(nTokenNo,btSymbol);
	
					nCntForBCastMsg++;

					m_nBCastSentItems++;
				}
				
				nCntForArrayList++;

				// Same flush rule: every 20 records or at the last key, so the final batch may
				// carry fewer.
				if(nCntForBCastMsg >= 20 || nCntForArrayList >= nTotalCount)
				{
					if(nCntForBCastMsg > 0)
					{

						InfoFeedNSEWDMCntrlBCastReqMsg.NoOfRecords					=	nCntForBCastMsg;
						InfoFeedNSEWDMCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength	=	Marshal.SizeOf(new tagInfoFeedNSEWDMCntrlBCastReqMsg()) 
							-	50 * Marshal.SizeOf(new tagInfoFeedNSEWDMProfileReq()) +  
							InfoFeedNSEWDMCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedNSEWDMProfileReq());

						byte [] InfoFeedNSEWDMCntrlBCastReqNetworkMsg = new byte[InfoFeedNSEWDMCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

						if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg
							(InfoFeedNSEWDMCntrlBCastReqMsg,ref InfoFeedNSEWDMCntrlBCastReqNetworkMsg))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEWDMDelBCastRequest()","ConvertHostMsgToNetworkMsg() Failed.",1);
							return -1;
						}

						//send the InfoFeedNSEWDMCntrlBCastReqMsg to CommCli Interface
						int	f_nRequestType	=	100;

						// A closed connection skips the send without error; only a failed send on
						// an open connection returns -1.
						if(m_objCommCliInterfaceInfo.GetConnectionOpenStatus()== 1 && -1 ==
							SendMessageToCommCliInterface(f_nRequestType, InfoFeedNSEWDMCntrlBCastReqNetworkMsg,
							InfoFeedNSEWDMCntrlBCastReqNetworkMsg.Length))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEWDMDelBCastRequest()","SendMessageToCommCliInterface() Failed.",1);
							return -1;
						}
					}
					nCntForBCastMsg = 0;
				}
				if(m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems)
				{
					if(m_nBCastSentItems >= 20)
					{
						Thread.Sleep(100);
						m_nBCastSentItems	=	0;
					}
				}
			} //end of loop
		}
		catch(Exception)
		{
		}
		return 0;
	}
	/// <summary>
	/// Builds a touchline message for one debt scrip from the cached touchline and the scrip
	/// master. It hands the message to the given window, or to ProcessOtherWindowMessages when no
	/// window is passed. Returns 0 without action when privilege (4,6) is missing, and -1 when the
	/// scrip is missing or the target rejects the message.
	/// </summary>
	public short ProcessNSEDEBTTouchlineScrip(TickerPlant_UI.IGeneralUIWindow f_objGeneralUIWindow, 
		int f_nFTCode, byte [] f_btInstrument, byte [] f_btSymbol,
		int f_nMaturityDate)
	{
			if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4,6) == 0)
				return 0;

			CTickerPlantNSEDEBTScripInfo		objNSEDEBTScrip	=	new CTickerPlantNSEDEBTScripInfo();
			CTickerPlantNSEDEBTTouchline	objNSEDEBTTouchline		=	new CTickerPlantNSEDEBTTouchline();

			int							nRetValue	=	-1;
			

			m_objNSEDataInfo.GetNSEDEBTTouchlineRecord(f_nFTCode, f_btInstrument, f_btSymbol,f_nMaturityDate,objNSEDEBTTouchline);

			// The scrip master is required: the static fields below are filled from it, so a miss
			// ends the method with -1.
			if(-1 == m_objNSEDataInfo.GetNSEDEBTScrip(f_nFTCode, f_btInstrument, f_btSymbol, f_nMaturityDate, ref objNSEDEBTScrip))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEDEBTTouchlineScrip()","  GetNSEDEBTScrip() Failed.",1);
				return -1;
			}

			// When no touchline record is found, the header comes from the scrip with MsgCode 1
			// and the scrip's FTCode, so the window still gets a message with a usable header.
			if(-1 ==	m_objNSEDataInfo.GetNSEDEBTTouchlineRecord(f_nFTCode, f_btInstrument, f_btSymbol,f_nMaturityDate,objNSEDEBTTouchline))
			{
				//Ticker plant Msg header
				objNSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nSegmentId			=	objNSEDEBTScrip.m_objTickerPlantMsgHeader.m_nSegmentId;
				objNSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType		=	objNSEDEBTScrip.m_objTickerPlantMsgHeader.m_nInstrumentType;
				objNSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nMsgCode			=	1;
				objNSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nMsgLength			=	objNSEDEBTScrip.m_objTickerPlantMsgHeader.m_nMsgLength;

				objNSEDEBTTouchline.m_nFTCode					=	objNSEDEBTScrip.m_objScripDetail.m_nFTCode;
				
			}
			// Static bond details are copied from the scrip master whether or not a touchline was
			// found. Each BlockCopy takes the scrip array's length, so the touchline arrays must
			// be at least as long.
			System.Buffer.BlockCopy(objNSEDEBTScrip.m_objScripDetail.m_btInstrument,0,objNSEDEBTTouchline.m_btInstrument,0,objNSEDEBTScrip.m_objScripDetail.m_btInstrument.Length);
			System.Buffer.BlockCopy(objNSEDEBTScrip.m_objScripDetail.m_btSymbol,0,objNSEDEBTTouchline.m_btSymbol,0,objNSEDEBTScrip.m_objScripDetail.m_btSymbol.Length);
			objNSEDEBTTouchline.m_nMaturityDate             =	objNSEDEBTScrip.m_objScripDetail.m_nMaturityDate;			
			objNSEDEBTTouchline.m_nIssueDate                =	objNSEDEBTScrip.m_objScripDetail.m_nIssueDate;            
			objNSEDEBTTouchline.m_nSettlementDay            =	objNSEDEBTScrip.m_objScripDetail.m_nSettlementDay;             
			objNSEDEBTTouchline.m_btMarketType              =	objNSEDEBTScrip.m_objScripDetail.m_btMarketType;            
			System.Buffer.BlockCopy(objNSEDEBTScrip.m_objScripDetail.m_btUniqueSymbol,0,objNSEDEBTTouchline.m_btUniqueSymbol,0,objNSEDEBTScrip.m_objScripDetail.m_btUniqueSymbol.Length);			
			objNSEDEBTTouchline.m_nLastIPDate               =	objNSEDEBTScrip.m_objScripDetail.m_nLastIPDate;
			objNSEDEBTTouchline.m_nNextIPDate               =	objNSEDEBTScrip.m_objScripDetail.m_nNextIPDate;
			objNSEDEBTTouchline.m_nPriceMultiplier          =	objNSEDEBTScrip.m_objScripDetail.m_nPriceMultipiler;
			System.Buffer.BlockCopy(objNSEDEBTScrip.m_objScripDetail.m_btCouponFrequency,0,objNSEDEBTTouchline.m_btCouponFrequency,0,objNSEDEBTScrip.m_objScripDetail.m_btCouponFrequency.Length);
			System.Buffer.BlockCopy(objNSEDEBTScrip.m_objScripDetail.m_btISIN,0,objNSEDEBTTouchline.m_btISIN,0,objNSEDEBTScrip.m_objScripDetail.m_btISIN.Length);
			objNSEDEBTTouchline.m_nFaceValue                =	objNSEDEBTScrip.m_objScripDetail.m_nFaceValue;
			System.Buffer.BlockCopy(objNSEDEBTScrip.m_objScripDetail.m_btCreditRatings,0,objNSEDEBTTouchline.m_btCreditRatings,0,objNSEDEBTScrip.m_objScripDetail.m_btCreditRatings.Length);			


			// Passed on as its CGeneralMessage base, so every window form receives it through the
			// same ProcessMessage signature.
			CGeneralMessage		objGeneralMessage	=	objNSEDEBTTouchline;

			if(f_objGeneralUIWindow != null)
			{
				// Windows are matched by name string, each test is a separate if, and the cast
				// that follows relies on that name belonging to that form type.
				if(f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
				{
					CfrmMarketWatch objMarketWatch	=	(CfrmMarketWatch)f_objGeneralUIWindow;

					if(-1 == objMarketWatch.ProcessMessage(objGeneralMessage, 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEDEBTTouchlineScrip()","ProcessMessage() for Market Watch Failed.",1);
						return -1;
					}
				}
				if(f_objGeneralUIWindow.GetWindowName() ==  CFrmMarketDepth.GetMarketDepthString())
				{

					CFrmMarketDepth objMarketDepth	=	(CFrmMarketDepth)f_objGeneralUIWindow;

					if(-1 ==  objMarketDepth.ProcessMessage(objGeneralMessage,0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEDEBTTouchlineScrip()","ProcessMessage() for Market Depth Failed.",1);
						return -1;
					}
				}
				if(f_objGeneralUIWindow.GetWindowName() ==  CFrmGetQuotes.GetGetQuoteString())
				{
					
					CFrmGetQuotes objFrmGetQuotes	=	(CFrmGetQuotes)f_objGeneralUIWindow;

					if(-1 ==  objFrmGetQuotes.ProcessMessage(objGeneralMessage,0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEDEBTTouchlineScrip"," ProcessMessage() for Get Quote Failed.",1);
						return -1;
					}
				}
				if(f_objGeneralUIWindow.GetWindowName() ==  CFrmSelectChart.GetSelectChartString())
				{

					CFrmSelectChart objNormalChart	=	(CFrmSelectChart)f_objGeneralUIWindow;

					if(-1 ==  objNormalChart.ProcessMessage(objGeneralMessage,0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEDEBTTouchlineScrip()"," ProcessMessage() for Normal Chart Failed.",1);
						return -1;
					}
				}
				if(f_objGeneralUIWindow.GetWindowName() ==  CFrmPerformanceChart.GetPerformanceChartString())
				{

					CFrmPerformanceChart objPerformanceChart	=	(CFrmPerformanceChart)f_objGeneralUIWindow;

					if(-1 ==  objPerformanceChart.ProcessMessage(objGeneralMessage,0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEDEBTTouchlineScrip"," ProcessMessage() for Performance Chart Failed.",1);
						return -1;
					}
				}
				if(f_objGeneralUIWindow.GetWindowName() ==  CFrmCustomIndexChart.GetCustomChartString())
				{

					CFrmCustomIndexChart objCustomIndexChart	=	(CFrmCustomIndexChart)f_objGeneralUIWindow;

					if(-1 ==  objCustomIndexChart.ProcessMessage(objGeneralMessage,0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEDEBTTouchlineScrip"," ProcessMessage() for Custom Index Chart Failed.",1);
						return -1;
					}
				}				
				if(f_objGeneralUIWindow.GetWindowName() ==  CFrmTimeSales.GetTimeSalesString())
				{

					TickerPlant_UI.CFrmTimeSales objTimeSales	=	(TickerPlant_UI.CFrmTimeSales)f_objGeneralUIWindow;

					if(-1 ==  objTimeSales.ProcessMessage(objGeneralMessage,0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEDEBTTouchlineScrip"," ProcessMessage() for TimeSales Failed.",1);
						return -1;
					}
				}				
				if(f_objGeneralUIWindow.GetWindowName() ==  CFrmBondCalculator.GetBondCalculatorString())
				{
					
					CFrmBondCalculator objBondCalculator	=	(CFrmBondCalculator)f_objGeneralUIWindow;

					if(-1 ==  objBondCalculator.ProcessMessage(objGeneralMessage,0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEDEBTTouchlineScrip"," ProcessMessage() for Bond Calculator Failed.",1);
						return -1;
					}
				}				
				// This failure branch logs the same text as the CFrmBondCalculator branch, so the
				// log alone does not tell the two windows apart.
				if(f_objGeneralUIWindow.GetWindowName() ==  CFrmBondCalcView.GetBondCalculatorViewString())
				{
					
					CFrmBondCalcView objBondCalculator	=	(CFrmBondCalcView)f_objGeneralUIWindow;

					if(-1 ==  objBondCalculator.ProcessMessage(objGeneralMessage,0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEDEBTTouchlineScrip"," ProcessMessage() for Bond Calculator Failed.",1);
						return -1;
					}
				}
			}
			else
			{
				// With no target window, the message is handed to ProcessOtherWindowMessages
				// instead.
				if(-1 == ProcessOtherWindowMessages(objGeneralMessage,0))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEDEBTTouchlineScrip()","ProcessOtherWindowMessages() Failed.",1);
					return -1;
				}
			}
		
		return 0;
	}

	/// <summary>
	/// Subscribes debt scrips. Each list element must be a boxed tagInfoFeedNSEDEBTProfileREQ.
	/// There is no null check or try/catch here, so a null list, a wrong element type or an
	/// oversized field array throws to the caller.
	/// </summary>
	private short ProcessNSEDEBTCntrlBCast(ArrayList f_objNSEDEBTTouchlineProfileData, short f_nControlBCastType)
	{
			if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4,6) == 0)
				return 0;

		int							nCntForArrayList		=	0;
		int							nCntForBCastMsg			=	0;
		int							nTotalCount				=	f_objNSEDEBTTouchlineProfileData.Count;
		short						nKeyIsZero				=	0;

		
		tagInfoFeedNSEDEBTCntrlBCastREQMsg	InfoFeedNSEDEBTCntrlBCastReqMsg;
		InfoFeedNSEDEBTCntrlBCastReqMsg		=	new tagInfoFeedNSEDEBTCntrlBCastREQMsg();

		foreach(object obj in f_objNSEDEBTTouchlineProfileData)
		{
			// Counted before any check, so keys that are already subscribed still advance the job
			// toward m_nBCastTotalItemsToBeProcess.
			m_nBCastProcessedItems++;				

			tagInfoFeedNSEDEBTProfileREQ f_objInfoFeedNSEDEBTProfileREQ	=	(tagInfoFeedNSEDEBTProfileREQ)obj;


			if(nCntForBCastMsg == 0)
			{
				InfoFeedNSEDEBTCntrlBCastReqMsg.InfoFeedMsgHeader						=	new tagInfoFeedMsgHeader();
				InfoFeedNSEDEBTCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType		=	6;
				InfoFeedNSEDEBTCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId				=	4;
				// Same struct and header values as ProcessNSEDEBTDelBCastRequest, except MsgCode:
				// 10288 here and 10289 there.
				InfoFeedNSEDEBTCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode				=	10288;
				InfoFeedNSEDEBTCntrlBCastReqMsg.NSEDEBTProfileREQ						=	new tagInfoFeedNSEDEBTProfileREQ[50];
			}
			string					subscript	=	"";
			// The monitor is queried with this key. ProcessNSEDEBTDelBCastRequest later reads
			// FTCode, instrument, symbol and maturity back from fields 2 to 5 of the keys it
			// receives.
			if(-1 == CNSEDEBTTouchlineDetail.CreateKey(4 , 6 , 
				f_objInfoFeedNSEDEBTProfileREQ.FTCode, f_objInfoFeedNSEDEBTProfileREQ.Instrument,
				f_objInfoFeedNSEDEBTProfileREQ.Symbol,	f_objInfoFeedNSEDEBTProfileREQ.MaturityDate,ref subscript))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEDEBTCntrlBCast()",
					"CNSEDEBTTouchlineDetail.CreateKey() Failed.",1);		

				return -1;
			}

			
			//*******************************
			// if last MarketWatch , decreasing 
			//********************************
			if(f_nControlBCastType == 1)
			{
				// For type 1, a key not yet in the fixed broadcast set raises
				// m_nBCastSentForMarketWatch. The test runs before CheckAndAddScripInstances adds
				// the key.
				if(0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(subscript.Trim()))
					m_nBCastSentForMarketWatch++;
			}
			nKeyIsZero	=	0;

			// A -1 returns at once, so records already collected in the current batch are never
			// sent.
			if(-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(subscript.Trim(),f_nControlBCastType,1,ref nKeyIsZero))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEDEBTCntrlBCast()",
					"CheckAndAddScripInstances() Failed.",1);
				return -1;
			}

			// if the instance is 0 , subscribe to the key
			if(nKeyIsZero == 0)
			{					
				// The fields are fixed at 11 bytes for the symbol and 7 for the instrument.
				// Shorter sources are zero-padded, and longer ones make BlockCopy throw with
				// nothing here to catch it.
				InfoFeedNSEDEBTCntrlBCastReqMsg.NSEDEBTProfileREQ[nCntForBCastMsg].Symbol		=	new byte[11];
				InfoFeedNSEDEBTCntrlBCastReqMsg.NSEDEBTProfileREQ[nCntForBCastMsg].Instrument	=	new byte[7];
				InfoFeedNSEDEBTCntrlBCastReqMsg.NSEDEBTProfileREQ[nCntForBCastMsg].FTCode		=	f_objInfoFeedNSEDEBTProfileREQ.FTCode;
				InfoFeedNSEDEBTCntrlBCastReqMsg.NSEDEBTProfileREQ[nCntForBCastMsg].MaturityDate		=	f_objInfoFeedNSEDEBTProfileREQ.MaturityDate;

				System.Buffer.BlockCopy(f_objInfoFeedNSEDEBTProfileREQ.Symbol,0,
					InfoFeedNSEDEBTCntrlBCastReqMsg.NSEDEBTProfileREQ[nCntForBCastMsg].Symbol,0,f_objInfoFeedNSEDEBTProfileREQ.Symbol.Length);

				System.Buffer.BlockCopy(f_objInfoFeedNSEDEBTProfileREQ.Instrument,0,
					InfoFeedNSEDEBTCntrlBCastReqMsg.NSEDEBTProfileREQ[nCntForBCastMsg].Instrument,0,f_objInfoFeedNSEDEBTProfileREQ.Instrument.Length);

				nCntForBCastMsg++;

				m_nBCastSentItems++;
			}

		
			nCntForArrayList++;
			// For example, three records where only the second is new give one batch of 1, sent
			// when the third item is reached.
			if(nCntForBCastMsg >= 20 || nCntForArrayList >= nTotalCount)
			{
				if(nCntForBCastMsg > 0)
				{


					InfoFeedNSEDEBTCntrlBCastReqMsg.NoOfRecords					=	nCntForBCastMsg;
					InfoFeedNSEDEBTCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength			=	Marshal.SizeOf(new tagInfoFeedNSEDEBTCntrlBCastREQMsg()) 
						-	50 * Marshal.SizeOf(new tagInfoFeedNSEDEBTProfileREQ()) +  
						InfoFeedNSEDEBTCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedNSEDEBTProfileREQ());

					byte [] InfoFeedNSEDEBTCntrlBCastREQNetworkMsg = new byte[InfoFeedNSEDEBTCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

					if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg
						(InfoFeedNSEDEBTCntrlBCastReqMsg,ref InfoFeedNSEDEBTCntrlBCastREQNetworkMsg))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEDEBTCntrlBCast()",
							"ConvertHostMsgToNetworkMsg() Failed.",1);
						return -1;
					}

					//send the InfoFeedNSEDEBTCntrlBCastREQMsg to CommCli Interface
					int	nRequestType	=	 100;//B.Cast

					// A closed connection skips the send without error; the monitor already counts
					// the keys as added.
					if(m_objCommCliInterfaceInfo.GetConnectionOpenStatus()== 1 && -1 ==
						SendMessageToCommCliInterface(nRequestType, InfoFeedNSEDEBTCntrlBCastREQNetworkMsg,
						InfoFeedNSEDEBTCntrlBCastREQNetworkMsg.Length))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEDEBTCntrlBCast()",
							"SendMessageToCommCliInterface() Failed.",1);
						return -1;
					}
				}
				nCntForBCastMsg = 0;
			}
			// Pauses 100 ms after every 20 queued records while items of the overall job remain.
			if(m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems)
			{
				if(m_nBCastSentItems >= 20)
				{
					Thread.Sleep(100);
					m_nBCastSentItems	=	0;
				}
			}
		}//end of loop
		// Also returns 0 when no key was new and no message went out.
		return 0;
	}

	/// <summary>
	/// Unsubscribes debt keys, which need at least six '|' fields: FTCode, instrument, symbol and
	/// maturity at indexes 2 to 5. Otherwise it works like ProcessNSECORPBONDDelBCastRequest, with
	/// privilege (4,6) and header InstrumentType 6.
	/// </summary>
	private short	ProcessNSEDEBTDelBCastRequest(ArrayList f_objNSEDEBTArrayList, short f_nControlBCastType)
	{

		try
		{
			if(f_objNSEDEBTArrayList == null)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEDEBTDelBCastRequest()",
						"ArrayList Evaluation Failed.",1);
				return -1;
			}

			if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4,6) == 0)
				return 0;

			int							nCounter				=	0;
			int							nCntForArrayList		=	0;
			int							nCntForBCastMsg			=	0;
			int							nTotalCount				=	f_objNSEDEBTArrayList.Count;

		
			tagInfoFeedNSEDEBTCntrlBCastREQMsg	InfoFeedNSEDEBTCntrlBCastReqMsg;
			InfoFeedNSEDEBTCntrlBCastReqMsg		=	new tagInfoFeedNSEDEBTCntrlBCastREQMsg();

			for(nCounter = 0 ; nCounter < nTotalCount ;nCounter++)
			{
				string	[]	strTokenArr;
				string		key;
				key		=	f_objNSEDEBTArrayList[nCntForArrayList].ToString();
				strTokenArr		=	key.Split('|');
			
				m_nBCastProcessedItems++;

				if(nCntForBCastMsg == 0)
				{
					InfoFeedNSEDEBTCntrlBCastReqMsg.InfoFeedMsgHeader						=	new tagInfoFeedMsgHeader();
					InfoFeedNSEDEBTCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType		=	6;
					InfoFeedNSEDEBTCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId				=	4;
					InfoFeedNSEDEBTCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode				=	10289;
					InfoFeedNSEDEBTCntrlBCastReqMsg.NSEDEBTProfileREQ						=	new tagInfoFeedNSEDEBTProfileREQ[50];
				}
				//*******************************
				// if last MarketWatch , decreasing 
				//********************************
				if(f_nControlBCastType == 1)
				{
					if(1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(key))
						m_nBCastSentForMarketWatch--;
				}

				short	nKeyIsZero	=	0;

				if(-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(key,f_nControlBCastType,ref nKeyIsZero))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEDEBTDelBCastRequest()"," CheckAndDeleteScripInstances() Failed.",1);
					return -1;
				}

				if(nKeyIsZero == 1)
				{					
					
					// Fields 2 and 5 must be numeric; Convert.ToInt32 throws otherwise, and the
					// catch returns 0 with the batch unsent.
					int		nTokenNo			=	Convert.ToInt32(strTokenArr[2]);
					byte []	btInstrument		=	new byte[7];
					// GetBytes replaces the preallocated arrays with ones sized to the text; the
					// fixed 7- and 11-byte fields are allocated below.
					btInstrument				=	System.Text.ASCIIEncoding.ASCII.GetBytes(strTokenArr[3]);					
					byte [] btSymbol			=	new byte[11];
					btSymbol				=	System.Text.ASCIIEncoding.ASCII.GetBytes(strTokenArr[4]);
					int		nMaturityDate		=	Convert.ToInt32(strTokenArr[5]);

					InfoFeedNSEDEBTCntrlBCastReqMsg.NSEDEBTProfileREQ[nCntForBCastMsg].Symbol		=	new byte[11];
					InfoFeedNSEDEBTCntrlBCastReqMsg.NSEDEBTProfileREQ[nCntForBCastMsg].Instrument		=	new byte[7];

					InfoFeedNSEDEBTCntrlBCastReqMsg.NSEDEBTProfileREQ[nCntForBCastMsg].FTCode			=	nTokenNo;
					InfoFeedNSEDEBTCntrlBCastReqMsg.NSEDEBTProfileREQ[nCntForBCastMsg].MaturityDate		=	nMaturityDate;

					// Copied into the 11- and 7-byte fields, zero-padded when shorter. A longer
					// value throws into the catch.
					System.Buffer.BlockCopy(btSymbol,0,InfoFeedNSEDEBTCntrlBCastReqMsg.NSEDEBTProfileREQ[nCntForBCastMsg].Symbol,0,btSymbol.Length);
					System.Buffer.BlockCopy(btInstrument,0,InfoFeedNSEDEBTCntrlBCastReqMsg.NSEDEBTProfileREQ[nCntForBCastMsg].Instrument,0,btInstrument.Length);

					int		nRetValue = -1;

					// Both purges use all four identifying parts taken from the key, before the
					// batch is sent.
					m_objNSEDataInfo.DeleteNSEDEBTTouchlineInfo(nTokenNo,btInstrument,btSymbol,nMaturityDate);
					//delete NSEDEBT Analytic values
					m_objNSEDataInfo.DeleteNSEDEBTAdditionalInfo(nTokenNo,btInstrument,btSymbol,nMaturityDate);
	
					nCntForBCastMsg++;

					m_nBCastSentItems++;
				}
				
				nCntForArrayList++;

				if(nCntForBCastMsg >= 20 || nCntForArrayList >= nTotalCount)
				{
					if(nCntForBCastMsg > 0)
					{

						InfoFeedNSEDEBTCntrlBCastReqMsg.NoOfRecords					=	nCntForBCastMsg;
						// Counts only the filled slots: 5 records give the full size minus 45
						// record sizes.
						InfoFeedNSEDEBTCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength	=	Marshal.SizeOf(new tagInfoFeedNSEDEBTCntrlBCastREQMsg()) 
							-	50 * Marshal.SizeOf(new tagInfoFeedNSEDEBTProfileREQ()) +  
							InfoFeedNSEDEBTCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedNSEDEBTProfileREQ());

						byte [] InfoFeedNSEDEBTCntrlBCastReqNetworkMsg = new byte[InfoFeedNSEDEBTCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

						if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg
							(InfoFeedNSEDEBTCntrlBCastReqMsg,ref InfoFeedNSEDEBTCntrlBCastReqNetworkMsg))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEDEBTDelBCastRequest()","ConvertHostMsgToNetworkMsg() Failed.",1);
							return -1;
						}

						//send the InfoFeedNSEDEBTCntrlBCastReqMsg to CommCli Interface
						int	f_nRequestType	=	100;

						// A closed connection skips the send; only a failed send on an open
						// connection aborts with -1.
						if(m_objCommCliInterfaceInfo.GetConnectionOpenStatus()== 1 && -1 ==
							SendMessageToCommCliInterface(f_nRequestType, InfoFeedNSEDEBTCntrlBCastReqNetworkMsg,
							InfoFeedNSEDEBTCntrlBCastReqNetworkMsg.Length))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEDEBTDelBCastRequest()","SendMessageToCommCliInterface() Failed.",1);
							return -1;
						}
					}
					nCntForBCastMsg = 0;
				}
				if(m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems)
				{
					if(m_nBCastSentItems >= 20)
					{
						Thread.Sleep(100);
						m_nBCastSentItems	=	0;
					}
				}
			} //end of loop
		}
		catch(Exception)
		{
		}
		// Reached after the loop or after a caught exception; in the latter case the keys after
		// the failing one are not processed.
		return 0;
	}




}
}
