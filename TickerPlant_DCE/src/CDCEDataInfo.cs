using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_DCE
{
	#region CDCEDataInfo class declaration

	/// <summary>
	/// Summary description for CDCEDataInfo.
	/// </summary>
	public class CDCEDataInfo
	{
		/// <summary>
		/// Main contract store; every lookup, cleanup and write goes through it, and delta batches
		/// are merged into it.
		/// </summary>
		private CDCEFAOScripInfo			m_objDCEFAOScripInfo;
		/// <summary>
		/// Staging store used only by the delta-download path, so reading a new file never disturbs
		/// the main store until the merge.
		/// </summary>
		private CDCEFAOScripInfo			m_objTempDCEFAOScripInfo;
		/// <summary>
		/// Holds the records read by the last delta file until
		/// AddOrUpdateTempToMainDCEFAOScripFileInfo merges them and empties it.
		/// </summary>
		private CLINKLIST					m_objLinkListDCEFAOScripInfo;
		private CDCEFAOTouchlineInfo		m_objDCEFAOTouchlineInfo;
		private CDCEAdditionalInfo			m_objDCEAdditionalInfo;

		public CDCEDataInfo()
		{

			m_objDCEFAOScripInfo			= new CDCEFAOScripInfo();
			m_objDCEFAOTouchlineInfo		= new CDCEFAOTouchlineInfo();
			m_objTempDCEFAOScripInfo		= new CDCEFAOScripInfo();
			m_objDCEAdditionalInfo			= new CDCEAdditionalInfo();
			m_objLinkListDCEFAOScripInfo	= new CLINKLIST();
		}
		
		/// <summary>
		/// To initialize the replicated memory with the data present in the scrip master file.
		/// This function is used during book building to initialize the main replicated memory,
		/// which would be used for book building.
		/// </summary>
		/// <param name="f_strFileName"></param>
		/// <returns>Returns 0 on success and -1 on failure</returns>
		public short InitialiseDCEScripMasterFileInfo(string f_strFileName)
		{
			
			// Scratch list for this load only; it is emptied before a successful return.
			CLINKLIST	l_objLinkListDCEScripInfo = new CLINKLIST();

			// Reading and loading are separate steps, so a file that fails to read leaves the main
			// store unchanged.
			if(-1 == m_objDCEFAOScripInfo.GetDCEScripMasterFileInfo(f_strFileName, l_objLinkListDCEScripInfo))
			{
				CErrorLog.WriteLog("DCEDataInfo.cs", " InitialiseDCEScripMasterFileInfo()", " GetDCEScripMasterFileInfo() Failed.", 44);
				return -1;
			}

			// RECORD_ORIGINAL marks these as the base load, as opposed to the RECORD_MODIFIED
			// merge of delta records.
			if(-1 == m_objDCEFAOScripInfo.LoadDCEScripMasterFileInfo(l_objLinkListDCEScripInfo, TransferType.RECORD_ORIGINAL))
			{
				CErrorLog.WriteLog("DCEDataInfo.cs", " InitialiseDCEScripMasterFileInfo()", " LoadDCEScripMasterFileInfo() Failed.", 44);
				return -1;
			}

			// Skipped on either failure return above, so the scratch list is left as it was then.
			l_objLinkListDCEScripInfo.DeleteAllNodes();
			return 0;
		}

		/// <summary>
		/// To fetch scrip details based on the criteria provided
		/// </summary>
		/// <param name="f_objTickerPlantPortFolioInfo"></param>
		/// <param name="f_objLinkListDCEFAOScripMaster"></param>
		/// <returns>Returns 0 on success and -1 on failure</returns>
		public short GetDCEFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListDCEFAOScripMaster)
		{
			
			// A negative contract type means no type filter, so the plain criteria lookup is used;
			// zero or more selects the contract-type lookup.
			if(0 > f_objTickerPlantPortFolioInfo.m_nContractType)
			{
				if(-1 == m_objDCEFAOScripInfo.GetDCEFAOScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListDCEFAOScripMaster))
				{
					return -1;
				}
			}
			else
			{
				if(-1 == m_objDCEFAOScripInfo.GetDCEFAOContractScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListDCEFAOScripMaster))
				{
					return -1;
				}
			}
			return 0;
		}

		/// <summary>
		/// To get the scrip details for the given FTCode and ExchangeSymbol
		/// </summary>
		/// <param name="f_nFTCode"></param>
		/// <param name="f_btExchangeSymbol"></param>
		/// <param name="f_objTickerPlantDCEScripInfo"></param>
		/// <returns>Returns 0 on success and -1 on failure</returns>
		public short GetDCEFAOScripInfo(	int					f_nFTCode, 
										   byte[]				f_btExchangeSymbol,  
										   CTickerPlantDCEScripInfo f_objTickerPlantDCEScripInfo)
		{
			if(-1 == m_objDCEFAOScripInfo.GetDCEFAOScripInfo(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantDCEScripInfo))
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// To add/update the touchline with the given data
		/// </summary>
		/// <param name="f_objTickerPlantDCETouchline"></param>
		/// <returns>Returns 0 on success and -1 on failure</returns>
		public short AddOrUpdateDCEFAOTouchlineInfo(CTickerPlantDCETouchline		f_objTickerPlantDCETouchline)
		{
			
			if(-1 == m_objDCEFAOTouchlineInfo.AddOrUpdateDCEFAOTouchlineInfo(f_objTickerPlantDCETouchline))
			{
				CErrorLog.WriteLog("DCEDataInfo.cs", " AddOrUpdateDCEFAOTouchlineInfo()", " AddOrUpdateDCEFAOTouchlineInfo() Failed.", 44);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// This function is to convert the structures used to communicate 
		/// with the FEED to CDCETouchline class object
		/// </summary>
		/// <param name="f_stInfoFeedDCETouchline">struct tagInfoFeedDCETouchline object</param>
		/// <param name="f_objTickerPlantDCETouchline">CDCETouchline class object</param>
		/// <returns>On success 0, On failure -1</returns>
		public short ConvertStructToClassInfo(tagInfoFeedDCETouchline	f_stInfoFeedDCETouchline,
												CTickerPlantDCETouchline	f_objTickerPlantDCETouchline)
		{
			// Starts empty so that, if no additional detail is found, the conversion still runs
			// with blank extra fields.
			CTickerPlantDCEAdditionalInfo f_objTickerPlantDCEAdditionalInfo = new CTickerPlantDCEAdditionalInfo();
                   
			// A failed lookup is ignored on purpose here; the touchline is still converted, just
			// without additional detail.
			if(-1 == m_objDCEAdditionalInfo.GetDCEAdditionalDetail(f_stInfoFeedDCETouchline.InfoFeedMsgHeader.SegmentId,f_stInfoFeedDCETouchline.InfoFeedMsgHeader.InstrumentType, 
				f_stInfoFeedDCETouchline.FTCode, f_stInfoFeedDCETouchline.ExchangeSymbol, ref f_objTickerPlantDCEAdditionalInfo))
			{
			}

			if(-1 == m_objDCEFAOTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedDCETouchline, f_objTickerPlantDCEAdditionalInfo,
				f_objTickerPlantDCETouchline))
			{
				CErrorLog.WriteLog("DCEDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.",  44);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// This function is to convert the structures used to communicate 
		/// with the FEED to CDCETouchline class object
		/// </summary>
		/// <param name="f_stInfoFeedDCETouchline">struct tagInfoFeedDCETouchline object</param>
		/// <param name="f_objTickerPlantDCEAdditionalInfo"></param>
		/// <param name="f_objTickerPlantDCETouchline">CDCETouchline class object</param>
		/// <returns>On success 0, On failure -1</returns>
		public short ConvertStructToClassInfo(tagInfoFeedDCETouchline	f_stInfoFeedDCETouchline,
												CTickerPlantDCEAdditionalInfo	f_objTickerPlantDCEAdditionalInfo,
												CTickerPlantDCETouchline	f_objTickerPlantDCETouchline)
		{
			// Same as the overload above but with caller-supplied additional detail, so no lookup
			// is made.
			if(-1 == m_objDCEFAOTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedDCETouchline, f_objTickerPlantDCEAdditionalInfo,


				f_objTickerPlantDCETouchline))
			{
				CErrorLog.WriteLog("DCEDataInfo.cs", " ConvertStructToClassInfo()", "ConvertStructToClassInfo() Failed.",  44);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// This function is to convert the structures used to communicate 
		/// with the FEED to CDCEAdditionalInfo class object
		/// </summary>
		/// <param name="f_stInfoFeedDCEAdditionalInfo">struct tagInfoFeedDCEAdditionalInfo object</param>
		/// <param name="f_objTickerPlantDCEAdditionalInfo">CDCEAdditionalInfo class object</param>
		/// <returns>On success 0, On failure -1</returns>
		public short ConvertStructToClassInfo(tagInfoFeedDCEAdditionalInfo f_stInfoFeedDCEAdditionalInfo,
												CTickerPlantDCEAdditionalInfo f_objTickerPlantDCEAdditionalInfo)
		{
			if(-1 == m_objDCEAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedDCEAdditionalInfo,
				f_objTickerPlantDCEAdditionalInfo))
			{
				CErrorLog.WriteLog("DCEDataInfo.cs", " ConvertStructToClassInfo()", "ConvertStructToClassInfo() Failed.",  44);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// To get the touchline details for the given FTCode & ExchangeSymbol
		/// </summary>
		/// <param name="f_nFTCode"></param>
		/// <param name="f_btExchangeSymbol"></param>
		/// <param name="f_objTickerPlantDCETouchline"></param>
		/// <returns>Returns 0 on success and -1 on failure</returns>
		public short GetDCEFAOTouchlineInfo(int							f_nFTCode, 
												byte[]						f_btExchangeSymbol,  
												CTickerPlantDCETouchline		f_objTickerPlantDCETouchline)
		{
			if(-1 == m_objDCEFAOTouchlineInfo.GetDCEFAOTouchlineInfo(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantDCETouchline))
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// To delete a BF&O touchline from replicated memory
		/// </summary>
		/// <param name="f_nFTCode"></param>
		/// <param name="f_btExchangeSymbol">20 length byte array</param>
		/// <returns>Returns 0 or on success and -1 on failure</returns>
		public short DeleteDCEFAOTouchlineInfo(	int							f_nFTCode, 
														byte[]						f_btExchangeSymbol)
		{
			if(-1 == m_objDCEFAOTouchlineInfo.DeleteDCEFAOTouchlineInfo(f_nFTCode, f_btExchangeSymbol))
			{
				return -1;
			}
			return 0;
		}

		
		/// <summary>
		/// To get the details
		/// </summary>		
		/// <param name="f_strInstrument"></param>
		/// <param name="f_strSymbol"></param>
		/// <param name="f_strOptionType"></param>
		/// <param name="f_strStrikePrice"></param>
		/// <param name="f_nExpiryDate"></param>		
		/// <param name="f_nSessionIndicator"></param>
		/// <param name="f_objTickerPlantDCEScripInfo"></param>
		/// <returns>Returns 0 on success and -1 on failure</returns>
		public short GetDCEFAOQuickWatch(string	f_strInstrument,
												string	f_strSymbol, 
												string	f_strOptionType, 
												string	f_strStrikePrice,
												int		f_nExpiryDate, 
												int		f_nSessionIndicator,
												ref CTickerPlantDCEScripInfo f_objTickerPlantDCEScripInfo)
		{
			if(-1 == 
				m_objDCEFAOScripInfo.GetDCEFAOQuickWatch(f_strInstrument, f_strSymbol, f_strOptionType, f_strStrikePrice, 
													f_nExpiryDate, f_nSessionIndicator, ref f_objTickerPlantDCEScripInfo))
			{
				CErrorLog.WriteLog("DCEDataInfo.cs", " GetDCEFAOQuickWatch()", " GetDCEFAOQuickWatch() Failed.", 44);
				return -1;
			}
		
			return 0;
		}
	
		/// <summary>
		/// To get the symbol details.
		/// </summary>		
		/// <param name="f_strArrayListSymbol"></param>		
		/// <returns>Returns 0 on success and -1 on failure</returns>
		public short GetDCEFAOSymbol(ref ArrayList f_strArrayListSymbol)
		{
			if( -1 == m_objDCEFAOScripInfo.GetDCEFAOSymbol(ref f_strArrayListSymbol))
			{
				CErrorLog.WriteLog("DCEDataInfo.cs", " GetDCEFAOSymbol()", " GetDCEFAOSymbol() Failed.", 44);
				return -1;
			}		
			return 0;
		}

		/// <summary>
		/// To get the symbol details.
		/// </summary>
		/// <param name="f_strInstrument"></param>
		/// <param name="f_strOptionType"></param>
		/// <param name="f_nSessionIndicator"></param>
		/// <param name="f_strArrayListSymbol"></param>			
		/// <returns>Returns 0 on success and -1 on failure</returns>
		public short GetDCEFAOSymbol(string f_strInstrument, string f_strOptionType, 
										   int		 f_nSessionIndicator,
										   ref ArrayList f_strArrayListSymbol)
		{
			if( -1 == m_objDCEFAOScripInfo.GetDCEFAOSymbol(f_strInstrument, f_strOptionType, 
				f_nSessionIndicator, ref f_strArrayListSymbol))
			{
				CErrorLog.WriteLog("DCEDataInfo.cs", " GetDCEFAOSymbol()", " GetDCEFAOSymbol() Failed.", 44);
				return -1;
			}		
			return 0;
		}
		/// <summary>
		/// To get the symbol HashTable.
		/// </summary>
		/// <param name="f_strInstrument"></param>
		/// <param name="f_strOptionType"></param>
		/// <param name="f_nSessionIndicator"></param>
		/// <param name="f_objSymbolFTCodeExchSymbolHashTable"></param>					
		/// <returns>Returns 0 on success and -1 on failure</returns>
		public short GetDCEFAOSymbolAndDetails(string	f_strInstrument, 
													 string	f_strOptionType, 
													 int		f_nSessionIndicator,
													 ref Hashtable  f_objSymbolFTCodeExchSymbolHashTable)
		{
			if( -1 == m_objDCEFAOScripInfo.GetDCEFAOSymbolAndDetails(f_strInstrument, f_strOptionType, 
				f_nSessionIndicator, ref f_objSymbolFTCodeExchSymbolHashTable))
			{
				CErrorLog.WriteLog("DCEDataInfo.cs", " GetDCEFAOSymbolAndDetails()", " GetDCEFAOSymbolAndDetails() Failed.", 44);
				return -1;
			}		
			return 0;
		}

		/// <summary>
		/// To get the expiry dates based on the criteria provided
		/// </summary>
		/// <param name="f_strSymbol"></param>
		/// <param name="f_strOptionType"></param>
		/// <param name="f_strInstrument"></param>
		/// <param name="f_nSesssionIndicator"></param>
		/// <param name="f_bExactmatch"></param>		
		/// <param name="f_nArrayExpiryDates"></param>			
		/// <returns>Returns 0 on success and -1 on failure</returns>
		public short GetExpiryDates(string		f_strSymbol, string		f_strOptionType, string f_strInstrument, int f_nSesssionIndicator, 
			bool		f_bExactmatch, 
			ref ArrayList	f_nArrayExpiryDates)
		{
			if(-1 == m_objDCEFAOScripInfo.GetExpiryDates(f_strSymbol, f_strOptionType, f_strInstrument, f_nSesssionIndicator,  f_bExactmatch, ref f_nArrayExpiryDates))
			{
				CErrorLog.WriteLog("DCEDataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.", 44);
				return -1;
			}		
			return 0;
		}
	
		/// <summary>
		/// To get the expiry dates based on the criteria provided
		/// <param name="f_objTickerPlantPortFolioInfo"></param>	
		/// <param name="f_strSymbol"></param>		
		/// <param name="f_nArrayExpiryDates"></param>			
		/// </summary>
		/// <returns>Returns 0 on success and -1 on failure</returns>
		public short GetExpiryDates(CTickerPlantPortFolioInfo	f_objTickerPlantPortFolioInfo,
											string	f_strSymbol, 
											ref ArrayList			f_nArrayExpiryDates)
		{
			if(-1 == m_objDCEFAOScripInfo.GetExpiryDates(f_objTickerPlantPortFolioInfo, f_strSymbol, ref f_nArrayExpiryDates))
			{
				CErrorLog.WriteLog("DCEDataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.", 44);
				return -1;
			}		
			return 0;
		}

		/// <summary>
		/// To get the expiry dates based on the criteria provided
		/// </summary>
		/// <param name="f_strSymbol"></param>
		/// <param name="f_strOptionType"></param>
		/// <param name="f_nArrayExpiryDates"></param>			
		/// <returns>Returns 0 on success and -1 on failure</returns>
		public short GetExpiryDates(string		f_strSymbol, string		f_strOptionType, ref ArrayList f_nArrayExpiryDates)
		{
			if(-1 == m_objDCEFAOScripInfo.GetExpiryDates(f_strSymbol, f_strOptionType, ref f_nArrayExpiryDates))
			{
				CErrorLog.WriteLog("DCEDataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.", 44);
				return -1;
			}		
			return 0;
		}

		/// <summary>
		/// To get the expiry dates based on the criteria provided
		/// </summary>
		/// <param name="f_nFTCode"></param>		
		/// <param name="f_strExchangeSymbol"></param>
		/// <param name="f_nSortedExpiryDates"></param>			
		/// <returns>Returns 0 on success and -1 on failure</returns>
		public short GetExpiryDates(int				f_nFTCode, string		f_strExchangeSymbol, ref SortedList f_nSortedExpiryDates)
		{
			if(-1 == m_objDCEFAOScripInfo.GetExpiryDates(f_nFTCode, f_strExchangeSymbol, ref f_nSortedExpiryDates))
			{
				CErrorLog.WriteLog("DCEDataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.", 44);
				return -1;
			}		
			return 0;
		}

		/// <summary>
		/// To get the expiry dates based on the criteria provided
		/// </summary>
		/// <param name="f_strSymbol"></param>		
		/// <param name="f_objSortedList"></param>			
		/// <returns>Returns 0 on success and -1 on failure</returns>
		public short GetExpiryDates(string		f_strSymbol, ref SortedList f_objSortedList)
		{
			if(-1 == m_objDCEFAOScripInfo.GetExpiryDates(f_strSymbol, ref f_objSortedList))
			{
				CErrorLog.WriteLog("DCEDataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.", 44);
				return -1;
			}		
			return 0;
		}

		/// <summary>
		/// To get the expiry dates based on the criteria provided
		/// </summary>
		/// <param name="f_nFTCode"></param>
		/// <param name="f_btExchangeSymbol"></param>
		/// <param name="f_nExpiryDate"></param>
		/// <returns>Returns 0 on success and -1 on failure</returns>
		public short GetExpiryDate(int				f_nFTCode, byte[]			f_btExchangeSymbol, ref int		f_nExpiryDate)
		{
			if(-1 == m_objDCEFAOScripInfo.GetExpiryDate(f_nFTCode, f_btExchangeSymbol, ref f_nExpiryDate))
			{
				CErrorLog.WriteLog("DCEDataInfo.cs", " GetExpiryDate()", " GetExpiryDate() Failed.", 44);
				return -1;
			}		
			return 0;
		}

		/// <summary>
		/// To get all expiry dates based on the Symbol, OptionType, Session
		/// and StrikePrice provided.
		/// </summary>
		/// <param name="f_strSymbol"></param>
		/// <param name="f_strOptionType"></param>
		/// <param name="f_nSessionIndicator"></param>
		/// <param name="f_strStrikePrice"></param>
		/// <param name="f_nArrayExpiryDates"></param>
		/// <returns>Returns 0 on success and -1 on failure</returns>
		public short GetExpiryDateForStrikePrice(string		f_strSymbol,
													   string		f_strOptionType, 
													   int		f_nSessionIndicator,
													   string		f_strStrikePrice,
													   ref ArrayList	f_nArrayExpiryDates)

		{
			if(-1 == m_objDCEFAOScripInfo.GetExpiryDateForStrikePrice(f_strSymbol, f_strOptionType, f_nSessionIndicator,
				f_strStrikePrice, ref f_nArrayExpiryDates))
			{
				CErrorLog.WriteLog("DCEDataInfo.cs", " GetExpiryDateForStrikePrice()", " GetExpiryDateForStrikePrice() Failed.", 44);
				return -1;
			}		
			return 0;
		}

		/// <summary>
		/// To return the latest contract
		/// </summary>
		/// <param name="f_strSymbol"></param>
		/// <param name="f_nCurrentDate"></param>
		/// <param name="f_objTickerPlantDCEScripInfo"></param>
		/// <returns>Returns 0 on success and -1 on failure</returns>
		public short GetLatestScrip(	string					f_strSymbol,  int f_nCurrentDate,
										ref CTickerPlantDCEScripInfo	f_objTickerPlantDCEScripInfo)
		{
				if(-1 == m_objDCEFAOScripInfo.GetLatestScrip(f_strSymbol, f_nCurrentDate, ref f_objTickerPlantDCEScripInfo) )
				{
					return -1;
				}
			return 0;
		}


		/// <summary>
		/// This function is used to clean up the replicated memory used
		/// by the FAO scrip details and touchline details. This method is 
		/// invoked when we want to shut down the process or if the process 
		/// faces a fatal error.
		/// </summary>
		/// <returns>Void</returns>
		public void CleanUp()
		{
			// Touchlines are cleared before the contract master.
			m_objDCEFAOTouchlineInfo.Cleanup();
			m_objDCEFAOScripInfo.Cleanup();
		}

		/// <summary>
		/// This function is used to clean up the replicated memory used
		/// by the FAO scrip details and touchline details. This method is 
		/// invoked after every BROADCAST_LIMIT is exceeded.
		/// </summary>
		/// <returns>Void</returns>
		public void CleanUpScripInfo()
		{
			// Clears only the contract master; touchlines stay in place.
			m_objDCEFAOScripInfo.Cleanup();
		}


		#region Delta Down Load Functions

		/// <summary>
		/// This method reads the Scrip details from the text file & stores in 
		/// m_objLinkListDCEFAOScripInfo linklist object
		/// </summary>
		/// <param name="f_strFileName"></param>
		/// <returns>Returns 0 on success and -1 on failure</returns>
		public short InitialiseDCEScripMasterFTPFileInfo(string	f_strFileName)
		{
			// Scratch list; its records are copied to the pending list before it is emptied.
			CLINKLIST	l_objLinkListDCEScripInfo = new CLINKLIST();

			// Reads into the staging store so the main store stays usable while the file is
			// parsed.
			if(-1 == m_objTempDCEFAOScripInfo.GetDCEScripMasterFileInfo(f_strFileName, l_objLinkListDCEScripInfo))
			{
				CErrorLog.WriteLog("DCEDataInfo.cs", " InitialiseDCEScripMasterFileInfo()", " GetDCEScripMasterFileInfo() Failed.", 44);
				return -1;
			}

			// The copy must be taken before the list is cleared below; it is what the later merge
			// into the main store uses.
			m_objLinkListDCEFAOScripInfo.CopyList(l_objLinkListDCEScripInfo);

			// Only the staging store's time data is updated from this batch; the main store sees
			// nothing until the merge.
			if(-1 == m_objTempDCEFAOScripInfo.ModifyTimeParameterForDCEScripMasterFileInfo(l_objLinkListDCEScripInfo, TransferType.RECORD_TEMPORARY))
			{
				CErrorLog.WriteLog("DCEDataInfo.cs", " InitialiseDCEScripMasterFileInfo()", " LoadDCEScripMasterFileInfo() Failed.", 44);
				return -1;
			}

			// Not reached on failure, but the pending list already holds the copy either way.
			l_objLinkListDCEScripInfo.DeleteAllNodes();
			return 0;
		}


		/// <summary>
		/// This method 1. Adds the managed replicated memory m_ObjDCEScripInfo(Hash Table)
		/// objects to the Replicated memory so that it can be used for BITS OPEN.
		/// 2. Loads the Down Load replicated memory to main replicated memory.
		/// The this function is called after every DOWN_LOAD_LIMIT , the addition is done
		/// so that the main replicated memory copy is not done always.
		/// </summary>
		/// <returns>Returns 0 on success and -1 on failure</returns>
		public short AddOrUpdateTempToMainDCEFAOScripFileInfo()
		{
	
			// Changed records are noted before the load, then loaded as RECORD_MODIFIED; a failure
			// at either step returns early and keeps the pending list for another try.
			if(-1 == m_objDCEFAOScripInfo.AddInChangeRecordsHash(m_objLinkListDCEFAOScripInfo))
			{
				CErrorLog.WriteLog("DCEDataInfo.cs", " AddOrUpdateTempToMainDCEFAOScripFileInfo()", "GetBSEEQScripInfo() Failed.", 44);
				return -1;
			}

			if(-1 == m_objDCEFAOScripInfo.LoadDCEScripMasterFileInfo(m_objLinkListDCEFAOScripInfo, TransferType.RECORD_MODIFIED))
			{
				CErrorLog.WriteLog("DCEDataInfo.cs", " AddOrUpdateTempToMainDCEFAOScripFileInfo()", "GetBSEEQScripInfo() Failed.", 44);
				return -1;
			}

		
			// Emptied only after both steps succeed, so the same batch is not merged twice.
			m_objLinkListDCEFAOScripInfo.DeleteAllNodes();
			return 0;
		}

		/// <summary>
		/// This method fetches the Last updated time from the main replicated memory
		/// </summary>
		/// <returns></returns>
		public int GetDCEFAOMaxLastUpdateTime()
		{
			// Read from the main store; compare it with the staging minimum and maximum to see
			// whether a delta batch is newer.
			return m_objDCEFAOScripInfo.GetMaxLastUpdateTime();
		}

		/// <summary>
		/// This method fetches the Last updated time from the Temporary(intermediate) 
		/// replicated memory.
		/// </summary>
		/// <returns></returns>
		public int GetTempDCEFAOMinLastUpdateTime()
		{
			return m_objTempDCEFAOScripInfo.GetMinLastUpdateTime();
		}
		/// <summary>
		/// This method fetches the Last updated time from the Temporary(intermediate) 
		/// replicated memory.
		/// </summary>
		/// <returns></returns>
		public int GetTempDCEFAOMaxLastUpdateTime()
		{
			return m_objTempDCEFAOScripInfo.GetMaxLastUpdateTime();
		}

		/// <summary>
		/// Writes the ScripInfo details to the FAO_NSE_ScripInfo text file before the
		/// which will be used to initialise the replicated memory when the BITS Open
		/// next time
		/// </summary>
		/// <returns>Returns the result of the write</returns>
		public short WriteDCEFAOScrip()
		{
			return m_objDCEFAOScripInfo.WriteDCEFAOScrip();
		}

		/// <summary>
		/// This method checks the last written FAO_NSE_ScripInfo file is consistent or not by 
		/// comparing its file size to the size stored in the database
		/// </summary>
		/// <param name="f_nFileSize"></param>
		/// <returns></returns>
		public short CheckDCEFAOFileSizeIntegrity(long f_nFileSize)
		{
			// Returns whatever the store's check reports; this method does not interpret the
			// result.
			return m_objDCEFAOScripInfo.CheckFileSizeIntegrity(f_nFileSize);
		}

		/// <summary>
		/// This method writes the scrip master details to disk to stored the optimum 
		/// scrip master details if DOWN_LOAD_LIMIT is exceeded
		/// </summary>
		/// <returns></returns>
		public short WriteOptimumDCEFAOScripMaster()
		{
			return m_objDCEFAOScripInfo.WriteOptimumDCEFAOScrip();
		}

		#endregion

			/// <summary>
		/// To fetch strike prices based on the criteria provided
		/// </summary>
		/// <param name="f_strSymbol"></param>
		/// <param name="f_strInstrument"></param>
		/// <param name="f_strOptionType"></param>
		/// <param name="f_nSessionIndicator"></param>
		/// <param name="f_nExpiryDate"></param>
		/// <param name="f_nArrayStrikePrices"></param>
		/// <returns>Returns 0 on success and -1 on failure</returns>
		public short GetDCEFAOStrikePrice(	string					f_strSymbol, 
												string					f_strInstrument, 
												string					f_strOptionType, 
												int					f_nSessionIndicator, 
												int					f_nExpiryDate, 
												ref ArrayList			f_nArrayStrikePrices)
		{
			if(-1 == m_objDCEFAOScripInfo.GetDCEFAOStrikePrice(f_strSymbol, f_strInstrument, f_strOptionType, f_nSessionIndicator, f_nExpiryDate, ref f_nArrayStrikePrices))
			{
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// To fetch quick watch details based on the criteria provided
		/// </summary>
		/// <param name="f_strSymbol"></param>
		/// <param name="f_nExpiryDate"></param>
		/// <param name="f_strStrumentType"></param>
		/// <param name="f_strOptionType"></param>
		/// <param name="f_strStrikePrice"></param>
		/// <param name="f_nSessionIndicator"></param>
		/// <param name="f_objTickerPlantDCEScripInfo"></param>
		/// <returns>Returns 0 on success and -1 on failure</returns>
		public short GetDCEQuickWatch(		string					f_strSymbol, 
											int					f_nExpiryDate,
											string					f_strStrumentType, 
											string					f_strOptionType, 
											string					f_strStrikePrice, 
											int					f_nSessionIndicator,
											ref CTickerPlantDCEScripInfo f_objTickerPlantDCEScripInfo)
		{
			
			if(-1 == m_objDCEFAOScripInfo.GetDCEQuickWatch(f_strSymbol, f_nExpiryDate, f_strStrumentType, f_strOptionType, f_strStrikePrice, f_nSessionIndicator, ref f_objTickerPlantDCEScripInfo))
			{
				return -1;
			}			
			return 0;
		}
	
		/// <summary>
		/// Passes the exact-match flag through unchanged; the store decides how the symbol is
		/// matched.
		/// </summary>
		public short GetContractTypeRecordsWithSymbol(	string				f_strSymbol, 
														bool				f_bExactmatch, 
														ref CLINKLIST		f_objLinkListBFXFAOScripMaster)
		{
			if(-1 == m_objDCEFAOScripInfo.GetContractTypeRecordsWithSymbol(f_strSymbol, f_bExactmatch, ref f_objLinkListBFXFAOScripMaster))
			{
				CErrorLog.WriteLog("DCEDataInfo.cs", "GetContractTypeRecordsWithSymbol()", "GetContractTypeRecordsWithSymbol() Failed.",  44);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Adds or updates the detail that ConvertStructToClassInfo looks up for incoming
		/// touchlines.
		/// </summary>
		public short AddDCEAdditionalInfo(CTickerPlantDCEAdditionalInfo f_objTickerPlantDCEAdditionalInfo)
		{
			if(-1 == m_objDCEAdditionalInfo.AddOrUpdateDCEAdditionalDetail(f_objTickerPlantDCEAdditionalInfo))
			{
				return -1;
			}
			return 0;
		}	
	}
	#endregion 
}
