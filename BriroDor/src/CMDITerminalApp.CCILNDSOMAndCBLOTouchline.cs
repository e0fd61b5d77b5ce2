/*
 * Turns cached CCIL data for two segments (RBI NDS-OM and CBLO) into touchline messages and hands
 * them to user-interface windows, and batches CBLO profile requests for control broadcasting. Both
 * touchline methods follow the same path: a privilege check, a scrip lookup through
 * m_objCCILDataInfo, a touchline lookup that falls back to a skeleton built from the scrip detail,
 * and then dispatch by window name or to ProcessOtherWindowMessages. The RBI NDS-OM path also
 * fills five historical dated columns from shared hashtables. The control-broadcast method shares
 * the m_nBCast* counters with the rest of the form and sends requests through the communication
 * interface. All three return 0 on success or when the privilege is denied, and -1 after logging a
 * failure.
 */
using System;

using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;

namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		#region ........ CCIL ......

		#region ........ RBI-SOM ......
		/// <summary>
		/// Builds one RBI NDS-OM touchline for the scrip given by FT code and its identifying byte
		/// arrays and routes it to f_objGeneralUIWindow, or to other windows when that is null.
		/// f_nExistStatus is passed by reference and set by the scrip lookup, so the caller can
		/// read it afterwards.
		/// </summary>
		public short ProcessCCILRBINDSOMTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow,
							int f_nFTCode, byte[] f_btInstrument, byte[] f_btInstrumentShortDescription,
							byte[] f_btSettlementIndicator, byte[] f_btISIN, byte[] f_btMarketType, byte[] f_btBookIndicator, 
							byte f_btSymbolType, ref short f_nExistStatus)
		{
			// A denied privilege returns 0, not -1, so callers treat an unsubscribed segment as
			// handled with nothing sent.
			if(0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
				(short)TickerPlant_Common.TICKERPLANT_SEGMENT.CCIL_RBINDSOM, 
				(byte)TickerPlant_Common.TICKERPLANT_INSTRUMENT_TYPE.INSTRUMENT_TYPE_TOUCHLINE))
				return 0;

			// Both objects are created fresh on each call, so nothing from an earlier scrip
			// carries over into this message.
			CTickerPlantCCILRBINDSOMScripInfo objLorvaDexCCILRBINDSOMScripInfo = new CTickerPlantCCILRBINDSOMScripInfo();
			CTickerPlantCCILRBINDSOMTouchline objLorvaDexCCILRBINDSOMTouchline = new CTickerPlantCCILRBINDSOMTouchline();

			// The lookup fills the scrip info and sets f_nExistStatus by reference; a return of -1
			// means the lookup itself failed.
			if(-1 == m_objCCILDataInfo.GetCCILRBINDSOMScrip(f_nFTCode, f_btISIN, f_btInstrument, f_btSettlementIndicator, f_btInstrumentShortDescription, f_btMarketType, f_btBookIndicator, f_btSymbolType,
				ref f_nExistStatus,
				ref objLorvaDexCCILRBINDSOMScripInfo))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILRBINDSOMTouchlineScrip()", "GetCCILRBINDSOMScrip() Failed.", 1); 
				return -1;
			}

			// A successful lookup that reports status 0 is treated the same as a failure, so
			// unknown scrips never reach a window.
			if(f_nExistStatus == 0)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILRBINDSOMTouchlineScrip()", "GetCCILRBINDSOMScrip() Failed.", 1); 
				return -1;
			}

			// When no cached touchline is found (-1), a skeleton touchline is built from the scrip
			// detail so the windows still get the scrip's identity and price multiplier.
			if(-1 == m_objCCILDataInfo.GetCCILRBINDSOMTouchlineInfo(f_nFTCode, f_btISIN, f_btInstrument, f_btSettlementIndicator, f_btInstrumentShortDescription, f_btMarketType, f_btBookIndicator, f_btSymbolType, objLorvaDexCCILRBINDSOMTouchline))
			{
				objLorvaDexCCILRBINDSOMTouchline.m_objTickerPlantMsgHeader.m_nSegmentId						= objLorvaDexCCILRBINDSOMScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
				objLorvaDexCCILRBINDSOMTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType					= objLorvaDexCCILRBINDSOMScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
				// The message code is set to the fixed value 2 rather than copied from the scrip
				// header; the other header fields come from the scrip info.
				objLorvaDexCCILRBINDSOMTouchline.m_objTickerPlantMsgHeader.m_nMsgCode						= 2;
				objLorvaDexCCILRBINDSOMTouchline.m_objTickerPlantMsgHeader.m_nMsgLength						= objLorvaDexCCILRBINDSOMScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
					
				// Each BlockCopy copies the whole source array into a fixed-size buffer (5, 21 or
				// 101 bytes), so the source arrays must not be longer than these buffers or
				// BlockCopy throws.
				objLorvaDexCCILRBINDSOMTouchline.m_btBookIndicator											= new byte[5];
				System.Buffer.BlockCopy(objLorvaDexCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btBookIndicator, 0, objLorvaDexCCILRBINDSOMTouchline.m_btBookIndicator, 0, objLorvaDexCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btBookIndicator.Length );
		
				objLorvaDexCCILRBINDSOMTouchline.m_btInstrument												= new byte[5];
				System.Buffer.BlockCopy(objLorvaDexCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrument, 0, objLorvaDexCCILRBINDSOMTouchline.m_btInstrument, 0, objLorvaDexCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrument.Length );
			
				objLorvaDexCCILRBINDSOMTouchline.m_btInstrumentIssueFlag										= new byte[5];
				System.Buffer.BlockCopy(objLorvaDexCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrumentIssueFlag, 0, objLorvaDexCCILRBINDSOMTouchline.m_btInstrumentIssueFlag, 0, objLorvaDexCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrumentIssueFlag.Length );
				objLorvaDexCCILRBINDSOMTouchline.m_btInstrumentShortDescription								= new byte[21];
				System.Buffer.BlockCopy(objLorvaDexCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrumentShortDescription, 0, objLorvaDexCCILRBINDSOMTouchline.m_btInstrumentShortDescription, 0, objLorvaDexCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrumentShortDescription.Length );
			
				objLorvaDexCCILRBINDSOMTouchline.m_btISIN													= new byte[101];
				System.Buffer.BlockCopy(objLorvaDexCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btISIN, 0, objLorvaDexCCILRBINDSOMTouchline.m_btISIN, 0, objLorvaDexCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btISIN.Length );
			
				objLorvaDexCCILRBINDSOMTouchline.m_btMarketType												= new byte[5];
				// The scrip detail names this field m_btTypeOfMarket; it fills the touchline's
				// m_btMarketType.
				System.Buffer.BlockCopy(objLorvaDexCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btTypeOfMarket, 0, objLorvaDexCCILRBINDSOMTouchline.m_btMarketType, 0, objLorvaDexCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btTypeOfMarket.Length );
			
				objLorvaDexCCILRBINDSOMTouchline.m_btSettlementIndicator										= new byte[5];
				System.Buffer.BlockCopy(objLorvaDexCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btSettlementIndicator, 0, objLorvaDexCCILRBINDSOMTouchline.m_btSettlementIndicator, 0, objLorvaDexCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btSettlementIndicator.Length );

				objLorvaDexCCILRBINDSOMTouchline.m_btSymbolType												= objLorvaDexCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btSymbolType;
				objLorvaDexCCILRBINDSOMTouchline.m_nFTCode													= objLorvaDexCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nFTCode;
				objLorvaDexCCILRBINDSOMTouchline.m_nPriceMultiplier											= objLorvaDexCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nPriceMultiplier;
			}

			// Runs on both branches, so a touchline found in the cache also takes its maturity
			// date from the scrip detail.
			objLorvaDexCCILRBINDSOMTouchline.m_nMaturityDate = objLorvaDexCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nMaturityDate;
			//Populating DatedColumn 1 and DatedColumn 2 and DatedColumn 3 and DatedColumn4 and Dated Column 5

			string strKey = "";

			// Any exception while building the key or converting the dated values is swallowed.
			// The touchline is then still dispatched, and the columns not yet set keep their
			// earlier values.
			try
			{
				// The dated columns are filled only when CreateKeyCCILNDSOM returns 0 and yields a
				// non-null key. Each of the five hashtables is checked on its own, so a key found
				// in some tables and not in others fills only those columns.
				if(0 == CreateKeyCCILNDSOM(objLorvaDexCCILRBINDSOMTouchline, objLorvaDexCCILRBINDSOMScripInfo, ref strKey) && strKey != null)
				{
						if(m_objHashHistoricalDatedColumn1.ContainsKey(strKey.Trim()))
							if(m_objHashHistoricalDatedColumn1[strKey] != null)
								objLorvaDexCCILRBINDSOMTouchline.m_nDatedColumn1 = Convert.ToDouble(m_objHashHistoricalDatedColumn1[strKey]);

						if(m_objHashHistoricalDatedColumn2.ContainsKey(strKey.Trim()))
							if(m_objHashHistoricalDatedColumn2[strKey] != null)
								objLorvaDexCCILRBINDSOMTouchline.m_nDatedColumn2 = Convert.ToDouble(m_objHashHistoricalDatedColumn2[strKey]);

						if(m_objHashHistoricalDatedColumn3.ContainsKey(strKey.Trim()))
							if(m_objHashHistoricalDatedColumn3[strKey] != null)
								objLorvaDexCCILRBINDSOMTouchline.m_nDatedColumn3 = Convert.ToDouble(m_objHashHistoricalDatedColumn3[strKey]);

						if(m_objHashHistoricalDatedColumn4.ContainsKey(strKey.Trim()))
							if(m_objHashHistoricalDatedColumn4[strKey] != null)
								objLorvaDexCCILRBINDSOMTouchline.m_nDatedColumn4 = Convert.ToDouble(m_objHashHistoricalDatedColumn4[strKey]);

						if(m_objHashHistoricalDatedColumn5.ContainsKey(strKey.Trim()))
							if(m_objHashHistoricalDatedColumn5[strKey] != null)
								objLorvaDexCCILRBINDSOMTouchline.m_nDatedColumn5 = Convert.ToDouble(m_objHashHistoricalDatedColumn5[strKey]);
				}
			}
			catch(Exception)
			{			}
			// The upcast lets the same object go to every window's ProcessMessage, which takes the
			// general message type.
			CGeneralMessage objGeneralMessage = objLorvaDexCCILRBINDSOMTouchline;

			// Each window type is tested with a separate if, not else-if. The first ProcessMessage
			// that returns -1 ends the method with -1, and a window name that matches none of the
			// tests dispatches nothing and still returns 0.
			if(f_objGeneralUIWindow != null)
			{
				// The name is compared with the string each form class exposes, and the cast that
				// follows relies on that name matching the window's real type.
				if(f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
				{
					CFrmMarketDepth objFrmMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
					if(-1 == objFrmMarketDepth.ProcessMessage(objGeneralMessage, 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILRBINDSOMTouchlineScrip()",  "ProcessMessage() for Market Depth Failed.", 1); 
						return -1;
					}
				}

				if(f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
				{
					CfrmMarketWatch objFrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
					if(-1 == objFrmMarketWatch.ProcessMessage(objGeneralMessage, 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILRBINDSOMTouchlineScrip()",  "ProcessMessage() for Market Watch Failed.", 1); 
						return -1;
					}
				}

				if(f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
				{
					CFrmGetQuotes objFrmGetQuote = (CFrmGetQuotes)f_objGeneralUIWindow;
					if(-1 == objFrmGetQuote.ProcessMessage(objGeneralMessage, 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILRBINDSOMTouchlineScrip",  " ProcessMessage() for Get Quote Failed.", 1); 
						return -1;
					}
				}
				if(f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmSelectChart.GetSelectChartString())
				{
					VelviNor.CFrmSelectChart objFrmSelectChart = (VelviNor.CFrmSelectChart)f_objGeneralUIWindow;
					if(-1 == objFrmSelectChart.ProcessMessage(objGeneralMessage, 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILRBINDSOMTouchlineScrip()",  " ProcessMessage() for Normal Chart Failed.", 1); 
						return -1;
					}
				}
				if(f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmPerformanceChart.GetPerformanceChartString())
				{
					VelviNor.CFrmPerformanceChart objFrmPerformanceChart = (VelviNor.CFrmPerformanceChart)f_objGeneralUIWindow;
					if(-1 == objFrmPerformanceChart.ProcessMessage(objGeneralMessage, 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILRBINDSOMTouchlineScrip", " ProcessMessage() for Performance Chart Failed.", 1); 
						return -1;
					}
				}
				if(f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmCustomIndexChart.GetCustomChartString())
				{
					VelviNor.CFrmCustomIndexChart objFrmCustomIndexChart = (VelviNor.CFrmCustomIndexChart)f_objGeneralUIWindow;
					if(-1 == objFrmCustomIndexChart.ProcessMessage(objGeneralMessage, 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILRBINDSOMTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", 1); 
						return -1;
					}
				}
				if(f_objGeneralUIWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString())
				{
					CFrmTimeSales objFrmTimeSales = (CFrmTimeSales)f_objGeneralUIWindow;
					if(-1 == objFrmTimeSales.ProcessMessage(objGeneralMessage, 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILRBINDSOMTouchlineScrip", " ProcessMessage() for TimeSales Failed.", 1); 
						return -1;
					}
				}

				// The two bond calculator windows are routed only for RBI NDS-OM touchlines; the
				// CBLO method has no such branches.
				if(f_objGeneralUIWindow.GetWindowName() == CFrmBondCalculator.GetBondCalculatorString())
				{
					CFrmBondCalculator objFrmBondCalculator = (CFrmBondCalculator)f_objGeneralUIWindow;
					if(-1 == objFrmBondCalculator.ProcessMessage(objGeneralMessage, 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILRBINDSOMTouchlineScrip", " ProcessMessage() for TimeSales Failed.", 1); 
						return -1;
					}
				}
				if(f_objGeneralUIWindow.GetWindowName() == CFrmBondCalcView.GetBondCalculatorViewString())
				{
					CFrmBondCalcView objFrmBondCalcView = (CFrmBondCalcView)f_objGeneralUIWindow;
					if(-1 == objFrmBondCalcView.ProcessMessage(objGeneralMessage, 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILRBINDSOMTouchlineScrip", " ProcessMessage() for TimeSales Failed.", 1); 
						return -1;
					}
				}
			}
			else
			{
				// With no target window, the message goes to ProcessOtherWindowMessages instead.
				if(-1 == ProcessOtherWindowMessages(objGeneralMessage, 0))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQTouchlineScrip()",  "ProcessOtherWindowMessages() Failed.", 1); 
					return -1;
				}
			}
			return 0;
		}
		#endregion ...... RBI-SOM .....

		#region ....... CBLO .......
		/// <summary>
		/// Builds one CBLO touchline for the scrip given by FT code, CBLO id and settlement
		/// indicator and routes it like the RBI NDS-OM method, except that it fills no dated
		/// columns and has no bond calculator branches.
		/// </summary>
		public short ProcessCCILCBLOTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow,
			int f_nFTCode, byte[] f_btCBLOID, byte[] f_btSettlementIndicator, ref short f_nExistStatus)
		{
			if(0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
				(short)TickerPlant_Common.TICKERPLANT_SEGMENT.CCIL_CBLO, 
				(byte)TickerPlant_Common.TICKERPLANT_INSTRUMENT_TYPE.INSTRUMENT_TYPE_TOUCHLINE))
				return 0;

			CTickerPlantCCILCBLOScripInfo objLorvaDexCCILCBLOScripInfo = new CTickerPlantCCILCBLOScripInfo();
			CTickerPlantCCILCBLOTouchline objLorvaDexCCILCBLOTouchline = new CTickerPlantCCILCBLOTouchline();

			// Sets f_nExistStatus by reference; -1 means the lookup failed, and status 0 below
			// means the scrip was not found. Both cases log and return -1.
			if(-1 == m_objCCILDataInfo.GetCCILCBLOScrip(f_nFTCode, f_btCBLOID, f_btSettlementIndicator,
				ref f_nExistStatus,
				ref objLorvaDexCCILCBLOScripInfo))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCBLOTouchlineScrip()", "GetCCILCBLOScrip() Failed.", 1); 
				return -1;
			}

			if(f_nExistStatus == 0)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCBLOTouchlineScrip()", "GetCCILCBLOScrip() Failed.", 1); 
				return -1;
			}

			// The fallback skeleton works as in the RBI NDS-OM method but with message code 10. It
			// also copies the scrip's last update time into the last traded timestamp.
			if(-1 == m_objCCILDataInfo.GetCCILCBLOTouchlineInfo(f_nFTCode, f_btCBLOID, f_btSettlementIndicator, objLorvaDexCCILCBLOTouchline))
			{

				objLorvaDexCCILCBLOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId					= objLorvaDexCCILCBLOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
				objLorvaDexCCILCBLOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType				= objLorvaDexCCILCBLOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
				objLorvaDexCCILCBLOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode						= 10;
				objLorvaDexCCILCBLOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength						= objLorvaDexCCILCBLOScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;


				objLorvaDexCCILCBLOTouchline.m_btBookIndicator											= new byte[5];
				System.Buffer.BlockCopy(objLorvaDexCCILCBLOScripInfo.m_objScripDetail.m_btBookIndicator, 0, objLorvaDexCCILCBLOTouchline.m_btBookIndicator, 0, objLorvaDexCCILCBLOScripInfo.m_objScripDetail.m_btBookIndicator.Length );
			
				// The CBLO id buffer is 12 bytes, so a longer source array would make BlockCopy
				// throw.
				objLorvaDexCCILCBLOTouchline.m_btCBLOID													= new byte[12];
				System.Buffer.BlockCopy(objLorvaDexCCILCBLOScripInfo.m_objScripDetail.m_btCBLOID, 0, objLorvaDexCCILCBLOTouchline.m_btCBLOID, 0, objLorvaDexCCILCBLOScripInfo.m_objScripDetail.m_btCBLOID.Length );

				objLorvaDexCCILCBLOTouchline.m_btMarketType												= new byte[5];
				System.Buffer.BlockCopy(objLorvaDexCCILCBLOScripInfo.m_objScripDetail.m_btMarketType, 0, objLorvaDexCCILCBLOTouchline.m_btMarketType, 0, objLorvaDexCCILCBLOScripInfo.m_objScripDetail.m_btMarketType.Length );
			
				objLorvaDexCCILCBLOTouchline.m_btSettlementIndicator										= new byte[5];
				System.Buffer.BlockCopy(objLorvaDexCCILCBLOScripInfo.m_objScripDetail.m_btSettlementIndicator, 0, objLorvaDexCCILCBLOTouchline.m_btSettlementIndicator, 0, objLorvaDexCCILCBLOScripInfo.m_objScripDetail.m_btSettlementIndicator.Length );

				objLorvaDexCCILCBLOTouchline.m_nFTCode													= objLorvaDexCCILCBLOScripInfo.m_objScripDetail.m_nFTCode;
				objLorvaDexCCILCBLOTouchline.m_nLastTradedTimeStamp										= objLorvaDexCCILCBLOScripInfo.m_objScripDetail.m_nLastUpdateTime;
				// Here the multiplier is set through the PriceMultiplier member, not a field with
				// the m_n prefix as in the RBI NDS-OM touchline.
				objLorvaDexCCILCBLOTouchline.PriceMultiplier												= objLorvaDexCCILCBLOScripInfo.m_objScripDetail.m_nPriceMultiplier;
			}

			// The same object goes to whichever window matches, or to ProcessOtherWindowMessages
			// when no window is given.
			CGeneralMessage objGeneralMessage = objLorvaDexCCILCBLOTouchline;

			// Covers Market Depth, Market Watch, Get Quote, the three chart windows and Time &
			// Sales, each tested with a separate if.
			if(f_objGeneralUIWindow != null)
			{
				if(f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
				{
					CFrmMarketDepth objFrmMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
					if(-1 == objFrmMarketDepth.ProcessMessage(objGeneralMessage, 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCBLOTouchlineScrip()",  "ProcessMessage() for Market Depth Failed.", 1); 
						return -1;
					}
				}

				if(f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
				{
					CfrmMarketWatch objFrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
					if(-1 == objFrmMarketWatch.ProcessMessage(objGeneralMessage, 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCBLOTouchlineScrip()",  "ProcessMessage() for Market Watch Failed.", 1); 
						return -1;
					}
				}

				if(f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
				{
					CFrmGetQuotes objFrmGetQuote = (CFrmGetQuotes)f_objGeneralUIWindow;
					if(-1 == objFrmGetQuote.ProcessMessage(objGeneralMessage, 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCBLOTouchlineScrip", " ProcessMessage() for Get Quote Failed.", 1); 
						return -1;
					}
				}
				if(f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmSelectChart.GetSelectChartString())
				{
					VelviNor.CFrmSelectChart objFrmSelectChart = (VelviNor.CFrmSelectChart)f_objGeneralUIWindow;
					if(-1 == objFrmSelectChart.ProcessMessage(objGeneralMessage, 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCBLOTouchlineScrip()",  " ProcessMessage() for Normal Chart Failed.", 1); 
						return -1;
					}
				}
				if(f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmPerformanceChart.GetPerformanceChartString())
				{
					VelviNor.CFrmPerformanceChart objFrmPerformanceChart = (VelviNor.CFrmPerformanceChart)f_objGeneralUIWindow;
					if(-1 == objFrmPerformanceChart.ProcessMessage(objGeneralMessage, 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCBLOTouchlineScrip", " ProcessMessage() for Performance Chart Failed.", 1); 
						return -1;
					}
				}
				if(f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmCustomIndexChart.GetCustomChartString())
				{
					VelviNor.CFrmCustomIndexChart objFrmCustomIndexChart = (VelviNor.CFrmCustomIndexChart)f_objGeneralUIWindow;
					if(-1 == objFrmCustomIndexChart.ProcessMessage(objGeneralMessage, 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCBLOTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", 1); 
						return -1;
					}
				}

				if(f_objGeneralUIWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString())
				{
					CFrmTimeSales objFrmTimeSales = (CFrmTimeSales)f_objGeneralUIWindow;
					if(-1 == objFrmTimeSales.ProcessMessage(objGeneralMessage, 0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILRBINDSOMTouchlineScrip", " ProcessMessage() for TimeSales Failed.", 1); 
						return -1;
					}
				}
			}
			else
			{
				if(-1 == ProcessOtherWindowMessages(objGeneralMessage, 0))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCBLOTouchlineScrip()",  "ProcessOtherWindowMessages() Failed.", 1); 
					return -1;
				}
			}

			return 0;
		}
		#endregion ...... CBLO .....

		#region ...... Control BroadCasting ..........
		/// <summary>
		/// Walks a list of CBLO profile requests, keeps those CheckAndAddScripInstances reports as
		/// new, and sends them in batches of up to 20 records per message. It also updates the
		/// shared counters m_nBCastProcessedItems, m_nBCastSentItems and
		/// m_nBCastSentForMarketWatch.
		/// </summary>
		public short ProcessCCILCBLOCntrlBCast(System.Collections.ArrayList f_objCCILCBLOTouchlineProfileData,
			short f_nControlBCastType)
		{
			if(0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
				(short)TickerPlant_Common.TICKERPLANT_SEGMENT.CCIL_CBLO, 
				(byte)TickerPlant_Common.TICKERPLANT_INSTRUMENT_TYPE.INSTRUMENT_TYPE_TOUCHLINE))
				return 0;
	

			// nPos counts entries in the batch being filled, and nRecordCount counts list elements
			// seen so far. Comparing nRecordCount with nNoOfRecords flushes the last partial
			// batch.
			int nPos = 0;
			int nRecordCount = 0;
			// An empty list skips the loop and returns 0 without sending anything.
			int nNoOfRecords = f_objCCILCBLOTouchlineProfileData.Count;
		
			short nExistsStatus = 0;
			// A single request message is reused for every batch; its header and 50-slot array are
			// created only on the first element.
			TickerPlant_CCIL.tagInfoFeedCCILCBLOCntrlBCastReqMsg objInfoFeedCCILCBLOCntrlBCastReqMsg = new TickerPlant_CCIL.tagInfoFeedCCILCBLOCntrlBCastReqMsg();


			foreach(Object objElement in f_objCCILCBLOTouchlineProfileData)
			{
				// Every element counts as processed, whether or not it ends up in a request.
				m_nBCastProcessedItems ++;

				// Every element must be a tagInfoFeedCCILCBLOProfileReq, or the cast throws
				// InvalidCastException.
				TickerPlant_CCIL.tagInfoFeedCCILCBLOProfileReq objCCILCBLOTouchlineProfileData = (TickerPlant_CCIL.tagInfoFeedCCILCBLOProfileReq)objElement;
				if(nRecordCount == 0)
				{
					objInfoFeedCCILCBLOCntrlBCastReqMsg.InfoFeedMsgHeader						= new tagInfoFeedMsgHeader();
					objInfoFeedCCILCBLOCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType		= (byte) TickerPlant_Common.TICKERPLANT_INSTRUMENT_TYPE.INSTRUMENT_TYPE_TOUCHLINE;
					objInfoFeedCCILCBLOCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId				= (short) LORVADEX_SEGMENT.CCIL_CBLO;
					objInfoFeedCCILCBLOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode				= (short) LORVADEX_REQUEST_MSGCODE.LORVADEX_CCIL_CBLO_PROFILE_REQ_MSG;
					// The array has 50 slots, but a batch is flushed at 20, so only the first 20
					// slots are ever written. After each flush they are overwritten from index 0.
					objInfoFeedCCILCBLOCntrlBCastReqMsg.CCILCBLOProfileReq						= new tagInfoFeedCCILCBLOProfileReq[50];	
				}

				string strKey = "";
				// The key is built from the segment, the instrument type and the request's FT
				// code, CBLO id and settlement indicator. The trimmed key is then used for both
				// monitor calls, and a failure aborts the whole list with -1.
				if(-1 == TickerPlant_CCIL.CCILCBLOTouchlineInfo.CreateKey(
					(int)TickerPlant_Common.TICKERPLANT_SEGMENT.CCIL_CBLO, 
					(byte)TickerPlant_Common.TICKERPLANT_INSTRUMENT_TYPE.INSTRUMENT_TYPE_TOUCHLINE,
					objCCILCBLOTouchlineProfileData.FTCode,
					objCCILCBLOTouchlineProfileData.CBLOID,
					objCCILCBLOTouchlineProfileData.SettlementIndicator,
					ref strKey))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCBLOCntrlBCast()",  "CCILCBLOTouchlineInfo.CreateKey() Failed.", 1); 
					return -1;
				}
				// For control type 1, each key that IsKeyExistForFixedBCast reports with 0 adds
				// one to m_nBCastSentForMarketWatch.
				if(f_nControlBCastType == 1)
				{
					//Checking Control BootStrap
					if(0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()))
						m_nBCastSentForMarketWatch ++;
				}

				// Reset before each call so the status read next always comes from this element's
				// CheckAndAddScripInstances.
				nExistsStatus = 0;
				if(-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, 1, ref nExistsStatus))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCBLOCntrlBCast()", "CheckAndAddScripInstances() Failed.", 1);
					return -1;
				}

				// Only entries reported with status 0 are copied into the batch. Other entries are
				// still counted in nRecordCount but add nothing to the request.
				if(nExistsStatus == 0)
				{
					// Fresh 12-byte and 5-byte buffers are allocated per slot. The request's
					// CBLOID and SettlementIndicator must fit in them, or BlockCopy throws.
					objInfoFeedCCILCBLOCntrlBCastReqMsg.CCILCBLOProfileReq[nPos].CBLOID				= new byte[12];
					objInfoFeedCCILCBLOCntrlBCastReqMsg.CCILCBLOProfileReq[nPos].FTCode				= objCCILCBLOTouchlineProfileData.FTCode;
					objInfoFeedCCILCBLOCntrlBCastReqMsg.CCILCBLOProfileReq[nPos].SettlementIndicator =	new byte[5];	
	
					System.Buffer.BlockCopy(objCCILCBLOTouchlineProfileData.CBLOID, 0, objInfoFeedCCILCBLOCntrlBCastReqMsg.CCILCBLOProfileReq[nPos].CBLOID, 0, objCCILCBLOTouchlineProfileData.CBLOID.Length );
					System.Buffer.BlockCopy(objCCILCBLOTouchlineProfileData.SettlementIndicator, 0, objInfoFeedCCILCBLOCntrlBCastReqMsg.CCILCBLOProfileReq[nPos].SettlementIndicator, 0, objCCILCBLOTouchlineProfileData.SettlementIndicator.Length );

					nPos ++;
					m_nBCastSentItems ++;
				}

				nRecordCount ++;

				// Flushes when 20 entries are waiting or the last element has been seen. For
				// example, 45 new elements go out as batches of 20, 20 and 5.
				if(nPos >= 20  || nRecordCount >= nNoOfRecords)
				{
					// A batch in which every element was already known has nPos 0, so no message
					// is sent and only nPos is reset.
					if(nPos >0)
					{
						objInfoFeedCCILCBLOCntrlBCastReqMsg.NoOfRecords										= nPos;
						// The length drops the unused slots: the full struct size, minus 50
						// request slots, plus NoOfRecords slots. With 5 records, that is the
						// struct size minus 45 slot sizes.
						objInfoFeedCCILCBLOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength						= System.Runtime.InteropServices.Marshal.SizeOf(typeof(TickerPlant_CCIL.tagInfoFeedCCILCBLOCntrlBCastReqMsg)) - 
							50 * System.Runtime.InteropServices.Marshal.SizeOf(typeof(TickerPlant_CCIL.tagInfoFeedCCILCBLOProfileReq))
							+ objInfoFeedCCILCBLOCntrlBCastReqMsg.NoOfRecords *  System.Runtime.InteropServices.Marshal.SizeOf(typeof(TickerPlant_CCIL.tagInfoFeedCCILCBLOProfileReq));


						// The send buffer is sized to that computed length before
						// ConvertHostMsgToNetworkMsg fills it.
						byte[] btSendData = new byte[objInfoFeedCCILCBLOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
						if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedCCILCBLOCntrlBCastReqMsg, ref btSendData))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCBLOCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", 1); 
							return -1;
						}


						int nMsgId = (int)LORVADEX_COMMUNICATION_SERVICE_CLIENT_REQUEST_MESSAGE_DETAIL.COMMUNICATION_SERVICE_CLIENT_REQUEST_MESSAGE_DETAIL_ALL_REQUEST_DATA;
						// The batch is sent only while the connection reports open (1). When it is
						// closed, the batch is dropped without error, and processing continues
						// with nPos reset.
						if(1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
						{
							if(-1 == SendMessageToCommCliInterface(nMsgId, btSendData,btSendData.Length))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessCCILCBLOCntrlBCast()", "SendMessageToCommCliInterface() Failed.", 1); 
								return -1;
							}
						}
					}

					// Resetting nPos starts the next batch at slot 0 of the reused array;
					// nRecordCount is not reset.
					nPos = 0;
				}
				// Throttles sending: once 20 or more items have been sent and more items remain
				// overall, the thread sleeps 100 ms and the sent count starts again at zero.
				if(m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
				{
					System.Threading.Thread.Sleep(100);
					m_nBCastSentItems = 0;
				}
			}

			// Reached after every element is handled; any failure along the way has already
			// returned -1.
			return 0;
		}
		#endregion ...... Control BoardCasting ........
		#endregion .......  CCIL ........
	}
}
