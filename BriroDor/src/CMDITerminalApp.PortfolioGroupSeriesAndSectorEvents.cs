/*
 * Event handlers on the main form that answer data requests from the portfolio, bond calculator
 * and filtered market watch forms. Each handler forwards the request to a data-info object for one
 * exchange or for global data, and that object fills the caller's ref argument or list. A return
 * of -1 from that object is the only failure checked: the handler writes an error log entry and
 * returns, without throwing or telling the caller. The index-name handlers first ask
 * m_objUserPrivilegesInfo whether a privilege pair is allowed, and only then fetch names or add
 * fixed labels. They append to the list the caller passes in and never clear it.
 */
using System.Data;
using System.Collections;
using System.Windows.Forms;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_UI;
using TickerPlant_NCX;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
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
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;

namespace BriroDor
{
	public partial class CMDITerminalApp: System.Windows.Forms.Form
	{
		private void m_objfrmPortfolio_m_eventGetMCXSEEQIndexMasterRecord(string f_strSymbol,ref CTickerPlantMCXSEEQIndexMasterInfo f_objTerminalMCXSEEQIndexMasterInfo)
		{
			// Only -1 counts as failure; any other return falls through to the plain return, so
			// both paths end the same way apart from the log entry.
			if(-1 == m_objMCXSEDataInfo.GetMCXSEIndexMasterRecord(f_strSymbol, ref f_objTerminalMCXSEEQIndexMasterInfo))
			{
				CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"m_objfrmPortfolio_m_eventGetMCXSEEQIndexMasterRecord()","GetMCXSEIndexMasterRecord() Failed .",1);
				return;
			}
			return;                    
		}

		private void m_objfrmPortfolio_m_eventGetSectorName(ref Hashtable f_objSectorMasterHashtable)
		{
			// The caller's Hashtable is passed by ref, so GetSectorName may fill it or replace it.
			if(-1 == m_objGlobalDataInfo.GetSectorName(ref f_objSectorMasterHashtable))
			{
				CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"m_objfrmPortfolio_m_eventGetSectorName()","GetSectorName() Failed .",1);
				return;
			}
			return;                   
		}

		private void m_objfrmPortfolio_m_eventGetSectorCode(string f_strSectorName, ref int f_nSectorCode)
		{
			// The sector code comes back through the ref int, so on failure the caller keeps
			// whatever value it passed in.
			if(-1 == m_objGlobalDataInfo.GetSectorCode(f_strSectorName, ref f_nSectorCode))
			{
				CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"m_objfrmPortfolio_m_eventGetSectorScripRecord()","GetSectorScripRecord() Failed .",1);
				return;
			}
			return;                      
		}

		/// <summary>
		/// The bond calculator gets the schedule for one TPNT code through the ref DataSet.
		/// </summary>
		private void l_objFrmBondCalculator_GetEventBondScheduleInfoEvnt(int f_nTPNTCode, ref DataSet f_objScheduleInfoDataSet)
		{
			if(-1 == m_objGlobalDataInfo.GetBondScheduleInfo(f_nTPNTCode,ref f_objScheduleInfoDataSet))
			{
				CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"m_objfrmPortfolio_m_eventGetBondScheduleInfo()","GetBondScheduleInfo() Failed .",1);
				return;
			}
			return;
		}

		private void m_objfrmPortfolio_m_eventGetBSEGroupSeries(ref ArrayList f_objBSEGroupSeriesArrayList)
		{
			// The BSE groups fill the portfolio's ArrayList through the ref argument.
			if(-1 == m_objBSEDataInfo.GetBSEGroup(ref f_objBSEGroupSeriesArrayList))
			{
				CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"m_objfrmPortfolio_m_eventGetBSEGroupSeries()","GetBSEGroupSeries() Failed .",1);
				return;
			}
			return;                   
		}

		private void m_objfrmPortfolio_m_eventGetMCXSEEQGroupSeries(ref ArrayList f_objMCXSEEQGroupSeriesArrayList)
		{
			if(-1 == m_objMCXSEDataInfo.GetMCXSEEQGroup(ref f_objMCXSEEQGroupSeriesArrayList))
			{
				CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"m_objfrmPortfolio_m_eventGetBSEGroupSeries()","GetMCXSEEQGroup() Failed .",1);
				return;
			}
			return;  		}

		private void m_objfrmPortfolio_m_eventGetMCXSEDEBTGroupSeries(ref ArrayList f_objMCXSEDEBTGroupSeriesArrayList)
		{
			// The MCXSE debt handler reads instrument series, not a group list, into the same kind
			// of ref ArrayList as the equity handler above.
			if(-1 == m_objMCXSEDataInfo.GetMCXSEDEBTInstrumentSeries(ref f_objMCXSEDEBTGroupSeriesArrayList))
			{
				CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"m_objfrmPortfolio_m_eventGetMCXSEDEBTGroupSeries()","GetMCXSEDEBTGroup() Failed .",1);
				return;
			}
			return;  
		}

		private void m_objfrmPortfolio_m_eventGetNSEEQGroupSeries(ref ArrayList f_objNSEEQGroupSeriesArrayList)
		{
			// The NSE equity groups are returned the same way as the BSE and MCXSE groups.
			if(-1 == m_objNSEDataInfo.GetNSEEQGroup(ref f_objNSEEQGroupSeriesArrayList))
			{
				CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"m_objfrmPortfolio_m_eventGetMCXSEEQGroupSeries()","GetBSEGroupSeries() Failed .",1);
				return;
			}
			return;      
		}

		private void m_objFrmFilteredMarketWatch_m_eventGetNSEIndexNames(ArrayList f_ArrayListNSEEQIndexMaster)
        {
			// Privilege (4, 1) only gates loading the NSE equity index names.
			if(1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 1))
			{
				if(-1 == m_objNSEDataInfo.GetNSEEQIndexNames(f_ArrayListNSEEQIndexMaster))
				{
					CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"m_objFrmFilteredMarketWatch_m_eventGetNSEIndexNames()","GetNSEEQIndexNames() Failed .",1);
					// This early return also skips the futures block. For example, if (4, 1) is
					// allowed but GetNSEEQIndexNames returns -1, the six futures labels are never
					// added, even when (4, 2) is allowed.
					return;
				}
			}
        	
			// This check runs on its own. If (4, 1) is denied, no index names are fetched, but the
			// futures labels can still be added.
			if(1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 2))
			{
                // The labels go in after any fetched index names and in this fixed order: three
                // general NSE entries, then three NIFTY50 entries.
                f_ArrayListNSEEQIndexMaster.Add("NSE FUT NEAR");
                f_ArrayListNSEEQIndexMaster.Add("NSE FUT NEXT");
                f_ArrayListNSEEQIndexMaster.Add("NSE FUT FAR");
                f_ArrayListNSEEQIndexMaster.Add("NIFTY50 FUT NEAR");
                f_ArrayListNSEEQIndexMaster.Add("NIFTY50 FUT NEXT");
                f_ArrayListNSEEQIndexMaster.Add("NIFTY50 FUT FAR");
			}
		}		

		private void m_objFrmFilteredMarketWatch_m_eventGetDEBENTUREIndexNames(ArrayList f_ArrayListDEBENTUREIndexMaster) 
		{
			if(1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 1))
			{
				// The debenture list gets one label, and only under the same (4, 1) privilege that
				// gates NSE index names.
				f_ArrayListDEBENTUREIndexMaster.Add("DEBENTURES"); 
			}
		}

		private void m_objFrmFilteredMarketWatch_m_eventGetMCXSEIndexNames(ArrayList f_ArrayListMCXSEEQIndexMaster)
		{
			// This follows the NSE handler's pattern with privileges (34, 3) and (34, 4). A failed
			// fetch returns before the three futures labels are considered.
			if(1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 3))
			{
				if(-1 == m_objMCXSEDataInfo.GetMCXSEEQIndexNames(f_ArrayListMCXSEEQIndexMaster))
				{
					CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"m_objFrmFilteredMarketWatch_m_eventGetMCXSEIndexNames()","GetNSEEQIndexNames() Failed .",1);
					return;
				}
			}
			if(1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 4))
			{
                f_ArrayListMCXSEEQIndexMaster.Add("MCX FUT NEAR");
                f_ArrayListMCXSEEQIndexMaster.Add("MCX FUT NEXT");
                f_ArrayListMCXSEEQIndexMaster.Add("MCX FUT FAR");
			}
		}

		private void m_objFrmFilteredMarketWatch_m_eventGetMCXIndexNames(ArrayList f_ArrayListMCXEQIndexMaster)
		{
			// The MCX list is never fetched from a data object. It only gets three fixed labels
			// when privilege (2, 1) is allowed, and stays as passed in otherwise.
			if(1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(2, 1))
			{
                f_ArrayListMCXEQIndexMaster.Add("MCX FUT NEAR.M");
                f_ArrayListMCXEQIndexMaster.Add("MCX FUT NEXT.M");
                f_ArrayListMCXEQIndexMaster.Add("MCX FUT FAR.M");
			}
		}

		private void m_objFrmFilteredMarketWatch_m_eventGetNCDEXIndexNames(ArrayList f_ArrayListNCDEXIndexMaster)
		{
			// The NCDEX handler works like the MCX one, gated by privilege (9, 1).
			if(1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(9, 1))
			{
                f_ArrayListNCDEXIndexMaster.Add("NCDEX FUT NEAR.N");
                f_ArrayListNCDEXIndexMaster.Add("NCDEX FUT NEXT.N");
                f_ArrayListNCDEXIndexMaster.Add("NCDEX FUT FAR.N");
			}
		}

		private void m_objFrmFilteredMarketWatch_m_eventGetGarnoTecNames(ArrayList f_ArrayListBSEEQIndexMaster)
		{ 
			// The BSE equity index names are the only entries this handler adds. Under privilege
			// (3, 1) they are fetched into the list, with no fixed labels. Without that privilege
			// the list is left untouched.
			if(1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 1))
			{
				if(-1 == m_objBSEDataInfo.GetBSEEQIndexNames(f_ArrayListBSEEQIndexMaster))
				{
					CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"m_objFrmFilteredMarketWatch_m_eventGetGarnoTecNames()","GetBSEEQIndexNames() Failed .",1);
					return;
				}
			}		
		}
	}
}
