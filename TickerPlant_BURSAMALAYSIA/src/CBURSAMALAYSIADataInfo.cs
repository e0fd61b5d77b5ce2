/*
 * Keeps one main and one temporary scrip store for each of four segments (commodity FAO, commodity
 * spread, financial FAO and financial spread), plus one touchline store and one additional-info
 * store that all four segments share, and forwards each call to the matching store. A full scrip
 * master file is parsed into a local list and loaded into the main store. An FTP file is parsed by
 * the temporary store instead, and its records are kept in a per-segment pending list until the
 * matching AddOrUpdateTempToMain call merges them into the main store and empties that list, so
 * the FTP initialise call must come first. Almost every wrapper returns 0, or returns -1 when its
 * callee returns exactly -1, and most wrappers log that failure.
 */
using System.Collections;
using TickerPlant_Common;


namespace TickerPlant_BURSAMALAYSIA
{
	/// <summary>
	/// Every public method returns a short status or an int value taken straight from a store. A
	/// callee result other than exactly -1 counts as success here, so a callee that returns, say,
	/// -2 still makes the wrapper return 0. The class has no locking, so concurrent callers share
	/// every store and pending list below without any guard.
	/// </summary>
	public class CBURSAMALAYSIADataInfo
	{


		#region " BURSAMALAYSIACommodityFAO & BURSAMALAYSIACURFAO "
	
		/// <summary>
		/// Main commodity FAO store. Full-file loads, lookups, writes and merges of pending FTP
		/// records all act on this instance.
		/// </summary>
		private CBURSAMALYSIACOMMODITYFAOScripInfo				m_objBURSAMALYSIACOMMODITYFAOScripInfo;
		/// <summary>
		/// Temporary commodity FAO store. Only the FTP initialise path parses into it, and only the
		/// Temp time getters and cleanup read or clear it.
		/// </summary>
		private CBURSAMALYSIACOMMODITYFAOScripInfo				m_objTempBURSAMALYSIACOMMODITYFAOScripInfo;
		/// <summary>
		/// Main commodity spread store. It is used the same way as the main FAO store, but for
		/// spread scrips.
		/// </summary>
		private CBURSAMALAYSIACOMMODITYSPREADScripInfo			m_objBURSAMALAYSIACOMMODITYSPREADScripInfo; 
		private CBURSAMALAYSIACOMMODITYSPREADScripInfo			m_objTempBURSAMALAYSIACOMMODITYSPREADScripInfo;
		/// <summary>
		/// Main financial FAO store. Its methods mirror the commodity FAO ones with
		/// financial-specific callee names.
		/// </summary>
		private CBURSAMALYSIAFINANCIALFAOScripInfo				m_objBURSAMALYSIAFINANCIALFAOScripInfo;
		private CBURSAMALYSIAFINANCIALFAOScripInfo				m_objTempBURSAMALYSIAFINANCIALFAOScripInfo;
		private CBURSAMALAYSIAFINANCIALSPREADScripInfo			m_objBURSAMALAYSIAFINANCIALSPREADScripInfo;
		private CBURSAMALAYSIAFINANCIALSPREADScripInfo			m_objTempBURSAMALAYSIAFINANCIALSPREADScripInfo;
		/// <summary>
		/// Additional-info store shared by all segments. It is looked up when a touchline struct is
		/// converted, and it is filled or pruned through the additional-info methods at the end of
		/// the class.
		/// </summary>
		private CBURSAMALAYSIAAdditionalInfo					m_objBURSAMALAYSIAAdditionalInfo;   
		/// <summary>
		/// Pending list for commodity FAO records parsed by the FTP path. It is filled by CopyList
		/// in the FTP initialise call and consumed and emptied by the matching
		/// AddOrUpdateTempToMain call.
		/// </summary>
		private CLINKLIST										m_objLinkListForTempCommodityFAORecord;
		private CLINKLIST										m_objLinkListForTempCommoditySpreadRecord;
		private CLINKLIST										m_objLinkListForTempFinancialFAORecord;
		/// <summary>
		/// Pending list for financial spread FTP records. Each of the four pending lists belongs to
		/// exactly one segment, so merging one segment never touches another segment's records.
		/// </summary>
		private CLINKLIST										m_objLinkListForTempFinancialSpreadRecord;	
		/// <summary>
		/// Single touchline store shared by all four segments. Each segment's delete, get and
		/// cleanup calls reach this same instance.
		/// </summary>
		private CBURSAMALAYSIATouchlineInfo						m_objBURSAMALAYSIATouchlineInfo;



		/// <summary>
		/// Creates every store and pending list up front, so no member used by the methods below is
		/// ever null after construction.
		/// </summary>
		public CBURSAMALAYSIADataInfo()
		{
			m_objBURSAMALYSIACOMMODITYFAOScripInfo = new CBURSAMALYSIACOMMODITYFAOScripInfo();
			m_objTempBURSAMALYSIACOMMODITYFAOScripInfo = new CBURSAMALYSIACOMMODITYFAOScripInfo();
			m_objBURSAMALAYSIACOMMODITYSPREADScripInfo = new CBURSAMALAYSIACOMMODITYSPREADScripInfo();
			m_objTempBURSAMALAYSIACOMMODITYSPREADScripInfo = new CBURSAMALAYSIACOMMODITYSPREADScripInfo();
			m_objBURSAMALYSIAFINANCIALFAOScripInfo = new CBURSAMALYSIAFINANCIALFAOScripInfo();
			m_objTempBURSAMALYSIAFINANCIALFAOScripInfo = new CBURSAMALYSIAFINANCIALFAOScripInfo();
			m_objBURSAMALAYSIAFINANCIALSPREADScripInfo = new CBURSAMALAYSIAFINANCIALSPREADScripInfo();
			m_objTempBURSAMALAYSIAFINANCIALSPREADScripInfo = new CBURSAMALAYSIAFINANCIALSPREADScripInfo();
			m_objBURSAMALAYSIATouchlineInfo = new CBURSAMALAYSIATouchlineInfo();
			m_objBURSAMALAYSIAAdditionalInfo = new CBURSAMALAYSIAAdditionalInfo(); 
			m_objLinkListForTempCommodityFAORecord = new CLINKLIST();
			m_objLinkListForTempCommoditySpreadRecord =new CLINKLIST();
			m_objLinkListForTempFinancialFAORecord = new CLINKLIST();
			m_objLinkListForTempFinancialSpreadRecord = new CLINKLIST();

		}




		/// <summary>
		/// Performs a full load of a commodity FAO scrip master file in two steps. It parses the
		/// file into a fresh local list and then loads that list into the main store with
		/// TransferType.PARSING. The temporary store and the pending list are not touched. It
		/// returns -1 at the first failing step.
		/// </summary>
		public short InitialiseBURSAMALAYSIACommodityFAOScripMasterFileInfo(string f_strFileName)
		{
			CLINKLIST l_objLinkListBURSAMALAYSIAFAOScripMaster = new CLINKLIST();
			// The parse step fills the local list that it is given. If it fails, the method
			// returns before any load, so the main store is left as it was before this call.
			if(-1 == m_objBURSAMALYSIACOMMODITYFAOScripInfo.GetBURSAMALYSIACommodityCommodityFAOScripMasterFileInfo(f_strFileName,l_objLinkListBURSAMALAYSIAFAOScripMaster))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," InitialiseBURSAMALAYSIACommodityFAOScripMasterFileInfo()","GetBURSAMALYSIAFAOScripMasterFileInfo() Failed.",35);
				return -1;
			}					
			// The PARSING transfer type tells the load that these records come from a full file,
			// unlike the ADDORUPDATE type that the merge path uses for FTP records.
			if(-1 == m_objBURSAMALYSIACOMMODITYFAOScripInfo.LoadBURSAMALYSIACommodityFAOScripMasterFileInfo(l_objLinkListBURSAMALAYSIAFAOScripMaster,TransferType.PARSING))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," InitialiseBURSAMALAYSIACommodityFAOScripMasterFileInfo()","LoadBURSAMALYSIAFAOScripMasterFileInfo() Failed.",35);
				return -1;
			}
			// The local list is emptied only after a successful load. On either failure path it is
			// simply abandoned when the method returns.
			l_objLinkListBURSAMALAYSIAFAOScripMaster.DeleteAllNodes();
			return 0;
		}


		/// <summary>
		/// Chooses the lookup by contract type. A negative m_nContractType selects the FO lookup,
		/// and zero or above selects the contract lookup. For example, -1 calls
		/// GetBURSAMALYSIACommodityFAOScripInfo, while 0 or 3 call
		/// GetBURSAMALYSIACommodityFAOContractScripInfo. Both lookups write into the caller's list
		/// that is passed by ref.
		/// </summary>
		public short GetBURSAMALYSIACommodityFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,ref CLINKLIST f_objLinkListBURSAMALAYSIAFAOScripMaster)
		{
			if(f_objTickerPlantPortFolioInfo.m_nContractType < 0) // FO
			{
				if(-1 == m_objBURSAMALYSIACOMMODITYFAOScripInfo.GetBURSAMALYSIACommodityFAOScripInfo(f_objTickerPlantPortFolioInfo,ref f_objLinkListBURSAMALAYSIAFAOScripMaster))
				{
					CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," GetBURSAMALYSIAFAOScripInfo()","GetBURSAMALYSIAFAOScripInfo() Failed.",35);
					return -1;
				}
			}
			else // Contract
			{ 
				// This branch does the same work as GetBURSAMALYSIACommodityFAOContractScripInfo
				// further down. That method skips the contract-type test and always uses the
				// contract lookup.
				if(-1 == m_objBURSAMALYSIACOMMODITYFAOScripInfo.GetBURSAMALYSIACommodityFAOContractScripInfo(f_objTickerPlantPortFolioInfo,ref f_objLinkListBURSAMALAYSIAFAOScripMaster))
				{
					CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," GetBURSAMALYSIAFAOScripInfo()"," GetBURSAMALYSIAFAOScripInfo() Failed.",35);
					return -1;
				}
			}
			return 0;
		}



		/// <summary>
		/// Reads one expiry date for the scrip keyed by FT code and exchange symbol into the ref
		/// int. Unlike most wrappers, it writes no log on failure, so a miss is reported only
		/// through the -1 result.
		/// </summary>
		public short GetBURSAMALYSIACommodityFAOExpiryDate(int f_nFTCode,byte[] f_btExchangeSymbol,ref int f_nExpiryDate)
		{ 
			if(-1 == m_objBURSAMALYSIACOMMODITYFAOScripInfo.GetBURSAMALYSIACommodityFAOExpiryDate(f_nFTCode,f_btExchangeSymbol,ref f_nExpiryDate))
			{
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// This overload filters by portfolio and symbol and fills an ArrayList. The overload below
		/// is keyed by FT code and exchange symbol and fills a SortedList. Neither overload logs a
		/// failure.
		/// </summary>
		public short GetBURSAMALYSIACommodityFAOExpiryDates(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,string f_strSymbol,ref ArrayList f_nArrayExpiryDates)
		{
			if(-1 == m_objBURSAMALYSIACOMMODITYFAOScripInfo.GetBURSAMALYSIAFAOExpiryDates(f_objTickerPlantPortFolioInfo,f_strSymbol,ref f_nArrayExpiryDates))
			{
				return -1;
			}
			return 0;
		}


		public short GetBURSAMALYSIACommodityFAOExpiryDates(int f_nFTCode,string f_strExchangeSymbol,ref SortedList f_nSortedlistExpiryDates)
		{ 
			if(-1 == m_objBURSAMALYSIACOMMODITYFAOScripInfo.GetBURSAMALYSIACommodityFAOExpiryDates(f_nFTCode,f_strExchangeSymbol,ref f_nSortedlistExpiryDates))
			{
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// Lists the expiry dates for which the given symbol, option type, session indicator and
		/// strike price exist. The dates are added to the caller's ArrayList.
		/// </summary>
		public short GetBURSAMALYSIACommodityFAOExpiryDateForStrikePrice(string f_strSymbol,string f_strOptionType,int f_nSessionIndicator,string f_strStrikePrice,ref ArrayList f_nArrayExpiryDates)
		{
			if(-1 == m_objBURSAMALYSIACOMMODITYFAOScripInfo.GetBURSAMALYSIACommodityFAOExpiryDateForStrikePrice(f_strSymbol,f_strOptionType,f_nSessionIndicator,f_strStrikePrice,ref f_nArrayExpiryDates))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," GetBURSAMALYSIAFAOExpiryDateForStrikePrice()","GetBURSAMALYSIAFAOExpiryDateForStrikePrice() Failed.",35);
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// Fills the caller's scrip object, passed by reference, from the main store for one FT
		/// code and exchange-symbol key. The caller must supply a non-null object because nothing
		/// is created here.
		/// </summary>
		public short GetBURSAMALYSIACommodityFAOScripInfo(int f_nFTCode,byte[] f_btExchangeSymbol,CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIAFAOScripInfo)
		{
			if(-1 == m_objBURSAMALYSIACOMMODITYFAOScripInfo.GetBURSAMALYSIACommodityFAOScripInfo(f_nFTCode,f_btExchangeSymbol,f_objTickerPlantBURSAMALAYSIAFAOScripInfo))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," GetBURSAMALYSIAFAOScripInfo()","GetBURSAMALYSIAFAOScripInfo() Failed.",35);
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// Removes a commodity FAO record from the shared touchline store, using the same FT code
		/// and exchange-symbol key as the scrip lookups.
		/// </summary>
		public short DeleteBURSAMALAYSIACOMMODITYFAOTouchlineRecord(int f_nFTCode,byte[] f_btExchangeSymbol)
		{
			if(-1 == m_objBURSAMALAYSIATouchlineInfo.DeleteBURSAMALAYSIACOMMODITYFAOTouchlineRecord(f_nFTCode,f_btExchangeSymbol))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," DeleteBURSAMALAYSIACOMMODITYFAOTouchlineRecord()","DeleteBURSAMALAYSIACOMMODITYFAOTouchlineRecord() Failed.",35);
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// Reads a commodity FAO touchline record into the caller's object. A miss returns -1 and
		/// writes no log, so callers can probe for records without filling the log.
		/// </summary>
		public short GetBURSAMALAYSIACOMMODITYFAOTouchlineRecord(int f_nFTCode,byte[] f_btExchangeSymbol,CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIACURFAOTouchline)
		{
			if(-1 == m_objBURSAMALAYSIATouchlineInfo.GetBURSAMALAYSIACOMMODITYFAOTouchlineRecord(f_nFTCode,f_btExchangeSymbol,f_objTickerPlantBURSAMALAYSIACURFAOTouchline))
			{
				return -1;
			}
			return 0;
		}
	

		/// <summary>
		/// Calls CleanUp on the touchline store shared by all four segments, and then Cleanup on
		/// both commodity FAO stores. It always returns 0, and it leaves the commodity FAO pending
		/// list as it is.
		/// </summary>
		public short CleanupBURSAMALAYSIACOMMODITYFAO()
		{
			m_objBURSAMALAYSIATouchlineInfo.CleanUp();
			m_objBURSAMALYSIACOMMODITYFAOScripInfo.Cleanup();
			m_objTempBURSAMALYSIACOMMODITYFAOScripInfo.Cleanup();
			return 0;
		}


		/// <summary>
		/// Collects the commodity FAO symbols that match the portfolio filter into the caller's
		/// ArrayList.
		/// </summary>
		public short GetBURSAMALYSIACommodityFAOSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,ref ArrayList f_strArrayListSymbol)
		{
			if(-1 == m_objBURSAMALYSIACOMMODITYFAOScripInfo.GetBURSAMALYSIACommodityFAOSymbol(f_objTickerPlantPortFolioInfo,ref f_strArrayListSymbol))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," GetBURSAMALYSIAFAOSymbol()","GetBURSAMALYSIAFAOSymbol() Failed.",35);
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// Fills the ArrayList with symbol and FT code data taken from the main store. No filter
		/// argument is passed to the store.
		/// </summary>
		public short GetBURSAMALYSIACommodityFAOSymbolFTCode(ref ArrayList f_strArrayListSymbolAndFtCode)
		{
			if(-1 == m_objBURSAMALYSIACOMMODITYFAOScripInfo.GetBURSAMALYSIACommodityFAOSymbolFTCode(ref f_strArrayListSymbolAndFtCode))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," GetBURSAMALYSIAFAOSymbol()","GetBURSAMALYSIAFAOSymbol() Failed.",35);
				return -1;
			}
			return 0;
		}


		public short GetBURSAMALYSIACommodityFAOSymbol(ref ArrayList f_strArrayListSymbol)
		{
			if(-1 == m_objBURSAMALYSIACOMMODITYFAOScripInfo.GetBURSAMALYSIACommodityFAOSymbol(ref f_strArrayListSymbol))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," GetBURSAMALYSIAFAOSymbol()","GetBURSAMALYSIAFAOSymbol() Failed.",35);
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// Resolves a single scrip from the full set of instrument, symbol, option type, strike
		/// price, expiry date and session indicator, and writes it into the ref scrip object.
		/// </summary>
		public short GetBURSAMALYSIACommodityFAOQuickWatch(string f_strInstrument,string f_strSymbol,string f_strOptionType,string f_strStrikePrice,int f_nExpiryDate,int f_nSessionIndicator,ref CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIAScripInfo)
		{
			if(-1 == m_objBURSAMALYSIACOMMODITYFAOScripInfo.GetBURSAMALYSIACommodityFAOQuickWatch(f_strInstrument,f_strSymbol,f_strOptionType,f_strStrikePrice,f_nExpiryDate,f_nSessionIndicator,ref f_objTickerPlantBURSAMALAYSIAScripInfo))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," GetBURSAMALYSIAFAOQuickWatch()","GetBURSAMALYSIAFAOQuickWatch() Failed.",35);
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// Lists the strike prices for one symbol, instrument, option type, session and expiry. The
		/// argument order differs from the quick-watch call, because instrument comes second here.
		/// </summary>
		public short GetBURSAMALYSIACommodityFAOStrikePrice(string f_strSymbol,string f_strInstrument,string f_strOptionType,int f_nSessionIndicator,int f_nExpiryDate,ref ArrayList f_nArrayStrikePrices)
		{
			if(-1 == m_objBURSAMALYSIACOMMODITYFAOScripInfo.GetBURSAMALYSIACommodityFAOStrikePrice(f_strSymbol,f_strInstrument,f_strOptionType,f_nSessionIndicator,f_nExpiryDate,ref f_nArrayStrikePrices))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," GetBURSAMALYSIAFAOStrikePrice()","GetBURSAMALYSIAFAOStrikePrice() Failed.",35);
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// The Max and Min time getters return the store's int result unchanged, with no -1 check
		/// and no log. The Temp variants read the temporary store filled by the FTP path, and the
		/// plain variants read the main store.
		/// </summary>
		public int GetBURSAMALYSIACommodityFAOMaxLastUpdateTime()
		{
			return m_objBURSAMALYSIACOMMODITYFAOScripInfo.GetBURSAMALYSIACommodityFAOMaxLastUpdateTime();
		}


		public int GetBURSAMALYSIACommodityFAOTempMaxLastUpdateTime()
		{
			return m_objTempBURSAMALYSIACOMMODITYFAOScripInfo.GetBURSAMALYSIACommodityFAOMaxLastUpdateTime();
		}
		

		public int GetBURSAMALYSIACommodityFAOMinLastUpdateTime()
		{
			return m_objBURSAMALYSIACOMMODITYFAOScripInfo.GetBURSAMALYSIACommodityFAOMinLastUpdateTime();
		}
		

		public int GetBURSAMALYSIACommodityFAOTempMinLastUpdateTime()
		{
			return m_objTempBURSAMALYSIACOMMODITYFAOScripInfo.GetBURSAMALYSIACommodityFAOMinLastUpdateTime();
		}


		/// <summary>
		/// Passes a file size to the main store's integrity check and returns that short result
		/// directly, without any logging.
		/// </summary>
		public short CheckFileSizeIntegrityBURSANALAYSIAFAO(long f_nFileSize)
		{
			return m_objBURSAMALYSIACOMMODITYFAOScripInfo.CheckFileSizeIntegrityBURSAMALYSIACommodityFAO(f_nFileSize);
		}


		/// <summary>
		/// Starts an FTP update for commodity FAO. It parses the file into the temporary store's
		/// local list, copies that list into the pending list, and then runs the FTPTRANSFER time
		/// adjustment on the local list. Records reach the main store only when
		/// AddOrUpdateTempToMainBURSAMALAYSIACommodityFAOScripFileInfo is called afterwards.
		/// </summary>
		public short InitialiseBURSAMALAYSIACommodityFAOScripMasterFTPFileInfo(string f_strFileName)
		{
			CLINKLIST l_objLinkListBURSAMALAYSIAFAOScripMaster = new CLINKLIST();
			if(-1 == m_objTempBURSAMALYSIACOMMODITYFAOScripInfo.GetBURSAMALYSIACommodityCommodityFAOScripMasterFileInfo(f_strFileName,l_objLinkListBURSAMALAYSIAFAOScripMaster))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," InitialiseBURSAMALAYSIAFAOScripMasterFTPFileInfo()","GetBURSAMALYSIAFAOScripMasterFileInfo() Failed.",35);
				return -1;
			}	
			// CopyList runs before the time adjustment. If the adjustment then fails and the
			// method returns -1, the pending list already holds this file's records, and a later
			// merge will still apply them.
			m_objLinkListForTempCommodityFAORecord.CopyList(l_objLinkListBURSAMALAYSIAFAOScripMaster);

			// The temporary store's time-parameter step sees the local list with
			// TransferType.FTPTRANSFER. Its min and max values are then available through the Temp
			// time getters.
			if(-1 == m_objTempBURSAMALYSIACOMMODITYFAOScripInfo.ModifyTimeParameterForBURSAMALYSIACommodityFAOScripMasterFileInfo(l_objLinkListBURSAMALAYSIAFAOScripMaster,TransferType.FTPTRANSFER))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," InitialiseBURSAMALAYSIAFAOScripMasterFTPFileInfo()","ModifyTimeParameterForBURSAMALYSIAFAOScripMasterFileInfo() Failed.",35);
				return -1;
			}	
			l_objLinkListBURSAMALAYSIAFAOScripMaster.DeleteAllNodes();
			return 0;
		}

		/// <summary>
		/// Merges the pending commodity FAO records into the main store. It first records them in
		/// the main store's change-records hash, and then loads them with TransferType.ADDORUPDATE.
		/// If no FTP initialise ran since the last successful merge, the pending list is empty and
		/// both steps get an empty list.
		/// </summary>
		public short AddOrUpdateTempToMainBURSAMALAYSIACommodityFAOScripFileInfo()
		{
			// The change hash is filled before the load. If the hash step fails, nothing is loaded
			// and the pending list is kept.
			if(-1 == m_objBURSAMALYSIACOMMODITYFAOScripInfo.AddInChangeRecordsHashBURSAMALAYSIACommodityFAO(m_objLinkListForTempCommodityFAORecord))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," AddOrUpdateTempToMainBURSAMALAYSIAFAOScripFileInfo()","AddInChangeRecordsHashBURSAMALAYSIAFAO() Failed.",35);
				return -1;
			}

			if(-1 == m_objBURSAMALYSIACOMMODITYFAOScripInfo.LoadBURSAMALYSIACommodityFAOScripMasterFileInfo(m_objLinkListForTempCommodityFAORecord,TransferType.ADDORUPDATE))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," AddOrUpdateTempToMainBURSAMALAYSIAFAOScripFileInfo()","LoadBURSAMALYSIAFAOScripMasterFileInfo() Failed.",35);
				return -1;
			}
			// The pending list is cleared only after both steps succeed. A failed merge therefore
			// leaves the records in place for a retry.
			m_objLinkListForTempCommodityFAORecord.DeleteAllNodes();
			return 0;
		}


		/// <summary>
		/// Asks the main commodity FAO store to write out its scrips. The temporary store is never
		/// written by this class.
		/// </summary>
		public short WriteBURSAMALAYSIACommodityFAOScrip()
		{
			if(-1 == m_objBURSAMALYSIACOMMODITYFAOScripInfo.WriteBURSAMALAYSIACommodityFAOScrip())
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," WriteBURSAMALAYSIAFAOScrip()","WriteBURSAMALAYSIAFAOScrip() Failed.",35);
				return -1;
			}	
			return 0;
		}


		/// <summary>
		/// Always uses the contract lookup, whatever m_nContractType holds, and fills the caller's
		/// list.
		/// </summary>
		public short GetBURSAMALYSIACommodityFAOContractScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,ref CLINKLIST f_objLinkListCMECURFAOScripMaster)
		{
			if(-1 == m_objBURSAMALYSIACOMMODITYFAOScripInfo.GetBURSAMALYSIACommodityFAOContractScripInfo(f_objTickerPlantPortFolioInfo,ref f_objLinkListCMECURFAOScripMaster))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," GetBURSAMALYSIAFAOContractScripInfo()","GetBURSAMALYSIAFAOContractScripInfo() Failed.",35);
				return -1;
			}
			return 0;
		}


		# region "SPREAD"


		/// <summary>
		/// Performs a full load of a commodity spread scrip master file. It follows the same parse,
		/// PARSING-load and clear sequence as the FAO full load, but acts on the main spread store.
		/// </summary>
		public short InitialiseBURSAMALAYSIACommoditySPREADScripMasterFileInfo(string f_strFileName)
		{
			CLINKLIST l_objLinkListBURSAMALAYSIASPREADScripMaster = new CLINKLIST();
			if(-1 == m_objBURSAMALAYSIACOMMODITYSPREADScripInfo.GetBURSAMALYSIACommoditySPREADScripMasterFileInfo(f_strFileName,l_objLinkListBURSAMALAYSIASPREADScripMaster))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," InitialiseBURSAMALAYSIACommoditySPREADScripMasterFileInfo()","GetBURSAMALYSIASPREADScripMasterFileInfo() Failed.",35);
				return -1;
			}					
			if(-1 == m_objBURSAMALAYSIACOMMODITYSPREADScripInfo.LoadBURSAMALYSIACommoditySPREADScripMasterFileInfo(l_objLinkListBURSAMALAYSIASPREADScripMaster,TransferType.PARSING))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," InitialiseBURSAMALAYSIACommoditySPREADScripMasterFileInfo()","LoadBURSAMALYSIASPREADScripMasterFileInfo() Failed.",35);
				return -1;
			}
			l_objLinkListBURSAMALAYSIASPREADScripMaster.DeleteAllNodes();
			return 0;
		}


		/// <summary>
		/// A negative m_nContractType selects the spread FO lookup, and any value of zero or above
		/// selects the spread contract lookup. The matched records are written into the caller's
		/// list.
		/// </summary>
		public short GetBURSAMALYSIACommoditySPREADScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,ref CLINKLIST f_objLinkListBURSAMALAYSIASPREADScripMaster)
		{
			if(f_objTickerPlantPortFolioInfo.m_nContractType < 0) // FO
			{
				if(-1 == m_objBURSAMALAYSIACOMMODITYSPREADScripInfo.GetBURSAMALYSIACommoditySPREADScripInfo(f_objTickerPlantPortFolioInfo,ref f_objLinkListBURSAMALAYSIASPREADScripMaster))
				{
					CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," GetBURSAMALYSIASPREADScripInfo()","GetBURSAMALYSIASPREADScripInfo() Failed.",35);
					return -1;
				}
			}
			else // Contract
			{ 
				if(-1 == m_objBURSAMALAYSIACOMMODITYSPREADScripInfo.GetBURSAMALYSIACommoditySPREADContractScripInfo(f_objTickerPlantPortFolioInfo,ref f_objLinkListBURSAMALAYSIASPREADScripMaster))
				{
					CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," GetBURSAMALYSIASPREADScripInfo()"," GetBURSAMALYSIASPREADContractScripInfo() Failed.",35);
					return -1;
				}
			}
			return 0;
		}


		/// <summary>
		/// Reads one spread expiry date into the ref int for the FT code and exchange-symbol key.
		/// It does not log a failure.
		/// </summary>
		public short GetBURSAMALYSIACommoditySPREADExpiryDate(int f_nFTCode,byte[] f_btExchangeSymbol,ref int f_nExpiryDate)
		{ 
			if(-1 == m_objBURSAMALAYSIACOMMODITYSPREADScripInfo.GetBURSAMALAYSIACommoditySPREADExpiryDate(f_nFTCode,f_btExchangeSymbol,ref f_nExpiryDate))
			{
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// This overload uses a portfolio and symbol filter with an ArrayList. The next overload
		/// uses FT code and exchange symbol with a SortedList. Both return -1 without logging.
		/// </summary>
		public short GetBURSAMALYSIACommoditySPREADExpiryDates(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,string f_strSymbol,ref ArrayList f_nArrayExpiryDates)
		{
			if(-1 == m_objBURSAMALAYSIACOMMODITYSPREADScripInfo.GetBURSAMALAYSIACommoditySPREADExpiryDates(f_objTickerPlantPortFolioInfo,f_strSymbol,ref f_nArrayExpiryDates))
			{
				return -1;
			}
			return 0;
		}


		public short GetBURSAMALYSIACommoditySPREADExpiryDates(int f_nFTCode,string f_strExchangeSymbol,ref SortedList f_nSortedlistExpiryDates)
		{ 
			if(-1 == m_objBURSAMALAYSIACOMMODITYSPREADScripInfo.GetBURSAMALAYSIACommoditySPREADExpiryDates(f_nFTCode,f_strExchangeSymbol,ref f_nSortedlistExpiryDates))
			{
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// Lists the spread expiry dates available for one symbol, option type, session and strike
		/// price.
		/// </summary>
		public short GetBURSAMALYSIACommoditySPREADExpiryDateForStrikePrice(string f_strSymbol,string f_strOptionType,int f_nSessionIndicator,string f_strStrikePrice,ref ArrayList f_nArrayExpiryDates)
		{
			if(-1 == m_objBURSAMALAYSIACOMMODITYSPREADScripInfo.GetBURSAMALYSIACommoditySPREADExpiryDateForStrikePrice(f_strSymbol,f_strOptionType,f_nSessionIndicator,f_strStrikePrice,ref f_nArrayExpiryDates))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," GetBURSAMALYSIASPREADExpiryDateForStrikePrice()","GetBURSAMALYSIASPREADExpiryDateForStrikePrice() Failed.",35);
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// Fills the caller-supplied scrip object from the main spread store for one FT code and
		/// exchange-symbol key.
		/// </summary>
		public short GetBURSAMALYSIACommoditySPREADScripInfo(int f_nFTCode,byte[] f_btExchangeSymbol,CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIASPREADScripInfo)
		{
			if(-1 == m_objBURSAMALAYSIACOMMODITYSPREADScripInfo.GetBURSAMALYSIACommoditySPREADScripInfo(f_nFTCode,f_btExchangeSymbol,f_objTickerPlantBURSAMALAYSIASPREADScripInfo))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," GetBURSAMALYSIASPREADScripInfo()","GetBURSAMALYSIASPREADScripInfo() Failed.",35);
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// Deletes a commodity spread touchline record from the shared touchline store. It does not
		/// log a failure.
		/// </summary>
		public short DeleteBURSAMALAYSIACOMMODITYSPREADTouchlineRecord(int f_nFTCode,byte[] f_btExchangeSymbol)
		{
			if(-1 == m_objBURSAMALAYSIATouchlineInfo.DeleteBURSAMALAYSIACOMMODITYSPREADTouchlineRecord(f_nFTCode,f_btExchangeSymbol))
			{
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// Reads a commodity spread touchline record into the caller's object, and returns -1 on a
		/// miss without writing a log.
		/// </summary>
		public short GetBURSAMALAYSIACOMMODITYSPREADTouchlineRecord(int f_nFTCode,byte[] f_btExchangeSymbol,CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIACURFAOTouchline)
		{
			if(-1 == m_objBURSAMALAYSIATouchlineInfo.GetBURSAMALAYSIACOMMODITYSPREADTouchlineRecord(f_nFTCode,f_btExchangeSymbol,f_objTickerPlantBURSAMALAYSIACURFAOTouchline))
			{
				return -1;
			}
			return 0;
		}
	

		/// <summary>
		/// Calls CleanUp on the touchline store shared by every segment, and then Cleanup on both
		/// commodity spread stores. It always returns 0, and the spread pending list is left as it
		/// is.
		/// </summary>
		public short CleanupBURSAMALAYSIACOMMODITYSPREAD()
		{
			m_objBURSAMALAYSIATouchlineInfo.CleanUp();
			m_objBURSAMALAYSIACOMMODITYSPREADScripInfo.Cleanup();
			m_objTempBURSAMALAYSIACOMMODITYSPREADScripInfo.Cleanup();
			return 0;
		}


		/// <summary>
		/// Collects the spread symbols that match the portfolio filter into the caller's ArrayList.
		/// </summary>
		public short GetBURSAMALYSIACommoditySPREADSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,ref ArrayList f_strArrayListSymbol)
		{
			if(-1 == m_objBURSAMALAYSIACOMMODITYSPREADScripInfo.GetBURSAMALYSIACommoditySPREADSymbol(f_objTickerPlantPortFolioInfo,ref f_strArrayListSymbol))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," GetBURSAMALYSIASPREADSymbol()","GetBURSAMALYSIASPREADSymbol() Failed.",35);
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// Resolves one spread scrip from the full key of instrument, symbol, option type, strike,
		/// expiry and session, and writes it into the ref object.
		/// </summary>
		public short GetBURSAMALYSIACommoditySPREADQuickWatch(string f_strInstrument,string f_strSymbol,string f_strOptionType,string f_strStrikePrice,int f_nExpiryDate,int f_nSessionIndicator,ref CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIAScripInfo)
		{
			if(-1 == m_objBURSAMALAYSIACOMMODITYSPREADScripInfo.GetBURSAMALAYSIACommoditySPREADQuickWatch(f_strInstrument,f_strSymbol,f_strOptionType,f_strStrikePrice,f_nExpiryDate,f_nSessionIndicator,ref f_objTickerPlantBURSAMALAYSIAScripInfo))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," GetBURSAMALYSIASPREADQuickWatch()","GetBURSAMALAYSIASPREADQuickWatch() Failed.",35);
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// Lists the spread strike prices for the given symbol, instrument, option type, session
		/// and expiry.
		/// </summary>
		public short GetBURSAMALYSIACommoditySPREADStrikePrice(string f_strSymbol,string f_strInstrument,string f_strOptionType,int f_nSessionIndicator,int f_nExpiryDate,ref ArrayList f_nArrayStrikePrices)
		{
			if(-1 == m_objBURSAMALAYSIACOMMODITYSPREADScripInfo.GetBURSAMALYSIAXCommoditySPREADStrikePrice(f_strSymbol,f_strInstrument,f_strOptionType,f_nSessionIndicator,f_nExpiryDate,ref f_nArrayStrikePrices))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," GetBURSAMALYSIASPREADStrikePrice()","GetBURSAMALYSIASPREADStrikePrice() Failed.",35);
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// Returns the main or temporary spread store's time value unchanged. The Temp getters
		/// reflect the last FTP parse, and the plain getters reflect the main store.
		/// </summary>
		public int GetBURSAMALYSIACommoditySPREADMaxLastUpdateTime()
		{
			return m_objBURSAMALAYSIACOMMODITYSPREADScripInfo.GetBURSAMALYSIACommoditySPREADMaxLastUpdateTime();
		}


		public int GetBURSAMALYSIACommoditySPREADTempMaxLastUpdateTime()
		{
			return m_objTempBURSAMALAYSIACOMMODITYSPREADScripInfo.GetBURSAMALYSIACommoditySPREADMaxLastUpdateTime();
		}
		

		public int GetBURSAMALYSIACommoditySPREADMinLastUpdateTime()
		{
			return m_objBURSAMALAYSIACOMMODITYSPREADScripInfo.GetBURSAMALYSIACommoditySPREADMinLastUpdateTime();
		}
		

		public int GetBURSAMALYSIAComoditySPREADTempMinLastUpdateTime()
		{
			return m_objTempBURSAMALAYSIACOMMODITYSPREADScripInfo.GetBURSAMALYSIACommoditySPREADMinLastUpdateTime();
		}


		/// <summary>
		/// Returns the main spread store's file-size integrity result directly.
		/// </summary>
		public short CheckFileSizeIntegrityBURSANALAYSIACommoditySPREAD(long f_nFileSize)
		{
			return m_objBURSAMALAYSIACOMMODITYSPREADScripInfo.CheckFileSizeIntegrityBURSAMALYSIACommoditySPREAD(f_nFileSize);
		}


		/// <summary>
		/// Starts the FTP update for commodity spread. It parses into the temporary spread store,
		/// copies the records into the spread pending list, and then runs the FTPTRANSFER time
		/// step. As with FAO, the copy is already made if the time step fails.
		/// </summary>
		public short InitialiseBURSAMALAYSIACommoditySPREADScripMasterFTPFileInfo(string f_strFileName)
		{
			CLINKLIST l_objLinkListBURSAMALAYSIASPREADScripMaster = new CLINKLIST();
			if(-1 == m_objTempBURSAMALAYSIACOMMODITYSPREADScripInfo.GetBURSAMALYSIACommoditySPREADScripMasterFileInfo(f_strFileName,l_objLinkListBURSAMALAYSIASPREADScripMaster))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," InitialiseBURSAMALAYSIASPREADScripMasterFTPFileInfo()","GetBURSAMALYSIASPREADScripMasterFileInfo() Failed.",35);
				return -1;
			}	
			m_objLinkListForTempCommoditySpreadRecord.CopyList(l_objLinkListBURSAMALAYSIASPREADScripMaster);

			if(-1 == m_objTempBURSAMALAYSIACOMMODITYSPREADScripInfo.ModifyTimeParameterForBURSAMALYSIACommoditySPREADScripMasterFileInfo(l_objLinkListBURSAMALAYSIASPREADScripMaster,TransferType.FTPTRANSFER))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," InitialiseBURSAMALAYSIASPREADScripMasterFTPFileInfo()","ModifyTimeParameterForBURSAMALYSIASPREADScripMasterFileInfo() Failed.",35);
				return -1;
			}	
			l_objLinkListBURSAMALAYSIASPREADScripMaster.DeleteAllNodes();
			return 0;
		}

		/// <summary>
		/// Merges the pending spread records into the main spread store. It adds them to the
		/// change-records hash, loads them with ADDORUPDATE, and then empties the pending list only
		/// if both steps succeed.
		/// </summary>
		public short AddOrUpdateTempToMainBURSAMALAYSIACommoditySPREADScripFileInfo()
		{
			if(-1 == m_objBURSAMALAYSIACOMMODITYSPREADScripInfo.AddInChangeRecordsHashBURSAMALAYSIACommoditySPREAD(m_objLinkListForTempCommoditySpreadRecord))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," AddOrUpdateTempToMainBURSAMALAYSIASPREADScripFileInfo()","AddInChangeRecordsHashBURSAMALAYSIASPREAD() Failed.",35);
				return -1;
			}

			if(-1 == m_objBURSAMALAYSIACOMMODITYSPREADScripInfo.LoadBURSAMALYSIACommoditySPREADScripMasterFileInfo(m_objLinkListForTempCommoditySpreadRecord,TransferType.ADDORUPDATE))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," AddOrUpdateTempToMainBURSAMALAYSIASPREADScripFileInfo()","LoadBURSAMALYSIASPREADScripMasterFileInfo() Failed.",35);
				return -1;
			}
			m_objLinkListForTempCommoditySpreadRecord.DeleteAllNodes();
			return 0;
		}


		/// <summary>
		/// Writes out the scrips held by the main commodity spread store.
		/// </summary>
		public short WriteBURSAMALAYSIACommoditySPREADScrip()
		{
			if(-1 == m_objBURSAMALAYSIACOMMODITYSPREADScripInfo.WriteBURSAMALAYSIACommoditySPREADScrip())
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," WriteBURSAMALAYSIASPREADScrip()","WriteBURSAMALAYSIASPREADScrip() Failed.",35);
				return -1;
			}	
			return 0;
		}

		
		/// <summary>
		/// Always uses the spread contract lookup and ignores m_nContractType.
		/// </summary>
		public short GetBURSAMALYSIACommoditySPREADContractScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,ref CLINKLIST f_objLinkListBURSAMALAYSIASPREADScripMaster)
		{
			if(-1 == m_objBURSAMALAYSIACOMMODITYSPREADScripInfo.GetBURSAMALYSIACommoditySPREADContractScripInfo(f_objTickerPlantPortFolioInfo,ref f_objLinkListBURSAMALAYSIASPREADScripMaster))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," GetBURSAMALYSIASPREADContractScripInfo()","GetBURSAMALYSIASPREADContractScripInfo() Failed.",35);
				return -1;
			}
			return 0;
		}

		#endregion



		#endregion 



		#region " BURSAMALAYSIAFINANCIALFAO & BURSAMALAYSIAFINANCIALSPREAD "


		/// <summary>
		/// Performs a full load of a financial FAO scrip master file. It parses into a local list,
		/// loads it into the main financial FAO store with PARSING, and then empties the list on
		/// success.
		/// </summary>
		public short InitialiseBURSAMALAYSIAFINANCIALFAOScripMasterFileInfo(string f_strFileName)
		{
			CLINKLIST l_objLinkListBURSAMALAYSIAFINANCIALFAOScripMaster = new CLINKLIST();
			if(-1 == m_objBURSAMALYSIAFINANCIALFAOScripInfo.GetBURSAMALYSIAFINACIALFAOScripMasterFileInfo(f_strFileName,l_objLinkListBURSAMALAYSIAFINANCIALFAOScripMaster))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," InitialiseBURSAMALAYSIAFINANCIALFAOScripMasterFileInfo()","GetBURSAMALYSIAFINACIALFAOScripMasterFileInfo() Failed.",35);
				return -1;
			}					
			if(-1 == m_objBURSAMALYSIAFINANCIALFAOScripInfo.LoadBURSAMALYSIAFINANCIALFAOScripMasterFileInfo(l_objLinkListBURSAMALAYSIAFINANCIALFAOScripMaster,TransferType.PARSING))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," InitialiseBURSAMALAYSIAFINANCIALFAOScripMasterFileInfo()","LoadBURSAMALYSIAFINANCIALFAOScripMasterFileInfo() Failed.",35);
				return -1;
			}
			l_objLinkListBURSAMALAYSIAFINANCIALFAOScripMaster.DeleteAllNodes();
			return 0;
		}


		/// <summary>
		/// A negative m_nContractType selects the financial FO lookup, and zero or above selects
		/// the financial contract lookup. For example, -2 takes the FO path and 1 takes the
		/// contract path.
		/// </summary>
		public short GetBURSAMALYSIAFINANCIALFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,ref CLINKLIST f_objLinkListBURSAMALAYSIAFINANCIALFAOScripMaster)
		{
			if(f_objTickerPlantPortFolioInfo.m_nContractType < 0) // FO
			{
				if(-1 == m_objBURSAMALYSIAFINANCIALFAOScripInfo.GetBURSAMALYSIAFINANCIALFAOScripInfo(f_objTickerPlantPortFolioInfo,ref f_objLinkListBURSAMALAYSIAFINANCIALFAOScripMaster))
				{
					CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," GetBURSAMALYSIAFINANCIALFAOScripInfo()","GetBURSAMALYSIAFINANCIALFAOScripInfo() Failed.",35);
					return -1;
				}
			}
			else // Contract
			{ 
				if(-1 == m_objBURSAMALYSIAFINANCIALFAOScripInfo.GetBURSAMALYSIAFINANCIALFAOContractScripInfo(f_objTickerPlantPortFolioInfo,ref f_objLinkListBURSAMALAYSIAFINANCIALFAOScripMaster))
				{
					CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," GetBURSAMALYSIAFINANCIALFAOScripInfo()"," GetBURSAMALYSIAFINANCIALFAOContractScripInfo() Failed.",35);
					return -1;
				}
			}
			return 0;
		}


		/// <summary>
		/// Reads one financial FAO expiry date for the FT code and exchange-symbol key into the ref
		/// int. It does not log a failure.
		/// </summary>
		public short GetBURSAMALYSIAFINANCIALFAOExpiryDate(int f_nFTCode,byte[] f_btExchangeSymbol,ref int f_nExpiryDate)
		{ 
			if(-1 == m_objBURSAMALYSIAFINANCIALFAOScripInfo.GetBURSAMALAYSIAFINANCIALFAOExpiryDate(f_nFTCode,f_btExchangeSymbol,ref f_nExpiryDate))
			{
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// This overload filters by portfolio and symbol into an ArrayList. Its sibling below is
		/// keyed by FT code and exchange symbol and fills a SortedList.
		/// </summary>
		public short GetBURSAMALYSIAFINANCIALFAOExpiryDates(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,string f_strSymbol,ref ArrayList f_nArrayExpiryDates)
		{
			if(-1 == m_objBURSAMALYSIAFINANCIALFAOScripInfo.GetBURSAMALAYSIAFINANCIALFAOExpiryDates(f_objTickerPlantPortFolioInfo,f_strSymbol,ref f_nArrayExpiryDates))
			{
				return -1;
			}
			return 0;
		}


		public short GetBURSAMALYSIAFINANCIALFAOExpiryDates(int f_nFTCode,string f_strExchangeSymbol,ref SortedList f_nSortedlistExpiryDates)
		{ 
			if(-1 == m_objBURSAMALYSIAFINANCIALFAOScripInfo.GetBURSAMALAYSIAFINANCIALFAOExpiryDates(f_nFTCode,f_strExchangeSymbol,ref f_nSortedlistExpiryDates))
			{
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// Lists the financial FAO expiry dates that carry the given strike price for the symbol,
		/// option type and session.
		/// </summary>
		public short GetBURSAMALYSIAFINANCIALFAOExpiryDateForStrikePrice(string f_strSymbol,string f_strOptionType,int f_nSessionIndicator,string f_strStrikePrice,ref ArrayList f_nArrayExpiryDates)
		{
			if(-1 == m_objBURSAMALYSIAFINANCIALFAOScripInfo.GetBURSAMALYSIAFINANCIALFAOExpiryDateForStrikePrice(f_strSymbol,f_strOptionType,f_nSessionIndicator,f_strStrikePrice,ref f_nArrayExpiryDates))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," GetBURSAMALYSIAFINANCIALFAOExpiryDateForStrikePrice()","GetBURSAMALYSIAFINANCIALFAOExpiryDateForStrikePrice() Failed.",35);
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// Fills the caller's scrip object from the main financial FAO store for one FT code and
		/// exchange-symbol key.
		/// </summary>
		public short GetBURSAMALYSIAFINANCIALFAOScripInfo(int f_nFTCode,byte[] f_btExchangeSymbol,CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIASPREADScripInfo)
		{
			if(-1 == m_objBURSAMALYSIAFINANCIALFAOScripInfo.GetBURSAMALYSIAFINANCIALFAOScripInfo(f_nFTCode,f_btExchangeSymbol,f_objTickerPlantBURSAMALAYSIASPREADScripInfo))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," GetBURSAMALYSIAFINANCIALFAOScripInfo()","GetBURSAMALYSIAFINANCIALFAOScripInfo() Failed.",35);
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// Removes a financial FAO record from the shared touchline store, and returns -1 without
		/// logging if that fails.
		/// </summary>
		public short DeleteBURSAMALAYSIAFINANCIALFAOTouchlineRecord(int f_nFTCode,byte[] f_btExchangeSymbol)
		{
			if(-1 == m_objBURSAMALAYSIATouchlineInfo.DeleteBURSAMALYASIAFINANCIALFAOTouchlineRecord(f_nFTCode,f_btExchangeSymbol))
			{
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// Reads a financial FAO touchline record into the caller's object. It writes no log on a
		/// miss.
		/// </summary>
		public short GetBURSAMALAYSIAFINANCIALFAOTouchlineRecord(int f_nFTCode,byte[] f_btExchangeSymbol,CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIACURFAOTouchline)
		{
			if(-1 == m_objBURSAMALAYSIATouchlineInfo.GetBURSAMALYSIAFINANCIALFAOTouchlineRecord(f_nFTCode,f_btExchangeSymbol,f_objTickerPlantBURSAMALAYSIACURFAOTouchline))
			{
				return -1;
			}
			return 0;
		}
	

		/// <summary>
		/// Calls CleanUp on the shared touchline store and then Cleanup on both financial FAO
		/// stores. It always returns 0, and the financial FAO pending list is not cleared.
		/// </summary>
		public short CleanupBURSAMALAYSIAFINANCIALFAO()
		{
			m_objBURSAMALAYSIATouchlineInfo.CleanUp();
			m_objBURSAMALYSIAFINANCIALFAOScripInfo.Cleanup();
			m_objTempBURSAMALYSIAFINANCIALFAOScripInfo.Cleanup();
			return 0;
		}


		/// <summary>
		/// Collects the financial FAO symbols that match the portfolio filter.
		/// </summary>
		public short GetBURSAMALYSIAFINANCIALFAOSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,ref ArrayList f_strArrayListSymbol)
		{
			if(-1 == m_objBURSAMALYSIAFINANCIALFAOScripInfo.GetBURSAMALYSIAFINANCIALFAOSymbol(f_objTickerPlantPortFolioInfo,ref f_strArrayListSymbol))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," GetBURSAMALYSIAFINANCIALFAOSymbol()","GetBURSAMALYSIAFINANCIALFAOSymbol() Failed.",35);
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// Resolves one financial FAO scrip from the full instrument, symbol, option, strike,
		/// expiry and session key into the ref object.
		/// </summary>
		public short GetBURSAMALYSIAFINANCIALFAOQuickWatch(string f_strInstrument,string f_strSymbol,string f_strOptionType,string f_strStrikePrice,int f_nExpiryDate,int f_nSessionIndicator,ref CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIAScripInfo)
		{
			if(-1 == m_objBURSAMALYSIAFINANCIALFAOScripInfo.GetBURSAMALAYSIAFINANCIALFAOQuickWatch(f_strInstrument,f_strSymbol,f_strOptionType,f_strStrikePrice,f_nExpiryDate,f_nSessionIndicator,ref f_objTickerPlantBURSAMALAYSIAScripInfo))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," GetBURSAMALAYSIAFINANCIALFAOQuickWatch()","GetBURSAMALAYSIAFINANCIALFAOQuickWatch() Failed.",35);
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// Lists the financial FAO strike prices for the given symbol, instrument, option type,
		/// session and expiry.
		/// </summary>
		public short GetBURSAMALYSIAFINANCIALFAOStrikePrice(string f_strSymbol,string f_strInstrument,string f_strOptionType,int f_nSessionIndicator,int f_nExpiryDate,ref ArrayList f_nArrayStrikePrices)
		{
			if(-1 == m_objBURSAMALYSIAFINANCIALFAOScripInfo.GetBURSAMALYSIAFINANCIALFAOStrikePrice(f_strSymbol,f_strInstrument,f_strOptionType,f_nSessionIndicator,f_nExpiryDate,ref f_nArrayStrikePrices))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," GetBURSAMALYSIAFINANCIALFAOStrikePrice()","GetBURSAMALYSIAFINANCIALFAOStrikePrice() Failed.",35);
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// Passes through the main or temporary financial FAO store's time value with no check or
		/// logging.
		/// </summary>
		public int GetBURSAMALYSIAFINANCIALFAOMaxLastUpdateTime()
		{
			return m_objBURSAMALYSIAFINANCIALFAOScripInfo.GetBURSAMALYSIAFINANCIALFAOMaxLastUpdateTime();
		}


		public int GetBURSAMALYSIAFINANCIALFAOTempMaxLastUpdateTime()
		{
			return m_objTempBURSAMALYSIAFINANCIALFAOScripInfo.GetBURSAMALYSIAFINANCIALFAOMaxLastUpdateTime();
		}
		

		public int GetBURSAMALYSIAFINANCIALFAOMinLastUpdateTime()
		{
			return m_objBURSAMALYSIAFINANCIALFAOScripInfo.GetBURSAMALYSIAFINANCIALFAOMinLastUpdateTime();
		}
		

		public int GetBURSAMALYSIAFINANCIALFAOTempMinLastUpdateTime()
		{
			return m_objTempBURSAMALYSIAFINANCIALFAOScripInfo.GetBURSAMALYSIAFINANCIALFAOMinLastUpdateTime();
		}


		/// <summary>
		/// Returns the main financial FAO store's file-size integrity result unchanged.
		/// </summary>
		public short CheckFileSizeIntegrityBURSANALAYSIAFINANCIALFAO(long f_nFileSize)
		{
			return m_objBURSAMALYSIAFINANCIALFAOScripInfo.CheckFileSizeIntegrityBURSAMALYSIAFINANCIALFAO(f_nFileSize);
		}


		/// <summary>
		/// Starts the FTP update for financial FAO. It parses into the temporary store, copies the
		/// records into the financial FAO pending list, and then runs the FTPTRANSFER time step on
		/// the local list.
		/// </summary>
		public short InitialiseBURSAMALAYSIAFINANCIALFAOScripMasterFTPFileInfo(string f_strFileName)
		{
			CLINKLIST l_objLinkListBURSAMALAYSIAFINANCIALFAOScripMaster = new CLINKLIST();
			if(-1 == m_objTempBURSAMALYSIAFINANCIALFAOScripInfo.GetBURSAMALYSIAFINACIALFAOScripMasterFileInfo(f_strFileName,l_objLinkListBURSAMALAYSIAFINANCIALFAOScripMaster))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," InitialiseBURSAMALAYSIAFINANCIALFAOScripMasterFTPFileInfo()","GetBURSAMALYSIAFINACIALFAOScripMasterFileInfo() Failed.",35);
				return -1;
			}	
			m_objLinkListForTempFinancialFAORecord.CopyList(l_objLinkListBURSAMALAYSIAFINANCIALFAOScripMaster);

			if(-1 == m_objTempBURSAMALYSIAFINANCIALFAOScripInfo.ModifyTimeParameterForBURSAMALYSIAFINANCIALFAOScripMasterFileInfo(l_objLinkListBURSAMALAYSIAFINANCIALFAOScripMaster,TransferType.FTPTRANSFER))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," InitialiseBURSAMALAYSIAFINANCIALFAOScripMasterFTPFileInfo()","ModifyTimeParameterForBURSAMALYSIAFINANCIALFAOScripMasterFileInfo() Failed.",35);
				return -1;
			}	
			l_objLinkListBURSAMALAYSIAFINANCIALFAOScripMaster.DeleteAllNodes();
			return 0;
		}


		/// <summary>
		/// Merges the pending financial FAO records into the main store through the change-records
		/// hash and then an ADDORUPDATE load. The pending list is emptied only when both steps
		/// succeed.
		/// </summary>
		public short AddOrUpdateTempToMainBURSAMALAYSIAFINANCIALFAOScripFileInfo()
		{
			if(-1 == m_objBURSAMALYSIAFINANCIALFAOScripInfo.AddInChangeRecordsHashBURSAMALAYSIAFINANCILAFAO(m_objLinkListForTempFinancialFAORecord))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," AddOrUpdateTempToMainBURSAMALAYSIAFINANCIALFAOScripFileInfo()","AddInChangeRecordsHashBURSAMALAYSIAFINANCILAFAO() Failed.",35);
				return -1;
			}

			if(-1 == m_objBURSAMALYSIAFINANCIALFAOScripInfo.LoadBURSAMALYSIAFINANCIALFAOScripMasterFileInfo(m_objLinkListForTempFinancialFAORecord,TransferType.ADDORUPDATE))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," AddOrUpdateTempToMainBURSAMALAYSIAFINANCIALFAOScripFileInfo()","LoadBURSAMALYSIAFINANCIALFAOScripMasterFileInfo() Failed.",35);
				return -1;
			}
			m_objLinkListForTempFinancialFAORecord.DeleteAllNodes();
			return 0;
		}


		/// <summary>
		/// Writes out the scrips held by the main financial FAO store.
		/// </summary>
		public short WriteBURSAMALAYSIAFINANCIALFAOScrip()
		{
			if(-1 == m_objBURSAMALYSIAFINANCIALFAOScripInfo.WriteBURSAMALAYSIAFINANCIALFAOScrip())
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," WriteBURSAMALAYSIAFINANCIALFAOScrip()","WriteBURSAMALAYSIAFINANCIALFAOScrip() Failed.",35);
				return -1;
			}	
			return 0;
		}


		/// <summary>
		/// Always uses the financial FAO contract lookup, regardless of m_nContractType.
		/// </summary>
		public short GetBURSAMALYSIAFINANCIALFAOContractScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,ref CLINKLIST f_objLinkListBURSAMALAYSIAFINANCIALFAOScripMaster)
		{
			if(-1 == m_objBURSAMALYSIAFINANCIALFAOScripInfo.GetBURSAMALYSIAFINANCIALFAOContractScripInfo(f_objTickerPlantPortFolioInfo,ref f_objLinkListBURSAMALAYSIAFINANCIALFAOScripMaster))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," GetBURSAMALYSIAFINANCIALFAOContractScripInfo()","GetBURSAMALYSIAFINANCIALFAOContractScripInfo() Failed.",35);
				return -1;
			}
			return 0;
		}


		# region "SPREAD"


		/// <summary>
		/// Performs a full load of a financial spread scrip master file. It uses the same parse,
		/// PARSING-load and clear sequence as the other three segments.
		/// </summary>
		public short InitialiseBURSAMALAYSIAFINANCIALSPREADScripMasterFileInfo(string f_strFileName)
		{
			CLINKLIST l_objLinkListBURSAMALAYSIAFINANCIALSPREADScripMaster = new CLINKLIST();
			if(-1 == m_objBURSAMALAYSIAFINANCIALSPREADScripInfo.GetBURSAMALYSIAFINANCIALSPREADScripMasterFileInfo(f_strFileName,l_objLinkListBURSAMALAYSIAFINANCIALSPREADScripMaster))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," InitialiseBURSAMALAYSIAFINANCIALSPREADScripMasterFileInfo()","GetBURSAMALYSIAFINANCIALSPREADScripMasterFileInfo() Failed.",35);
				return -1;
			}					
			if(-1 == m_objBURSAMALAYSIAFINANCIALSPREADScripInfo.LoadBURSAMALYSIAFINANCIALSPREADScripMasterFileInfo(l_objLinkListBURSAMALAYSIAFINANCIALSPREADScripMaster,TransferType.PARSING))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," InitialiseBURSAMALAYSIAFINANCIALSPREADScripMasterFileInfo()","LoadBURSAMALYSIAFINANCIALSPREADScripMasterFileInfo() Failed.",35);
				return -1;
			}
			l_objLinkListBURSAMALAYSIAFINANCIALSPREADScripMaster.DeleteAllNodes();
			return 0;
		}


		/// <summary>
		/// A negative m_nContractType selects the financial spread FO lookup, and zero or above
		/// selects the financial spread contract lookup.
		/// </summary>
		public short GetBURSAMALYSIAFINANCIALSPREADScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,ref CLINKLIST f_objLinkListBURSAMALAYSIAFINANCIALSPREADScripMaster)
		{
			if(f_objTickerPlantPortFolioInfo.m_nContractType < 0) // FO
			{
				if(-1 == m_objBURSAMALAYSIAFINANCIALSPREADScripInfo.GetBURSAMALYSIAFINANCIALSPREADScripInfo(f_objTickerPlantPortFolioInfo,ref f_objLinkListBURSAMALAYSIAFINANCIALSPREADScripMaster))
				{
					CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," GetBURSAMALYSIAFINANCIALSPREADScripInfo()","GetBURSAMALYSIAFINANCIALSPREADScripInfo() Failed.",35);
					return -1;
				}
			}
			else // Contract
			{ 
				if(-1 == m_objBURSAMALAYSIAFINANCIALSPREADScripInfo.GetBURSAMALYSIAFINANCIALSPREADContractScripInfo(f_objTickerPlantPortFolioInfo,ref f_objLinkListBURSAMALAYSIAFINANCIALSPREADScripMaster))
				{
					CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," GetBURSAMALYSIAFINANCIALFAOScripInfo()"," GetBURSAMALYSIAFINANCIALSPREADContractScripInfo() Failed.",35);
					return -1;
				}
			}
			return 0;
		}


		/// <summary>
		/// Reads one financial spread expiry date into the ref int. A miss returns -1 without
		/// logging.
		/// </summary>
		public short GetBURSAMALYSIAFINANCIALSPREADExpiryDate(int f_nFTCode,byte[] f_btExchangeSymbol,ref int f_nExpiryDate)
		{ 
			if(-1 == m_objBURSAMALAYSIAFINANCIALSPREADScripInfo.GetBURSAMALYSIAFINANCIALSPREADExpiryDate(f_nFTCode,f_btExchangeSymbol,ref f_nExpiryDate))
			{
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// The two overloads differ in key and output type. This one takes a portfolio and symbol
		/// and fills an ArrayList, and the next one takes an FT code and exchange symbol and fills
		/// a SortedList.
		/// </summary>
		public short GetBURSAMALYSIAFINANCIALSPREADExpiryDates(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,string f_strSymbol,ref ArrayList f_nArrayExpiryDates)
		{
			if(-1 == m_objBURSAMALAYSIAFINANCIALSPREADScripInfo.GetBURSAMALYSIAFINANCIALSPREADExpiryDates(f_objTickerPlantPortFolioInfo,f_strSymbol,ref f_nArrayExpiryDates))
			{
				return -1;
			}
			return 0;
		}


		public short GetBURSAMALYSIAFINANCIALSPREADExpiryDates(int f_nFTCode,string f_strExchangeSymbol,ref SortedList f_nSortedlistExpiryDates)
		{ 
			if(-1 == m_objBURSAMALAYSIAFINANCIALSPREADScripInfo.GetBURSAMALYSIAFINANCIALSPREADExpiryDates(f_nFTCode,f_strExchangeSymbol,ref f_nSortedlistExpiryDates))
			{
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// Lists the financial spread expiry dates on which the given strike price exists for the
		/// symbol, option type and session.
		/// </summary>
		public short GetBURSAMALYSIAFINANCIALSPREADExpiryDateForStrikePrice(string f_strSymbol,string f_strOptionType,int f_nSessionIndicator,string f_strStrikePrice,ref ArrayList f_nArrayExpiryDates)
		{
			if(-1 == m_objBURSAMALAYSIAFINANCIALSPREADScripInfo.GetBURSAMALYSIAFINANCIALSPREADExpiryDateForStrikePrice(f_strSymbol,f_strOptionType,f_nSessionIndicator,f_strStrikePrice,ref f_nArrayExpiryDates))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," GetBURSAMALYSIAFINANCIALSPREADExpiryDateForStrikePrice()","GetBURSAMALYSIAFINANCIALSPREADExpiryDateForStrikePrice() Failed.",35);
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// Fills the caller's scrip object from the main financial spread store for one FT code and
		/// exchange-symbol key.
		/// </summary>
		public short GetBURSAMALYSIAFINANCIALSPREADScripInfo(int f_nFTCode,byte[] f_btExchangeSymbol,CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIASPREADScripInfo)
		{
			if(-1 == m_objBURSAMALAYSIAFINANCIALSPREADScripInfo.GetBURSAMALYSIAFINANCIALSPREADScripInfo(f_nFTCode,f_btExchangeSymbol,f_objTickerPlantBURSAMALAYSIASPREADScripInfo))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," GetBURSAMALYSIAFINANCIALSPREADScripInfo()","GetBURSAMALYSIAFINANCIALSPREADScripInfo() Failed.",35);
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// Removes a financial spread record from the shared touchline store without logging a
		/// failure.
		/// </summary>
		public short DeleteBURSAMALAYSIAFINANCIALSPREADTouchlineRecord(int f_nFTCode,byte[] f_btExchangeSymbol)
		{
			if(-1 == m_objBURSAMALAYSIATouchlineInfo.DeleteBURSAMALAYSIAFINANCIALSPREADTouchlineRecord(f_nFTCode,f_btExchangeSymbol))
			{
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// Reads a financial spread touchline record into the caller's object, and returns -1 on a
		/// miss.
		/// </summary>
		public short GetBURSAMALAYSIAFINANCIALSPREADTouchlineRecord(int f_nFTCode,byte[] f_btExchangeSymbol,CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIACURFAOTouchline)
		{
			if(-1 == m_objBURSAMALAYSIATouchlineInfo.GetBURSAMALYSIAFINANCIALSPREADTouchlineRecord(f_nFTCode,f_btExchangeSymbol,f_objTickerPlantBURSAMALAYSIACURFAOTouchline))
			{
				return -1;
			}
			return 0;
		}
	

		/// <summary>
		/// Calls CleanUp on the shared touchline store and then Cleanup on both financial spread
		/// stores. It always returns 0.
		/// </summary>
		public short CleanupBURSAMALAYSIAFINANCIALSPREAD()
		{
			m_objBURSAMALAYSIATouchlineInfo.CleanUp();
			m_objBURSAMALAYSIAFINANCIALSPREADScripInfo.Cleanup();
			m_objTempBURSAMALAYSIAFINANCIALSPREADScripInfo.Cleanup();
			return 0;
		}


		/// <summary>
		/// Collects the financial spread symbols that match the portfolio filter.
		/// </summary>
		public short GetBURSAMALYSIAFINANCIALSPREADSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,ref ArrayList f_strArrayListSymbol)
		{
			if(-1 == m_objBURSAMALAYSIAFINANCIALSPREADScripInfo.GetBURSAMALYSIAFINANCIALSPREADSymbol(f_objTickerPlantPortFolioInfo,ref f_strArrayListSymbol))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," GetBURSAMALYSIAFINANCIALSPREADSymbol()","GetBURSAMALYSIAFINANCIALSPREADSymbol() Failed.",35);
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// Resolves one financial spread scrip from the full quick-watch key into the ref object.
		/// </summary>
		public short GetBURSAMALYSIAFINANCIALSPREADQuickWatch(string f_strInstrument,string f_strSymbol,string f_strOptionType,string f_strStrikePrice,int f_nExpiryDate,int f_nSessionIndicator,ref CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIAScripInfo)
		{
			if(-1 == m_objBURSAMALAYSIAFINANCIALSPREADScripInfo.GetBURSAMALYSIAFINANCIALSPREADQuickWatch(f_strInstrument,f_strSymbol,f_strOptionType,f_strStrikePrice,f_nExpiryDate,f_nSessionIndicator,ref f_objTickerPlantBURSAMALAYSIAScripInfo))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," GetBURSAMALYSIAFINANCIALSPREADQuickWatch()","GetBURSAMALYSIAFINANCIALSPREADQuickWatch() Failed.",35);
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// Lists the financial spread strike prices for the given symbol, instrument, option type,
		/// session and expiry.
		/// </summary>
		public short GetBURSAMALYSIAFINANCIALSPREADStrikePrice(string f_strSymbol,string f_strInstrument,string f_strOptionType,int f_nSessionIndicator,int f_nExpiryDate,ref ArrayList f_nArrayStrikePrices)
		{
			if(-1 == m_objBURSAMALAYSIAFINANCIALSPREADScripInfo.GetBURSAMALYSIAFINANCIALSPREADStrikePrice(f_strSymbol,f_strInstrument,f_strOptionType,f_nSessionIndicator,f_nExpiryDate,ref f_nArrayStrikePrices))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," GetBURSAMALYSIAFINANCIALSPREADStrikePrice()","GetBURSAMALYSIAFINANCIALSPREADStrikePrice() Failed.",35);
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// Returns the main or temporary financial spread store's time value unchanged. Temp
		/// reflects the last FTP parse.
		/// </summary>
		public int GetBURSAMALYSIAFINANCIALSPREADMaxLastUpdateTime()
		{
			return m_objBURSAMALAYSIAFINANCIALSPREADScripInfo.GetBURSAMALYSIAFINANCIALSPREADMaxLastUpdateTime();
		}


		public int GetBURSAMALYSIAFINANCIALSPREADTempMaxLastUpdateTime()
		{
			return m_objTempBURSAMALAYSIAFINANCIALSPREADScripInfo.GetBURSAMALYSIAFINANCIALSPREADMaxLastUpdateTime();
		}
		

		public int GetBURSAMALYSIAFINANCIALSPREADMinLastUpdateTime()
		{
			return m_objBURSAMALAYSIAFINANCIALSPREADScripInfo.GetBURSAMALYSIAFINANCIALSPREADMinLastUpdateTime();
		}
		

		public int GetBURSAMALYSIAFINANCIALSPREADTempMinLastUpdateTime()
		{
			return m_objTempBURSAMALAYSIAFINANCIALSPREADScripInfo.GetBURSAMALYSIAFINANCIALSPREADMinLastUpdateTime();
		}


		/// <summary>
		/// Returns the main financial spread store's file-size check result directly.
		/// </summary>
		public short CheckFileSizeIntegrityBURSANALAYSIAFINANCIALSPREAD(long f_nFileSize)
		{
			return m_objBURSAMALAYSIAFINANCIALSPREADScripInfo.CheckFileSizeIntegrityBURSAMALYSIAFINANCIALSPREAD(f_nFileSize);
		}


		/// <summary>
		/// Starts the FTP update for financial spread. It parses into the temporary store, copies
		/// the records into the financial spread pending list, and then runs the FTPTRANSFER time
		/// step.
		/// </summary>
		public short InitialiseBURSAMALAYSIAFINANCIALSPREADScripMasterFTPFileInfo(string f_strFileName)
		{
			CLINKLIST l_objLinkListBURSAMALAYSIAFINANCIALSPREADScripMaster = new CLINKLIST();
			if(-1 == m_objTempBURSAMALAYSIAFINANCIALSPREADScripInfo.GetBURSAMALYSIAFINANCIALSPREADScripMasterFileInfo(f_strFileName,l_objLinkListBURSAMALAYSIAFINANCIALSPREADScripMaster))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," InitialiseBURSAMALAYSIAFINANCIALSPREADScripMasterFTPFileInfo()","GetBURSAMALYSIAFINANCIALSPREADScripMasterFileInfo() Failed.",35);
				return -1;
			}	
			m_objLinkListForTempFinancialSpreadRecord.CopyList(l_objLinkListBURSAMALAYSIAFINANCIALSPREADScripMaster);

			if(-1 == m_objTempBURSAMALAYSIAFINANCIALSPREADScripInfo.ModifyTimeParameterForBURSAMALYSIAFINANCIALSPREADScripMasterFileInfo(l_objLinkListBURSAMALAYSIAFINANCIALSPREADScripMaster,TransferType.FTPTRANSFER))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," InitialiseBURSAMALAYSIAFINANCIALSPREADScripMasterFTPFileInfo()","ModifyTimeParameterForBURSAMALYSIAFINANCIALSPREADScripMasterFileInfo() Failed.",35);
				return -1;
			}	
			l_objLinkListBURSAMALAYSIAFINANCIALSPREADScripMaster.DeleteAllNodes();
			return 0;
		}


		/// <summary>
		/// Merges the pending financial spread records into the main store through the change hash
		/// and an ADDORUPDATE load. The pending list is emptied only after both steps succeed.
		/// </summary>
		public short AddOrUpdateTempToMainBURSAMALAYSIAFINANCIALSPREADScripFileInfo()
		{
			if(-1 == m_objBURSAMALAYSIAFINANCIALSPREADScripInfo.AddInChangeRecordsHashBURSAMALAYSIAFINANCIALSPREAD(m_objLinkListForTempFinancialSpreadRecord))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," AddOrUpdateTempToMainBURSAMALAYSIAFINANCIALSPREADScripFileInfo()","AddInChangeRecordsHashBURSAMALAYSIAFINANCIALSPREAD() Failed.",35);
				return -1;
			}

			if(-1 == m_objBURSAMALAYSIAFINANCIALSPREADScripInfo.LoadBURSAMALYSIAFINANCIALSPREADScripMasterFileInfo(m_objLinkListForTempFinancialSpreadRecord,TransferType.ADDORUPDATE))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," AddOrUpdateTempToMainBURSAMALAYSIAFINANCIALSPREADScripFileInfo()","LoadBURSAMALYSIAFINANCIALSPREADScripMasterFileInfo() Failed.",35);
				return -1;
			}
			m_objLinkListForTempFinancialSpreadRecord.DeleteAllNodes();
			return 0;
		}


		/// <summary>
		/// Writes out the scrips held by the main financial spread store.
		/// </summary>
		public short WriteBURSAMALAYSIAFINANCIALSPREADScrip()
		{
			if(-1 == m_objBURSAMALAYSIAFINANCIALSPREADScripInfo.WriteBURSAMALAYSIAFINANCIALSPREADScrip())
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," WriteBURSAMALAYSIAFINANCIALSPREADScrip()","WriteBURSAMALAYSIAFINANCIALSPREADScrip() Failed.",35);
				return -1;
			}	
			return 0;
		}

		
		/// <summary>
		/// Always uses the financial spread contract lookup and ignores m_nContractType.
		/// </summary>
		public short GetBURSAMALYSIAFINANCIALSPREADContractScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,ref CLINKLIST f_objLinkListBURSAMALAYSIAFINANCIALSPREADScripMaster)
		{
			if(-1 == m_objBURSAMALAYSIAFINANCIALSPREADScripInfo.GetBURSAMALYSIAFINANCIALSPREADContractScripInfo(f_objTickerPlantPortFolioInfo,ref f_objLinkListBURSAMALAYSIAFINANCIALSPREADScripMaster))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," GetBURSAMALYSIAFINANCIALSPREADContractScripInfo()","GetBURSAMALYSIAFINANCIALSPREADContractScripInfo() Failed.",35);
				return -1;
			}
			return 0;
		}


		#endregion
		

		#endregion


		#region " BURSAMALAYSIATouchline "


		/// <summary>
		/// Adds or updates one touchline record in the shared store. This single store serves every
		/// segment's touchline get and delete calls.
		/// </summary>
		public short AddOrUpdateBURSAMALYSIATouchlineInfo(CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIATouchline)
		{
			if(-1 == m_objBURSAMALAYSIATouchlineInfo.AddOrUpdateBURSAMALAYSIATouchlineInfo(f_objTickerPlantBURSAMALAYSIATouchline))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," AddOrUpdateBURSAMAMLYSIATouchlineInfo()","AddOrUpdateBURSAMALAYSIATouchlineInfo() Failed.",35);
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// Converts a touchline feed struct into the caller's touchline object. It first builds a
		/// new additional-info object and fills it from the additional store, keyed by the header's
		/// segment id and instrument type plus the struct's FT code and exchange symbol. It then
		/// passes both the struct and that object to the touchline store's conversion.
		/// </summary>
		public short ConvertStructToClassInfo(tagInfoFeedBURSAMALAYSIATouchline f_stInfoFeedBURSAMALAYSIAouchline,CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIATouchline)
		{
			// A new object is created on every call, so nothing looked up for one message carries
			// over to the next message.
			CTickerPlantBURSAMALAYSIAAdditional l_objTickerPlantBURSAMLAYSIAAdditiona = new CTickerPlantBURSAMALAYSIAAdditional();
			m_objBURSAMALAYSIAAdditionalInfo.GetBURSAMALAYSIAAdditionalDetail(f_stInfoFeedBURSAMALAYSIAouchline.InfoFeedMsgHeader.SegmentId,f_stInfoFeedBURSAMALAYSIAouchline.InfoFeedMsgHeader.InstrumentType,f_stInfoFeedBURSAMALAYSIAouchline.FTCode,f_stInfoFeedBURSAMALAYSIAouchline.ExchangeSymbol,ref l_objTickerPlantBURSAMLAYSIAAdditiona);
			if(-1 == m_objBURSAMALAYSIATouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedBURSAMALAYSIAouchline,l_objTickerPlantBURSAMLAYSIAAdditiona,f_objTickerPlantBURSAMALAYSIATouchline))
			{
				CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," ConvertStructToClassInfo()","ConvertStructToClassInfo() Failed.",35);
				return -1;
			}
			return 0;
		}

	

		/// <summary>
		/// Routes an expiry-date query by instrument type. NBFUTIDX_COMMODITY goes to the commodity
		/// FAO store, NBFUTSPD_COMMODITY to commodity spread, NBFUTIDX_FINANCIAL to financial FAO
		/// and NBFUTSPD_FINANCIAL to financial spread. Any other value matches no case, and the
		/// method returns 0 without touching the list.
		/// </summary>
		public short GetBURSAMALYSIAExpiryDates(string f_strSymbol, int f_nInstrumentType, string f_strOptionType, string f_strInstrument, int f_nSesssionIndicator, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
		{
			switch (f_nInstrumentType)
				{
					case (int)ENInstrumentTypes.NBFUTIDX_COMMODITY:
					// Symbol, option type, instrument, session and the exact-match flag are passed
					// through unchanged. The chosen store decides how f_bExactmatch narrows the
					// match.
					if(-1 == m_objBURSAMALYSIACOMMODITYFAOScripInfo.GetBURSAMALYSIACommodityFAOExpiryDates(f_strSymbol, f_strOptionType, f_strInstrument, f_nSesssionIndicator, f_bExactmatch, ref f_nArrayExpiryDates))
					{
						CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," GetBURSAMAMLYSIAExpiryDates()","GetBURSAMALYSIAFAOExpiryDates() Failed.",35);
						return -1;
					}
					break;
					case (int)ENInstrumentTypes.NBFUTSPD_COMMODITY:
					if(-1 == m_objBURSAMALAYSIACOMMODITYSPREADScripInfo.GetBURSAMALAYSIACommoditySPREADExpiryDates(f_strSymbol, f_strOptionType, f_strInstrument, f_nSesssionIndicator, f_bExactmatch, ref f_nArrayExpiryDates))
					{
						CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," GetBURSAMAMLYSIAExpiryDates()","GetBURSAMALAYSIASPREADExpiryDates() Failed.",35);
						return -1;
					}
					break;
					case (int)ENInstrumentTypes.NBFUTIDX_FINANCIAL:
					if(-1 == m_objBURSAMALYSIAFINANCIALFAOScripInfo.GetBURSAMALAYSIAFINANCIALFAOExpiryDates(f_strSymbol, f_strOptionType, f_strInstrument, f_nSesssionIndicator, f_bExactmatch, ref f_nArrayExpiryDates))
					{
						CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," GetBURSAMAMLYSIAExpiryDates()","GetBURSAMALAYSIAFINANCIALFAOExpiryDates() Failed.",35);
						return -1;
					}
					break;
					case (int)ENInstrumentTypes.NBFUTSPD_FINANCIAL:
					if(-1 == m_objBURSAMALAYSIAFINANCIALSPREADScripInfo.GetBURSAMALYSIAFINANCIALSPREADExpiryDates(f_strSymbol, f_strOptionType, f_strInstrument, f_nSesssionIndicator, f_bExactmatch, ref f_nArrayExpiryDates))
					{
						CErrorLog.WriteLog("BURSAMALAYSIADataInfo.cs"," GetBURSAMAMLYSIAExpiryDates()","GetBURSAMALYSIAFINANCIALSPREADExpiryDates() Failed.",35);
						return -1;
					}
					break;
				}
			return 0;
		}


		#endregion 


		/// <summary>
		/// This overload takes an additional-info object that the caller has already filled. It
		/// skips the additional-store lookup that the two-argument overload performs, and goes
		/// straight to the touchline store's conversion.
		/// </summary>
		public short ConvertStructToClassInfo(tagInfoFeedBURSAMALAYSIATouchline f_stInfoFeedBURSAMALAYSIATouchline,CTickerPlantBURSAMALAYSIAAdditional f_objTickerPlantBURSAMALAYSIAAdditional,CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIATouchline)
		{
			if(-1 == m_objBURSAMALAYSIATouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedBURSAMALAYSIATouchline,f_objTickerPlantBURSAMALAYSIAAdditional,f_objTickerPlantBURSAMALAYSIATouchline))
			{
				CErrorLog.WriteLog("BURSAMALAYSIAAdditionalInfo.cs"," ConvertStructToClassInfo()","ConvertStructToClassInfo() Failed.",33);
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// Converts an additional-info feed struct into the caller's additional object through the
		/// shared additional store. It does not add the result to the store, which is done through
		/// AddBURSAMALAYSIAAdditionalInfo.
		/// </summary>
		public short ConvertStructToClassInfo(tagInfoFeedBURSAMALAYSIAAdditionalInfo f_stInfoFeedBURSAMALAYSIAAdditionalInfo,CTickerPlantBURSAMALAYSIAAdditional f_objTickerPlantBURSAMALAYSIAAdditional)
		{
			if(-1 == m_objBURSAMALAYSIAAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedBURSAMALAYSIAAdditionalInfo,f_objTickerPlantBURSAMALAYSIAAdditional))
			{
				CErrorLog.WriteLog("BURSAMALAYSIAAdditionalInfo.cs"," ConvertStructToClassInfo()", "ConvertStructToClassInfo() Failed.",5);
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// Stores the caller's additional object through the store's AddOrUpdate call. It returns
		/// -1 without logging if that call returns -1.
		/// </summary>
		public short AddBURSAMALAYSIAAdditionalInfo(CTickerPlantBURSAMALAYSIAAdditional f_objTickerPlantBURSAMALAYSIAAdditional)
		{
			if(-1 == m_objBURSAMALAYSIAAdditionalInfo.AddOrUpdateBURSAMALAYSIAAdditionalDetail(f_objTickerPlantBURSAMALAYSIAAdditional))
			{
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// Deletes an additional record by segment id, instrument type, FT code and exchange
		/// symbol. These are the same four fields that the touchline conversion uses to look
		/// additional details up.
		/// </summary>
		public short DeleteBURSAMALAYSIAAdditionalRecord(int f_nSegmentID,int f_nInstrumentType,int f_nFtCode,byte[] f_btExchangeSymbol)
		{
			if (-1 == m_objBURSAMALAYSIAAdditionalInfo.DeleteBURSAMALAYSIAAdditionalInfo(f_nSegmentID,f_nInstrumentType,f_nFtCode,f_btExchangeSymbol))
			{
				return -1;
			}
			return 0;
		}

	}
}
