/*
 * Wraps the main scrip-master store, a temp store for downloaded files and a touchline store
 * behind calls that return -1 for failure and 0 for success, logging most failures through
 * CErrorLog before passing -1 up. Startup loading reads the master file into a local list and
 * loads it into the main store. The download path reads a file into the temp store and parks its
 * records in a member list. A later merge call moves those records into the main store and empties
 * the list, so the download step must run first. Touchline and quick-watch calls pass straight
 * through to the inner objects.
 */
using System;
using System.Collections;
using TickerPlant_Common;
 

namespace TickerPlant_PRECIOUSMETAL
{
	public class CPRECIOUSMETALDataInfo
	{
		/// <summary>
		/// Main scrip store that lookups, writes and the merge of downloaded records all act on.
		/// </summary>
		CPreciousMetalScripInfo m_objPRECIOUSMETALScripInfo;
		/// <summary>
		/// Holds touchline records; only the touchline methods and CleanUp use it.
		/// </summary>
		CPRECIOUSMETALTouchlineInfo m_objTickerPlantPRECIOUSMETALTouchlineInfo;

		/// <summary>
		/// Kept apart from the main store so a downloaded file can be read and its update-time
		/// range queried without changing the main store.
		/// </summary>
		CPreciousMetalScripInfo m_objTempPRECIOUSMETALScripInfo;	// Used for FTP Download
		CTickerPlantPreciousMetalScripInfo m_objTickerPlantPreciousMetalScripInfo;
		/// <summary>
		/// Filled by InitialisePreciousMetalMasterFTPFileInfo and emptied by
		/// AddOrUpdateTempToMainPreciousMetalScripFileInfo after a successful merge.
		/// </summary>
		CLINKLIST m_objLinkListForTempPreciousMetalRecords;			// Used for FTP Download

		public CPRECIOUSMETALDataInfo()
		{
			m_objPRECIOUSMETALScripInfo = new CPreciousMetalScripInfo();
			m_objTickerPlantPRECIOUSMETALTouchlineInfo = new CPRECIOUSMETALTouchlineInfo();
			m_objTickerPlantPreciousMetalScripInfo = new CTickerPlantPreciousMetalScripInfo();

			m_objTempPRECIOUSMETALScripInfo = new CPreciousMetalScripInfo();
			m_objLinkListForTempPreciousMetalRecords = new CLINKLIST();
		}

		/// <summary>
		/// Returns 0 when neither the read nor the load into the main store returns -1; any other
		/// inner return value counts as success. The local list is emptied only on that path.
		/// </summary>
		public short InitialisePreciousMetalMasterFileInfo(string f_strFileName)
		{
			CLINKLIST l_objLinkListPreciousMetalScripMaster = new CLINKLIST();

			// We first read the file and store all the records in the Link List.
			if (-1 == m_objPRECIOUSMETALScripInfo.GetPreciousMetalScripMasterFileInfo(f_strFileName,l_objLinkListPreciousMetalScripMaster))
			{
				CErrorLog.WriteLog("PRECIOUSMETALDataInfo.cs",
					" InitialisePreciousMetalMasterFileInfo()"," GetPreciousMetalScripMasterFileInfo() Failed.",11);
				return -1;
			}

			// We now Load the PreciousMetal Master Information that is read in the 
			// linklist, into Hashes.
			if (-1 == m_objPRECIOUSMETALScripInfo.LoadPreciousMetalScripMasterFileInfo(l_objLinkListPreciousMetalScripMaster,(TransferType)(TransferType.INITIALISE_TRANSFER_TYPE)))
			{
				CErrorLog.WriteLog("PRECIOUSMETALDataInfo.cs",
					" InitialisePreciousMetalMasterFileInfo()"," LoadPreciousMetalScripMasterFileInfo() Failed.",11);
				return -1;
			}

			l_objLinkListPreciousMetalScripMaster.DeleteAllNodes();

			return (0);
		}
       
		/// <summary>
		/// Fills the caller's list from the main store for the given portfolio. The list is passed
		/// by ref, so the inner call may replace the caller's reference.
		/// </summary>
		public short GetPreciousMetalScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
 			ref CLINKLIST f_objLinkListPreciousMetalScripMaster)
		{
			if (-1 == m_objPRECIOUSMETALScripInfo.GetPreciousMetalScripInfo(f_objTickerPlantPortFolioInfo,
				ref f_objLinkListPreciousMetalScripMaster))
			{
				CErrorLog.WriteLog("PRECIOUSMETALDataInfo.cs",
					" GetPreciousMetalScripInfo()"," GetPreciousMetalScripInfo() Failed.",7);
				return -1;
			}

			return (0);
		}

		/// <summary>
		/// Unlike most lookups here, a miss returns -1 without writing to the error log.
		/// </summary>
		public short GetPreciousMetalScripInfo(int f_nFTCode,byte[] f_btExchangeSymbol,CTickerPlantPreciousMetalScripInfo f_objTickerPlantPreciousMetalScripInfo)
        {
			if (-1 == m_objPRECIOUSMETALScripInfo.GetPreciousMetalScripInfo(f_nFTCode,f_btExchangeSymbol,f_objTickerPlantPreciousMetalScripInfo))
			{
				return -1;
			}

			return (0);
		}

		/// <summary>
		/// Makes the same inner call as GetPreciousMetalSymbol; both fill the list with the main
		/// store's symbols.
		/// </summary>
		public short GetPreciousMetalScripInfo(ref ArrayList f_strArrayListSymbol)
		{
			if (-1 == m_objPRECIOUSMETALScripInfo.GetPreciousMetalSymbol(ref f_strArrayListSymbol))
			{
				CErrorLog.WriteLog("PRECIOUSMETALDataInfo.cs",
					" GetPreciousMetalScripInfo()","GetPreciousMetalScripInfo() Failed.",11);
				return -1;
			}

			return (0);
		}

		/// <summary>
		/// Fills the list with symbol descriptions from the main store.
		/// </summary>
		public short GetPreciousMetalScripDescription(ref ArrayList f_strArrayListSymbol)
		{
			if (-1 == m_objPRECIOUSMETALScripInfo.GetPreciousMetalSymbolDescription(ref f_strArrayListSymbol))
			{
				CErrorLog.WriteLog("PRECIOUSMETALDataInfo.cs",
					" GetPreciousMetalScripInfo()","GetPreciousMetalScripInfo() Failed.",11);
				return -1;
			}

			return (0);
		}
		
		public short AddOrUpdatePRECIOUSMETALTouchlineInfo(CTickerPlantPreciousMetalTouchline f_objTickerPlantPRECIOUSMETALTouchline)
		{	
			if(-1 == m_objTickerPlantPRECIOUSMETALTouchlineInfo.AddOrUpdatePRECIOUSMETALTouchlineInfo(f_objTickerPlantPRECIOUSMETALTouchline))
			{
				CErrorLog.WriteLog("PRECIOUSMETALDataInfo.cs",
					"AddOrUpdatePRECIOUSMETALTouchlineInfo()","AddOrUpdatePRECIOUSMETALTouchlineInfo() Failed.",11);
				return -1;
			}

			return(0);
		}

		/// <summary>
		/// Fills the caller's touchline object from the feed struct; the touchline store does the
		/// conversion, not this class.
		/// </summary>
		public  short ConvertStructToClassInfo(tagInfoFeedPreciousMetalTouchline f_stInfoFeedPRECIOUSMETALTouchline,
			CTickerPlantPreciousMetalTouchline f_objTickerPlantPRECIOUSMETALTouchline)
		{
			if(-1 == m_objTickerPlantPRECIOUSMETALTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedPRECIOUSMETALTouchline,
				f_objTickerPlantPRECIOUSMETALTouchline))
			{
				CErrorLog.WriteLog("PRECIOUSMETALDataInfo.cs",
					"ConvertStructToClassInfo()","ConvertStructToClassInfo() Failed.",11);
				return -1;
			}

			return (0);
		}

		/// <summary>
		/// Lookup and delete below return -1 on a miss without logging.
		/// </summary>
		public short GetPRECIOUSMETALTouchlineInfo(int f_nFTCode,byte[] f_btExchangeSymbol,
			CTickerPlantPreciousMetalTouchline f_objTickerPlantPRECIOUSMETALTouchline)
		{
			if (-1 == m_objTickerPlantPRECIOUSMETALTouchlineInfo.GetPRECIOUSMETALTouchlineInfo(f_nFTCode,f_btExchangeSymbol,
				f_objTickerPlantPRECIOUSMETALTouchline))
			{
				return -1;
			}

			return (0);
		}

		public short DeletePRECIOUSMETALTouchlineInfo(int f_nFTCode,byte[] f_btExchangeSymbol)
		{
			if (-1 == m_objTickerPlantPRECIOUSMETALTouchlineInfo.DeletePRECIOUSMETALTouchlineInfo(f_nFTCode,f_btExchangeSymbol))
			{
				return -1;
			}

			return (0);
		}

		public short GetPRECIOUSMETALQuickWatch(string f_strExchangeSymbol, string f_strSymbol, ref CTickerPlantPreciousMetalScripInfo f_objPreciousMetalScripinfo)
		{
			if (-1 == m_objPRECIOUSMETALScripInfo.GetPRECIOUSMETALQuickWatch(f_strExchangeSymbol, f_strSymbol, ref f_objPreciousMetalScripinfo))
			{
				return -1;
			}

			return (0);
		}
		
		/// <summary>
		/// Cleans the touchline store first; if that returns -1, the scrip store is not cleaned.
		/// Both failures log the same text, so the log does not tell them apart.
		/// </summary>
		public short CleanUp()
		{
			if (-1 == m_objTickerPlantPRECIOUSMETALTouchlineInfo.CleanUp())
			{
				CErrorLog.WriteLog("PRECIOUSMETALDataInfo.cs",
					"CleanUp()","CleanUp() Failed.",11);
				return -1;
			}
			
			if (-1 == m_objPRECIOUSMETALScripInfo.Cleanup())
			{
				CErrorLog.WriteLog("PRECIOUSMETALDataInfo.cs",
					"CleanUp()","CleanUp() Failed.",11);
				return -1;
			}

			return (0);
		}

		/// <summary>
		/// Cleans only the main scrip store, leaving touchline records in place.
		/// </summary>
		public short CleanUpScripInfo()
		{			
			if (-1 == m_objPRECIOUSMETALScripInfo.Cleanup())
			{
				CErrorLog.WriteLog("PRECIOUSMETALDataInfo.cs",
					"CleanUp()","CleanUp() Failed.",11);
				return -1;
			}

			return (0);
		}
        
		/// <summary>
		/// Does the same read as the startup path but into the temp store, so the main store is not
		/// changed here.
		/// </summary>
		public short InitialisePreciousMetalMasterFTPFileInfo(string f_strFileName)
		{
			CLINKLIST l_objLinkListPreciousMetalScripMaster = new CLINKLIST();

			// We first read the file and store all the records in the Link List.
			if (-1 == m_objTempPRECIOUSMETALScripInfo.GetPreciousMetalScripMasterFileInfo(f_strFileName,l_objLinkListPreciousMetalScripMaster))
			{
				CErrorLog.WriteLog("PRECIOUSMETALDataInfo.cs",
					" InitialisePreciousMetalMasterFileInfo()"," GetPreciousMetalScripMasterFileInfo() Failed.",11);
				return -1;
			}

			// Records are put in the member list before the time-parameter step, so they remain
			// there for the later merge even if that step returns -1.
			m_objLinkListForTempPreciousMetalRecords.CopyList(l_objLinkListPreciousMetalScripMaster);

			// We now Load the PreciousMetal Master Information that is read in the 
			// linklist, into Hashes.
			if (-1 == m_objTempPRECIOUSMETALScripInfo.ModifyTimeParamForDownLoadPreciousMetalScripMasterFileInfo(l_objLinkListPreciousMetalScripMaster,(TransferType)(TransferType.INITIALISE_DOWNLOAD_TRANSFER_TYPE)))
			{
				CErrorLog.WriteLog("PRECIOUSMETALDataInfo.cs",
					" InitialisePreciousMetalMasterFileInfo()"," ModifyTimeParamForDownLoadPreciousMetalScripMasterFileInfo() Failed.",11);
				return -1;
			}

			l_objLinkListPreciousMetalScripMaster.DeleteAllNodes();

			return (0);
		}

		/// <summary>
		/// Adds the parked records to the change hash first, then loads them with ADD_NEW_RECORDS.
		/// If either step returns -1, the member list is not emptied, so a repeat call works on the
		/// same records.
		/// </summary>
		public short AddOrUpdateTempToMainPreciousMetalScripFileInfo()
		{	
			if (-1 == m_objPRECIOUSMETALScripInfo.AddInChangeRecordsHash(m_objLinkListForTempPreciousMetalRecords))
			{
				CErrorLog.WriteLog("PRECIOUSMETALDataInfo.cs",
					" AddOrUpdateTempToMainPreciousMetalScripFileInfo()","AddInChangeRecordsHash() Failed.",11);
				return -1;
			}

			if (-1 == m_objPRECIOUSMETALScripInfo.LoadPreciousMetalScripMasterFileInfo(m_objLinkListForTempPreciousMetalRecords,(TransferType)(TransferType.ADD_NEW_RECORDS)))
			{
				CErrorLog.WriteLog("PRECIOUSMETALDataInfo.cs",
					" AddOrUpdateTempToMainPreciousMetalScripFileInfo()","GetPreciousMetalScripInfo() Failed.",11);
				return -1;
			}

			m_objLinkListForTempPreciousMetalRecords.DeleteAllNodes();

			return(0);
		}

		public short WritePreciousMetalScrip()
		{
			return (m_objPRECIOUSMETALScripInfo.WritePreciousMetalScrip());
		}

		/// <summary>
		/// The max and min getters read the temp store, and GetPreciousMetalMaxLastUpdateTime reads
		/// the main store. Any comparison between them is left to callers.
		/// </summary>
		public int GetTempPreciousMetalMaxLastUpdateTime()
		{
			return(m_objTempPRECIOUSMETALScripInfo.GetMaxLastUpdateTime());
		}

		public int GetTempPreciousMetalMinLastUpdateTime()
		{
			return(m_objTempPRECIOUSMETALScripInfo.GetMinLastUpdateTime());
		}

		public int GetPreciousMetalMaxLastUpdateTime()
		{
			return(m_objPRECIOUSMETALScripInfo.GetMaxLastUpdateTime());
		}

		public short GetPreciousMetalSymbol(ref ArrayList f_strArrayListSymbol)
		{

			if (-1 == m_objPRECIOUSMETALScripInfo.GetPreciousMetalSymbol(ref f_strArrayListSymbol))
			{
				CErrorLog.WriteLog("PRECIOUSMETALDataInfo.cs",
					" GetPreciousMetalSymbol()","GetPreciousMetalSymbol() Failed.",11);
				return -1;
			}

			return 0;
		}



		
		/// <summary>
		/// Returns the main store's result as is, without logging.
		/// </summary>
		public short CheckFileSizeIntegrity(Int64 f_nFileSize)
		{
			return (m_objPRECIOUSMETALScripInfo.CheckFileSizeIntegrity(f_nFileSize));
		}	
	}
}
