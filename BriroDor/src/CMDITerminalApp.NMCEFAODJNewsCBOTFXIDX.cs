using System;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using System.Text;
using System.Threading;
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
using TickerPlant_NSECOM;
using TickerPlant_NYMEX;
using TickerPlant_LME;
using TickerPlant_COMEX;
using TickerPlant_BSEINX;
using TickerPlant_BSECOM;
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
using VelviNor;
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
using TickerPlant_GBOT;
using TickerPlant_SMX;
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
using SelveLor;

namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		#region NMCE Delete Control Broadcast Processing

		#region ProcessNMCEFAODelBCastRequest()

		/* 
		===========================================================================
		* Function Name : ProcessNMCEFAODelBCastRequest
		*
		* Description   : This function process the Delete Control Broadcast Request 
		*				  of NMCE FAO  Touchline of selected Persons. Function 
		*				  makes the request packet and sends to underlying
		*				  network layer to post the request to server.
		*
		* Input(s)      : f_objNMCEFuturesArrayList - Pointer to the ArrayList 
		*									containing Scrip to Add/Delete
		*				  f_nControlBCastType - Type of Control BCast to add/Delete
		*							(CENTRALISED_BCAST/SELF_BCAST)
		* Output(s)     : 
		*
		* Returns       : short
		*
		===========================================================================
		*/
		private short ProcessNMCEFAODelBCastRequest(ArrayList	f_objNMCEFuturesArrayList,
													short		f_nControlBCastType)
		{
			//	Check the userprivileges if allowed to process 
			//	Delete BroadCast for NMCE FAO Touchline
			if(null == f_objNMCEFuturesArrayList)
			{
				CErrorLog.WriteLog(
							TERMINAL_FILE_NAME_BROADCAST_APP,
							"ProcessNMCEFAODelBCastRequest()",
							"ProcessNMCEFAODelBCastRequest() Failed.",
							ENUM_ERRORLOG_TYPE.DEBUG);

				return -1;
			}


			if(0 != 
				m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(ConstNMCE.segment_id_NMCE,
						ConstNMCE.instrument_type_NORMAL_MARKET_FAO))
			{
				// Records are packed into one request until 20 have been added or the list ends,
				// then the request is sent and a fresh one is started for the next batch.
				int nLoops			= 0;
				int nItemCount		= 0;
				int nFutIndex		= 0;
				int nArraySize		= f_objNMCEFuturesArrayList.Count;
				tagInfoFeedNMCECntrlBCastReqMsg	stNMCEBCastReqMsg;
				stNMCEBCastReqMsg	= new tagInfoFeedNMCECntrlBCastReqMsg();

				// nFutIndex moves in step with nLoops, so each list entry is read exactly once, in
				// list order.
				for(nLoops	= 0; nLoops < nArraySize; nLoops++)
				{
					m_nBCastProcessedItems ++;

					string	strFuturesData	= f_objNMCEFuturesArrayList[nFutIndex].ToString();

					// Each entry is a pipe-delimited scrip key. Fields 2 to 9 are read below as
					// FTCode, instrument identifier, underlying id, symbol, contract expiry,
					// strike price, option type and market type. A shorter entry throws when those
					// fields are read.
					string[] arrFuturesArray = strFuturesData.Split('|');

					// A zero item count means a new batch, so the message header and a full-size
					// record array are built again. Records from the previous batch never carry
					// over.
					if(0 == nItemCount)
					{
						stNMCEBCastReqMsg = new tagInfoFeedNMCECntrlBCastReqMsg();
						stNMCEBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
						stNMCEBCastReqMsg.InfoFeedMsgHeader.InstrumentType =
								ConstNMCE.instrument_type_NORMAL_MARKET_FAO;
						stNMCEBCastReqMsg.InfoFeedMsgHeader.SegmentId =
								ConstNMCE.segment_id_NMCE;
						stNMCEBCastReqMsg.InfoFeedMsgHeader.MsgCode =
								10061;
						stNMCEBCastReqMsg.NMCEFAOProfileReq =
							new tagInfoFeedNMCEProfileReq[ConstNMCE.MAX_BCAST_CONTROL_RECORDS];
					}

					// This must run before CheckAndDeleteScripInstances. After the delete, the
					// last fixed instance no longer exists and the market watch counter could not
					// be matched to it.
					if(	ConstCommonFeed.CONTROL_BCAST_FIXED == f_nControlBCastType
						// If only Last instance remains, then user had selected scrip from MW
						// and this scrip is the last scrip now, so decrease the count
						&& 1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strFuturesData))
					{
						m_nBCastSentForMarketWatch --;
					}

					// CheckAndDeleteScripInstances sets nRemoveVal to 1 only when no instances of
					// the scrip remain. Only then is the scrip placed in the delete request and
					// dropped from the local touchline store. While other windows or modes still
					// hold it, it is left streaming.
					short nRemoveVal = 0;
					if(-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(
																strFuturesData,
																f_nControlBCastType,
																ref nRemoveVal))
					{
						CErrorLog.WriteLog(
							TERMINAL_FILE_NAME_BROADCAST_APP,
							"ProcessNMCEFAODelBCastRequest()",
							" CheckAndDeleteScripInstances() Failed.",
							ENUM_ERRORLOG_TYPE.DEBUG);

						return -1;
					}

					if(1 == nRemoveVal)
					{
						int		nFTCode					= Convert.ToInt32(arrFuturesArray[2]);
						int		nContractExpiry			= Convert.ToInt32(arrFuturesArray[6]);
						int		nInstrumentIdentifier	= Convert.ToInt32(arrFuturesArray[3]);
						int		nAssertId				= Convert.ToInt32(arrFuturesArray[4]);
						// The symbol and option type are ASCII-encoded. The byte copies below need
						// them to be no longer than SIZEOF_SYMBOL and SIZEOF_OPTION_TYPE.
						byte[]	btSymbol				= Encoding.ASCII.GetBytes(arrFuturesArray[5]);
						int		nStrikePrice			= Convert.ToInt32(arrFuturesArray[7]);
						byte[]	btOptionType			= Encoding.ASCII.GetBytes(arrFuturesArray[8]);
						// The market type field is a single character. Convert.ToChar throws if
						// the field holds anything other than exactly one character.
						byte	btMarketType			= Convert.ToByte(Convert.ToChar(arrFuturesArray[9]));

						// Record slots in the array start out with null byte arrays. The
						// fixed-size buffers must be allocated before the copy into them.
						stNMCEBCastReqMsg.NMCEFAOProfileReq[nItemCount].Symbol		= new byte[ConstNMCE.SIZEOF_SYMBOL];
						stNMCEBCastReqMsg.NMCEFAOProfileReq[nItemCount].OptionType	= new byte[ConstNMCE.SIZEOF_OPTION_TYPE];

						stNMCEBCastReqMsg.NMCEFAOProfileReq[nItemCount].FTCode							= nFTCode;
						stNMCEBCastReqMsg.NMCEFAOProfileReq[nItemCount].ContractExpiry					= nContractExpiry;
						stNMCEBCastReqMsg.NMCEFAOProfileReq[nItemCount].IdentifierOfTheUnderlying		= nAssertId;
						stNMCEBCastReqMsg.NMCEFAOProfileReq[nItemCount].InstrumentIdentifier			= nInstrumentIdentifier;
						stNMCEBCastReqMsg.NMCEFAOProfileReq[nItemCount].MarketType						= btMarketType;
						stNMCEBCastReqMsg.NMCEFAOProfileReq[nItemCount].StrikePrice						= nStrikePrice;

						System.Buffer.BlockCopy(btSymbol,0,stNMCEBCastReqMsg.NMCEFAOProfileReq[nItemCount].Symbol,0,btSymbol.Length);
						System.Buffer.BlockCopy(btOptionType,0,stNMCEBCastReqMsg.NMCEFAOProfileReq[nItemCount].OptionType,0,btOptionType.Length);

						//	delete the data for touchline if no instances remain in NMCE.cs
						m_objNMCEDataInfo.DeleteNMCEFAOTouchlineRecord(
																nFTCode,
																nInstrumentIdentifier,
																nAssertId,
																btSymbol,
																nContractExpiry,
																nStrikePrice,
																btOptionType,
																btMarketType);

						nItemCount++;
						m_nBCastSentItems++;
					}

					nFutIndex++;

					// The batch is flushed either when it reaches 20 records or when the last list
					// entry has been examined. This way a final partial batch is still sent.
					if(nItemCount >= 20
						|| nFutIndex >= nArraySize)
					{
						// If no entry in this batch reached zero instances, nothing is sent, but
						// the counter is still reset.
						if(nItemCount > 0)
						{
							// The wire length counts only the used records. The struct always
							// marshals a full array of MAX_BCAST_CONTROL_RECORDS. With a struct
							// size S, record size R, a maximum of 20 and 3 used records, the
							// length is S - 20R + 3R.
							stNMCEBCastReqMsg.NoOfRecords = nItemCount;

							//	Change the MsgLength of Contol broadcast Request Message
							stNMCEBCastReqMsg.InfoFeedMsgHeader.MsgLength	=
								Marshal.SizeOf(stNMCEBCastReqMsg) 
									- Marshal.SizeOf(typeof(tagInfoFeedNMCEProfileReq))
										* ConstNMCE.MAX_BCAST_CONTROL_RECORDS
									+ Marshal.SizeOf(typeof(tagInfoFeedNMCEProfileReq))
										* stNMCEBCastReqMsg.NoOfRecords;
	
							// The send buffer is sized to the trimmed length. The conversion fills
							// only the header and the used records.
							byte[]	stSendArray = new byte[stNMCEBCastReqMsg.InfoFeedMsgHeader.MsgLength];

							// Converts Host to network Message
							if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(
																	stNMCEBCastReqMsg,
																	ref stSendArray))
							{
								CErrorLog.WriteLog(
											TERMINAL_FILE_NAME_BROADCAST_APP,
											"ProcessNMCEFAODelBCastRequest()",
											"ConvertHostMsgToNetworkMsg() Failed.",
											ENUM_ERRORLOG_TYPE.DEBUG);

								return -1;
							}

							// The request code is fixed at 100 here.
							int		nReqCode			=
											100;
	
							// When the connection is not open, the send is skipped without an
							// error. Local instance counts and touchline data have already been
							// removed at that point.
							if(	ConstCommonFeed.CONNECTION_OPEN	== m_objCommCliInterfaceInfo.GetConnectionOpenStatus()
								&& -1 == SendMessageToCommCliInterface(
													nReqCode,
													stSendArray,
													stSendArray.Length))
							{
								CErrorLog.WriteLog(
											TERMINAL_FILE_NAME_BROADCAST_APP,
											"ProcessNMCEFAODelBCastRequest()",
											"SendMessageToCommCliInterface() Failed.",
											ENUM_ERRORLOG_TYPE.DEBUG);
	
								return -1;
							}
						}

						// The count is reset only after a flush. This makes the next entry start a
						// new request message.
						nItemCount	= 0;
					}	// Packet based on item and sending stopping here

					//	If this operation is taking time as the no of instances is more 
					// then sleep and give CPU to other threads and then proceed for other instances
					if(	m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems 
						&& m_nBCastSentItems >= ConstCommonFeed.MAX_ITEM_COUNT_TO_PROCESS_AT_A_TIME_IN_BACKGROUND)
					{
						//	Sleep for 100 millisecond
						Thread.Sleep(ConstCommonFeed.SLEEP_INTERVAL_FOR_SOME_OPERATIONS_TO_DO_IN_BACKGROUND);
						// The sent-items counter is reset after each pause. Throttling then
						// applies to every further group of
						// MAX_ITEM_COUNT_TO_PROCESS_AT_A_TIME_IN_BACKGROUND items while processed
						// items remain below the total.
						m_nBCastSentItems = 0;
					}
				}
			}

			// This also returns 0 when the user lacks the NMCE FAO privilege. In that case nothing
			// is deleted or sent.
			return 0;
		}

		#endregion

		#endregion


		#region NMCE Touchline Processing

		#region Process NMCE Touchline Data

		/* 
        ===========================================================================
	    * Function Name : ProcessNMCEFAOTouchlineScrip
        *
        * Description   : This function processes the Touchline Data received 
        *				  for NMCE FAO Scrip. It fills the Touchline data 
        *				  and sends the data to Interested UI Windows.
	    *		
        * Input(s)      : f_objGeneralUIWindow - Pointer to the calling UI Window.
	    *				  f_nFTCode			   - FTCode of the Scrip.
	    *				  f_nInstrumentIdentifier - Instrument Identifier of the Scrip.
	    *				  f_nIdentifierOfUnderlyings - Identifier Of Underlying of the Scrip.
	    *				  f_btSymbol			 - Symbol of the Scrip.
	    *				  f_nContractExpiry		 - Contract Expiry of the Scrip.
	    *				  f_nStrikePrice		 - Strike Price of the Scrip.
	    *				  f_btOptionType		 - Option Type of the Scrip.
	    *				  f_btMarketType		 - Market Type of the Scrip.
	    *				  f_nContractType		 - Contract Type of the Scrip.
        * Output(s)     : 
 	    *
        * Returns       : Returns 0 on Success and -1 on Error
        *
        ===========================================================================
	    */
		private short ProcessNMCEFAOTouchlineScrip(	IGeneralUIWindow	f_objGeneralUIWindow,
													int					f_nFTCode,
													int					f_nInstrumentIdentifier,
													int					f_nIdentifierOfUnderlyings,
													byte[]				f_btSymbol,
													int					f_nContractExpiry,
													int					f_nStrikePrice,
													byte[]				f_btOptionType,
													byte				f_btMarketType,
													int					f_nContractType)
		{
			//	Check the userprivileges if allowed to process NMCE FAO Touchline data
			if(ConstFeedProcess.bTRUE !=
				m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(ConstNMCE.segment_id_NMCE,
									ConstNMCE.instrument_type_NORMAL_MARKET_FAO))  
			{
				// Missing privilege is treated as success so callers carry on. No window receives
				// data.
				return 0;
			}

			int						nExpiryDate			= 0;
			CTickerPlantNMCEScripInfo	objScripInfo		= new CTickerPlantNMCEScripInfo();
			CTickerPlantNMCETouchline	objNMCETouchline	= new CTickerPlantNMCETouchline();

			if(-1 == m_objNMCEDataInfo.GetNMCEFAOScripInfo(
													f_nFTCode,
													f_nInstrumentIdentifier,
													f_nIdentifierOfUnderlyings,
													f_btSymbol,
													f_nContractExpiry,
													f_nStrikePrice,
													f_btOptionType,
													f_btMarketType,
													ref objScripInfo))
			{
				CErrorLog.WriteLog(
							TERMINAL_FILE_NAME_BROADCAST_APP,
							"ProcessNMCEFAOTouchlineScrip()",
							" GetNMCEFAOScripInfo() Failed.",
							ENUM_ERRORLOG_TYPE.DEBUG);

				return -1;
			}
			//	The date is checked here to see if the trading is still allowed
			nExpiryDate = objScripInfo.m_objTickerPlantNMCEScripDetail.m_nSeriesExpiryDate;

			// A zero expiry date skips the expiry check, and the scrip is processed as
			// non-expiring.
			if(0 != nExpiryDate)
			{
				short	nFlag	= 1;
				if(-1 == CCommonFunctions.CheckForExpiry(
													ConstNMCE.segment_id_NMCE,
													m_nTimeStamp,
													nExpiryDate,
													ref nFlag))
				{
					CErrorLog.WriteLog(
								TERMINAL_FILE_NAME_BROADCAST_APP,
								"ProcessNMCEFAOTouchlineScrip()",
								"CCommonFunctions.CheckForExpiry() Failed.",
								ENUM_ERRORLOG_TYPE.DEBUG);

					return -1;
				}

				// Any flag value other than 1 from CheckForExpiry stops processing with -1.
				// Expired scrips are never forwarded to windows.
				if(1 != nFlag)
				{
					CErrorLog.WriteLog(
								TERMINAL_FILE_NAME_BROADCAST_APP,
								"ProcessNMCEFAOTouchlineScrip()",
								"CCommonFunctions.CheckForExpiry() Failed.",
								ENUM_ERRORLOG_TYPE.DEBUG);

					return -1;
				}
			}

			//	Get the touch line
			if(-1 == m_objNMCEDataInfo.GetNMCEFAOTouchlineRecord(
																f_nFTCode,
																f_nInstrumentIdentifier,
																f_nIdentifierOfUnderlyings,
																f_btSymbol,
																f_nContractExpiry,
																f_nStrikePrice,
																f_btOptionType,
																f_btMarketType,
																objNMCETouchline))
			{
				// Fill the Header of the Touchline Data
				objNMCETouchline.m_objTickerPlantMsgHeader.m_nSegmentId			
					= objScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
				objNMCETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType	
					= objScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
				objNMCETouchline.m_objTickerPlantMsgHeader.m_nMsgCode	
					= ConstTickerPlantCommMessageType.message_type_TICK_PLANT_TOUCHLINE_DATA;
				// The message length is taken from the scrip info header, not computed for the
				// touchline type.
				objNMCETouchline.m_objTickerPlantMsgHeader.m_nMsgLength	
					= objScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

				// Fill the Scrip's Info
				objNMCETouchline.m_nFTCode								
					= objScripInfo.m_objTickerPlantNMCEScripDetail.m_nFTCode;
				objNMCETouchline.m_btMarketType							
					= objScripInfo.m_objTickerPlantNMCEScripDetail.m_btSeriesType;
				objNMCETouchline.m_nContractExpiry						
					= objScripInfo.m_objTickerPlantNMCEScripDetail.m_nSeriesExpiryDate;
				objNMCETouchline.m_nInstrumentIdentifier				
					= objScripInfo.m_objTickerPlantNMCEScripDetail.m_nSeriesId;
				objNMCETouchline.m_nIdentifierOfTheUnderlying			
					= objScripInfo.m_objTickerPlantNMCEScripDetail.m_nAssertId;
				// The price multiplier is converted to int. Convert.ToInt32 rounds a fractional
				// value and throws if it is out of the Int32 range.
				objNMCETouchline.m_nMultipleFactor						
					= Convert.ToInt32(objScripInfo.m_objTickerPlantNMCEScripDetail.m_nPriceMultiplier);
				objNMCETouchline.m_nStrikePrice
					= objScripInfo.m_objTickerPlantNMCEScripDetail.m_nStrikePrice;	

				System.Buffer.BlockCopy(objScripInfo.m_objTickerPlantNMCEScripDetail.m_btSymbol,
											0,
											objNMCETouchline.m_btSymbol,
											0,
											ConstNMCE.SIZEOF_SYMBOL );

				System.Buffer.BlockCopy(objScripInfo.m_objTickerPlantNMCEScripDetail.m_btOptionType,
											0,
											objNMCETouchline.m_btOptionType,
											0,
											ConstNMCE.SIZEOF_OPTION_TYPE);
			}

			// The symbol and series code are copied on every path, including when a stored record
			// was found. Both copies use SIZEOF_SYMBOL, so the source and target arrays must each
			// be at least that long.
			System.Buffer.BlockCopy(objScripInfo.m_objTickerPlantNMCEScripDetail.m_btSymbol,
										0,
										objNMCETouchline.m_btSymbol,
										0,
										ConstNMCE.SIZEOF_SYMBOL );
			System.Buffer.BlockCopy(objScripInfo.m_objTickerPlantNMCEScripDetail.m_btSeriesCode,
										0,
										objNMCETouchline.SeriesCode,
										0,
										ConstNMCE.SIZEOF_SYMBOL );

			// The contract type and market lot always come from the caller and the scrip info,
			// overriding any stored values.
			objNMCETouchline.m_nContractType						
				= f_nContractType;
			objNMCETouchline.m_nMarketLot
				= objScripInfo.m_objTickerPlantNMCEScripDetail.m_nMarketLot;	

			CGeneralMessage objGeneralMessage =
								(CGeneralMessage) objNMCETouchline;

			// Check the Window where to send the Messages
			if(null != f_objGeneralUIWindow)
			{
				//	For MarketDepth	
				if(f_objGeneralUIWindow.GetWindowName() ==
						CFrmMarketDepth.GetMarketDepthString())
				{
					CFrmMarketDepth	objFrmMD =
										(CFrmMarketDepth)f_objGeneralUIWindow;

					if(-1 == objFrmMD.ProcessMessage(
													objGeneralMessage,
													ConstCommonFeed.FROM_FEED))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
											"ProcessNMCEFAOTouchlineScrip()",
											" ProcessMessage() for Market Depth Failed.",
											ENUM_ERRORLOG_TYPE.DEBUG);

						// The first window that fails to process the message ends the call with
						// -1.
						return -1;
					}		
				}

				//	For MarketWatch	
				if(f_objGeneralUIWindow.GetWindowName() ==
						CfrmMarketWatch.GetMarketWatchString())
				{
					CfrmMarketWatch
						objfrmMW	= (CfrmMarketWatch)f_objGeneralUIWindow;

					if(-1 == objfrmMW.ProcessMessage(
													objGeneralMessage,
													ConstCommonFeed.FROM_FEED))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
											"ProcessNMCEFAOTouchlineScrip()",
											" ProcessMessage() for Market Watch Failed.",
											ENUM_ERRORLOG_TYPE.DEBUG);

						return -1;
					}		
				}

				//	For Getquote Window
				if(f_objGeneralUIWindow.GetWindowName() ==
						CFrmGetQuotes.GetGetQuoteString())
				{
					CFrmGetQuotes
						objFrmGetQuote = (CFrmGetQuotes)f_objGeneralUIWindow;

					if(-1 == objFrmGetQuote.ProcessMessage(
															objGeneralMessage,
															ConstCommonFeed.FROM_FEED))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
											"ProcessNMCEFAOTouchlineScrip",
											" ProcessMessage() for Get Quote Failed.",
											ENUM_ERRORLOG_TYPE.DEBUG);

						return -1;
					}	
				}

				//	For Chart
				if(f_objGeneralUIWindow.GetWindowName() ==
						CFrmSelectChart.GetSelectChartString())
				{
					CFrmSelectChart	objFrmSelectChart =
										(CFrmSelectChart)f_objGeneralUIWindow;

					if(-1 == objFrmSelectChart.ProcessMessage(
																objGeneralMessage,
																ConstCommonFeed.FROM_FEED))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
											"ProcessNMCEFAOTouchlineScrip()",
											" ProcessMessage() for Normal Chart Failed.",
											ENUM_ERRORLOG_TYPE.DEBUG);

						return -1;
					}		
				}

				//	For Performance Chart
				if(f_objGeneralUIWindow.GetWindowName() ==
						CFrmPerformanceChart.GetPerformanceChartString())
				{
					CFrmPerformanceChart	objFrmPerfChart =
												(CFrmPerformanceChart)f_objGeneralUIWindow;

					if(-1 == objFrmPerfChart.ProcessMessage(
															objGeneralMessage,
															ConstCommonFeed.FROM_FEED))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
											"ProcessNMCEFAOTouchlineScrip()",
											" ProcessMessage() for Performance Chart Failed.",
											ENUM_ERRORLOG_TYPE.DEBUG);

						return -1;
					}		
				}

				//	For Custom Index Chart
				if(f_objGeneralUIWindow.GetWindowName() ==
						CFrmCustomIndexChart.GetCustomChartString())
				{
					CFrmCustomIndexChart	objFrmCustomIndexChart =
												(CFrmCustomIndexChart)f_objGeneralUIWindow;

					if(-1 == objFrmCustomIndexChart.ProcessMessage(
																	objGeneralMessage,
																	ConstCommonFeed.FROM_FEED))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
											"ProcessNMCEFAOTouchlineScrip",
											" ProcessMessage() for Custom Index Chart Failed.",
											ENUM_ERRORLOG_TYPE.DEBUG);

						return -1;
					}	
				}

				//	For Time and Sales Window
				if(f_objGeneralUIWindow.GetWindowName() ==
						CFrmTimeSales.GetTimeSalesString())
				{
					CFrmTimeSales
						objFrmTimeSales = (CFrmTimeSales)f_objGeneralUIWindow;

					if(-1 == objFrmTimeSales.ProcessMessage(
															objGeneralMessage,
															ConstCommonFeed.FROM_FEED))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
											"ProcessNMCEFAOTouchlineScrip()",
											" ProcessMessage() for TimeNSales Failed.",
											ENUM_ERRORLOG_TYPE.DEBUG);

						return -1;
					}	
				}
			}

			//	For MarketSummaryWindow	and All AlertWindows
			else
			{
				// Send same message to other windows
				if(-1 == ProcessOtherWindowMessages(
												objGeneralMessage,
												ConstCommonFeed.FROM_FEED))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
										"ProcessNMCEFAOTouchlineScrip()",
										"ProcessOtherWindowMessages() Failed.",
										ENUM_ERRORLOG_TYPE.DEBUG);

					return -1;

				}
			}

			return 0;
		}

		#endregion

		#endregion

		#region Dow Jones News Broadcast Processing

		/*
        ===========================================================================
	    * Function Name : ProcessDJNewsCntrlBCast
        *
        * Description   : This function process the Control Broadcast Request 
        *				  (BroadCast Request)of Dow Jones News
	    *				  Function makes the request packet and calls the underlying
	    *				  layer to send the request
	    *		
        * Input(s)      : f_nSegmentId - Segment Id of the instrument type
	    *				  f_nInstrumentType - Instrument Type
	    *
        * Output(s)     : 
 	    *
        * Returns       : Returns 0 on Success and -1 on Error
        *
        * Date Created  : 06-08-2003
        *
        ===========================================================================
	    */
		public short ProcessDJNewsCntrlBCast(int f_nSegmentId,
											int f_nInstrumentType)
		{
			// Create objects
			Hashtable			objHashtable = new Hashtable();

			// Get the Privileges 
			m_objUserPrivilegesInfo.GetUserPrivileges(ref objHashtable);

			// Get the Enumerator for Table Entries
			// Table details  KeyValue  
			// 1. subcribeType | FTCode | InstrumentType|
			// 2.No of Subscribers

			IDictionaryEnumerator	objHashTableEnumerator =
										objHashtable.GetEnumerator();

			// Declare the Array List
			ArrayList	arrTempArray = new ArrayList();

			// The Hashtable enumeration order is not defined, so the order of records in the
			// request is arbitrary.
			while(objHashTableEnumerator.MoveNext())
			{
				string	strKey				=
					(System.String)objHashTableEnumerator.Key;

				// To Split the Key

				string[] arrDictEnumInfo = strKey.Split(ConstUserPrivileges.DELIMITER_USERPRIVILEGE_KEY);

				// Convert.ToInt32 throws if the first key field is not numeric.
				if(ConstUserPrivileges.SUBSCRIBE_TYPE_DJNEWS_INSTRUMENT_TYPE == 
							Convert.ToInt32(arrDictEnumInfo[0]))
				{
					// Add the Instrument Type into the Array List
					arrTempArray.Add(Convert.ToInt32(arrDictEnumInfo[1]));
				}
			}

			//	Create the Request Message Packet
			tagInfoFeedDJNewsCntrlBCastReqMsg objBCReq;
			// The DJ news request is a single message; it is not batched.
			objBCReq	= new tagInfoFeedDJNewsCntrlBCastReqMsg();

			objBCReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
			objBCReq.InfoFeedMsgHeader.InstrumentType	= f_nInstrumentType;
			objBCReq.InfoFeedMsgHeader.SegmentId		= f_nSegmentId;
			objBCReq.InfoFeedMsgHeader.MsgCode	= 
					ConstInfoFeedCntrlBCast.msg_code_CNTRLBCAST_ADD_TOUCHLINE;

			//	Allocate memory for DJNews  Profile Req packet
			objBCReq.DJNewsProfileReq	= 
					new tagInfoFeedDJNewsProfileReq[ConstDowjonesNews.MAX_BCAST_CONTROL_RECORDS];

			// There might not be any record
			for(int	nRecCount	= 0;
					nRecCount < arrTempArray.Count;
					nRecCount++)
			{
				//If not privileges allowed return success
				if(ConstFeedProcess.bTRUE != 
					m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(f_nSegmentId, 
							Convert.ToInt32(arrTempArray[nRecCount])))
				{
					return 0;
				}

				objBCReq.DJNewsProfileReq[nRecCount].RequestedSegmentId 
					= f_nSegmentId;
				objBCReq.DJNewsProfileReq[nRecCount].RequestedInstrumentType
					= Convert.ToInt32(arrTempArray[nRecCount]);
			}

			// With no DJ news privileges, NoOfRecords is 0. The message length then covers only
			// the non-record part, and an empty add request is still sent.
			objBCReq.NoOfRecords						= arrTempArray.Count;

			// Change the MsgLength of Contol broadcast Request Message
			objBCReq.InfoFeedMsgHeader.MsgLength	=
				  Marshal.SizeOf(objBCReq)
				- Marshal.SizeOf(typeof(tagInfoFeedDJNewsProfileReq)) 
				* ConstDowjonesNews.MAX_BCAST_CONTROL_RECORDS+
				Marshal.SizeOf(typeof(tagInfoFeedDJNewsProfileReq))
				* objBCReq.NoOfRecords;
	
			// The buffer is sized to the trimmed length, not to the full marshalled struct.
			byte[]	sSendArray	= new byte[objBCReq.InfoFeedMsgHeader.MsgLength];

			// Converts Host to network Message
			if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(
																		objBCReq,
																		ref sSendArray))
			{
				CErrorLog.WriteLog(
							TERMINAL_FILE_NAME_BROADCAST_APP,
							"ProcessDJNewsCntrlBCast()",
							"ConvertHostMsgToNetworkMsg() Failed.",
							ENUM_ERRORLOG_TYPE.DEBUG);
				return -1;
			}

			int		MsgCode_HdrReq = ConstInfoFeedCommMessageType.message_type_INFOFEED_CNTRLBCAST_ADD_REQUEST;
			//	Request for BroadCast 
			if(	ConstCommonFeed.CONNECTION_OPEN	== m_objCommCliInterfaceInfo.GetConnectionOpenStatus()
				&& -1 == SendMessageToCommCliInterface(MsgCode_HdrReq,
														sSendArray,
														sSendArray.Length))
			{
				CErrorLog.WriteLog(
							TERMINAL_FILE_NAME_BROADCAST_APP,
							"ProcessDJNewsCntrlBCast()",
							"SendMessageToCommCliInterface() Failed.",
							ENUM_ERRORLOG_TYPE.DEBUG);
				return -1;
			}

			return 0;
		}

		/*
        ===========================================================================
	    * Function Name : ProcessDJNewsDelCntrlBCast
        *
        * Description   : This function processes the Delete Control Broadcast Request 
        *				  (Delete BroadCast Request) of Dow Jones News
	    *				  Function makes the Request packet  and calls the underlying
	    *				  layer to send the request
	    *		
        * Input(s)      : f_nSegmentId - Segment Id of the instrument type
	    *				  f_nInstrumentType - Instrument Type
	    *
        * Output(s)     : 
 	    *
        * Returns       : Returns 0 on Success and -1 on Error
        *
        * Date Created  : 06-08-2003
        *
        ===========================================================================
	    */
		public short ProcessDJNewsDelCntrlBCast(int f_nSegmentId,
											int f_nInstrumentType)
		{
			// Create objects
			Hashtable			objHashtable = new Hashtable();

			// Get the Privileges 
			m_objUserPrivilegesInfo.GetUserPrivileges(ref objHashtable);

			// Get the Enumerator for Table Entries
			// Table details  KeyValue  
			// 1. subcribeType | FTCode | InstrumentType|
			// 2.No of Subscribers

			IDictionaryEnumerator	objHashTableEnumerator =
										objHashtable.GetEnumerator();

			// Declare the Array List
			ArrayList	arrTempArray = new ArrayList();

			// This builds the same instrument type list as the add request. The server then
			// removes the same set that was requested.
			while(objHashTableEnumerator.MoveNext())
			{
				string	strKey				=
					(System.String)objHashTableEnumerator.Key;

				// To Split the Key

				string[] arrDictEnumInfo = strKey.Split(ConstUserPrivileges.DELIMITER_USERPRIVILEGE_KEY);

				if(ConstUserPrivileges.SUBSCRIBE_TYPE_DJNEWS_INSTRUMENT_TYPE == 
							Convert.ToInt32(arrDictEnumInfo[0]))
				{
					// Add the Instrument Type into the Array List
					arrTempArray.Add(Convert.ToInt32(arrDictEnumInfo[1]));
				}
			}

			//	Create the Deltete Control Request Message Packet
			tagInfoFeedDJNewsCntrlBCastReqMsg objBCReq	= 
								new tagInfoFeedDJNewsCntrlBCastReqMsg();

			objBCReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
			objBCReq.InfoFeedMsgHeader.SegmentId		= f_nSegmentId;
			objBCReq.InfoFeedMsgHeader.InstrumentType	= f_nInstrumentType;
			objBCReq.InfoFeedMsgHeader.MsgCode	= 
					ConstInfoFeedCntrlBCast.msg_code_CNTRLBCAST_DEL_TOUCHLINE;

			//	Allocate memory for DJNews  Profile Req packet
			objBCReq.DJNewsProfileReq	= 
					new tagInfoFeedDJNewsProfileReq[ConstDowjonesNews.MAX_BCAST_CONTROL_RECORDS];

			// There might not be any record
			for(int	nRecCount	= 0;
					nRecCount < arrTempArray.Count;
					nRecCount++)
			{
				//If not privileges allowed return success
				if(ConstFeedProcess.bTRUE != 
					m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(f_nSegmentId, 
							Convert.ToInt32(arrTempArray[nRecCount])))
				{
					return 0;
				}

				objBCReq.DJNewsProfileReq[nRecCount].RequestedSegmentId 
					= f_nSegmentId;

				objBCReq.DJNewsProfileReq[nRecCount].RequestedInstrumentType = 
						Convert.ToInt32(arrTempArray[nRecCount]);
			}

			// With no records, a delete request holding zero records is still sent.
			objBCReq.NoOfRecords						= arrTempArray.Count;

			// Change the MsgLength of Contol broadcast Request Message
			objBCReq.InfoFeedMsgHeader.MsgLength	=
							Marshal.SizeOf(objBCReq)
								- Marshal.SizeOf(typeof(tagInfoFeedDJNewsProfileReq)) 
									* ConstDowjonesNews.MAX_BCAST_CONTROL_RECORDS
								+ Marshal.SizeOf(typeof(tagInfoFeedDJNewsProfileReq))
									* objBCReq.NoOfRecords;
	
			byte[]	sSendArray	= new byte[objBCReq.InfoFeedMsgHeader.MsgLength];

			// Converts Host to network Message
			if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg
														(objBCReq,ref sSendArray))
			{
				CErrorLog.WriteLog(
							TERMINAL_FILE_NAME_BROADCAST_APP,
							"ProcessDJNewsDelCntrlBCast()",
							"ConvertHostMsgToNetworkMsg() Failed.",
							ENUM_ERRORLOG_TYPE.DEBUG);
				return -1;
			}

			int		MsgCode_HdrReq = ConstInfoFeedCommMessageType.message_type_INFOFEED_CNTRLBCAST_DEL_REQUEST;
			//	Request for BroadCast
			if(	ConstCommonFeed.CONNECTION_OPEN	== m_objCommCliInterfaceInfo.GetConnectionOpenStatus()
				&& -1 == SendMessageToCommCliInterface(MsgCode_HdrReq,
														sSendArray,
														sSendArray.Length))
			{
				CErrorLog.WriteLog(
							TERMINAL_FILE_NAME_BROADCAST_APP,
							"ProcessDJNewsDelCntrlBCast()",
							"SendMessageToCommCliInterface() Failed.",
							ENUM_ERRORLOG_TYPE.DEBUG);
				return -1;
			}

			return 0;
		}
		#endregion

		#region CBOT FX and IDX BroadCast Process

		/*
        ===========================================================================
	    * Function Name : ProcessCBOTFXIDXCntrlBCast
        *
        * Description   : This function process the Control Broadcast Request 
        *				  (BroadCast Request)
	    *				  of CBOT FX & IDX  Touchline of selected Persons. Function 
	    *				  makes the request packet and sends to underlying
	    *				  network layer to post the request to server.
	    *		
        * Input(s)      : f_objCBOTFXIDXTouchlineProfileData - Pointer to the ArrayList 
	    *									containing Scrip to Add/Delete
	    *				  f_nControlBCastType - Type of Control BCast to add/Delete
	    *							(CENTRALISED_BCAST/SELF_BCAST)
        * Output(s)     : 
 	    *
        * Returns       : Returns 0 on Success and -1 on Error
        *
        * Date Created  : 20-05-2003
        *
        ===========================================================================
	    */
		private short ProcessCBOTFXIDXCntrlBCast(ArrayList	f_objCBOTFXIDXTouchlineProfileData,
												short		f_nControlBCastType)
		{
			//	Check the userprivileges if allowed to process 
			//	BroadCast for CBOT FX Touchline
			if(	ConstFeedProcess.bTRUE != m_objUserPrivilegesInfo.IsUserPrivilegesAllowed
													(ConstCBOT.segment_id_CBOT_FX_IDX, 
													ConstCBOT.instrument_type_NORMAL_MARKET_FX))
			{
				// Without the CBOT FX privilege, nothing is counted, sent or recorded, and the
				// call succeeds.
				return 0;
			}
			int										nLoops			= 0;
			int										nItemCount		= 0;
			int										nArraySize		= f_objCBOTFXIDXTouchlineProfileData.Count;
			short									nRemoveVal		= 0;
			tagInfoFeedCBOTCntrlBCastReqMsg			stCBOTBCastReqMsg;
			tagInfoFeedCBOTProfileReq				objInfoFeedCBOT;
			// The unused initial message is replaced as soon as the first item starts a batch.
			stCBOTBCastReqMsg						= new tagInfoFeedCBOTCntrlBCastReqMsg();

			foreach(object Ob in f_objCBOTFXIDXTouchlineProfileData)
			{
				// Every item counts as processed, whether or not it is sent. This drives the
				// throttling check at the end of the loop.
				m_nBCastProcessedItems ++;

				// Each list element must be a boxed tagInfoFeedCBOTProfileReq. Any other type
				// throws InvalidCastException.
				objInfoFeedCBOT		= (tagInfoFeedCBOTProfileReq) Ob;
				if(0 == nItemCount)
				{
					stCBOTBCastReqMsg						= 
												new tagInfoFeedCBOTCntrlBCastReqMsg();
					stCBOTBCastReqMsg.InfoFeedMsgHeader		= 
													new tagInfoFeedMsgHeader();
					stCBOTBCastReqMsg.InfoFeedMsgHeader.InstrumentType			= 
										ConstCBOT.instrument_type_NORMAL_MARKET_FX;
					stCBOTBCastReqMsg.InfoFeedMsgHeader.SegmentId				= 
										ConstCBOT.segment_id_CBOT_FX_IDX;
					stCBOTBCastReqMsg.InfoFeedMsgHeader.MsgCode						= 
										ConstInfoFeedCntrlBCast.msg_code_CNTRLBCAST_ADD_TOUCHLINE;
					stCBOTBCastReqMsg.CBOTProfileReq							=		
					new tagInfoFeedCBOTProfileReq[ConstCBOT.MAX_BCAST_CONTROL_RECORDS];
				}
				string	strKey =	"";
				// The instance monitor is keyed by this string. Both checks below use the trimmed
				// key, so they find the same entry.
				if(-1 == TickerPlant_CBOT.CCBOTFXIDXTouchlineDetail.CreateKey(
															ConstCBOT.segment_id_CBOT_FX_IDX,
															ConstCBOT.instrument_type_NORMAL_MARKET_FX,
															objInfoFeedCBOT.FTCode,
															objInfoFeedCBOT.ExchangeSymbol,
															ref strKey))
				{
					CErrorLog.WriteLog(
						TERMINAL_FILE_NAME_BROADCAST_APP,
						"ProcessCBOTFXIDXCntrlBCast()",
						"CCBOTFXIDXTouchlineDetail.CreateKey() Failed",
						ENUM_ERRORLOG_TYPE.DEBUG);

					return -1;
				}

				// This must run before CheckAndAddScripInstances. After the add, the key exists,
				// so a scrip that is new to fixed broadcast could no longer be detected.
				if(ConstCommonFeed.CONTROL_BCAST_FIXED == f_nControlBCastType
					// If the Scrip is not present in fixed processing, then 
					// the scrip was added to CBOT.cs by user so count for user 
					// as well as server, so increment it to later decrease count
					// once data is received. Else if user adds a CBOT scrip which 
					// was already present in Marketwatch then only increase
					// counter at server
					&& 0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()))
				{
					m_nBCastSentForMarketWatch ++;
				}

				// The value is reset for each item because CheckAndAddScripInstances reports
				// through ref. A 0 result means this is the first instance and the server must be
				// asked to stream it. Any other value means it is already streaming.
				nRemoveVal = 0;
				if(-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(
																strKey.Trim(),
																f_nControlBCastType,
																ConstCommonFeed.FXIDXBCAST_NEED_TOUCHLINE,
																ref nRemoveVal))
				{
					CErrorLog.WriteLog(
						TERMINAL_FILE_NAME_BROADCAST_APP,
						"ProcessCBOTFXIDXCntrlBCast()",
						" CheckAndAddScripInstances() Failed.",
						ENUM_ERRORLOG_TYPE.DEBUG);

					return -1;
				}

				// if change for the scrip found send it for BroadCast
				if(0 == nRemoveVal)
				{
					// The symbol buffer must be allocated before the copy. The source symbol must
					// not be longer than SIZEOF_SYMBOL.
					stCBOTBCastReqMsg.CBOTProfileReq[nItemCount].ExchangeSymbol		= new byte[ConstCBOT.SIZEOF_SYMBOL];

					stCBOTBCastReqMsg.CBOTProfileReq[nItemCount].FTCode							= objInfoFeedCBOT.FTCode;

					System.Buffer.BlockCopy(objInfoFeedCBOT.ExchangeSymbol,0,stCBOTBCastReqMsg.CBOTProfileReq[nItemCount].ExchangeSymbol,0,objInfoFeedCBOT.ExchangeSymbol.Length);

					nItemCount++;
					m_nBCastSentItems ++;
				}

				nLoops++;

				// A request is flushed when it holds MAX_BCAST_CONTROL_RECORDS records or after
				// the last list item.
				if(ConstCBOT.MAX_BCAST_CONTROL_RECORDS <= nItemCount	|| nLoops >= nArraySize)	
				{
					if(nItemCount > 0)
					{
						// The length excludes unused record slots. Using the struct size S, the
						// record size R and n used records, the length is S - R*MAX + R*n.
						stCBOTBCastReqMsg.NoOfRecords									= nItemCount;

						//	Change the MsgLength of Contol broadcast Request Message
						stCBOTBCastReqMsg.InfoFeedMsgHeader.MsgLength			=
							Marshal.SizeOf(typeof(tagInfoFeedCBOTCntrlBCastReqMsg)) 
								- Marshal.SizeOf(typeof(tagInfoFeedCBOTProfileReq)) 
								* ConstCBOT.MAX_BCAST_CONTROL_RECORDS
							+ Marshal.SizeOf(typeof(tagInfoFeedCBOTProfileReq)) * stCBOTBCastReqMsg.NoOfRecords;

						byte[] stSendArray		= new byte[stCBOTBCastReqMsg.InfoFeedMsgHeader.MsgLength];

						if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(
																	stCBOTBCastReqMsg,
																	ref stSendArray))
						{
							CErrorLog.WriteLog(
								TERMINAL_FILE_NAME_BROADCAST_APP,
								"ProcessCBOTFXIDXCntrlBCast()",
								"ConvertHostMsgToNetworkMsg() Failed.",
								ENUM_ERRORLOG_TYPE.DEBUG);

							return -1;
						}

						//	Request for BroadCast with New Instance added
						int	nReqCode				= 
									ConstInfoFeedCommMessageType.message_type_INFOFEED_CNTRLBCAST_ADD_REQUEST;
						// When the connection is closed, the send is skipped, but the instances
						// added above stay recorded.
						if( ConstCommonFeed.CONNECTION_OPEN	== m_objCommCliInterfaceInfo.GetConnectionOpenStatus()
							 && -1 == SendMessageToCommCliInterface(
																nReqCode,
																stSendArray,
																stSendArray.Length))
						{
							CErrorLog.WriteLog(
								TERMINAL_FILE_NAME_BROADCAST_APP,
								"ProcessCBOTFXIDXCntrlBCast()",
								"SendMessageToCommCliInterface() Failed.",
								ENUM_ERRORLOG_TYPE.DEBUG);

							return -1;
						}

					}
					
					// Resetting here makes the next item build a fresh message and header.
					nItemCount	= 0;
				}
				//	If this operation is taking time as the no of instances is more 
				// then sleep and give CPU to other threads and then proceed for other instances
				if(	m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems 
					&& m_nBCastSentItems >= ConstCommonFeed.MAX_ITEM_COUNT_TO_PROCESS_AT_A_TIME_IN_BACKGROUND)
				{
					//	Sleep for 100 millisecond
					Thread.Sleep(ConstCommonFeed.SLEEP_INTERVAL_FOR_SOME_OPERATIONS_TO_DO_IN_BACKGROUND);
					m_nBCastSentItems = 0;
				}

			}
			return 0;
		}
		#endregion
	}
}
