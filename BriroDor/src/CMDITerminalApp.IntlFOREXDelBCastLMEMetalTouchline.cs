/*
 * Handles control-broadcast delete requests for international FOREX forward and spot scrips, and
 * pushes LME metal touchline data to a window. The two FOREX methods walk a list of pipe-separated
 * scrip records and ask the control broadcast monitor which records to stop. For each of those
 * they remove the local touchline data and pack the record into a control message, sent up to 20
 * records at a time after conversion to network order. Both FOREX methods share the counters
 * m_nBCastProcessedItems, m_nBCastSentItems, m_nBCastTotalItemsToBeProcess and
 * m_nBCastSentForMarketWatch with the rest of the class, and pause 100 ms once 20 records have
 * been sent while more items remain. The LME method loads scrip and touchline data, builds a
 * touchline from scrip details when none is stored, and routes it to the given window by window
 * name, or to ProcessOtherWindowMessages when no window is given. All three return 0 on success or
 * when the user lacks the privilege, and -1 after logging a failure.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices;
using System.Threading;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;



namespace BriroDor
{
	/// <summary>
	/// Summary description for CMDITerminalApp.
	/// </summary>
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
        /// <summary>
        /// Sends forward-contract delete control broadcasts for the records in the list, in batches
        /// of at most 20, and removes each accepted record's forward touchline from
        /// m_objIntlFOREXDataInfo as it is queued.
        /// </summary>
        private Int16 ProcessIntlFOREXFwdDelBCastRequest(ArrayList f_objIntlFOREXArrayList ,Int16 f_nControlBCastType)
		{
			Int32 nRetVal;

			// A null list is logged and returns -1 before any privilege check. An empty list skips
			// the loop and returns 0 with nothing sent.
			if(f_objIntlFOREXArrayList==null)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP , "ProcessIntlFOREXFwdDelBCastRequest()" , "       ProcessIntlFOREXFwdDelBCastRequest() Failed." , 1 ); 
				return -1;
			}

			// Without privilege (12, 1) the method returns 0, so the caller sees success while no
			// record is processed and no counter changes.
			if(0 ==  m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(12 , 1))
			{			
				return 0;	
			}

			// One message object is reused across batches; its header and record array are rebuilt
			// whenever a new batch starts at nRecordCount 0.
			TickerPlant_INTL_FOREX.tagInfoFeedIntlFOREXFwdCntrlBCastReqMsg objIntlFOREXFwdCntrlMsg= new TickerPlant_INTL_FOREX.tagInfoFeedIntlFOREXFwdCntrlBCastReqMsg();

			Int32 nLocCount=0;
			Int32 nCount=0;
			Int32 nRecordCount=0;
			// The count is read once, so the loop runs exactly that many times.
			Int32 nTotalCount = f_objIntlFOREXArrayList.Count;

			


			for(nLocCount = 0 ; nLocCount < nTotalCount ; nLocCount++) 
			{

                String strRecordValue = f_objIntlFOREXArrayList[nCount].ToString();


				String[] strSplitArr = strRecordValue.Split('|');

                m_nBCastProcessedItems++;

				// Start of a batch: the header gets segment 12 and message code 10033, and the
				// record array is replaced so no entries carry over from the previous batch.
				if(nRecordCount == 0)
				{
					objIntlFOREXFwdCntrlMsg.InfoFeedMsgHeader=new TickerPlant_Common.tagInfoFeedMsgHeader();	
					objIntlFOREXFwdCntrlMsg.InfoFeedMsgHeader.InstrumentType = 1;
					objIntlFOREXFwdCntrlMsg.InfoFeedMsgHeader.SegmentId = 12;
					objIntlFOREXFwdCntrlMsg.InfoFeedMsgHeader.MsgCode = 10033;										

					objIntlFOREXFwdCntrlMsg.IntlFOREXFwdProfileReq=new TickerPlant_INTL_FOREX.tagInfoFeedIntlFOREXFwdProfileReq[50];
				}
                
                if(f_nControlBCastType == 1)
                {                         
                    // For control type 1 the monitor is asked before CheckAndDeleteScripInstances
                    // runs for the same record, so it sees the instance state as it was before
                    // this deletion.
                    if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strRecordValue))
                    {                        
                        m_nBCastSentForMarketWatch--;
                    }
                }
				Int16  nBCastStatus = 0;
				// A failure here returns -1 at once. Records already gathered in the current batch
				// are not sent, earlier batches have already gone out, and the counters keep their
				// increments.
				if(-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strRecordValue ,f_nControlBCastType ,ref nBCastStatus))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP , "2)" , " CheckAndDeleteScripInstances() Failed." , 1 ); 
					return -1;
				}

				// Only a status of 1 puts the record into the message and deletes its local
				// touchline; any other status just moves on to the next record.
				if(nBCastStatus == 1)	
                {                    
					// Convert.ToInt32 throws FormatException if field 2 is not a plain integer.
					Int32 nFTCode =  Convert.ToInt32(strSplitArr[2]);

					Byte[] btExchangeSymbol = new Byte[21]; 
					btExchangeSymbol =  Encoding.ASCII.GetBytes(strSplitArr[3]); 

					// The symbol field is always 21 bytes. BlockCopy writes only the symbol's
					// ASCII bytes, leaving the rest zero, and throws ArgumentException if the
					// symbol is longer than 21 bytes.
					objIntlFOREXFwdCntrlMsg.IntlFOREXFwdProfileReq[nRecordCount].ExchangeSymbol = new byte[21];
                    objIntlFOREXFwdCntrlMsg.IntlFOREXFwdProfileReq[nRecordCount].FTCode = nFTCode;
					System.Buffer.BlockCopy(btExchangeSymbol, 0, objIntlFOREXFwdCntrlMsg.IntlFOREXFwdProfileReq[nRecordCount].ExchangeSymbol, 0, btExchangeSymbol.Length);
    				
					
					nRetVal = -1;
					// The local forward touchline for this FT code and symbol is removed in the
					// same step the record is queued for the delete broadcast.
					nRetVal = m_objIntlFOREXDataInfo.DeleteIntlFOREXFwdTouchlineInfo(nFTCode ,btExchangeSymbol);
					
					nRecordCount = nRecordCount + 1;

                    m_nBCastSentItems++;
				}

				nCount = nCount + 1;

				// A batch is flushed when it reaches 20 records or when the last list item has
				// been read. For example, 45 accepted records go out as messages of 20, 20 and 5,
				// the last one triggered by nCount reaching 45.
				if(nRecordCount >= 20 
                    || nCount >= nTotalCount)
				{

					// If no record in the batch had status 1, nothing is built or sent, but
					// nRecordCount is still reset below.
					if(nRecordCount > 0)
					{

						objIntlFOREXFwdCntrlMsg.NoOfRecords =  nRecordCount ;
						// Marshal.SizeOf covers all 50 slots, so the unused ones are taken back
						// out. If a slot took 30 bytes and the rest of the message 40, a batch of
						// 5 gives 40 + 1500 - 1500 + 150 = 190 bytes.
						objIntlFOREXFwdCntrlMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(objIntlFOREXFwdCntrlMsg) - 50*Marshal.SizeOf(objIntlFOREXFwdCntrlMsg.IntlFOREXFwdProfileReq[0]) + objIntlFOREXFwdCntrlMsg.NoOfRecords * Marshal.SizeOf(objIntlFOREXFwdCntrlMsg.IntlFOREXFwdProfileReq[0]);
						
						

						// The buffer holds exactly the trimmed length, so only the filled records
						// are written to the network message.
						Byte[] buffer = new Byte[objIntlFOREXFwdCntrlMsg.InfoFeedMsgHeader.MsgLength];

						// Conversion failure aborts the whole request with -1, and the rest of the
						// list is left unprocessed.
						if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objIntlFOREXFwdCntrlMsg , ref buffer))
						{					
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP , "ProcessIntlFOREXFwdDelBCastRequest()" , "ConvertHostMsgToNetworkMsg Failed. <SendMessageToCommCliInterface -- 3>" , 1);
							return -1;
						}

						Int32 nMsgQueueType = 100;                    
						// Because of the short-circuit, a closed connection skips the send without
						// an error: the batch is dropped and the loop keeps going. Only a failed
						// send on an open connection returns -1.
						if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() &&
                            -1 == SendMessageToCommCliInterface(nMsgQueueType, buffer, buffer.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessIntlFOREXFwdDelBCastRequest:SendMessageToCommCliInterface()", "SendMessageToClientInterface failed <ProcessIntlFOREXFwdDelBCastRequest>", 1);
                            return -1;
                        }
					}
                    // Resetting to 0 makes the next pass rebuild the header and record array for a
                    // fresh batch.
                    nRecordCount = 0;
				}
                // Once 20 records have been sent and items of the overall broadcast are still
                // pending, the loop sleeps 100 ms and restarts the sent count. Nothing sleeps
                // after the final item.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems &&
                    m_nBCastSentItems >= 20)
                {
                    Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
			}  //for loop

			// Reached after every record has been looked at, even if some batches were skipped
			// because the connection was closed.
			return 0;
		}


		/// <summary>
		/// Spot counterpart of ProcessIntlFOREXFwdDelBCastRequest with the same batching,
		/// throttling and failure handling. In addition it removes the spot additional info keyed
		/// by the two tokens in fields 0 and 1.
		/// </summary>
		private Int16 ProcessIntlFOREXSpotDelBCastRequest(ArrayList f_objIntlFOREXArrayList , Int16 f_nControlBCastType)
		{

			if(f_objIntlFOREXArrayList==null)
			{
				
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP , "ProcessIntlFOREXSpotDelBCastRequest()" , "ArrayList Evaluation Failed." , 1); 
				return -1;				
			}
			// The spot path is gated by privilege (12, 2) rather than (12, 1); without it the
			// method returns 0 and touches nothing.
			if(0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(12 , 2))
			{			
				return 0;	
			}
			int nLocCount=0;    
			Int32 nCount=0;
			Int32 nRecordCount=0;
			Int32 nTotalCount = f_objIntlFOREXArrayList.Count;

			// Reused across batches, as in the forward method.
			TickerPlant_INTL_FOREX.tagInfoFeedIntlFOREXSpotCntrlBCastReqMsg objIntlFOREXSpotCntrlMsg = new TickerPlant_INTL_FOREX.tagInfoFeedIntlFOREXSpotCntrlBCastReqMsg();
			
			objIntlFOREXSpotCntrlMsg.InfoFeedMsgHeader.MsgVersion = new Byte[12];

			for(nLocCount=0 ; nLocCount < nTotalCount ; nLocCount++) 
			{

                String strRecordValue = f_objIntlFOREXArrayList[nCount].ToString();


				String[] strSplitArr = strRecordValue.Split('|');

                m_nBCastProcessedItems++;

				if(nRecordCount == 0)
				{
					// Spot batches carry instrument type 2 and message code 10035 under the same
					// segment 12.
					objIntlFOREXSpotCntrlMsg.InfoFeedMsgHeader=new TickerPlant_Common.tagInfoFeedMsgHeader();
					objIntlFOREXSpotCntrlMsg.InfoFeedMsgHeader.InstrumentType = 2;
					objIntlFOREXSpotCntrlMsg.InfoFeedMsgHeader.SegmentId = 12;
					objIntlFOREXSpotCntrlMsg.InfoFeedMsgHeader.MsgCode = 10035;					
					
					objIntlFOREXSpotCntrlMsg.IntlFOREXSpotProfileReq=new TickerPlant_INTL_FOREX.tagInfoFeedIntlFOREXSpotProfileReq[50];						
				}

                if (f_nControlBCastType == 1)
                {                    
                    if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strRecordValue))
                    {                        
                        m_nBCastSentForMarketWatch--;
                    }
                }
				Int16 nBCastStatus=0;
				if(-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strRecordValue , f_nControlBCastType , ref nBCastStatus))
				{					
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP , "ProcessIntlFOREXSpotDelBCastRequest()" , " CheckAndDeleteScripInstances() Failed." , 1);					
					return -1;
				}

				if(nBCastStatus == 1)
				{                    
					// Fields 0, 1 and 2 must all parse as Int32, so a spot record needs at least
					// four '|'-separated fields of which the first three are numeric.
					Int32 nFTCode = Convert.ToInt32(strSplitArr[2]);

					Int32 nNSECOMOINToken = Convert.ToInt32(strSplitArr[0]);
					Int32 nNSECOMSpotToken = Convert.ToInt32(strSplitArr[1]);

					byte[] btExchangeSymbol =  Encoding.ASCII.GetBytes(strSplitArr[3]); 

					objIntlFOREXSpotCntrlMsg.IntlFOREXSpotProfileReq[nRecordCount].FTCode = nFTCode;
					objIntlFOREXSpotCntrlMsg.IntlFOREXSpotProfileReq[nRecordCount].ExchangeSymbol = new byte[21];
					// The same 21-byte limit applies: a longer ASCII symbol makes BlockCopy throw.
					System.Buffer.BlockCopy(btExchangeSymbol, 0, objIntlFOREXSpotCntrlMsg.IntlFOREXSpotProfileReq[nRecordCount].ExchangeSymbol, 0, btExchangeSymbol.Length);

					Int32 nRetVaL = -1;
					nRetVaL =  m_objIntlFOREXDataInfo.DeleteIntlFOREXSpotTouchlineInfo(nFTCode , btExchangeSymbol);

					//NSE COM ADDITIONAL INFO

					nRetVaL = -1;
					// The extra data is removed with both tokens plus the FT code and symbol,
					// after the spot touchline itself.
					nRetVaL = m_objIntlFOREXDataInfo.DeleteIntlFOREXSpotAdditionalInfo(nNSECOMOINToken,nNSECOMSpotToken,nFTCode,btExchangeSymbol);



					nRecordCount = nRecordCount + 1;

                    m_nBCastSentItems++;
				}

				nCount = nCount + 1;

				// Same flush rule as the forward method: 20 accepted records, or the last item in
				// the list.
				if(nRecordCount >= 20 
                    || nCount >= nTotalCount)
				{

					if(nRecordCount > 0)
					{
						objIntlFOREXSpotCntrlMsg.NoOfRecords = nRecordCount ;
						// The length trims the 50-slot array down to NoOfRecords slots, as in the
						// forward method.
						objIntlFOREXSpotCntrlMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(objIntlFOREXSpotCntrlMsg) - 50*Marshal.SizeOf(objIntlFOREXSpotCntrlMsg.IntlFOREXSpotProfileReq[0]) + objIntlFOREXSpotCntrlMsg.NoOfRecords * Marshal.SizeOf(objIntlFOREXSpotCntrlMsg.IntlFOREXSpotProfileReq[0]);

						Byte[] buffer = new Byte[objIntlFOREXSpotCntrlMsg.InfoFeedMsgHeader.MsgLength];
						
						if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objIntlFOREXSpotCntrlMsg , ref buffer))
						{
							
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP , "ProcessIntlFOREXSpotDelBCastRequest()" , "ConvertHostMsgToNetworkMsg() Failed." , 1);
							return -1;
						}

						Int32 nMsgQueueType = 100;                        
						// A closed connection skips the send silently; only a failed send on an
						// open connection ends the method with -1.
						if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() &&
                            -1 == SendMessageToCommCliInterface(nMsgQueueType, buffer, buffer.Length))
						{							
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP , "ProcessIntlFOREXSpotDelBCastRequest()" , "SendMessageToCommCliInterface() Failed." , 1);							
							return -1;
						}

					}
					nRecordCount = 0;
				}
                
                // The shared sent counter drives the same 100 ms pause used by the forward method.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems &&
                    m_nBCastSentItems >= 20)
                {
                    Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
			}  //for loop
			return 0;
		}

		

        /// <summary>
        /// Prepares an LME metal touchline for one scrip and passes it to the window whose name
        /// matches, or to ProcessOtherWindowMessages when no window is given. Report windows get it
        /// only when a stored touchline exists.
        /// </summary>
        private Int16 ProcessLMEMetalTouchlineScrip(IGeneralUIWindow f_objGeneralWindow, Int32 f_nFTCode, byte[] f_btExchangeSymbol)
        {
            // Without privilege (7, 1) the method returns 0 and no window is updated.
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(7, 1))
            {
                return 0;
            }

            Int16 nSpecialCaseToProcessForReports = 1;

            TickerPlant_LME.CTickerPlantLMEScripInfo objLorvaDexLMEScripInfo = new TickerPlant_LME.CTickerPlantLMEScripInfo();
            TickerPlant_LME.CTickerPlantLMETouchline objLorvaDexLMETouchline = new TickerPlant_LME.CTickerPlantLMETouchline();

            Int32 nRetVal = -1;
            // This first lookup runs before the scrip info is loaded.
            nRetVal = m_objLMEDataInfo.GetLMEMetalTouchLineInfo(f_nFTCode, f_btExchangeSymbol, objLorvaDexLMETouchline);
            
            //NOTE:The below call used to load Touchlines for the scrip, when the scrip is subscribed the first time.
            
            
            if (-1 == m_objLMEDataInfo.GetLMEScripInfo(1, f_nFTCode, f_btExchangeSymbol, ref objLorvaDexLMEScripInfo))
            {
                // Missing scrip info ends the method before any window sees a message.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEMetalTouchlineScrip()", " GetLMEMetalScripInfo() Failed.", 1);
                return -1;
            }
            

            // The second lookup decides the path: success keeps the stored touchline, while -1
            // builds one from the scrip details instead.
            if (-1 == m_objLMEDataInfo.GetLMEMetalTouchLineInfo(f_nFTCode, f_btExchangeSymbol, objLorvaDexLMETouchline))
            {
                // A touchline assembled from scrip details is withheld from the report windows
                // further down.
                nSpecialCaseToProcessForReports = 0;
                objLorvaDexLMETouchline.m_objTickerPlantMsgHeader.m_nSegmentId = objLorvaDexLMEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                objLorvaDexLMETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = objLorvaDexLMEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                // The assembled touchline gets message code 1, while its segment, instrument type
                // and length come from the scrip info header.
                objLorvaDexLMETouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
                objLorvaDexLMETouchline.m_objTickerPlantMsgHeader.m_nMsgLength = objLorvaDexLMEScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                objLorvaDexLMETouchline.m_nFTCode = objLorvaDexLMEScripInfo.m_objScripDetail.m_nFTCode;
                objLorvaDexLMETouchline.m_nLastTradedTime = objLorvaDexLMEScripInfo.m_objScripDetail.m_nLastUpdateTime;
                objLorvaDexLMETouchline.m_nStrikePrice = objLorvaDexLMEScripInfo.m_objScripDetail.m_nStrikePrice;
                objLorvaDexLMETouchline.m_nSessionIndicator = objLorvaDexLMEScripInfo.m_objScripDetail.m_nSessionIndicator;
                objLorvaDexLMETouchline.m_nContractExpiry = objLorvaDexLMEScripInfo.m_objScripDetail.m_nExpiryDate;
                // Fixed byte counts of 21, 21, 3, 26 and 26 are copied, so both the scrip detail
                // and the touchline arrays must be at least that long or BlockCopy throws.
                System.Buffer.BlockCopy(objLorvaDexLMEScripInfo.m_objScripDetail.m_btExchangeSymbol, 0, objLorvaDexLMETouchline.m_btExchangeSymbol, 0, 21);
                System.Buffer.BlockCopy(objLorvaDexLMEScripInfo.m_objScripDetail.m_btSymbol, 0, objLorvaDexLMETouchline.m_btSymbol, 0, 21);
                System.Buffer.BlockCopy(objLorvaDexLMEScripInfo.m_objScripDetail.m_btOptionType, 0, objLorvaDexLMETouchline.m_btOptionType, 0, 3);
                System.Buffer.BlockCopy(objLorvaDexLMEScripInfo.m_objScripDetail.m_btInstrumentName, 0, objLorvaDexLMETouchline.m_btInstrumentName, 0, 26);
                System.Buffer.BlockCopy(objLorvaDexLMEScripInfo.m_objScripDetail.m_btCurrencyName, 0, objLorvaDexLMETouchline.m_btCurrencyName, 0, 26);
            }
            // The multiplier is taken from the scrip info on both paths, overwriting any stored
            // value.
            objLorvaDexLMETouchline.m_nStrikePriceMultiplier = objLorvaDexLMEScripInfo.m_objScripDetail.m_nStrikePriceMultiplier;
            // The 201-byte detail text is copied only when it holds text once trailing nulls are
            // stripped; otherwise the touchline keeps its own value.
            if (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexLMEScripInfo.m_objScripDetail.m_btSymbolDetailInfo) != "")
            {
                System.Buffer.BlockCopy(objLorvaDexLMEScripInfo.m_objScripDetail.m_btSymbolDetailInfo, 0, objLorvaDexLMETouchline.m_btSymbolDetailInfo, 0, 201);
            }

            if (null != f_objGeneralWindow)
            {
                // These are independent checks, not an else-if chain, so every name test runs. The
                // cast after each match relies on the window name matching the window's actual
                // type.
                if (f_objGeneralWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch objMarketWatchUI = (CfrmMarketWatch)f_objGeneralWindow;
                    if (-1 == objMarketWatchUI.ProcessMessage(objLorvaDexLMETouchline, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEMetalTouchlineScrip()", "ProcessMessage() for Market Watch Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
                {
                    CFrmMarketDepth objMarketDepthUI = (CFrmMarketDepth)f_objGeneralWindow;
                    if (-1 == objMarketDepthUI.ProcessMessage(objLorvaDexLMETouchline, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEMetalTouchlineScrip()", "ProcessMessage() for Market Depth Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                {
                    CFrmGetQuotes objGetQuoteUI = (CFrmGetQuotes)f_objGeneralWindow;
                    if (-1 == objGetQuoteUI.ProcessMessage(objLorvaDexLMETouchline, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessIntlFOREXFwdTouchlineScrip()", "ProcessMessage() for Get Quote Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralWindow.GetWindowName() == VelviNor.CFrmSelectChart.GetSelectChartString())
                {
                    VelviNor.CFrmSelectChart objSelectChartUI = (VelviNor.CFrmSelectChart)f_objGeneralWindow;
                    if (-1 == objSelectChartUI.ProcessMessage(objLorvaDexLMETouchline, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEMetalTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralWindow.GetWindowName() == VelviNor.CFrmPerformanceChart.GetPerformanceChartString())
                {
                    VelviNor.CFrmPerformanceChart objPerformanceChartUI = (VelviNor.CFrmPerformanceChart)f_objGeneralWindow;
                    if (-1 == objPerformanceChartUI.ProcessMessage(objLorvaDexLMETouchline, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEMetalTouchlineScrip", " ProcessMessage() for Performance Chart Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralWindow.GetWindowName() == VelviNor.CFrmCustomIndexChart.GetCustomChartString())
                {
                    VelviNor.CFrmCustomIndexChart objCustomIndexUI = (VelviNor.CFrmCustomIndexChart)f_objGeneralWindow;
                    if (-1 == objCustomIndexUI.ProcessMessage(objLorvaDexLMETouchline, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEMetalTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralWindow.GetWindowName() == CFrmParityCalculator.GetParityCalculatorString())
                {
                    CFrmParityCalculator objParityCalcUI = (CFrmParityCalculator)f_objGeneralWindow;
                    // The parity calculator's ProcessMessage takes only the touchline, with no
                    // second argument.
                    if (-1 == objParityCalcUI.ProcessMessage(objLorvaDexLMETouchline))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEMetalTouchlineScrip()", " ProcessMessage() for Parity Calculator Failed.", 1);
                        return -1;
                    }
                }

                if (f_objGeneralWindow.GetWindowName() == CFrmPivotPointCalculator.GetPivotPointCalculatorString())
                {
                    CFrmPivotPointCalculator objPivotPointUI = (CFrmPivotPointCalculator)f_objGeneralWindow;
                    if (-1 == objPivotPointUI.ProcessMessage(objLorvaDexLMETouchline, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQTouchlineScrip", " ProcessMessage() for Pivot Point Calculator Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString())
                {
                    CFrmTimeSales objTimeSalesUI = (CFrmTimeSales)f_objGeneralWindow;
                    if (-1 == objTimeSalesUI.ProcessMessage(objLorvaDexLMETouchline, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEMetalTouchlineScrip", " ProcessMessage() for Time and Sales Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralWindow.GetWindowName() == CFrmScripWatch.GetTickWatchString())
                {
                    CFrmScripWatch objScripWatchUI = (CFrmScripWatch)f_objGeneralWindow;
                    if (-1 == objScripWatchUI.ProcessMessage(objLorvaDexLMETouchline, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEMetalTouchlineScrip", " ProcessMessage() for Tick Watch Failed.", 1);
                        return -1;
                    }
                }

                // Report windows are matched in an else-if chain, so at most one of them receives
                // the touchline, and only when a stored touchline was found.
                if (1 == nSpecialCaseToProcessForReports)
                {
                    if (f_objGeneralWindow.GetWindowName() == "CFrmLMEReport")
                    {
                        CFrmLMEReport objLMEReportUI = (CFrmLMEReport)f_objGeneralWindow;
                        if (-1 == objLMEReportUI.ProcessMessage(objLorvaDexLMETouchline))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEMetalTouchlineScrip", " ProcessMessage() for CFrmLMEReport  Failed.", 1);
                            return -1;
                        }
                    }
                    else if (f_objGeneralWindow.GetWindowName() == "CFrmLMEReport24HrsBrokersQuote")
                    {
                        CFrmLMEReport24HrsBrokersQuote objLMEReport24HrsBrokersQuoteUI = (CFrmLMEReport24HrsBrokersQuote)f_objGeneralWindow;
                        if (-1 == objLMEReport24HrsBrokersQuoteUI.ProcessMessage(objLorvaDexLMETouchline))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEMetalTouchlineScrip", " ProcessMessage() for CFrmLMEReport24HrsBrokersQuote  Failed.", 1);
                            return -1;
                        }
                    }
                    else if (f_objGeneralWindow.GetWindowName() == "CFrmLMEReport24HrsInterofficeComposite")
                    {
                        CFrmLMEReport24HrsInterofficeComposite objLMEReport24HrsInterofficeCompositeUI = (CFrmLMEReport24HrsInterofficeComposite)f_objGeneralWindow;
                        if (-1 == objLMEReport24HrsInterofficeCompositeUI.ProcessMessage(objLorvaDexLMETouchline))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEMetalTouchlineScrip", " ProcessMessage() for CFrmLMEReport24HrsInterofficeComposite  Failed.", 1);
                            return -1;
                        }
                    }
                    else if (f_objGeneralWindow.GetWindowName() == "CFrmLMEReportEveningEvaluation")
                    {
                        CFrmLMEReportEveningEvaluation objLMEReportEveningEvaluationUI = (CFrmLMEReportEveningEvaluation)f_objGeneralWindow;
                        if (-1 == objLMEReportEveningEvaluationUI.ProcessMessage(objLorvaDexLMETouchline))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEMetalTouchlineScrip", " ProcessMessage() for CFrmLMEReportEveningEvaluation  Failed.", 1);
                            return -1;
                        }
                    }
                    else if (f_objGeneralWindow.GetWindowName() == "CFrmLMEReportMorningEvaluation")
                    {
                        CFrmLMEReportMorningEvaluation objLMEReportMorningEvaluationUI = (CFrmLMEReportMorningEvaluation)f_objGeneralWindow;
                        if (-1 == objLMEReportMorningEvaluationUI.ProcessMessage(objLorvaDexLMETouchline))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEMetalTouchlineScrip", " ProcessMessage() for CFrmLMEReportMorningEvaluation  Failed.", 1);
                            return -1;
                        }
                    }
                    else if (f_objGeneralWindow.GetWindowName() == "CFrmLMEReportRing")
                    {
                        CFrmLMEReportRing objLMEReportRingUI = (CFrmLMEReportRing)f_objGeneralWindow;
                        if (-1 == objLMEReportRingUI.ProcessMessage(objLorvaDexLMETouchline))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEMetalTouchlineScrip", " ProcessMessage() for CFrmLMEReportRing  Failed.", 1);
                            return -1;
                        }
                    }
                    else if (f_objGeneralWindow.GetWindowName() == "CFrmCommodityLMECashPriceReport")
                    {
                        // The window name tested is "CFrmCommodityLMECashPriceReport" while the
                        // form type is CFrmLMECashPriceReport, so the name string, not the class
                        // name, selects this branch.
                        CFrmLMECashPriceReport objCFrmLMECashPriceReport = (CFrmLMECashPriceReport)f_objGeneralWindow;
                        if (-1 == objCFrmLMECashPriceReport.ProcessMessage(objLorvaDexLMETouchline))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEMetalTouchlineScrip", " ProcessMessage() for CFrmCommodityWareHouseReport  Failed.", 1);
                            return -1;
                        }
                    }
                    else if (f_objGeneralWindow.GetWindowName() == "CFrmLMESummaryReport")
                    {
                        CFrmLMESummaryReport objCFrmLMESummaryReport = (CFrmLMESummaryReport)f_objGeneralWindow;
                        if (-1 == objCFrmLMESummaryReport.ProcessMessage(objLorvaDexLMETouchline))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEMetalTouchlineScrip", " ProcessMessage() for CFrmCommodityWareHouseReport  Failed.", 1);
                            return -1;
                        }
                    }
                    else if (f_objGeneralWindow.GetWindowName() == "CFrmCommodityWareHouseReport")
                    {
                        CFrmCommodityWareHouseReport objCommodityWareHouseReportUI = (CFrmCommodityWareHouseReport)f_objGeneralWindow;
                        if (-1 == objCommodityWareHouseReportUI.ProcessMessage(objLorvaDexLMETouchline))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEMetalTouchlineScrip", " ProcessMessage() for CFrmCommodityWareHouseReport  Failed.", 1);
                            return -1;
                        }
                    }
                }
            }
            else
            {
                // With no target window the touchline goes to ProcessOtherWindowMessages with the
                // same second argument 0 that the market watch path uses.
                if (-1 == ProcessOtherWindowMessages(objLorvaDexLMETouchline, 0))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEMetalTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", 1);
                    return -1;
                }
            }
            // Also returned when the window's name matches none of the listed forms, in which case
            // nothing is delivered.
            return 0;
        }		

	} //class
}
