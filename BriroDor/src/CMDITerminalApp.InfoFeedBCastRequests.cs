/*
 * Part of the terminal's main form that turns window actions into subscription (broadcast)
 * requests to the info feed server, and answers lookup events from child windows. Most Send…
 * methods forward to a matching Process… method, sometimes picking the target by segment id or
 * rewriting the instrument type first. News feeds share per-feed counters on
 * m_objControlBCastMonitor, so only the first add and the last delete actually reach the server.
 * Count queries report the shared market-watch sent count and limit, and lookup handlers fill
 * caller-supplied lists or tables from the per-exchange data info objects. Close handlers report
 * the window status and drop form references.
 */
namespace BriroDor
{
	using System;
	using System.Collections; 
	using System.Windows.Forms;
	using Microsoft.Win32;
	using System.Windows.Forms;
	using System.Data;
	using TickerPlant_Common;
	using TickerPlant_NSE;
	using TickerPlant_CCIL;
	using TickerPlant_NCX;
	using TickerPlant_UI;
	using TickerPlant_Global;
	using TickerPlant_ICEX;
	using TickerPlant_MCX;
	using TickerPlant_NCDEX;
	using TickerPlant_BSE;
	using TickerPlant_COMEX;
	using TickerPlant_NYMEX;
	using TickerPlant_BSEINX;
	using TickerPlant_INTL_FOREX;
	using TickerPlant_LME;
	using TickerPlant_NSECOM;
	using TickerPlant_BSECOM;
	using TickerPlant_PRECIOUSMETAL;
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
	using VelviNor;
	using TickerPlant_CMOTSNews;
	using TickerPlant_CBOT;
	using TickerPlant_CME;
	using SelveLor;
	using DalvaRix;
	using TorveZo;
	using NorviNor;
	using TickerPlant_BURSAMALAYSIA;
	using TickerPlant_LIFFE;
	using TickerPlant_SMX;
	using TickerPlant_GBOT;
	using TickerPlant_BFX;
	using TickerPlant_USE;
	using TickerPlant_ECOIND;
	using TickerPlant_DCE;
	using Tickerplant_SpreadSymbol;
	using TickerPlant_CSE;
	using TickerPlant_ACE;
	using TickerPlant_NSEL;
	using TordaVia;
#region Terminal Main Form
	
	public partial class CMDITerminalApp : Form
	{
	
		private void m_objFrmNewsFilter_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Before initialisation completes, the close is only logged and no window status is
			// updated or reference cleared.
			if(m_nAppInitialised == 0)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_objFrmNewsFilter_FormClosed()", " Application not initialised.",(short) ErrorLevel.INFORMATIONAL);
				return;
			}

			// The window name is read for CheckAndUpdateWindowStatus before the reference is
			// nulled, since it is not available afterwards.
			if(m_objFrmNewsFilterTab != null)
			{
				CheckAndUpdateWindowStatus(m_objFrmNewsFilterTab.Name);
				m_objFrmNewsFilterTab = null;
			}
			// The calendar form reference is dropped together with the news filter, whichever of
			// them is set.
			if(m_objFrmCalender != null)
			{   
				m_objFrmCalender = null;     
				
			}
		}
		private void f_objFrmFilteredNewsBuzz_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Same initialisation guard as the news filter close handler: log and leave everything
			// unchanged.
			if(m_nAppInitialised == 0)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " f_objFrmFilteredNewsBuzz_FormClosed()", " Application not initialised.",(short) ErrorLevel.INFORMATIONAL);
				return;
			}

			// Reports the news window's status by name, then clears the reference so a later open
			// creates a fresh window.
			if(m_objFrmNews != null)
			{
				CheckAndUpdateWindowStatus(m_objFrmNews.Name);
				m_objFrmNews = null;
			}
		}

#region Block Deal
		/// <summary>
		/// Sends only the delete side of a bulk deal subscription, choosing the handler from the
		/// segment id and, for segment 4, from the instrument type. Segment 4 with instrument type
		/// 1 or any unlisted type goes to the NSE equity handler; type 2 goes to the FAO handler.
		/// Segments 2, 9, 34 and 35 always go to the FAO handler with all three arguments; any
		/// other segment sends nothing.
		/// </summary>
		private void SendDelProfileBasedBulkDealRequest(int f_nSegmentId, int f_nInstrumentType, int f_nEventID)
		{
			switch (f_nSegmentId)
			{
				case 3:	
					ProcessBSEIntraDayBDealDelCntrlBCast();
					break;
				case 4:
					switch (f_nInstrumentType)
					{
						case 1://EQ
							ProcessNSEIntraDayBDealDelCntrlBCast();
							break;
						case 2://FO
							// The FAO handler takes segment, instrument type and event id, unlike
							// the equity handlers which take none.
							ProcessFAOIntraDayBDealDelCntrlBCast(f_nSegmentId, f_nInstrumentType, f_nEventID);
							break;
						default:
							ProcessNSEIntraDayBDealDelCntrlBCast();
							break;
						
					}//switch(f_nInstrumentType)
					break;	
				case 2:	
					ProcessFAOIntraDayBDealDelCntrlBCast(f_nSegmentId, f_nInstrumentType, f_nEventID);
					break;
				case 9:	
					ProcessFAOIntraDayBDealDelCntrlBCast(f_nSegmentId, f_nInstrumentType, f_nEventID);
					break;	
				case 34:	
					ProcessFAOIntraDayBDealDelCntrlBCast(f_nSegmentId, f_nInstrumentType, f_nEventID);
					break;
				case 35:	
					ProcessFAOIntraDayBDealDelCntrlBCast(f_nSegmentId, f_nInstrumentType, f_nEventID);
					break;	
				default:
					break;
			}//switch (f_nSegmentId)
			
		}
		/// <summary>
		/// Each segment id is tested separately, so at most one handler runs; ids other than 3, 4
		/// and 34 send nothing.
		/// </summary>
		private void SendIntradDayBlockDRequestToInfoFeedServer(int f_nSegmentId)
		{
			if (f_nSegmentId == 3)
			{
				ProcessBSEIntraDayBDealCntrlBCast();
			}
			if (f_nSegmentId == 4)
			{
				ProcessNSEIntraDayBDealCntrlBCast();
			}
			if (f_nSegmentId == 34)
			{
				ProcessMCXSXEQIntraDayBDealCntrlBCast();
			}
		}

		/// <summary>
		/// Delete counterpart of the add method above with the same three segment ids; any other id
		/// is a silent no-op.
		/// </summary>
		private void SendDelIntradDayBlockDRequest(int f_nSegmentId)
		{
			if (f_nSegmentId == 3)
			{
				ProcessBSEIntraDayBDealDelCntrlBCast();
			}
			if (f_nSegmentId == 4)
			{
				ProcessNSEIntraDayBDealDelCntrlBCast();
			}
			if (f_nSegmentId == 34)
			{
				ProcessMCXSXEQIntraDayBDealDelCntrlBCast();
			}
		}

		/// <summary>
		/// FAO block deal requests skip any segment check and pass every argument straight on.
		/// </summary>
		private void SendIntradDayFAOBlockDRequestToInfoFeedServer(int f_nSegmentId, int f_nInstrumentType, int f_nEventID)
		{
			ProcessFAOIntraDayBDealCntrlBCast(f_nSegmentId, f_nInstrumentType, f_nEventID);
		}

		private void SendDelIntradDayFAOBlockDRequest(int f_nSegmentId, int f_nInstrumentType, int f_nEventID)
		{
			ProcessFAOIntraDayBDealDelCntrlBCast(f_nSegmentId, f_nInstrumentType, f_nEventID);
		}
#endregion Block Deal

#region EventTracker Code
		/// <summary>
		/// Add and delete event tracker requests are plain pass-throughs; the handlers receive the
		/// VAS message type and event id unchanged.
		/// </summary>
		private void SendEventTrackerRequestToInfoFeedServer(int f_nSegmentId, int f_nInstrumentType, int f_nVASMessageType, int f_nEventID)
		{
			ProcessEventTrackerCntrlBCast(f_nSegmentId, f_nInstrumentType, f_nVASMessageType, f_nEventID);
		}
		private void SendDelEventTrackerRequest(int f_nSegmentId, int f_nInstrumentType, int f_nVASMessageType, int f_nEventID)
		{
			ProcessEventTrackerDelCntrlBCast(f_nSegmentId, f_nInstrumentType, f_nVASMessageType, f_nEventID);
		}
		/// <summary>
		/// Resolves an expiry's position for the market eye view through the data info object for
		/// the segment. Segment 34 has no lookup and returns -1, the same value as an unknown
		/// segment, so callers cannot tell the two apart.
		/// </summary>
		private int GetEventExpiryPositionForMktEye(string f_strSymbol, int f_nSegmentId, int f_nExpirydate)
		{
			switch(f_nSegmentId)
			{
				
				case 4:   
					return m_objNSEDataInfo.GetNSEFAOExpiryPositionForMktEye(f_strSymbol, f_nExpirydate);
				case 2:   
					return m_objMCXDataInfo.GetMCXFAOExpiryPositionForMktEye(f_strSymbol, f_nExpirydate);
				case 9:   
					return m_objNCDEXDataInfo.GetNCDEXFAOExpiryPositionForMktEye(f_strSymbol, f_nExpirydate);
				case 34:   
					return -1;
				case 35:   
					return m_objNCXDataInfo.GetNCXFAOExpiryPositionForMktEye(f_strSymbol, f_nExpirydate);
				default:
					return -1;
					
			}//switch(f_nSegmentId)
		}
#endregion EventTracker Code
		
#region BCast for Cross Currency
		/// <summary>
		/// Cross currency, forward, parity and bond calculator add requests hand the requesting
		/// form to the Process method along with its keys, while each delete takes only the keys
		/// and the control broadcast type.
		/// </summary>
		private void SendCrossCurrencyMatrixRequestToInfoFeedServer(CFrmCrossCurrencyMatrix f_objFrmCrossCurrencyMatrix, ArrayList f_strKeys)
		{
			ProcessCrossCurrencyMatrixInfo(f_objFrmCrossCurrencyMatrix,f_strKeys);
		}
		private void SendDelCrossCurrencyMatrixRequest(ArrayList f_strKeys, short f_nControlBCastType)
		{	
			SendDeleteRequestCrossCurrencyMatrix(f_strKeys, f_nControlBCastType);
		}

		
#endregion BCast for Cross Currency

#region BCast FOREX FWD CALCULATOR
		private void SendFOREXFwdCalculatorRequestToInfoFeedServer(CFrmFWDRateCalculator f_objfrmFwdCalculator, ArrayList f_strKeys)
		{
			ProcessFWDCalculatorInfo(f_objfrmFwdCalculator,f_strKeys);
		}
		private void SendDelFOREXFwdCalculatorRequest(ArrayList f_strKeys, short f_nControlBCastType)
		{	
			SendDeleteRequestFWDCalculator(f_strKeys, f_nControlBCastType);
		}
#endregion

#region BCast PARITY RATE CALCULATOR
		/// <summary>
		/// Unlike the cross currency and forward calculators, the parity add request takes a single
		/// key string, but its delete still takes a list of keys.
		/// </summary>
		private void SendParityCalculatorRequestToInfoFeedServer(CFrmParityCalculator f_objfrmParityCalculator, string f_strKeys)
		{
			ProcessParityCalculatorInfo(f_objfrmParityCalculator,f_strKeys);
		}
		private void SendDelParityCalculatorRequest(ArrayList f_strKeys, short f_nControlBCastType)
		{	
			SendDeleteRequestParityCalculator(f_strKeys, f_nControlBCastType);
		}
#endregion
		
#region BCast BOND RATE CALCULATOR
		
		private void SendBondCalculatorRequestToInfoFeedServer(CFrmBondCalculator f_objBondCalculator, string f_strKeys)
		{
			ProcessBondCalculatorInfo(f_objBondCalculator,f_strKeys);
		}

		/// <summary>
		/// Expects a '|'-separated key with at least four fields. When the fourth field is exactly
		/// four characters long, for example "ABCD", the most-active view handler is used; any
		/// other length goes to the ordinary bond calc view handler.
		/// </summary>
		private void SendBondCalculatorViewRequestToInfoFeedServer(CFrmBondCalcView f_objBondCalcview, string f_strKeys)
		{
			string[] l_temp = f_strKeys.Split('|'); 
			if(l_temp[3].ToString().Length == 4)
			{
				ProcessBondCalcViewInfoForMostActive(f_objBondCalcview,f_strKeys);
			}
			else
			{
				ProcessBondCalcViewInfo(f_objBondCalcview, f_strKeys);
			}
		}
		private void SendDelBondCalculatorRequest(ArrayList f_strKeys, short f_nControlBCastType)
		{	
			SendDeleteRequestBondCalculator(f_strKeys, f_nControlBCastType);
		}

		private void SendDelBondCalcViewRequest(ArrayList f_strKeys, short f_nControlBCastType)
		{	
			SendDeleteRequestBondCalcView(f_strKeys, f_nControlBCastType);
		}

#endregion

#region BCast TICK WATCH 
		/// <summary>
		/// Tick watch add goes through its own handler, but its delete uses the generic
		/// SendBcastDeleteRequestToServer with the keys already as a string array.
		/// </summary>
		private void SendTickWatchRequestToInfoFeedServer(CFrmScripWatch f_objScripWatch,string f_strKeys)
		{
			ProcessTickWatchInfo(f_objScripWatch, f_strKeys);
		}
		private void SendDelTickWatchRequest(string[] f_strKeys, short f_nControlBCastType)
		{	
			SendBcastDeleteRequestToServer(f_strKeys, f_nControlBCastType);
		}
#endregion

#region BCast for Market Watch
		/// <summary>
		/// For segment 34 the instrument type is replaced by 3 before the request is built,
		/// whatever value the caller passed; every other segment keeps the caller's instrument
		/// type.
		/// </summary>
		private void SendEQPriceAnalysisRequestToInfofeedServer(int f_nSegmentId, int f_nInstrumentType, int f_nVASMessageType, int f_nIndeFTCode, int f_nSectorCode, string f_strGroup)
		{
			if(f_nSegmentId == 34)
			{
				ProcessEQPriceAnalysisCntrlBCast(f_nSegmentId, 3, f_nVASMessageType, f_nIndeFTCode, f_nSectorCode, f_strGroup);
			}
			else
			{
				ProcessEQPriceAnalysisCntrlBCast(f_nSegmentId, f_nInstrumentType, f_nVASMessageType, f_nIndeFTCode, f_nSectorCode, f_strGroup);
			}
		}

		/// <summary>
		/// The delete applies the same segment 34 rewrite, so a delete matches the instrument type
		/// that was used when the subscription was added.
		/// </summary>
		private void SendDelEQPriceAnalysisRequestToInfofeedServer(int f_nSegmentId, int f_nInstrumentType, int f_nVASMessageType, int f_nIndeFTCode, int f_nSectorCode, string f_strGroup)
		{
			if(f_nSegmentId == 34)
			{
				ProcessEQPriceAnalysisDelCntrlBCast(f_nSegmentId, 3, f_nVASMessageType, f_nIndeFTCode, f_nSectorCode, f_strGroup);
			}
			else
			{
				ProcessEQPriceAnalysisDelCntrlBCast(f_nSegmentId, f_nInstrumentType, f_nVASMessageType, f_nIndeFTCode, f_nSectorCode, f_strGroup);
			}
		}
		/// <summary>
		/// Reports the shared market-watch counters rather than a per-report count, so price
		/// analysis, advance/declines and the warehouse and LME reports all draw on one limit.
		/// </summary>
		private void GetEQPriceAnalysisBCastRecord(ref int f_nBCastSent, ref int f_nMaxBCastLimit)
		{
			f_nBCastSent = this.m_nBCastSentForMarketWatch;
			f_nMaxBCastLimit = this.m_nMaxBCastLimitFoMarketwatch;
		}
#endregion

#region BCast for EQADVANCE DECLINES

		/// <summary>
		/// Same segment 34 to instrument type 3 rewrite as the price analysis requests, applied to
		/// both add and delete.
		/// </summary>
		private void SendEQAdvanceDeclinesRequestToInfofeedServer(int f_nSegmentId, int f_nInstrumentType, int f_nVASMessageType, int f_nEventID)
		{
			if(f_nSegmentId == 34)
			{
				ProcessEQAdvanceDeclinesCntrlBCast(f_nSegmentId, 3, f_nVASMessageType, f_nEventID);
			}
			
			else
			{
				ProcessEQAdvanceDeclinesCntrlBCast(f_nSegmentId, f_nInstrumentType, f_nVASMessageType, f_nEventID);
			}
		}

		private void SendDelEQAdvanceDeclinesRequestToInfofeedServer(int f_nSegmentId, int f_nInstrumentType, int f_nVASMessageType, int f_nEventID)
		{
			if(f_nSegmentId == 34)
			{
				ProcessEQAdvanceDeclinesDelCntrlBCast(f_nSegmentId, 3, f_nVASMessageType, f_nEventID);
			}
			else
			{
				ProcessEQAdvanceDeclinesDelCntrlBCast(f_nSegmentId, f_nInstrumentType, f_nVASMessageType, f_nEventID);
			}
		}
		/// <summary>
		/// Returns the same shared market-watch sent count and limit as
		/// GetEQPriceAnalysisBCastRecord.
		/// </summary>
		private void GetEQAdvanceDeclinesBCastRecord(ref int f_nBCastSent, ref int f_nMaxBCastLimit)
		{
			f_nBCastSent = this.m_nBCastSentForMarketWatch;
			f_nMaxBCastLimit = this.m_nMaxBCastLimitFoMarketwatch;
		}

#endregion

#region BCast for Warehouse Report
		/// <summary>
		/// Counts how many of the given keys the broadcast monitor already holds (IsBCastKeyExist
		/// returning 1) and subtracts that from the shared sent count. Example: sent count 10 with
		/// 3 of the keys already registered gives 7; the limit is returned unchanged. An empty key
		/// list leaves the sent count as it is.
		/// </summary>
		private void GetWareHouseBCastRecord(ref int f_nBCastSent, ref int f_nMaxBCastLimit, ArrayList f_ArrayListKeys)
		{
			int count = 0;
			foreach(string l_Keys in f_ArrayListKeys)
			{	
				if(1 == m_objControlBCastMonitor.IsBCastKeyExist(l_Keys))
				{
				    count++;
				}
			}
			f_nBCastSent = this.m_nBCastSentForMarketWatch - count;
			f_nMaxBCastLimit = this.m_nMaxBCastLimitFoMarketwatch;
		}

		/// <summary>
		/// Same calculation as GetWareHouseBCastRecord, on the same shared counters, for the LME
		/// cash price keys.
		/// </summary>
		private void GetLMECashPriceBCastRecord(ref int f_nBCastSent, ref int f_nMaxBCastLimit,ArrayList f_ArrayListKeys)
		{
			int count = 0;
			foreach(string l_Keys in f_ArrayListKeys)
			{	
				if(1 == m_objControlBCastMonitor.IsBCastKeyExist(l_Keys))
				{
					count++;
				}
			}
			f_nBCastSent = this.m_nBCastSentForMarketWatch - count;
			f_nMaxBCastLimit = this.m_nMaxBCastLimitFoMarketwatch;
		}

		/// <summary>
		/// Warehouse requests pass a null window, whereas the LME report variant passes its window
		/// into the same ProcessWareHouseReportCntrlBCast handler.
		/// </summary>
		private void SendWareHouseReportBCastToInfofeedServer(ArrayList f_objKey, short f_nControlBCastType)
		{
			ProcessWareHouseReportCntrlBCast(null,f_objKey, f_nControlBCastType);
		}

		private void SendLMEReportBCastToInfofeedServer(IGeneralUIWindow f_objWindow,ArrayList f_objKey, short f_nControlBCastType)
		{
			ProcessWareHouseReportCntrlBCast(f_objWindow, f_objKey, f_nControlBCastType);
		}

		private void SendLMECashPriceReportBCastToInfofeedServer(IGeneralUIWindow f_objWindow, ArrayList f_objKey, short f_nControlBCastType)
		{
			ProcessLMECashPriceReportCntrlBCast(f_objWindow,f_objKey, f_nControlBCastType);
		}

		/// <summary>
		/// LME summary requests go through the cash price handler, so summary and cash price share
		/// one request path.
		/// </summary>
		private void SendLMESummaryReportBCastToInfofeedServer(IGeneralUIWindow f_objWindow,ArrayList f_objKey, short f_nControlBCastType)
		{
			ProcessLMECashPriceReportCntrlBCast(f_objWindow,f_objKey, f_nControlBCastType);
		}

		/// <summary>
		/// The key list is copied element by element into a string array because
		/// SendBcastDeleteRequestToServer takes string[]; each element is converted with
		/// Convert.ToString, so keys need not be stored as strings.
		/// </summary>
		private void SendWareHouseReportDelBCastToInfofeedServer(ArrayList f_objKey, short f_nControlBCastType)
		{
						
			string[] l_strKeys = new string[f_objKey.Count];
			for(int i =0;i <f_objKey.Count;i++)
			{
				l_strKeys[i] = Convert.ToString(f_objKey[i]);
			}
			SendBcastDeleteRequestToServer(l_strKeys, f_nControlBCastType);	
		}

		/// <summary>
		/// Same ArrayList to string[] conversion as the warehouse delete, feeding the shared delete
		/// sender.
		/// </summary>
		private void SendLMECashPriceReportDelBCastToInfofeedServer(ArrayList f_objKey, short f_nControlBCastType)
		{
			string[] l_strKeys = new string[f_objKey.Count];
			for(int i =0;i <f_objKey.Count;i++)
			{
				l_strKeys[i] = Convert.ToString(f_objKey[i]);
			}
			SendBcastDeleteRequestToServer(l_strKeys ,f_nControlBCastType);	
		}
		/// <summary>
		/// Identical to the cash price delete; only the caller differs.
		/// </summary>
		private void SendLMESummaryReportDelBCastToInfofeedServer(ArrayList f_objKey ,short f_nControlBCastType)
		{
			string[] l_strKeys = new string[f_objKey.Count];
			for(int i =0;i <f_objKey.Count;i++)
			{
				l_strKeys[i] = Convert.ToString(f_objKey[i]);
			}
			SendBcastDeleteRequestToServer(l_strKeys ,f_nControlBCastType);	
		}
#endregion BCast for warehouse

#region BCast for DJNews

		/// <summary>
		/// Reference-counted subscription: every window adds one to the shared counter, but only
		/// the transition from 0 to 1 sends the request. Example: opening two news windows leaves
		/// the counter at 2 with a single request sent.
		/// </summary>
		private void SendDJNewsAddRequestToInfofeedServer(int f_nSegmentId, int f_nInstrumentType)
		{
			m_objControlBCastMonitor.m_nDJNewsInstance++;
			if(m_objControlBCastMonitor.m_nDJNewsInstance == 1)
			{	
				ProcessDJNewsCntrlBCast(f_nSegmentId, f_nInstrumentType);
			}

		}

		/// <summary>
		/// The counter is only lowered while positive, so extra deletes never drive it below zero.
		/// The delete request is sent and the cached news data set cleared only when the last user
		/// leaves; going from 2 to 1 sends nothing.
		/// </summary>
		private void SendDJNewsDelRequestToInfofeedServer(int f_nSegmentId, int f_nInstrumentType)
		{
			if(m_objControlBCastMonitor.m_nDJNewsInstance > 0)
			{
				m_objControlBCastMonitor.m_nDJNewsInstance--;
				if(m_objControlBCastMonitor.m_nDJNewsInstance == 0)
				{
					ProcessDJNewsDelCntrlBCast(f_nSegmentId, f_nInstrumentType);
					m_objDataSetDowJoneNews.Clear();
				}

			}
		}

#endregion

#region BCast for NorviNor 

		/// <summary>
		/// Same first-add-only counting as the other news feeds, using the NorviNor counter on the
		/// monitor.
		/// </summary>
		private void SendTPNewsAddRequestToInfofeedServer(int f_nSegmentId, int f_nInstrumentType)
		{
			m_objControlBCastMonitor.m_nNorviNorInstance++;
			if(m_objControlBCastMonitor.m_nNorviNorInstance == 1)
			{
				ProcessNorviNorCntrlBCast(f_nSegmentId, f_nInstrumentType);
			}

		}

		/// <summary>
		/// Last-user delete: sends the delete and clears the NorviNor data set only when the
		/// counter reaches 0.
		/// </summary>
		private void SendTPNewsDelRequestToInfofeedServer(int f_nSegmentId, int f_nInstrumentType)
		{
			if(m_objControlBCastMonitor.m_nNorviNorInstance > 0)
			{
				m_objControlBCastMonitor.m_nNorviNorInstance--;
				if(m_objControlBCastMonitor.m_nNorviNorInstance == 0)
				{
					ProcessNorviNorDelCntrlBCast(f_nSegmentId, f_nInstrumentType);
					m_objDataSetNorviNor.Clear();
				}

			}
		}

#endregion
	
#region TPContents news BCast
		/// <summary>
		/// First add sends the content news request; later adds just raise the counter.
		/// </summary>
		private void SendTPContentsNewsAddRequestToInfofeedServer(int f_nSegmentId, int f_nInstrumentType)
		{
			m_objControlBCastMonitor.m_nTPContentsNewsInstance++;
			if(m_objControlBCastMonitor.m_nTPContentsNewsInstance == 1)
			{
				ProcessTPContentsNewsCntrlBCast(f_nSegmentId, f_nInstrumentType);
			}

		}

		/// <summary>
		/// When the counter falls to zero the delete is sent and the content news data set is
		/// emptied.
		/// </summary>
		private void SendTPContentsNewsDelRequestToInfofeedServer(int f_nSegmentId, int f_nInstrumentType)
		{
			if(m_objControlBCastMonitor.m_nTPContentsNewsInstance > 0)
			{
				m_objControlBCastMonitor.m_nTPContentsNewsInstance--;
				if(m_objControlBCastMonitor.m_nTPContentsNewsInstance == 0)
				{
					ProcessTPContentsNewsDelCntrlBCast(f_nSegmentId, f_nInstrumentType);
					m_objDataSetTPContentsNews.Clear();
				}

			}
		}
#endregion

#region BCast for CMOTSNews
		/// <summary>
		/// First-add-only request using the CMOTS counter.
		/// </summary>
		private void SendCMOTSNewsAddRequestToInfofeedServer(int f_nSegmentId, int f_nInstrumentType)
		{
			m_objControlBCastMonitor.m_nCMOTSNewsInstance++;
			if(m_objControlBCastMonitor.m_nCMOTSNewsInstance == 1)
			{
				ProcessCMOTSNewsCntrlBCast(f_nSegmentId, f_nInstrumentType);
			}

		}

		/// <summary>
		/// Decrements the CMOTS counter while positive and sends the delete at zero, clearing a
		/// cached data set as well.
		/// </summary>
		private void SendCMOTSNewsDelRequestToInfofeedServer(int f_nSegmentId, int f_nInstrumentType)
		{
			if(m_objControlBCastMonitor.m_nCMOTSNewsInstance > 0)
			{
				m_objControlBCastMonitor.m_nCMOTSNewsInstance--;
				if(m_objControlBCastMonitor.m_nCMOTSNewsInstance == 0)
				{
					ProcessCMOTSNewsDelCntrlBCast(f_nSegmentId, f_nInstrumentType);
					m_objDataSetTPContentsNews.Clear();
				}

			}
		}

#endregion

#region BSE Announcements News BCast

		/// <summary>
		/// Announcements use the same first-add rule with their own counter.
		/// </summary>
		private void SendBSEAnnouncementsBCastRequestEvnt(int f_nSegmentId, int f_nInstrumentType)
		{
			m_objControlBCastMonitor.m_nBSEAnnouncementsInstance++;
			if(m_objControlBCastMonitor.m_nBSEAnnouncementsInstance == 1)
			{
				ProcessBSEAnnouncementsCntrlBCast(f_nSegmentId, f_nInstrumentType);
			}

		}

		/// <summary>
		/// At zero this sends only the delete; unlike the news feeds, no cached data set is cleared
		/// here.
		/// </summary>
		private void SendBSEAnnouncementsDelRequestToInfofeedServer(int f_nSegmentId, int f_nInstrumentType)
		{
			if(m_objControlBCastMonitor.m_nBSEAnnouncementsInstance > 0)
			{
				m_objControlBCastMonitor.m_nBSEAnnouncementsInstance--;
				if(m_objControlBCastMonitor.m_nBSEAnnouncementsInstance == 0)
				{
					ProcessBSEAnnouncementsDelCntrlBCast(f_nSegmentId, f_nInstrumentType);
				}
			}
		}
#endregion

#region BCast for FBIL
		/// <summary>
		/// The board meeting, book closure and bulk deals windows all read the same m_nTimeStamp
		/// value through these handlers.
		/// </summary>
		private void l_objFrmBoardMeeting_m_eventGetTimeStamp(ref int f_nTimeStamp)
		{
			f_nTimeStamp = this.m_nTimeStamp;
		}

		private void l_objFrmBookClosure_m_eventGetTimeStamp(ref int f_nTimeStamp)
		{
			f_nTimeStamp = this.m_nTimeStamp;
		}

		private void l_objFrmBulkDeals_m_eventGetTimeStamp(ref int f_nTimeStamp)
		{
			f_nTimeStamp = this.m_nTimeStamp;
		}
#endregion		
#region For RBI DSOM

		/// <summary>
		/// Fills the caller's list with settlement types for a symbol, chosen from the segment and
		/// instrument type in the portfolio message header. Combinations not listed leave the list
		/// untouched.
		/// </summary>
		private void EventCCILGetSettlementType(CTickerPlantPortFolioInfo f_objTickerPlantPortfolioInfo, string f_strSymbol, ref ArrayList f_nArraySymbol)
		{
			int l_nSegmentId = f_objTickerPlantPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
			int l_nInstrumentType = f_objTickerPlantPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;		

			switch (l_nSegmentId)
			{
					
					//			*********************** RBI DSOM ****************************	
				
				case (int)CSegmentSubsegment.RBIDSOM:

					switch (l_nInstrumentType)
					{
						
						case ((int)RBIDSOM_SubSegmentInstrumentTypes.RBIDSOM_SubSegmentInstrumentTypes_RBINDSOM):
							m_objCCILDataInfo.GetCCILRBINDSOMSettlementType(f_strSymbol, ref f_nArraySymbol);
							break;	
						case ((int)RBIDSOM_SubSegmentInstrumentTypes.RBIDSOM_SubSegmentInstrumentTypes_RBINDSOM_CALLMONEY):
							m_objCCILDataInfo.GetCCILRBINDSCALLMONEYSettlementType(f_strSymbol, ref f_nArraySymbol);
							break;	
						case ((int)RBIDSOM_SubSegmentInstrumentTypes.RBIDSOM_SubSegmentInstrumentTypes_CBLO):
							m_objCCILDataInfo.GetCCILCBLOSettlementType(f_strSymbol, ref f_nArraySymbol);
							break;	

							//*****************************CROMS**************************

						case ((int)CROMS_SubSegmentInstrumentTypes.CROMS_SubSegmentInstrumentTypes_CROMS):
							m_objCCILDataInfo.GetCCILCROMSSettlementType(f_strSymbol, ref f_nArraySymbol);
							break;	
						default:   

							break;

					}break;

					//*********************** CROMS  ****************************	
				
				case (int)CSegmentSubsegment.CROMS:
					// Under the CROMS segment only the CROMS instrument type is handled; any other
					// type leaves the list as it was.
					switch (l_nInstrumentType)
					{
						case ((int)CROMS_SubSegmentInstrumentTypes.CROMS_SubSegmentInstrumentTypes_CROMS):
							m_objCCILDataInfo.GetCCILCROMSSettlementType(f_strSymbol, ref f_nArraySymbol);
							break;	
					}

					break;
			}

		}
#endregion //For RBI DSOM

#region MCXSE Expiry Dates
		/// <summary>
		/// Maps the instrument type string to a sub-segment lookup: currency types and "CDS" use
		/// the CDS lookup, which also takes instrument name, option type and exact-match flag,
		/// while interest rate types and "IRD" pass only the symbol. Unlisted types add nothing,
		/// yet the list is still sorted.
		/// </summary>
		void m_objfrmMarketDepth_m_eventMCXSEGetExpiryDate(string f_strSymbol, string f_strInstrumentName,string f_strOptionType, bool f_bExactmatch, string f_strInstrumentType, ref ArrayList f_nArrayList)
		{
			switch(f_strInstrumentType)
			{
				case "FUTCUR":
				case "OPTCUR":
				case "CDS": // For Candle Stick Chart, Instumenttype = CDS
					m_objMCXSEDataInfo.GetExpiryDates(CMCXSE_SubSegmentInstrumentTypes.CDS,f_strInstrumentName, f_strSymbol, f_strOptionType, f_bExactmatch, ref f_nArrayList);break;
				case "FUTIRT":
				case "OPTIRT":
				case "IRD":// For Candle Stick Chart, Instumenttype = IRD
					m_objMCXSEDataInfo.GetExpiryDates(CMCXSE_SubSegmentInstrumentTypes.IRD,f_strSymbol, ref f_nArrayList);break;
			}
			
			//******** Sort the ExpiryDates for Implementing FirstExpiry
			if(f_nArrayList.Count > 0)
				f_nArrayList.Sort();
			

		}
#endregion
#region MCX Expiry Dates
		/// <summary>
		/// MCX expiry dates are fetched with an empty third argument; exact-match and symbol are
		/// passed through as given.
		/// </summary>
		private void m_objfrmMarketDepth_m_eventMCXGetExpiryDate(string f_strSymbol, bool f_bExactmatch, ref ArrayList f_nArrayList)  //ACTIVATE FOR MCX
		{
			m_objMCXDataInfo.GetExpiryDates(f_strSymbol, f_bExactmatch,"", ref f_nArrayList);
		}
#endregion

		/// <summary>
		/// Fills the expiry list from the data info object of the segment in the portfolio header.
		/// SMX, DGCX, GBOT and BFX log a -1 result and return. Segments with no case leave the list
		/// untouched.
		/// </summary>
		private void f_objFrmMarketDepth_m_eventGetExpiryDate(CTickerPlantPortFolioInfo f_objTickerPlantPortfolioInfo, string f_strSymbol, bool f_bExactmatch,string f_strInstrument, string f_strOptionType, ref ArrayList f_nArrayList)
		{
			int l_nSegmentId = f_objTickerPlantPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
			int l_nInstrumentType = f_objTickerPlantPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;

			switch (l_nSegmentId)
			{
				case (int)CSegmentSubsegment.SMX:
						
					if(-1 == m_objSMXDataInfo.GetExpiryDates(f_strSymbol, f_bExactmatch,f_strInstrument, f_strOptionType,ref f_nArrayList))
					{
					   CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objFrmMarketDepth_m_eventGetExpiryDate()", "m_objSMXDataInfo.GetExpiryDates() Failed .",(short) ErrorLevel.INFORMATIONAL);
					   return;
					}
					break;

				case (int)CSegmentSubsegment.DGCX:

					if(-1 == m_objDGCXDataInfo.GetExpiryDates(f_strSymbol, f_bExactmatch,f_strInstrument, f_strOptionType,ref f_nArrayList))
					{
						CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objFrmMarketDepth_m_eventGetExpiryDate()", "m_objDGCXDataInfo.GetExpiryDates() Failed .",(short) ErrorLevel.INFORMATIONAL);
						return;
					}
					break;

				case (int)CSegmentSubsegment.GBOT:

					if(-1 == m_objGBOTDataInfo.GetExpiryDates(f_strSymbol, f_bExactmatch,f_strInstrument, f_strOptionType,ref f_nArrayList))
					{
						CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objFrmMarketDepth_m_eventGetExpiryDate()", "m_objGBOTDataInfo.GetExpiryDates() Failed .",(short) ErrorLevel.INFORMATIONAL);
						return;
					}
					break;

				case (int)CSegmentSubsegment.BFX:

					if(-1 == m_objBFXDataInfo.GetExpiryDates(f_strSymbol, f_bExactmatch,f_strInstrument, f_strOptionType,ref f_nArrayList))
					{
						CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objFrmMarketDepth_m_eventGetExpiryDate()", "m_objBFXDataInfo.GetExpiryDates() Failed .",(short) ErrorLevel.INFORMATIONAL);
						return;
					}
					break;

					// Get expiry date list for USE Option Feed
				case (int)CSegmentSubsegment.CBOT_USE:
				case (int)CSegmentSubsegment.CME_USE:
				case (int)CSegmentSubsegment.NYMEX:
					
					if(-1 == m_objBCXFAODataInfo.GetExpiryDates(f_strSymbol, f_bExactmatch,f_strInstrument, f_strOptionType,ref f_nArrayList))
					{
						CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objFrmMarketDepth_m_eventGetExpiryDate()", "m_objBCXFAODataInfo.GetExpiryDates() Failed .",(short) ErrorLevel.INFORMATIONAL);
					}

					break;
			
			}
		}

		/// <summary>
		/// Adds COMEX or NYMEX symbols for the given instrument, option type and session indicator
		/// to the caller's list. Only the futures instrument type is handled for each segment; a -1
		/// from the lookup is logged and the list is left as the lookup left it.
		/// </summary>
		private void f_objFrmMarketDepth_m_eventGetSymbolForCOMEXNYMEX(CTickerPlantPortFolioInfo f_objTickerPlantPortfolioInfo, string f_strInstrument, string f_strOptionType, int f_nSessionIndicator, ref ArrayList f_objArrayListSymbol)
		{
			int l_nSegmentId = f_objTickerPlantPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
			int l_nInstrumentType = f_objTickerPlantPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;

			switch (l_nSegmentId)
			{
				case (int)CSegmentSubsegment.COMEX:
						
					switch (l_nInstrumentType)
					{
							//********************* COMEX EQ *******************************
						case ((int)COMEX_SubSegmentInstrumentTypes.COMEX_SubSegmentInstrumentTypes_FUTURES):	
							if(-1 == m_objCOMEXDataInfo.GetCOMEXFAOSymbol(f_strInstrument, f_strOptionType,f_nSessionIndicator,ref f_objArrayListSymbol))
							{
								CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objFrmMarketDepth_m_eventGetSymbol()", "GetCOMEXFAOSymbol() Failed .",(short) ErrorLevel.INFORMATIONAL);
							}
						
							break;
					}
				break;

				case (int)CSegmentSubsegment.NYMEX:

					switch (l_nInstrumentType)
					{
							//********************* NYMEX EQ *******************************
						case ((int)NYMEX_SubSegmentInstrumentTypes.NYMEX_SubSegmentInstrumentTypes_FUTURES):	

							if(-1 == m_objNYMEXDataInfo.GetNYMEXFAOSymbol(f_strInstrument, f_strOptionType,f_nSessionIndicator,ref f_objArrayListSymbol))
							{
								CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objFrmMarketDepth_m_eventGetSymbol()", "GetNYMEXFAOSymbol() Failed .",(short) ErrorLevel.INFORMATIONAL);
							}
							
							break;
					}
				break;
			}
		}

		/// <summary>
		/// The exchange symbol is ASCII-encoded before the lookup, so any non-ASCII characters
		/// reach the data info as '?'. A -1 result is only logged; the caller still gets whatever
		/// the ref argument holds.
		/// </summary>
		private void f_objFrmMarketDepth_m_eventGetExpiryDateForCOMEX(int f_nFTCode, string f_strExchangeSymbol, ref CTickerPlantCOMEXScripInfo f_objTickerPlantCOMEXScripInfo)
		{
			byte[] l_arrTemp = new byte[21];
			l_arrTemp = System.Text.Encoding.ASCII.GetBytes(f_strExchangeSymbol);
			if(-1 == m_objCOMEXDataInfo.GetCOMEXFAOScripInfo(f_nFTCode, l_arrTemp, ref f_objTickerPlantCOMEXScripInfo))
			{
				CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objFrmMarketDepth_m_eventGetExpiryDateForCOMEX()", "GetCOMEXFAOScripInfo() Failed .",(short) ErrorLevel.INFORMATIONAL);
			}
		}

		/// <summary>
		/// NYMEX counterpart of the COMEX scrip info lookup, with the same ASCII encoding and
		/// log-only failure handling.
		/// </summary>
		private void f_objFrmMarketDepth_m_eventGetExpiryDateForNYMEX(int f_nFTCode, string f_strExchangeSymbol, ref CTickerPlantNYMEXScripInfo f_objTickerPlantNYMEXScripInfo)
		{
			byte[] l_arrTemp = new byte[21];
			l_arrTemp = System.Text.Encoding.ASCII.GetBytes(f_strExchangeSymbol);
			if(-1 == m_objNYMEXDataInfo.GetNYMEXFAOScripInfo(f_nFTCode, l_arrTemp, ref f_objTickerPlantNYMEXScripInfo))
			{
				CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objFrmMarketDepth_m_eventGetExpiryDateForNYMEX()", "GetNYMEXFAOScripInfo() Failed .",(short) ErrorLevel.INFORMATIONAL);
			}
		}


		#region Bond Search for LCM
		/// <summary>
		/// The first '|'-separated field of the filter selects the source: "CCIL", "FIMMDA", "NSE"
		/// or "ALL". With "ALL" all three sources append in that order to the same DataTable. A
		/// CCIL or FIMMDA failure returns at once, so later sources are skipped; an unrecognised
		/// source adds nothing.
		/// </summary>
		private void f_objFrmMarketDepth_m_eventBondSearch( string f_strFilters, ref DataTable f_objDataTable)
		{
			string[] strvalue = f_strFilters.Split('|');
			string l_strSource = strvalue[0];

			if(l_strSource == "CCIL" || l_strSource == "ALL")
			{
				if ( -1 == m_objCCILDataInfo.GetCCILRBINDSOMBondTable( f_strFilters, ref f_objDataTable))
				{
					CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objFrmMarketDepth_m_eventBondSearch()", "CCIL Failed .",(short) ErrorLevel.INFORMATIONAL);
					return;
				}
			}

			if(l_strSource == "FIMMDA" || l_strSource == "ALL")
			{
				if (-1 == m_objFIMMDADataInfo.GetFIMMDABenchmarkBondSearch( f_strFilters, ref f_objDataTable))
				{
					CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objFrmMarketDepth_m_eventBondSearch()", "FIMMDA Failed .",(short) ErrorLevel.INFORMATIONAL);
					return;
				}
			}

			// NSE bonds are added only when the user holds the equity derivatives right (the check
			// returns 1); an NSE lookup failure is logged but does not stop the method.
			if(l_strSource == "NSE" || l_strSource == "ALL")
			{
				if ( 1 == CUIFunctions.IsUserPrivilegesAllowed((int)RightId.RightId_Equity, (int)Right_Equity.Right_Equity_EQDerivatives))
				{
					if (-1 == m_objNSEDataInfo.GetNSECorporateBondsBondSearch( f_strFilters, ref f_objDataTable))
					{
						CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objFrmMarketDepth_m_eventBondSearch()", "FIMMDA Failed .",(short) ErrorLevel.INFORMATIONAL);
					}
				}
			}
		}
		#endregion
	}

#endregion Terminal MDI Frame
}
