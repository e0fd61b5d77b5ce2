/*
 * Handles NCDEX FAO touchline traffic for the terminal form. It builds a displayable touchline row
 * for one contract and routes it to a window, and it batches subscribe and unsubscribe control
 * requests out through SendMessageToCommCliInterface. ProcessNCDEXFAOTouchlineScrip merges the
 * cached touchline record with scrip data, or builds a row from scrip data alone when no touchline
 * is cached, dispatches it, then runs ProcessNCDEXOpenInterest. The two control-broadcast methods
 * share the form's counters m_nBCastProcessedItems, m_nBCastSentItems and
 * m_nBCastTotalItemsToBeProcess to pace sending with sleeps, and each reuses one request object
 * per call. Every method returns 0 on success or when the user lacks NCDEX real-time rights, and
 * -1 after logging a failure.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using TickerPlant_CCIL;
using TickerPlant_COMEX;
using TickerPlant_Common;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_Global;
using TickerPlant_NCX;
using TickerPlant_NSE;
using TickerPlant_NYMEX;
using TickerPlant_NorviNor;
using TickerPlant_BSE;
using TickerPlant_BSEINX;
using TickerPlant_Tullett;
using TickerPlant_MoneyMarket;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_NMCE;
using TickerPlant_DowJonesNews;
using TickerPlant_LIFFE;
using TickerPlant_UI;
using VelviNor;
using TickerPlant_TPContributors;
using TickerPlant_SGX;

namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		//=====================================================NCDEX FAO TOUCHLINE==========================================//

		public short ProcessNCDEXFAOTouchlineScrip( IGeneralUIWindow f_objGeneralUIWindow, System.Int32 f_nFTCode, System.Byte[] f_btInstrument,
												System.Int32 f_nExpiryDate, System.Int32 f_nStrikePrice, System.Byte[] f_btOptionType,
												System.Byte f_btMarketType, System.Byte[] f_btSymbol, System.Int32 f_nContractType )
		{
			// A user without NCDEX real-time rights gets 0, the success code, so callers see no
			// error and nothing reaches any window.
			if( m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonFunctions.NCDEX_SEGMENT, CCommonFunctions.REALTIME_DATA) == (short)0 )
			{
				return 0;
			}

			// Starts at 1, meaning process; CheckForExpiry may lower it to 0 through the ref
			// argument, and a missing touchline record lowers it again further down, so the flag
			// carries two meanings at different points.
			short nProcessMessageFlag = 1;
			if( CCommonFunctions.CheckForExpiry(CCommonFunctions.NCDEX_SEGMENT, m_nTimeStamp, f_nExpiryDate, ref nProcessMessageFlag) == -1 )
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXFAOTouchlineScrip()", " CCommonFunctions.CheckForExpiry() Failed.", (short)CErrorLog.CONST_ERRORLOGFILE_ERROR);
				return -1;
			}

			// When the expiry check clears the flag, the message is dropped quietly with 0 rather
			// than -1.
			if( nProcessMessageFlag == 0 )
			{
				return 0;
			}

			CTickerPlantNCDEXScripInfo			objScripInfo				= new CTickerPlantNCDEXScripInfo();
			CTickerPlantNCDEXFAOTouchline		objNCDEXFAOTouchline		= new CTickerPlantNCDEXFAOTouchline();		
		
			// A missing cached touchline is not an error: the flag drops to 0, a row is built from
			// scrip data below, and the Tick Watch branch is later skipped for it.
			if( m_objNCDEXDataInfo.GetNCDEXFAOTouchlineRecord( f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, f_btMarketType, f_btSymbol, objNCDEXFAOTouchline ) == -1 )
			{
				nProcessMessageFlag = 0;
			}

			// Scrip data is needed on both paths, so its absence aborts with -1 even when a
			// touchline record was found.
			if( m_objNCDEXDataInfo.GetNCDEXFAOScripInfo( f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, f_btSymbol, ref objScripInfo ) == -1 )
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXFAOTouchlineScrip()", " GetNCDEXFAOScripInfo() Failed.", (short)CErrorLog.CONST_ERRORLOGFILE_ERROR);
				return -1;
			}

			if( nProcessMessageFlag == 0 )
			{
				// Only when no touchline record was found: the header, FT code, expiry, strike,
				// option type, symbol and instrument come from the scrip record, and the symbol
				// also fills the FT description so the row has a label.
				objNCDEXFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId			= objScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
				objNCDEXFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType	= objScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
				objNCDEXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode			= (int)TickerPlant_NCDEX.CNCDEXConstants.TerminalNCDEXMsgTypes.TERMINAL_NCDEX_TOUCHLINE_MSG_CODE; // the touchline code (1), as the other exchanges' contract-only rows
				objNCDEXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength			= objScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
				objNCDEXFAOTouchline.m_nFTCode										= objScripInfo.m_objTickerPlantSCripDetail.m_nFTCode;
				objNCDEXFAOTouchline.m_nExpiryDate									= objScripInfo.m_objTickerPlantSCripDetail.m_nExpiryDate;
				objNCDEXFAOTouchline.m_nStrikePrice									= objScripInfo.m_objTickerPlantSCripDetail.m_nStrikePrice;
				// Market type is fixed to the byte for 'N' (78) here rather than taken from the
				// caller's f_btMarketType.
				objNCDEXFAOTouchline.m_btMarketType									= Convert.ToByte( 'N' );
				Buffer.BlockCopy( objScripInfo.m_objTickerPlantSCripDetail.m_btOptionType,		0, objNCDEXFAOTouchline.m_btOptionType,		0, CRowDef.CONST_OPTION_TYPE_SIZE);
				Buffer.BlockCopy( objScripInfo.m_objTickerPlantSCripDetail.m_btSymbol,			0, objNCDEXFAOTouchline.m_btSymbol,			0, CRowDef.CONST_SYMBOL_SIZE);
				Buffer.BlockCopy( objScripInfo.m_objTickerPlantSCripDetail.m_btSymbol,			0, objNCDEXFAOTouchline.m_btFTDescription,	0, CRowDef.CONST_SYMBOL_SIZE);
				Buffer.BlockCopy( objScripInfo.m_objTickerPlantSCripDetail.m_btInstrumentName,	0, objNCDEXFAOTouchline.m_btInstrument,		0, CRowDef.CONST_INSTRUMENT_SIZE);
			}

			// Everything from here to the contract type is filled from scrip data on both paths,
			// so a row always carries lot, tick size, dates and units alongside whatever prices
			// the touchline record held.
			Buffer.BlockCopy( objScripInfo.m_objTickerPlantSCripDetail.m_btPriceUnit,			0, objNCDEXFAOTouchline.m_btPriceUnit, 0, CRowDef.CONST_PRICE_UNIT_SIZE);
			Buffer.BlockCopy( objScripInfo.m_objTickerPlantSCripDetail.m_btQtyUnit, 			0, objNCDEXFAOTouchline.m_btQtyUnit,   0, CRowDef.CONST_QUANTITY_UNIT_SIZE);
			objNCDEXFAOTouchline.m_nIdentifierOfUnderlying		= objScripInfo.m_objTickerPlantSCripDetail.m_nAssetToken;
			objNCDEXFAOTouchline.m_nInstrumentIdentifier		= objScripInfo.m_objTickerPlantSCripDetail.m_nToken;
			objNCDEXFAOTouchline.m_nIssueStartDate				= objScripInfo.m_objTickerPlantSCripDetail.m_nIssueStartDate;
			objNCDEXFAOTouchline.m_nIssueMaturityDate			= objScripInfo.m_objTickerPlantSCripDetail.m_nIssueMaturityDate;
			// Market lot comes from the scrip's minimum lot quantity.
			objNCDEXFAOTouchline.m_nMarketLot					= objScripInfo.m_objTickerPlantSCripDetail.m_nMinimumLotQuantity;
			// Delivery dates come from the scrip's no-delivery window: its end date becomes the
			// last delivery date and its start date the first delivery date.
			objNCDEXFAOTouchline.m_nLastDeliveryDate			= objScripInfo.m_objTickerPlantSCripDetail.m_nNoDeliveryEndDate;
			objNCDEXFAOTouchline.m_nFirstDeliveryDate			= objScripInfo.m_objTickerPlantSCripDetail.m_nNoDeliveryStartDate;
			objNCDEXFAOTouchline.m_nTickSize					= objScripInfo.m_objTickerPlantSCripDetail.m_nTickSize;
			objNCDEXFAOTouchline.m_btPriceUnit					= objScripInfo.m_objTickerPlantSCripDetail.m_btPriceUnit;
			objNCDEXFAOTouchline.m_btQtyUnit					= objScripInfo.m_objTickerPlantSCripDetail.m_btQtyUnit;
			Buffer.BlockCopy( objScripInfo.m_objTickerPlantSCripDetail.m_btPriceUnit, 0, objNCDEXFAOTouchline.m_btPriceUnit, 0, CRowDef.CONST_PRICE_UNIT_SIZE );

			// Contract type is taken from the caller, not from scrip data.
			objNCDEXFAOTouchline.m_nContractType								= f_nContractType;
			// If the description is still blank after trailing null bytes are stripped and the
			// caller's symbol is not, the caller's whole symbol array is copied in; a blank caller
			// symbol leaves it blank.
			if( CCommonFunctions.RemoveTrailingNullChar( objNCDEXFAOTouchline.m_btFTDescription ) == "" && CCommonFunctions.RemoveTrailingNullChar( f_btSymbol ) != "" ) 
			{					
				Buffer.BlockCopy(f_btSymbol, 0, objNCDEXFAOTouchline.m_btFTDescription, 0,  f_btSymbol.Length);
			}

			// Every window handler below takes the row through its CGeneralMessage base type.
			CGeneralMessage		objGeneralMessage							= objNCDEXFAOTouchline;

			// With a target window the row goes only to it, chosen by comparing its name with each
			// form's name string; the tests are separate ifs, and any ProcessMessage returning -1
			// aborts before open interest is handled. Without a window the row goes to
			// ProcessOtherWindowMessages with 0.
			if( f_objGeneralUIWindow != null )
			{
				if( f_objGeneralUIWindow.GetWindowName() == CfrmArbitrageWatch.GetArbitrageWatchString() )
				{
					CfrmArbitrageWatch objfrmArbitrage						= (CfrmArbitrageWatch)f_objGeneralUIWindow;
					if( -1 == objfrmArbitrage.ProcessMessage( objGeneralMessage, (short)CConstants.TERMINAL_RESUBSCRIBE_TRUE ) )
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXFAOTouchlineScrip()", "  ProcessMessage() for Arbitrage Watch Failed.", (short)CErrorLog.CONST_ERRORLOGFILE_ERROR);
						return -1;
					}
				}
				if( f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString() )
				{
					CFrmMarketDepth objfrmMarketDepth	= (CFrmMarketDepth)f_objGeneralUIWindow;
					if( -1 == objfrmMarketDepth.ProcessMessage( objGeneralMessage, (short)CConstants.TERMINAL_RESUBSCRIBE_TRUE ) )
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXFAOTouchlineScrip()", "  ProcessMessage() for Market Depth Failed.", (short)CErrorLog.CONST_ERRORLOGFILE_ERROR);
						return -1;
					}
				}
				if( f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString() )
				{
					CfrmMarketWatch	objfrmMarketWatch					= ( CfrmMarketWatch )f_objGeneralUIWindow;
					if( -1 == objfrmMarketWatch.ProcessMessage( objGeneralMessage, (short)CConstants.TERMINAL_RESUBSCRIBE_TRUE ) )
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXFAOTouchlineScrip()", "  ProcessMessage() for Market Watch Failed.", (short)CErrorLog.CONST_ERRORLOGFILE_ERROR);
						return -1;
					}
				}
				if( f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString() )
				{
					CFrmGetQuotes	objfrmGetQuote					= ( CFrmGetQuotes )f_objGeneralUIWindow;
					if( -1 == objfrmGetQuote.ProcessMessage( objGeneralMessage, (short)CConstants.TERMINAL_RESUBSCRIBE_TRUE ) )
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXFAOTouchlineScrip()", " ProcessMessage() for Get Quote Failed.", (short)CErrorLog.CONST_ERRORLOGFILE_ERROR);
						return -1;
					}
				}
				if( f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString() )
				{
					CFrmSelectChart	objfrmChart						= ( CFrmSelectChart )f_objGeneralUIWindow;
					if( -1 == objfrmChart.ProcessMessage( objGeneralMessage, (short)CConstants.TERMINAL_RESUBSCRIBE_TRUE ) )
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXFAOTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", (short)CErrorLog.CONST_ERRORLOGFILE_ERROR);
						return -1;
					}
				}
				if( f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString() )
				{
					CFrmPerformanceChart	objFrmPerformanceChart	= ( CFrmPerformanceChart )f_objGeneralUIWindow;
					if( -1 == objFrmPerformanceChart.ProcessMessage( objGeneralMessage, (short)CConstants.TERMINAL_RESUBSCRIBE_TRUE ) )
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXFAOTouchlineScrip", " ProcessMessage() for Performance Chart Failed.", (short)CErrorLog.CONST_ERRORLOGFILE_ERROR);
						return -1;
					}
				}
				if( f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString() )
				{
					CFrmCustomIndexChart	objFrmCustomIndexChart	= ( CFrmCustomIndexChart )f_objGeneralUIWindow;
					if( -1 == objFrmCustomIndexChart.ProcessMessage( objGeneralMessage, (short)CConstants.TERMINAL_RESUBSCRIBE_TRUE ) )
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXFAOTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", (short)CErrorLog.CONST_ERRORLOGFILE_ERROR);
						return -1;
					}
				}
				if( f_objGeneralUIWindow.GetWindowName() == CFrmParityCalculator.GetParityCalculatorString() )
				{
					CFrmParityCalculator	objFrmParityCalculator	= ( CFrmParityCalculator )f_objGeneralUIWindow;
					// The parity calculator is the one handler here called without the resubscribe
					// argument.
					if( -1 == objFrmParityCalculator.ProcessMessage( objGeneralMessage ) )
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXFAOTouchlineScrip()", " ProcessMessage() for Parity Calculator Failed.", (short)CErrorLog.CONST_ERRORLOGFILE_ERROR);
						return -1;
					}
				}
				if( f_objGeneralUIWindow.GetWindowName() == CFrmPivotPointCalculator.GetPivotPointCalculatorString() )
				{
					CFrmPivotPointCalculator	objFrmPivotPointCalculator	= ( CFrmPivotPointCalculator )f_objGeneralUIWindow;
					if( -1 == objFrmPivotPointCalculator.ProcessMessage( objGeneralMessage, CConstants.TERMINAL_RESUBSCRIBE_TRUE ) )
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXFAOTouchlineScrip", " ProcessMessage() for Pivot Point Calculator Failed.", (short)CErrorLog.CONST_ERRORLOGFILE_ERROR);
						return -1;
					}
				}
				if( f_objGeneralUIWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString() )
				{
					CFrmTimeSales	objFrmTimeSales	= ( CFrmTimeSales )f_objGeneralUIWindow;
					if( -1 == objFrmTimeSales.ProcessMessage( objGeneralMessage, CConstants.TERMINAL_RESUBSCRIBE_TRUE ) )
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXFAOTouchlineScrip", " ProcessMessage() for TimeSales Failed.", (short)CErrorLog.CONST_ERRORLOGFILE_ERROR);
						return -1;
					}
				}
				if( f_objGeneralUIWindow.GetWindowName() == CFrmOptionCalculator.GetOptionCalculatorString() )
				{
					CFrmOptionCalculator	objFrmOptionCalculator	= ( CFrmOptionCalculator )f_objGeneralUIWindow;
					if( -1 == objFrmOptionCalculator.ProcessMessage( objGeneralMessage, CConstants.TERMINAL_RESUBSCRIBE_TRUE ) )
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXFAOTouchlineScrip", " ProcessMessage() for OptionCalculator Failed.", (short)CErrorLog.CONST_ERRORLOGFILE_ERROR);
						return -1;
					}
				}
				// Tick Watch receives only rows backed by a real touchline record; a row built
				// from scrip data alone has flag 0 and is not sent there.
				if( nProcessMessageFlag == 1 && f_objGeneralUIWindow.GetWindowName() == CFrmScripWatch.GetTickWatchString() )
				{
					CFrmScripWatch objfrmScripwatch			= ( CFrmScripWatch )f_objGeneralUIWindow;
					if( -1 == objfrmScripwatch.ProcessMessage( objGeneralMessage, CConstants.TERMINAL_RESUBSCRIBE_TRUE ) )
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProceNCDEXFAOTouchlineScrip", " ProcessMessage() for Tick Watch Failed.", (short)CErrorLog.CONST_ERRORLOGFILE_ERROR);
						return -1;
					}
				}
			}
			else if( -1 == ProcessOtherWindowMessages( objGeneralMessage, 0 ) )
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXFAOTouchlineScrip()", "  ProcessOtherWindowMessages() Failed.", (short)CErrorLog.CONST_ERRORLOGFILE_ERROR);
				return -1;
			}

			// Open interest for the same contract and window follows on both dispatch paths, but
			// only after the touchline dispatch succeeded.
			if( -1 == ProcessNCDEXOpenInterest( f_objGeneralUIWindow, f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, f_btMarketType, f_btSymbol ) )
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXOpenInterest()", "  ProcessOtherWindowMessages() Failed.", (short)CErrorLog.CONST_ERRORLOGFILE_ERROR);
				return -1;
			}
			// 0 means the touchline and open-interest steps both completed.
			return 0;
		}
		//=====================================================NCDEX FAO CONTROLBCAST=======================================//
		private short ProcessNCDEXFAOCntrlBCast(ArrayList f_objNCDEXFAOTouchlineProfileData, short f_nControlBCastType)
		{
			// Same privilege gate as the touchline path: without NCDEX real-time rights the list
			// is ignored and 0 returned.
			if( m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonFunctions.NCDEX_SEGMENT, CCommonFunctions.REALTIME_DATA) == (short)0 )
			{
				return 0;
			}

			// nCounter counts items examined and is compared with nTotalItemCount to detect the
			// last item; nSendItemCounter counts entries packed into the current batch and is also
			// its next free slot.
			int			nCounter							= 0;
			int			nSendItemCounter					= 0;
			int			nTotalItemCount						= f_objNCDEXFAOTouchlineProfileData.Count;
			short		nBCastFlag							= 0;
			// One request object is reused for every batch in this call; its header and entry
			// array are replaced at the start of each batch.
			tagInfoFeedNCDEXFAOCntrlBCastReqMsg	objNCDEXFAOControlReq = new tagInfoFeedNCDEXFAOCntrlBCastReqMsg();

			foreach( object objTemp in f_objNCDEXFAOTouchlineProfileData )
			{
				// Every item advances the shared progress count, whether or not it is packed, so
				// the pacing test below compares total work done rather than work sent.
				m_nBCastProcessedItems++;

				tagInfoFeedNCDEXFAOProfileReq	objTemp1		= (tagInfoFeedNCDEXFAOProfileReq)objTemp;
				if( nSendItemCounter == 0 )
				{
					// A fresh header and a fresh array of
					// NCDEXFAO_TOUCHLINE_CONTROLBCASTREQ_MAX_SIZE slots are made per batch, so no
					// entries from the previous batch carry over.
					objNCDEXFAOControlReq.InfoFeedMsgHeader												= new tagInfoFeedMsgHeader();	
					objNCDEXFAOControlReq.InfoFeedMsgHeader.InstrumentType								= CInfoFeedCommonFunctions.CASH;
					objNCDEXFAOControlReq.InfoFeedMsgHeader.SegmentId									= CInfoFeedCommonFunctions.NCDEX_SEGMENT;
					objNCDEXFAOControlReq.InfoFeedMsgHeader.MsgCode										= CInfoFeedNCDEXFAOMessageCode.CONTROL_BCAST_NCDEXFAO_TOUCHLINE_R;
					objNCDEXFAOControlReq.NCDEXFAOProfileReq											= new tagInfoFeedNCDEXFAOProfileReq[CInfoFeedNCDEXFAOMessageCode.NCDEXFAO_TOUCHLINE_CONTROLBCASTREQ_MAX_SIZE];
				}
				string	strNCDEXFAOCntrlBCastKey = "";

				//Creating Key
				if( -1 == CNCDEXFAOTouchlineDetail.CreateKey( CInfoFeedCommonFunctions.NCDEX_SEGMENT, CInfoFeedConstants.REALTIME_QUOTES,
													objTemp1.FTCode,
													objTemp1.Instrument,
													objTemp1.ExpiryDate,
													objTemp1.StrikePrice,
													objTemp1.OptionType,																	
													objTemp1.MarketType,
													objTemp1.Symbol,
													ref strNCDEXFAOCntrlBCastKey) ) 
				{
					// A key failure stops the whole list with -1; batches already sent stay sent
					// and the partly filled batch is dropped unsent.
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXFAOCntrlBCast()", "CNCDEXFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.CONST_ERRORLOGFILE_ERROR);
					return -1;
				}
				//If first time Increment BcastForMarketWatch
				if( f_nControlBCastType == 1 && m_objControlBCastMonitor.IsKeyExistForFixedBCast( strNCDEXFAOCntrlBCastKey.Trim() ) == 0 )
				{
					// For type 1, a key the monitor does not yet hold for fixed broadcast counts
					// as a new Market Watch subscription; this test runs before
					// CheckAndAddScripInstances so it is made before this item is registered.
					m_nBCastSentForMarketWatch++;
				}

				// Reset per item because CheckAndAddScripInstances only reports back through the
				// ref argument.
				nBCastFlag = 0;
				if( -1 == m_objControlBCastMonitor.CheckAndAddScripInstances( strNCDEXFAOCntrlBCastKey.Trim(), f_nControlBCastType,
															CInfoFeedConstants.REALTIME_QUOTES, ref nBCastFlag ) )
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXFAOCntrlBCast()", "CheckAndAddScripInstances() Failed.", (short)CErrorLog.CONST_ERRORLOGFILE_ERROR);
					return -1;
				}

				// Only items for which the monitor leaves nBCastFlag at 0 are packed; the rest
				// still advance nCounter, so the last-item test works even when nothing in the
				// list is packed.
				if( nBCastFlag == 0 )
				{
					objNCDEXFAOControlReq.NCDEXFAOProfileReq[nSendItemCounter].FTCode					= objTemp1.FTCode;
					objNCDEXFAOControlReq.NCDEXFAOProfileReq[nSendItemCounter].ExpiryDate				= objTemp1.ExpiryDate;
					// Byte fields get fixed-size arrays of the message's own sizes, and the
					// request's bytes are copied into their start, leaving the tail zero.
					objNCDEXFAOControlReq.NCDEXFAOProfileReq[nSendItemCounter].Instrument				= new byte[CInfoFeedNCDEXFAOMessageCode.INSTRUMENT_SIZE];
					// Market type comes from the CInfoFeedConstants.NCDEX constant, not from the
					// incoming request.
					objNCDEXFAOControlReq.NCDEXFAOProfileReq[nSendItemCounter].MarketType				= CInfoFeedConstants.NCDEX;
					objNCDEXFAOControlReq.NCDEXFAOProfileReq[nSendItemCounter].OptionType				= new byte[CInfoFeedNCDEXFAOMessageCode.OPTIONTYPE_SIZE];
					objNCDEXFAOControlReq.NCDEXFAOProfileReq[nSendItemCounter].StrikePrice				= objTemp1.StrikePrice;
					objNCDEXFAOControlReq.NCDEXFAOProfileReq[nSendItemCounter].Symbol					= new byte[CInfoFeedNCDEXFAOMessageCode.SYMBOL_SIZE];

					Buffer.BlockCopy( objTemp1.Instrument,	0, objNCDEXFAOControlReq.NCDEXFAOProfileReq[nSendItemCounter].Instrument,	0, objTemp1.Instrument.Length );
					Buffer.BlockCopy( objTemp1.OptionType,	0, objNCDEXFAOControlReq.NCDEXFAOProfileReq[nSendItemCounter].OptionType,	0, objTemp1.OptionType.Length );
					Buffer.BlockCopy( objTemp1.Symbol,		0, objNCDEXFAOControlReq.NCDEXFAOProfileReq[nSendItemCounter].Symbol,		0, objTemp1.Symbol.Length );

					nSendItemCounter++;
					m_nBCastSentItems++;
				}

				// A batch is sent when it is full or the last item has been examined. For example,
				// were the maximum 20 and all 45 items packable, batches of 20, 20 and 5 go out.
				nCounter++;
				//Condition for sending
				if( nSendItemCounter >= CInfoFeedNCDEXFAOMessageCode.NCDEXFAO_TOUCHLINE_CONTROLBCASTREQ_MAX_SIZE || nCounter >= nTotalItemCount )
				{
					//Send if there is something to send, don't send packet with noofrecords = 0
					if( nSendItemCounter > 0 )
					{

						// The length trims unused slots: full struct size, minus all maximum
						// slots, plus the filled ones. For instance, were the struct 1040 bytes
						// with 20 slots of 50 bytes, a 3-record batch would be 1040 - 1000 + 150 =
						// 190 bytes.
						objNCDEXFAOControlReq.NoOfRecords										= (int)nSendItemCounter;
						objNCDEXFAOControlReq.InfoFeedMsgHeader.MsgLength						= Marshal.SizeOf( typeof(tagInfoFeedNCDEXFAOCntrlBCastReqMsg) ) 
																									- ( CInfoFeedNCDEXFAOMessageCode.NCDEXFAO_TOUCHLINE_CONTROLBCASTREQ_MAX_SIZE * Marshal.SizeOf( typeof( tagInfoFeedNCDEXFAOProfileReq) ) )
																									+ ( objNCDEXFAOControlReq.NoOfRecords * Marshal.SizeOf( typeof( tagInfoFeedNCDEXFAOProfileReq ) ) );
					
						// The buffer is sized to that trimmed length, so
						// ConvertHostMsgToNetworkMsg writes only the header and filled records
						// into it.
						byte[]																	bufNCDEXFAOControlReq					= new byte[objNCDEXFAOControlReq.InfoFeedMsgHeader.MsgLength];

						if( -1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objNCDEXFAOControlReq, ref bufNCDEXFAOControlReq) )
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXFAOCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", (short)CErrorLog.CONST_ERRORLOGFILE_ERROR);
							return -1;
						}

						int		nFunctionCode	= CCommonFunctions.SEND_MSG_TO_COMM_CLI_INTERFACE;
						// Nothing is sent while the connection is not opened, and that is not
						// treated as an error; the batch counter is still reset and the monitor
						// has already recorded the items.
						if( m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == CCommonFunctions.TERMINAL_CONNECTION_OPENED && -1 == SendMessageToCommCliInterface( nFunctionCode, bufNCDEXFAOControlReq, bufNCDEXFAOControlReq.Length ) )
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXFAOCntrlBCast()", "SendMessageToCommCliInterface() Failed.", (short)CErrorLog.CONST_ERRORLOGFILE_ERROR);
							return -1;
						}
					}
					//Reset Counter for next lot being packaged 
					nSendItemCounter = 0;
				}
				// Pacing: once the sent count reaches BCAST_MAX_ITEMS_TO_BE_SENT while items
				// remain in the overall job, the thread sleeps and the sent count restarts; the
				// last item never triggers a sleep.
				if( m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= CConstants.BCAST_MAX_ITEMS_TO_BE_SENT )
				{
					Thread.Sleep( CConstants.BCAST_SLEEP_TIMEOUT );
					m_nBCastSentItems = 0;
				}
			}
			
			// 0 also covers an empty list, where the loop body never runs and nothing is sent.
			return 0;
		}
		//=====================================================NCDEX FAO CNTRLBCAST DEL=========================================//
		private short ProcessNCDEXFAODelBCastRequest(ArrayList f_objNCDEXFAOArrayList, short f_nControlBCastType)
		{
			// A null list is rejected with a logged -1 before the privilege check.
			if( f_objNCDEXFAOArrayList == null )
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXFAODelBCastRequest()", "ArrayList Evaluation Failed.", ( short )CErrorLog.CONST_ERRORLOGFILE_ERROR );
				return -1;
			}

			// Without NCDEX real-time rights nothing is removed from the monitor or caches, and 0
			// is returned.
			if( m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonFunctions.NCDEX_SEGMENT, CCommonFunctions.REALTIME_DATA) == (short)0 )
			{
				return 0;
			}

			// nLoopIndex drives the loop while nCounter indexes the list and feeds the last-item
			// test; both advance once per pass, so they stay equal.
			int nLoopIndex										= 0;
			int nCounter										= 0;
			int	nSendItemCounter								= 0;
			int	nArrayListSize									= 0;
			tagInfoFeedNCDEXFAOCntrlBCastReqMsg objNCDEXFAOControlReq = new tagInfoFeedNCDEXFAOCntrlBCastReqMsg();

			nLoopIndex = 0;

			for( nArrayListSize = f_objNCDEXFAOArrayList.Count; nLoopIndex < nArrayListSize; nLoopIndex++)
			{
				// Each entry is a '|'-delimited description; fields 2 to 6 and 8 supply FT code,
				// instrument, expiry, strike, option type and symbol, while fields 0, 1 and 7 are
				// not read here.
				String	strScripDescription									= f_objNCDEXFAOArrayList[nCounter].ToString();
				string[] objtemp											= strScripDescription.Split('|');
				
				// Counted before any check, matching the add path, so the shared pacing test sees
				// every entry.
				m_nBCastProcessedItems++;
				if( nSendItemCounter == 0 )
				{
					// Same layout as the add request, but with the delete message code; the entry
					// array is replaced at each batch start so earlier entries do not carry over.
					objNCDEXFAOControlReq.InfoFeedMsgHeader.InstrumentType									= CInfoFeedCommonFunctions.CASH;
					objNCDEXFAOControlReq.InfoFeedMsgHeader.SegmentId										= CInfoFeedCommonFunctions.NCDEX_SEGMENT;
					objNCDEXFAOControlReq.InfoFeedMsgHeader.MsgCode											= CInfoFeedNCDEXFAOMessageCode.CONTROL_BCAST_NCDEXFAO_TOUCHLINE_D;
					objNCDEXFAOControlReq.NCDEXFAOProfileReq												= new tagInfoFeedNCDEXFAOProfileReq[CInfoFeedNCDEXFAOMessageCode.NCDEXFAO_TOUCHLINE_CONTROLBCASTREQ_MAX_SIZE];
				}

				// For type 1, the Market Watch count drops when the monitor reports this as the
				// last fixed-broadcast instance; the test runs before CheckAndDeleteScripInstances
				// on the same description.
				if( f_nControlBCastType == 1 && 1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast( strScripDescription ) )
				{
					m_nBCastSentForMarketWatch--;
				}

				Int16	nDeleteScripFlag = 0;

				// nDeleteScripFlag reports back through ref whether the scrip should be
				// unsubscribed; a -1 stops the list and drops the partly filled batch.
				if( -1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances( strScripDescription, f_nControlBCastType, ref nDeleteScripFlag ) )
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXFAODelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", (short)CErrorLog.CONST_ERRORLOGFILE_ERROR );
					return -1;
				}
				// Only when the flag is 1 is the contract packed into the delete batch and purged
				// from the local caches; otherwise it is neither sent nor purged.
				if( nDeleteScripFlag == 1 )
				{
					// Convert.ToInt32 throws FormatException on a non-numeric field, and a
					// description with fewer than nine fields throws on indexing; neither is
					// caught here.
					int	nFTCode							= Convert.ToInt32(objtemp[2]);
					byte[]	btInstrument				= Encoding.ASCII.GetBytes( objtemp[3] );
					int nExpiryDate						= Convert.ToInt32( objtemp[4] );
					int	nStrikePrice					= Convert.ToInt32( objtemp[5] );
					byte[]	btOptionType				= Encoding.ASCII.GetBytes( objtemp[6] );
					// Market type is forced to the byte for 'N' (78) whatever field 7 holds.
					byte	btMarketType				= Convert.ToByte( 'N' );
					byte[]	btSymbol					= Encoding.ASCII.GetBytes( objtemp[8] );

					objNCDEXFAOControlReq.NCDEXFAOProfileReq[nSendItemCounter].OptionType		= new byte[CInfoFeedNCDEXFAOMessageCode.OPTIONTYPE_SIZE];
					objNCDEXFAOControlReq.NCDEXFAOProfileReq[nSendItemCounter].Instrument		= new byte[CInfoFeedNCDEXFAOMessageCode.INSTRUMENT_SIZE];
					objNCDEXFAOControlReq.NCDEXFAOProfileReq[nSendItemCounter].Symbol			= new byte[CInfoFeedNCDEXFAOMessageCode.SYMBOL_SIZE];

					objNCDEXFAOControlReq.NCDEXFAOProfileReq[nSendItemCounter].MarketType		= btMarketType;
					objNCDEXFAOControlReq.NCDEXFAOProfileReq[nSendItemCounter].FTCode			= nFTCode;
					objNCDEXFAOControlReq.NCDEXFAOProfileReq[nSendItemCounter].ExpiryDate		= nExpiryDate;
					objNCDEXFAOControlReq.NCDEXFAOProfileReq[nSendItemCounter].StrikePrice		= nStrikePrice;
					Buffer.BlockCopy( btOptionType,	0,	objNCDEXFAOControlReq.NCDEXFAOProfileReq[nSendItemCounter].OptionType,	0,	btOptionType.Length );
					Buffer.BlockCopy( btInstrument, 0,	objNCDEXFAOControlReq.NCDEXFAOProfileReq[nSendItemCounter].Instrument,	0,	btInstrument.Length );
					Buffer.BlockCopy( btSymbol,		0,	objNCDEXFAOControlReq.NCDEXFAOProfileReq[nSendItemCounter].Symbol,		0,	btSymbol.Length );

					// Delete all touchline records from memory
					m_objNCDEXDataInfo.DeleteNCDEXFAOTouchlineRecord( nFTCode, btInstrument, nExpiryDate, nStrikePrice, btOptionType, btMarketType, btSymbol );
					// Additional and open-interest records for the same contract are removed along
					// with the touchline record.
					m_objNCDEXDataInfo.DeleteNCDEXFAOAdditionalRecord( nFTCode, btInstrument, nExpiryDate, nStrikePrice, btOptionType, btMarketType, btSymbol, 1 );
					m_objNCDEXDataInfo.DeleteNCDEXOpenInterestRecord( nFTCode, btInstrument, nExpiryDate, nStrikePrice, btOptionType, btMarketType, btSymbol );

					// Packing advances both the batch slot and the shared sent count used for
					// pacing.
					nSendItemCounter++;
					m_nBCastSentItems++;
				}

				nCounter++;

				// This path closes a batch at 20 entries or at the last list entry; with 45
				// deletable entries it sends 20, 20 and 5.
				if( nSendItemCounter >= 20 || nCounter >= nArrayListSize )
				{
					if( nSendItemCounter > 0 )
					{
						// Length is trimmed to the filled records by the same formula as the add
						// path.
						objNCDEXFAOControlReq.NoOfRecords								= (int)nSendItemCounter;
						objNCDEXFAOControlReq.InfoFeedMsgHeader.MsgLength				= Marshal.SizeOf( typeof(tagInfoFeedNCDEXFAOCntrlBCastReqMsg) ) 
																							- ( CInfoFeedNCDEXFAOMessageCode.NCDEXFAO_TOUCHLINE_CONTROLBCASTREQ_MAX_SIZE * Marshal.SizeOf( typeof( tagInfoFeedNCDEXFAOProfileReq) ) )
																							+ ( objNCDEXFAOControlReq.NoOfRecords * Marshal.SizeOf( typeof( tagInfoFeedNCDEXFAOProfileReq ) ) );
					
						byte[] bufNCDEXFAOControlReq									= new byte[objNCDEXFAOControlReq.InfoFeedMsgHeader.MsgLength];

						if( -1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objNCDEXFAOControlReq, ref bufNCDEXFAOControlReq) )
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXFAODelBCastRequest()", " ConvertHostMsgToNetworkMsg() Failed.", ( short )CErrorLog.CONST_ERRORLOGFILE_ERROR );
							return -1;
						}

						int		nFunctionCode	= CCommonFunctions.SEND_MSG_TO_COMM_CLI_INTERFACE;
						// if popup is not running continue working without sending messages.
						if( m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == CCommonFunctions.TERMINAL_CONNECTION_OPENED && -1 == SendMessageToCommCliInterface( nFunctionCode, bufNCDEXFAOControlReq, bufNCDEXFAOControlReq.Length ) )
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCDEXFAODelBCastRequest()", " SendMessageToCommCliInterface() Failed.", ( short )CErrorLog.CONST_ERRORLOGFILE_ERROR );
							return -1;
						}

					}
					//Reset Counter for next lot being packaged 
					nSendItemCounter = 0;
				}
				// Pacing here uses a fixed 20 sent items and a 100-millisecond sleep, and only
				// while the overall job still has items left.
				if( m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20 )
				{
					Thread.Sleep( 100 );
					m_nBCastSentItems = 0;
				}
			}		
			// 0 also covers an empty list, where no request is built or sent.
			return 0;
		}
	}
	}
