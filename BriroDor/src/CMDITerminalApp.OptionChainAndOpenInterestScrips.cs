/*
 * Builds touchline and open-interest rows for individual scrips in the NCX FAO, NSE FAO and BSECOM
 * segments and hands them to the option-chain form or another requesting window. Each method loads
 * static scrip details first and then tries to load the live record. If the live record is
 * missing, it fills a placeholder with message code 1 from the scrip details or the caller's
 * arguments, so the window still gets a row. The touchline methods check user privileges and
 * expiry before any lookup. The open-interest methods pass a Mode that is 1 when a stored record
 * was found and 0 for a placeholder, and pick the target by comparing the window's name with each
 * known form.
 */
#region Namespace Details

using Microsoft.Win32;
using System.Windows.Forms;
using System;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_BSECOM;
using TickerPlant_NSECOM;
using System.Text;
#endregion

namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		/// <summary>
		/// Sends one NCX FAO touchline row to the option-chain form, with historical LTP and OI
		/// taken from the market-watch history hash. It returns 0 both when the row is sent and
		/// when it is deliberately skipped (privilege denied or contract expired). It returns -1
		/// only after logging a failed lookup or a failed form call.
		/// </summary>
		public Int16 ProcessNCXFAOOptionChainTouchlineScrip(CFrmOptionChainReq form, Int32 f_nFTCode, Byte[] l_btInstrument, Int32 f_nExpiryDate, Int32 f_nStrikePrice, Byte[] f_btOptionType, Int32 f_nMessageType)
		{

			// A result of 0 means the privilege is denied, and the row is dropped without any log
			// entry.
			if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(35, 1) == 0)
			
				return 0;
			

			//to avoid sending expired scrips om GetQuote or Marketwatch
			Int16 f_nReturn = 1;
			// CheckForExpiry returns -1 only when the check itself fails; the expiry verdict comes
			// back through f_nReturn, which starts at 1 so the row goes ahead unless the check
			// sets it to 0.
			if (-1 == CCommonFunctions.CheckForExpiry(35, m_nTimeStamp, f_nExpiryDate, ref f_nReturn))
			{
				CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNCXFAOOptionChainTouchlineScrip()", " CCommonFunctions.CheckForExpiry() Failed.",1);
				return -1;
			}
			// f_nReturn set to 0 marks the contract as expired, and the method returns 0 without
			// logging.
			if (0 == f_nReturn)
			{
				return 0;
			}

			// Despite the m_ prefix these are locals created on every call, so nothing from a
			// previously processed strike carries into this row.
			CTickerPlantNCXFAOScripInfo m_objLorvaDexNCXFAOScripInfo = new TickerPlant_NCX.CTickerPlantNCXFAOScripInfo();
			CTickerPlantNCXFAOTouchline m_objNCXFAOTouchline = new TickerPlant_NCX.CTickerPlantNCXFAOTouchline();

			// The key stays empty unless CreateKeyNCXFAO fills it through the ref argument.
			String l_strKey = "";
			Int16 Mode = 0;

			tagTerminalHistoricalColInfo objHistoricalInfo = new TickerPlant_Common.tagTerminalHistoricalColInfo();

			// The scrip details are required, because every placeholder value below is read from
			// this object; if the lookup fails, the whole row is abandoned with -1.
			if (-1 == m_objNCXDataInfo.GetNCXFAOScrip(f_nFTCode, l_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref m_objLorvaDexNCXFAOScripInfo))
			{
				CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNCXFAOOptionChainTouchlineScrip()", " GetNCXFAOScrip() Failed.",1);
				return -1;
			}

			// A missing live touchline is not treated as an error; this block turns the empty
			// touchline object into a placeholder built from the scrip details, so the strike
			// still shows in the chain.
			if (-1 == m_objNCXDataInfo.GetNCXFAOTouchlineRecord(f_nFTCode, l_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, m_objNCXFAOTouchline))
			{
				//To avoid turning lines dont touchline Code should be 1
				m_objNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = m_objLorvaDexNCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
				m_objNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objLorvaDexNCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                m_objNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = Convert.ToInt16("1");
				m_objNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = m_objLorvaDexNCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
				m_objNCXFAOTouchline.m_nFTCode = m_objLorvaDexNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode;
				m_objNCXFAOTouchline.m_nExpiryDate= m_objLorvaDexNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate;
				m_objNCXFAOTouchline.m_nStrikePrice = m_objLorvaDexNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice;
				// The placeholder always carries market type 'N'.
				m_objNCXFAOTouchline.m_btMarketType  = Convert.ToByte('N');
				m_objNCXFAOTouchline.m_nTickSize	= m_objLorvaDexNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nTickSize;
				// These copies use fixed lengths: 3 bytes of option type, 11 bytes of symbol and 7
				// bytes of instrument name. Both the source and destination arrays must hold at
				// least that many bytes, or Buffer.BlockCopy throws.
				Buffer.BlockCopy(m_objLorvaDexNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, m_objNCXFAOTouchline.m_btOptionType,0,3);
				Buffer.BlockCopy(m_objLorvaDexNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0, m_objNCXFAOTouchline.m_btSymbol,0,11);
				Buffer.BlockCopy(m_objLorvaDexNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0, m_objNCXFAOTouchline.m_btInstrument, 0, 7);
			}

			// Quotation unit and market lot are copied from the scrip details whether or not the
			// live record was found, so these two fields always reflect static data.
			m_objNCXFAOTouchline.m_btPriceQuotationUnit = m_objLorvaDexNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btRateUnit; 
			m_objNCXFAOTouchline.m_nMarketLot = m_objLorvaDexNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nQuotationSize;

			// The history lookup runs only when the key builder returns 0 and the key is non-null;
			// otherwise objHistoricalInfo keeps its constructed values, and those are what the
			// next two lines store.
			if (0 == CreateKeyNCXFAO(m_objNCXFAOTouchline, m_objLorvaDexNCXFAOScripInfo, ref l_strKey))
			{
				if (l_strKey != null)
				{
					getHistoryMarketWatchDataFromHash(l_strKey,ref objHistoricalInfo);
				}
			}

			m_objNCXFAOTouchline.m_nHistoricalLTP = objHistoricalInfo.LTP;
			m_objNCXFAOTouchline.m_nHistoricalOI =  objHistoricalInfo.OI;
			// Contract type 1 is set on every row this method sends.
			m_objNCXFAOTouchline.m_nContractType = 1;
			// Treating the row as a CGeneralMessage lets the same form entry point accept both
			// touchline and open-interest objects, as the other methods here also do.
			CGeneralMessage objMessage = m_objNCXFAOTouchline;

			// Mode stays 0 throughout this touchline path.
			if (-1 == form.ProcessMessage(objMessage,Mode))
			{
				CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNCXFAOOptionChainTouchlineScrip()", "  ProcessMessage() for Market Watch Failed.",1);
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// NSE FAO touchline row for the option-chain form, with the same privilege and expiry
		/// gating as the NCX version but using code 4 and privilege 2. It also writes the company
		/// name into the FT description. The whole body is inside a try whose catch falls through
		/// to return 0, so any exception reaches the caller as the same value as success.
		/// </summary>
		public Int16 ProcessNSEFAOOpenChainScrip(CFrmOptionChainReq form, Int32 f_nFTCode, Byte[] l_btInstrument, Int32 f_nExpiryDate, Int32 f_nStrikePrice, Byte[] f_btOptionType, Int32 f_nMessageType)
		{
			try
			{
				if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 2) == 0)
				
					return 0;
				

				//to avoid sending expired scrips om GetQuote or Marketwatch
				Int16 f_nReturn = 1;
				if (-1 == CCommonFunctions.CheckForExpiry(4, m_nTimeStamp, f_nExpiryDate, ref f_nReturn))
				{
					CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEFAOTouchlineScrip()", " CCommonFunctions.CheckForExpiry() Failed.",1);
					return -1;
				}
				if (0 == f_nReturn)
				{
					return 0;
				}

				// Created on every call, so each strike starts from freshly constructed objects.
				CTickerPlantNSEFAOScripInfo m_objLorvaDexNSEFAOScripInfo = new TickerPlant_NSE.CTickerPlantNSEFAOScripInfo();
				CTickerPlantNSEFAOTouchline m_objNSEFAOTouchline = new TickerPlant_NSE.CTickerPlantNSEFAOTouchline();

				String l_strCompName = "";
				String l_strKey = "";
				String l_strSectorName = "";
				Int16 Mode = 0;

				tagTerminalHistoricalColInfo objHistoricalInfo = new TickerPlant_Common.tagTerminalHistoricalColInfo();

				if ( -1 == m_objNSEDataInfo.GetNSEFAOTouchlineRecord(f_nFTCode, l_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, m_objNSEFAOTouchline))
				{
					f_nReturn = 0;
				}

				// The company name is required: a failed lookup returns -1 before the scrip
				// details are fetched.
				if (-1 == m_objGlobalDataInfo.GetCompanyName(f_nFTCode, ref l_strCompName))
				{
					CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEEQTouchlineScrip()", "  GetCompanyName() Failed.",1);
					return -1;
				}

				if (-1 == m_objNSEDataInfo.GetNSEFAOScrip(f_nFTCode, l_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref m_objLorvaDexNSEFAOScripInfo))
				{
					CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEFAOTouchlineScrip()", " GetNSEFAOScrip() Failed.",1);
					return -1;
				}

				// The result of this touchline lookup decides whether the placeholder is built.
				// Unlike the NCX path, the placeholder here leaves out the symbol and instrument
				// copies, because those are written for every row further down.
				if (-1 == m_objNSEDataInfo.GetNSEFAOTouchlineRecord(f_nFTCode, l_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, m_objNSEFAOTouchline))
				{
					m_objNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = m_objLorvaDexNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
					m_objNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objLorvaDexNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
					m_objNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
					m_objNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = m_objLorvaDexNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
					m_objNSEFAOTouchline.m_nFTCode = m_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode;
					m_objNSEFAOTouchline.m_nExpiryDate = m_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate;
					m_objNSEFAOTouchline.m_nStrikePrice = m_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice;
					m_objNSEFAOTouchline.m_nTickSize = m_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nTickSize;
					m_objNSEFAOTouchline.m_btMarketType = Convert.ToByte('N');
					Buffer.BlockCopy(m_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, m_objNSEFAOTouchline.m_btOptionType,0,3);
				}
				CreateKeyNSEFAO(m_objNSEFAOTouchline, m_objLorvaDexNSEFAOScripInfo, ref l_strKey);
				m_objNSEFAOTouchline.m_nHistoricalLTP = objHistoricalInfo.LTP;
				m_objNSEFAOTouchline.m_nHistoricalOI =  objHistoricalInfo.OI;

				Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(l_strSectorName), 0, m_objNSEFAOTouchline.m_btSectorName, 0, System.Text.Encoding.ASCII.GetBytes(l_strSectorName).Length);
				// Each copy length is the ASCII byte count of the string. For example, a
				// 20-character company name copies 20 bytes to the start of m_btFTDescription and
				// leaves the rest of the array as it was. A name longer than the destination makes
				// BlockCopy throw, and the outer catch turns that into a return of 0.
				Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(l_strCompName), 0, m_objNSEFAOTouchline.m_btFTDescription ,0, System.Text.Encoding.ASCII.GetBytes(l_strCompName).Length);
				m_objNSEFAOTouchline.m_nIssueMaturityDate = m_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nIssueMaturityDate;
				m_objNSEFAOTouchline.m_nIssueStartDate = m_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nIssueStartDate;
				// Symbol (11 bytes) and instrument name (7 bytes) come from the scrip details for
				// both live and placeholder rows.
				Buffer.BlockCopy(m_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0, m_objNSEFAOTouchline.m_btSymbol,0,11);
				Buffer.BlockCopy(m_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0, m_objNSEFAOTouchline.m_btInstrument, 0, 7);
				m_objNSEFAOTouchline.m_nMarketLot = m_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nMinimumLotQuantity;

				// The caller's instrument bytes then overwrite the start of m_btInstrument for the
				// full length of l_btInstrument, so for those positions the argument replaces the
				// value just copied from the scrip details.
				Buffer.BlockCopy(l_btInstrument, 0, m_objNSEFAOTouchline.m_btInstrument, 0, l_btInstrument.Length);

				// With message type 1, the equity touchline for the same FT code, with instrument
				// "EQ" and market type 'N', is sent to the same form before the FAO row. A failure
				// there stops the FAO row and returns -1.
				if (f_nMessageType == 1)
				{
					Byte[] l_btInst_Type = Encoding.ASCII.GetBytes("EQ");

					if (-1 == ProcessNSEEQTouchlineScrip(form, f_nFTCode, l_btInst_Type, Convert.ToByte('N')))
					{
						CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessSelectChartInfo()", " ProcessNSEEQTouchlineScrip() Failed.",1);
						return -1;
					}
				}
				// Contract type 1 is set just before sending, as on the NCX touchline path.
				m_objNSEFAOTouchline.m_nContractType = 1;

				CGeneralMessage objMessage = m_objNSEFAOTouchline;

				if (-1 == form.ProcessMessage(objMessage, Mode))
				{
					CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEFAOTouchlineScrip()", "  ProcessMessage() for Market Watch Failed.",1);
					return -1;
				}

				return 0;
			}
			catch (Exception) { }
			// Reached only after an exception has been caught, so such failures return 0 rather
			// than -1.
			return 0;
		}


		/// <summary>
		/// NSE FAO open-interest row, with no privilege or expiry check. The row goes to whichever
		/// known window the caller passes, or to ProcessOtherWindowMessages when the window is
		/// null.
		/// </summary>
		public Int16 ProcessNSEFAOOpenInterestScrip(IGeneralUIWindow f_objGeneralUIWindow, Int32 f_nFTCode, Byte[] l_btInstrument, Int32 f_nExpiryDate, Int32 f_nStrikePrice, Byte[] f_btOptionType)
		{
			CTickerPlantNSEFAOScripInfo m_objLorvaDexNSEFAOScripInfo = new TickerPlant_NSE.CTickerPlantNSEFAOScripInfo();
			CTickerPlantNSEFAOOpenInterestInfo m_objNSEFAOOpenInterest = new TickerPlant_NSE.CTickerPlantNSEFAOOpenInterestInfo();

			// The scrip details must exist, even though the placeholder below takes its values
			// from the arguments and fixed constants rather than from this object.
			if (-1 == m_objNSEDataInfo.GetNSEFAOScrip(f_nFTCode, l_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref m_objLorvaDexNSEFAOScripInfo))
			{
				CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEFAOTouchlineScrip()", " GetNSEFAOScrip() Failed.",1);
				return -1;
			}

			// Mode starts at 1, marking that a stored open-interest record was found; the
			// placeholder branch resets it to 0.
			Int16 Mode = 1;

			// Only the normal market type is queried; a miss produces the placeholder.
			if (-1 == m_objNSEDataInfo.GetNSEFAOOpenInterestInfo(f_nFTCode, l_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, (byte)MarketType.MARKET_TYPE_NORMAL, m_objNSEFAOOpenInterest))
			{
				//To avoid turning lines dont touchline Code should be 1
				m_objNSEFAOOpenInterest.m_objTickerPlantMsgHeader.m_nSegmentId = (Int16)MarketSegment.NSE_FAO;
				// The placeholder header always uses segment NSE_FAO and instrument type FUTURES,
				// whatever f_btOptionType holds. Option type and instrument are copied at the
				// arguments' full lengths, so the destination arrays must be at least that long.
				m_objNSEFAOOpenInterest.m_objTickerPlantMsgHeader.m_nInstrumentType = (Int16)InstrumentTypes.FUTURES;
				m_objNSEFAOOpenInterest.m_objTickerPlantMsgHeader.m_nMsgCode = (Int16)1;
				m_objNSEFAOOpenInterest.m_nFTCode = (Int32)f_nFTCode;
				m_objNSEFAOOpenInterest.m_nExpiryDate= (Int32)f_nExpiryDate;
				m_objNSEFAOOpenInterest.m_nStrikePrice = (Int32)f_nStrikePrice;
				m_objNSEFAOOpenInterest.m_btMarketType  = Convert.ToByte('N');
				Buffer.BlockCopy(f_btOptionType, (int)0, m_objNSEFAOOpenInterest.m_btOptionType, 0, f_btOptionType.Length);
				Buffer.BlockCopy(l_btInstrument, (int)0, m_objNSEFAOOpenInterest.m_btInstrument , 0, (int)l_btInstrument.Length);
				Mode = 0;
			}

			CGeneralMessage objMessage = m_objNSEFAOOpenInterest;

			// The window tests are separate ifs, each with its own GetWindowName call; the first
			// ProcessMessage that returns -1 ends the method, and any later checks are skipped.
			if (f_objGeneralUIWindow != null)
			{
				// Market watch, arbitrage watch, get-quote, select-chart and option-chain windows
				// receive the current Mode, so they get 1 for a stored record and 0 for a
				// placeholder.
				if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
				{
					CfrmMarketWatch l_Window = (CfrmMarketWatch) f_objGeneralUIWindow;
					if (-1 == l_Window.ProcessMessage(objMessage,Mode))
					{
						CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEFAOTouchlineScrip()", "  ProcessMessage() for Market Watch Failed.",1);
						return -1;
					}
				}
				if (f_objGeneralUIWindow.GetWindowName() == CfrmArbitrageWatch.GetArbitrageWatchString())
				{
					CfrmArbitrageWatch l_Window = (CfrmArbitrageWatch) f_objGeneralUIWindow;
					if (-1 == l_Window.ProcessMessage(objMessage,Mode))
					{
						CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEFAOTouchlineScrip()", "  ProcessMessage() for Arbitrage Watch Failed.",1);
						return -1;
					}
				}

				if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
				{
					CFrmGetQuotes l_Window = (CFrmGetQuotes) f_objGeneralUIWindow;
					if (-1 == l_Window.ProcessMessage(objMessage,Mode))
					{
						CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSEEQMarketPictureScrip", " ProcessMessage() for Get Quote Failed.",1);
						return -1;
					}
				}

				if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmSelectChart.GetSelectChartString())
				{
					VelviNor.CFrmSelectChart m_objSelectChart = (VelviNor.CFrmSelectChart) f_objGeneralUIWindow;
					if (-1 == m_objSelectChart.ProcessMessage(objMessage,Mode))
					{
						CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEFAOTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.",1);
						return -1;
					}
				}

				if (f_objGeneralUIWindow.GetWindowName() == CFrmOptionChainReq.GetOptionChainString())
				{
					CFrmOptionChainReq m_objform = (CFrmOptionChainReq) f_objGeneralUIWindow;
					if (-1 == m_objform.ProcessMessage(objMessage,Mode))
					{
						CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEFAOTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.",1);
						return -1;
					}
				}

				// The tick-watch window gets the row only when a stored open-interest record was
				// found, and then with mode 0; placeholder rows never reach it.
				if (Mode == 1)   
				{
					if (f_objGeneralUIWindow.GetWindowName() == CFrmScripWatch.GetTickWatchString())
					{
						CFrmScripWatch l_Window = (CFrmScripWatch) f_objGeneralUIWindow;
						if (-1 == l_Window.ProcessMessage(objMessage , (short) 0))
						{
							CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEFAOOpenInterestScrip", " ProcessMessage() for Tick Watch Failed.",1);
							return -1;
						}
					}
				}

				// Option-greeks, greeks-chart and OI-analysis windows always receive mode 0,
				// whether the row is stored or a placeholder.
				if (f_objGeneralUIWindow.GetWindowName() == CFrmOptionIVandGreek.GetOptionGreekString())
				{
					CFrmOptionIVandGreek l_Window = (CFrmOptionIVandGreek) f_objGeneralUIWindow;
					if (-1 == l_Window.ProcessMessage(objMessage , (short) 0))
					{
						CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEFAOOpenInterestScrip", " ProcessMessage() for OptionGreeks Failed.",1);
						return -1;
					}
				}

				if (f_objGeneralUIWindow.GetWindowName() == CFrmOptionIVandGreeksChart.GetOptionGreekChartString())
				{
					CFrmOptionIVandGreeksChart l_Window = (CFrmOptionIVandGreeksChart) f_objGeneralUIWindow;
					if (-1 == l_Window.ProcessMessage(objMessage , (short) 0))
					{
						CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEFAOOpenInterestScrip", " ProcessMessage() for OptionGreeksChart Failed.",1);
						return -1;
					}
				}

				if (f_objGeneralUIWindow.GetWindowName() == CFrmOptionOIAnalysis.GetOptionOIAnalysisString())
				{
					CFrmOptionOIAnalysis l_Window = (CFrmOptionOIAnalysis) f_objGeneralUIWindow;
					if (-1 == l_Window.ProcessMessage(objMessage , (short) 0))
					{
						CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEFAOOpenInterestScrip", " ProcessMessage() for OI Analysis Failed.",1);
						return -1;
					}
				}
			}
			else
			{
				// With no target window, the row goes to the shared handler with mode 0, whether
				// or not a placeholder was built.
				if (-1 == ProcessOtherWindowMessages(objMessage, (short) 0))
				{
					CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEFAOTouchlineScrip()", "  ProcessOtherWindowMessages() Failed.",1);
					return -1;
				}
			}

			return 0;
		}

		//Option Chain
		public Int16 ProcessNCXFAOOpenInterestScripOptionChain(CFrmOptionChainReq form, Int32 f_nFTCode, Byte[] l_btInstrument, Int32 f_nExpiryDate, Int32 f_nStrikePrice, Byte[] f_btOptionType)
		{
			// NCX FAO open-interest row for the option-chain form. Unlike the NSE open-interest
			// path, the placeholder is filled from the scrip details, including the header message
			// length, the 3-byte option type, the 11-byte symbol and the 7-byte instrument name.
			// The form receives Mode 1 for a stored record or 0 for a placeholder.
			CTickerPlantNCXFAOScripInfo m_objLorvaDexNCXFAOScripInfo = new TickerPlant_NCX.CTickerPlantNCXFAOScripInfo();
			CTickerPlantNCXFAOOpenInterestInfo m_objNCXFAOOpenInterest = new TickerPlant_NCX.CTickerPlantNCXFAOOpenInterestInfo();

			Int16 Mode = 1;

			// Scrip details are required because the placeholder is built entirely from them.
			if (-1 == m_objNCXDataInfo.GetNCXFAOScrip(f_nFTCode, l_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref m_objLorvaDexNCXFAOScripInfo))
			{
				CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNCXFAOTouchlineScrip()", " GetNCXFAOScrip() Failed.",1);
				return -1;
			}

			// Only the normal market type is requested; a miss leads to the placeholder and sets
			// Mode to 0.
			if (-1 == m_objNCXDataInfo.GetNCXFAOOpenInterestInfo(f_nFTCode, l_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, (byte)MarketType.MARKET_TYPE_NORMAL, m_objNCXFAOOpenInterest))
			{
				//To avoid turning lines dont touchline Code should be 1
				m_objNCXFAOOpenInterest.m_objTickerPlantMsgHeader.m_nSegmentId = m_objLorvaDexNCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
				m_objNCXFAOOpenInterest.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objLorvaDexNCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
				m_objNCXFAOOpenInterest.m_objTickerPlantMsgHeader.m_nMsgCode = Convert.ToInt16("1");
				m_objNCXFAOOpenInterest.m_objTickerPlantMsgHeader.m_nMsgLength = m_objLorvaDexNCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
				m_objNCXFAOOpenInterest.m_nFTCode = m_objLorvaDexNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode;
				m_objNCXFAOOpenInterest.m_nExpiryDate= m_objLorvaDexNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate;
				m_objNCXFAOOpenInterest.m_nStrikePrice = m_objLorvaDexNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice;
				m_objNCXFAOOpenInterest.m_btMarketType  = Convert.ToByte('N');
				Buffer.BlockCopy(m_objLorvaDexNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, m_objNCXFAOOpenInterest.m_btOptionType,0,3);
				Buffer.BlockCopy(m_objLorvaDexNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0, m_objNCXFAOOpenInterest.m_btSymbol,0,11);
				Buffer.BlockCopy(m_objLorvaDexNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0, m_objNCXFAOOpenInterest.m_btInstrument, 0, 7);
				Mode = 0;
			}

			CGeneralMessage objMessage = m_objNCXFAOOpenInterest;
			// The form is the only recipient, so no window-name dispatch happens on this path.
			if (-1 == form.ProcessMessage(objMessage, Mode))
			{
				CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNCXFAOOpenInterestScripOptionChain()", "  ProcessMessage() for Market Watch Failed.",1);
				return -1;
			}
			return 0;
		}

		//BSECOM OpenInterest
		public Int16 ProcessBSECOMOpenInterestScrip(IGeneralUIWindow f_objGeneralUIWindow, Int32 f_nFTCode, Int32 f_nScripCode, Byte[] l_btInstrument, Byte[] l_btSymbol, Int32 f_nExpiryDate, Int32 f_nStrikePrice, byte[] f_btOptionType, Int32 f_nInstrumentType)
		{
			// BSECOM open-interest row, dispatched to market depth, market watch, get-quote or
			// select-chart windows. Only f_nInstrumentType 1 runs the lookups; any other value
			// skips them, and the newly constructed detail object is sent with Mode still 1.
			TickerPlant_BSECOM.CTickerPlantBSECOMScripInfo m_objLorvaDexBSECOMScripInfo = new TickerPlant_BSECOM.CTickerPlantBSECOMScripInfo();
			TickerPlant_BSECOM.CTickerPlantBSECOMOpenInterestDetail m_objBSECOMOpenInterest = new TickerPlant_BSECOM.CTickerPlantBSECOMOpenInterestDetail();
			Int16 Mode = 1;
			switch (f_nInstrumentType)
			{
				case 1:	//Futures
					// Both BSECOM lookups use the scrip code and symbol as well as the FT code,
					// unlike the NSE and NCX variants.
					if (-1 == m_objBSECOMDataInfo.GetBSECOMScrip(f_nFTCode, f_nScripCode, l_btInstrument, l_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref m_objLorvaDexBSECOMScripInfo))
					{
						CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSECOMOpenInterestScrip()", " GetBSECOMScrip() Failed.",1);
						return -1;
					}
					if (-1 == m_objBSECOMDataInfo.GetBSECOMOpenInterestInfo(f_nFTCode, f_nScripCode, l_btInstrument, l_btSymbol, f_nExpiryDate, f_nStrikePrice ,f_btOptionType, m_objBSECOMOpenInterest))
					{
						//To avoid turning lines dont Touchline Code should be 1
						m_objBSECOMOpenInterest.m_objTickerPlantMsgHeader.m_nSegmentId = m_objLorvaDexBSECOMScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
						m_objBSECOMOpenInterest.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objLorvaDexBSECOMScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
						m_objBSECOMOpenInterest.m_objTickerPlantMsgHeader.m_nMsgCode = (Int16)1;
						m_objBSECOMOpenInterest.m_objTickerPlantMsgHeader.m_nMsgLength = m_objLorvaDexBSECOMScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
						m_objBSECOMOpenInterest.m_nFTCode = m_objLorvaDexBSECOMScripInfo.m_objTickerPlantScripDetail.m_nFTCode;
						m_objBSECOMOpenInterest.m_nScripCode = (Int32)m_objLorvaDexBSECOMScripInfo.m_objTickerPlantScripDetail.m_nScripCode;
						m_objBSECOMOpenInterest.m_nExpiryDate = (Int32)m_objLorvaDexBSECOMScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate;
						m_objBSECOMOpenInterest.m_nStrikePrice = (int)m_objLorvaDexBSECOMScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice;
						Buffer.BlockCopy(m_objLorvaDexBSECOMScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, m_objBSECOMOpenInterest.m_btOptionType,0,3);
						// Here the symbol copy is 13 bytes and the instrument type name 7 bytes;
						// both the source and destination arrays must hold at least that many
						// bytes.
						Buffer.BlockCopy(m_objLorvaDexBSECOMScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0, m_objBSECOMOpenInterest.m_btSymbol,0,13);
						Buffer.BlockCopy(m_objLorvaDexBSECOMScripInfo.m_objTickerPlantScripDetail.m_btInstrumentTypeName, 0, m_objBSECOMOpenInterest.m_btInstrumentType, 0, 7);
						Mode = 0;
					}
					break;
			}
			CGeneralMessage objMessage = m_objBSECOMOpenInterest;
			if (f_objGeneralUIWindow != null)
			{
				// Market depth always receives mode 0, while market watch, get-quote and
				// select-chart receive the current Mode.
				if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
				{
					CFrmMarketDepth l_Window = (CFrmMarketDepth) f_objGeneralUIWindow;
					if (-1 == l_Window.ProcessMessage(objMessage , (short) 0))
					{
						CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSECOMOpenInterestScrip()", "  ProcessMessage() for Market Depth Failed.",1);
						return -1;
					}
				}
				if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
				{
					CfrmMarketWatch l_Window = (CfrmMarketWatch) f_objGeneralUIWindow;
					if (-1 == l_Window.ProcessMessage(objMessage,Mode))
					{
						CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSECOMOpenInterestScrip()", "  ProcessMessage() for Market Watch Failed.",1);
						return -1;
					}
				}
				if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
				{
					CFrmGetQuotes l_Window = (CFrmGetQuotes) f_objGeneralUIWindow;
					if (-1 == l_Window.ProcessMessage(objMessage , Mode))
					{
						CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSECOMOpenInterestScrip()", " ProcessMessage() for Get Quote Failed.",1);
						return -1;
					}
				}
				
                if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmSelectChart.GetSelectChartString())
				{
					VelviNor.CFrmSelectChart m_objSelectChart = (VelviNor.CFrmSelectChart) f_objGeneralUIWindow;
					if (-1 == m_objSelectChart.ProcessMessage(objMessage,Mode))
					{
						CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSECOMOpenInterestScrip()", " ProcessMessage() for Normal Chart Failed.",1);
						return -1;
					}
				}

			}
			else
			{
				// With no target window, the shared handler receives the row with mode 0, as in
				// the NSE open-interest path.
				if (-1 == ProcessOtherWindowMessages(objMessage, (short) 0))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSECOMOpenInterestScrip()", "  ProcessOtherWindowMessages() Failed.", 1);
					return -1;
				}
			}

			return 0;
		}



	}
}
