/*
 * Gives the ticker plant one entry point to the DGCX FAO and FNO market data holders: scrip
 * master, touchline and additional-detail stores, each created once in the constructor and kept
 * for the object's life. Most public methods forward to a single holder, turn a -1 from it into -1
 * (often with an error log entry) and turn any other result into 0. Feed touchline structs become
 * objects in two steps: the stored additional detail for the same contract is looked up first and
 * then handed into the touchline conversion. FAO scrip master downloads are staged in a temp
 * holder and a staging list, and only a later call merges them into the main holder. FNO
 * update-time reads and incremental updates share one static lock.
 */
using System;
using System.Collections;

using TickerPlant_Common;

namespace TickerPlant_DGCX
{
	/// <summary>
	/// Summary description for CDGCXDataInfo.
	/// </summary>
	public class CDGCXDataInfo
	{
		/// <summary>
		/// Main FAO scrip master holder. InitialiseDGCXFAOScripMasterFileInfo and
		/// AddOrUpdateTempToMainDGCXFAOScripFileInfo load records into it, and the searches, expiry
		/// lists and quick-watch lookups read from it.
		/// </summary>
		private CDGCXFAOScripInfo m_objDGCXFAOScripInfo;
		/// <summary>
		/// Second holder of the same type, used when reading a downloaded scrip file, so its
		/// update-time bounds describe that file rather than the main data.
		/// </summary>
		private CDGCXFAOScripInfo m_objTempDGCXFAOScripInfo;
		private CDGCXFAOTouchlineInfo m_objDGCXFAOTouchlineInfo;
		/// <summary>
		/// Staging list. InitialiseDGCXFAOScripMasterFTPFileInfo fills it and
		/// AddOrUpdateTempToMainDGCXFAOScripFileInfo consumes and empties it, so the two must be
		/// called in that order. CleanupDGCX does not empty it.
		/// </summary>
		private CLINKLIST m_objLinkListForTempDGCXFAORecords;
		private CDGCXFAOAdditionalInfo m_objDGCXFAOAdditionalInfo;

		//DGCXFNO...
		private CDGCXFNOScripInfo m_objDGCXFNOScripInfo;
		private CDGCXFNOTouchlineInfo m_objDGCXFNOTouchlineInfo;
		private CDGCXFNOAdditionalInfo m_objDGCXFNOAdditionalInfo;
		/// <summary>
		/// Lock object for FNO scrip work. Because it is static, every instance shares it, so lock
		/// blocks in different CDGCXDataInfo objects still exclude each other. The int is boxed
		/// once when the field is initialised, so every lock sees the same object.
		/// </summary>
		public static object m_objMREDGCXFNOScrip = 1;
		
		/// <summary>
		/// Creates every holder up front, so no method here checks for null. The main and temp FAO
		/// scrip holders are separate instances.
		/// </summary>
		public CDGCXDataInfo()
		{
			//CDGCXFAOScripInfo
			m_objDGCXFAOScripInfo = new CDGCXFAOScripInfo();
			//CDGCXFAOTouchlineInfo
			m_objDGCXFAOTouchlineInfo = new CDGCXFAOTouchlineInfo();
			//CLINKLIST
			m_objLinkListForTempDGCXFAORecords = new CLINKLIST();
			//CDGCXFAOScripInfo
			m_objTempDGCXFAOScripInfo = new CDGCXFAOScripInfo();
			//CDGCXFAOAdditionalInfo
			m_objDGCXFAOAdditionalInfo = new CDGCXFAOAdditionalInfo();

			//CDGCXFNOScripInfo
			m_objDGCXFNOScripInfo = new CDGCXFNOScripInfo();
			//CDGCXFNOTouchlineInfo
			m_objDGCXFNOTouchlineInfo = new CDGCXFNOTouchlineInfo();
			//CDGCXFNOAdditionalInfo
			m_objDGCXFNOAdditionalInfo = new CDGCXFNOAdditionalInfo();
		}
		/// <summary>
		/// Returns -1 and writes a log entry only when the touchline holder reports -1. Any other
		/// result from the holder becomes 0.
		/// </summary>
		public short AddOrUpdateDGCXFAOTouchlineInfo(CTickerPlantDGCXTouchline f_objTickerPlantDGCXTouchline)
		{
			if( -1 == m_objDGCXFAOTouchlineInfo.UpdateDGCXFAOTouchlineInfo(f_objTickerPlantDGCXTouchline) )
			{
				CErrorLog.WriteLog("DGCXDataInfo.cs", " AddOrUpdateDGCXFAOTouchlineInfo()", "AddOrUpdateDGCXFAOTouchlineInfo() Failed.", 39);
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// The holder decides whether to add or update. This method only maps -1 to -1 and logs it.
		/// </summary>
		public short AddDGCXFAOAdditionalInfo(CTickerPlantDGCXFAOAdditional f_objTickerPlantDGCXFAOAdditional)
		{
			if( -1 == m_objDGCXFAOAdditionalInfo.AddOrUpdateDGCXFAOAdditionalDetail(f_objTickerPlantDGCXFAOAdditional) )
			{
				CErrorLog.WriteLog("DGCXDataInfo.cs","AddOrUpdateDGCXFAOAdditionalDetail()", "AddOrUpdateDGCXFAOAdditionalDetail() Failed.", 39);
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Removes the FAO additional record for the five-part key: FT code, underlying identifier,
		/// expiry, strike and option type bytes. The leading arguments 10 and 1 are fixed here,
		/// while the FNO delete passes 10 and 2. A failure is returned without a log entry.
		/// </summary>
		public short DeleteDGCXFAOAdditionalRecord(int f_nFTCode, int f_nIdentifierOfTheUnderlying, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType)
		{		
			if( -1 == m_objDGCXFAOAdditionalInfo.DeleteDGCXFAOAdditionalInfo(10,1, f_nFTCode, f_nIdentifierOfTheUnderlying, f_nExpiryDate, f_nStrikePrice, f_btOptionType ) )
			{
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Removes the touchline with the same five-part key. A -1 from the holder is returned
		/// without logging.
		/// </summary>
		public short DeleteDGCXFAOTouchlineRecord(int f_nFTCode, int f_nIdentifierOfTheUnderlying, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType)
		{
			if( -1 == m_objDGCXFAOTouchlineInfo.DeleteDGCXFAOTouchlineInfo(f_nFTCode, f_nIdentifierOfTheUnderlying, f_nExpiryDate, f_nStrikePrice, f_btOptionType) )
			{
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Two-step conversion. First it looks up stored additional detail using the header's
		/// segment and instrument type plus the contract key. Then it passes that detail into the
		/// touchline conversion. The lookup's return value is ignored, so the conversion gets
		/// whatever the lookup left in the fresh object created here. Only a failed touchline
		/// conversion makes this method return -1.
		/// </summary>
		public short ConvertStructToClassInfo(tagInfoFeedDGCXFAOTouchline f_stInfoFeedDGCXTouchline, 
											   CTickerPlantDGCXTouchline f_objTickerPlantDGCXTouchline)
		{
			CTickerPlantDGCXFAOAdditional	l_objTickerPlantDGCXFAOAdditional	= new CTickerPlantDGCXFAOAdditional();

			m_objDGCXFAOAdditionalInfo.GetDGCXFAOAdditionalDetail(	f_stInfoFeedDGCXTouchline.InfoFeedMsgHeader.SegmentId,
																	f_stInfoFeedDGCXTouchline.InfoFeedMsgHeader.InstrumentType,
																	f_stInfoFeedDGCXTouchline.FTCode,
																	f_stInfoFeedDGCXTouchline.IdentifierOfTheUnderlying,
																	f_stInfoFeedDGCXTouchline.ExpiryDate,
																	f_stInfoFeedDGCXTouchline.StrikePrice,
																	f_stInfoFeedDGCXTouchline.OptionType,
																	ref l_objTickerPlantDGCXFAOAdditional);

			if( -1 == m_objDGCXFAOTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedDGCXTouchline, 
																		l_objTickerPlantDGCXFAOAdditional, 
																		f_objTickerPlantDGCXTouchline) )
			{
				CErrorLog.WriteLog("DGCXDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", 39);
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Converts through the same additional holder that the touchline conversions later query
		/// for detail. The result goes into the caller's object.
		/// </summary>
		public short ConvertStructToClassInfo(tagInfoFeedDGCXFAOAdditionalInfo f_stInfoFeedDGCXFAOAdditionalInfo,
			CTickerPlantDGCXFAOAdditional		  f_objTickerPlantDGCXFAOAdditional)
		{
			if( -1 == m_objDGCXFAOAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedDGCXFAOAdditionalInfo, f_objTickerPlantDGCXFAOAdditional) )
			{
				CErrorLog.WriteLog("DGCXDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", 39);
				return -1;
			}
			return 0;
		}	
		/// <summary>
		/// Clears the four FAO holders in turn: main scrip, touchline, temp scrip, then additional.
		/// The FNO holders and the staging list are left as they are. Always returns 0.
		/// </summary>
		public short CleanupDGCX()
		{
			m_objDGCXFAOScripInfo.Cleanup();
			m_objDGCXFAOTouchlineInfo.CleanUp();
			m_objTempDGCXFAOScripInfo.Cleanup();
			m_objDGCXFAOAdditionalInfo.CleanUp();
			return 0;
		}
		/// <summary>
		/// Clears only the main FAO scrip holder. Touchline, additional and temp data stay in
		/// place.
		/// </summary>
		public short CleanUpDGCXScripInfo()
		{
			m_objDGCXFAOScripInfo.Cleanup();
			return 0;
		}
		/// <summary>
		/// Full-load path. The file is read into a local list, loaded into the main holder tagged
		/// FTP_FILE_TRANSFER, and then the local list is emptied. A failure at either step returns
		/// -1 before the list is emptied.
		/// </summary>
		public short InitialiseDGCXFAOScripMasterFileInfo(string f_strFileName)
		{
			CLINKLIST	l_objLinkListForRecords				= new CLINKLIST();
			if( -1 == m_objDGCXFAOScripInfo.GetDGCXScripMasterFileInfo(f_strFileName, l_objLinkListForRecords) )
			{
				CErrorLog.WriteLog("DGCXDataInfo.cs", " InitialiseDGCXFAOScripMasterFileInfo()", " GetDGCXScripMasterFileInfo() Failed.", 39);
				return -1;
			}
			if( -1 == m_objDGCXFAOScripInfo.LoadDGCXFAOScripMasterFileInfo(l_objLinkListForRecords, TickerPlant_Common.TransferType.FTP_FILE_TRANSFER) )
			{
				CErrorLog.WriteLog("DGCXDataInfo.cs", " InitialiseDGCXFAOScripMasterFileInfo()", " LoadDGCXFAOScripMasterFileInfo() Failed.", 39);
				return -1;
			}
			l_objLinkListForRecords.DeleteAllNodes();
			return 0;
		}
		/// <summary>
		/// Queries only when the portfolio's m_nContractType is negative. For 0 or above it returns
		/// 0 and leaves the caller's list unchanged, so the caller gets no error and no records.
		/// </summary>
		public short GetDGCXFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListDGCXFAOScripMaster)
		{
			if( f_objTickerPlantPortFolioInfo.m_nContractType < 0 )
			{
				if(-1 == m_objDGCXFAOScripInfo.GetDGCXFAOScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListDGCXFAOScripMaster) )
				{
					CErrorLog.WriteLog("DGCXDataInfo.cs", " GetDGCXFAOScripInfo()", "GetDGCXFAOScripInfo() Failed.", 39);
					return -1;
				}
			}
			return 0;
		}
		/// <summary>
		/// Symbol-list variant. It reads only the main FAO holder.
		/// </summary>
		public short GetDGCXFAOScripInfo(ref ArrayList f_strArrayListSymbol)
		{
			if( -1 == m_objDGCXFAOScripInfo.GetDGCXFAOScripInfo(ref f_strArrayListSymbol) )
			{
				CErrorLog.WriteLog("DGCXDataInfo.cs", "GetDGCXFAOScripInfo()", "GetDGCXFAOSymbol() Failed.", 39);
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Exact lookup by the five-part FAO key that fills the caller's object. A -1 is returned
		/// with no log entry.
		/// </summary>
		public short GetDGCXFAOScripInfo(int						f_nFTCode,
										 int						f_nIdentifierOfTheUnderLying,
										 int						f_nContractExpiry,
										 int						f_nStrikePrice,
										 byte[]						f_btOptionType,
										 CTickerPlantDGCXScripInfo	f_objTickerPlantDGCXScripInfo)
		{
			if(-1 == m_objDGCXFAOScripInfo.GetDGCXFAOScripInfo(f_nFTCode,
														   f_nIdentifierOfTheUnderLying,
														   f_nContractExpiry,
														   f_nStrikePrice,
														   f_btOptionType,
														   f_objTickerPlantDGCXScripInfo) )
			{
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Unlike the two-argument overload, this one queries for any contract type and passes the
		/// exact-match flag through. Failures are not logged.
		/// </summary>
		public short GetDGCXFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListDGCXFAOScripMaster, bool f_bExactStatus)
		{
			if( -1 == m_objDGCXFAOScripInfo.GetDGCXFAOScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListDGCXFAOScripMaster, f_bExactStatus) )
			{
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Quote data lookup by the five-part FAO key. The result object is passed by ref, so the
		/// holder may replace it rather than fill it.
		/// </summary>
		public short GetDGCXFAOGetQuoteScripDataInfo(int f_nFTCode,
														  int f_nIdentifierOfTheUnderlying,
														  int f_nExpiryDate,
														  int f_nStrikePrice,
														  byte[] f_btOptionType,
														  ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
		{
			if(-1 == m_objDGCXFAOScripInfo.GetDGCXFAOGetQuoteScripDataInfo(f_nFTCode,
																		 f_nIdentifierOfTheUnderlying,
																		 f_nExpiryDate,
																		 f_nStrikePrice,
																		 f_btOptionType,
																		 ref f_objGetQuoteScripDataInfo) )
			{
				CErrorLog.WriteLog("DGCXDataInfo.cs", " GetDGCXFAOGetQuoteScripDataInfo()", " GetDGCXFAOGetQuoteScripDataInfo() Failed.", 39);
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Download path. It reads the file into the temp holder, copies the records into the
		/// staging list, and then runs the update-time step on the local list tagged
		/// DOWNLOAD_FILE_TRANSFER. The main holder is not touched here;
		/// AddOrUpdateTempToMainDGCXFAOScripFileInfo applies the staged records. If the time step
		/// fails, the copy has already been made, so the staging list keeps those records.
		/// </summary>
		public short InitialiseDGCXFAOScripMasterFTPFileInfo(string f_strFileName)
		{
			CLINKLIST	l_objLinkListForRecords				= new CLINKLIST();
			if( -1 == m_objTempDGCXFAOScripInfo.GetDGCXScripMasterFileInfo(f_strFileName, l_objLinkListForRecords) )
			{
				CErrorLog.WriteLog("DGCXDataInfo.cs", " InitialiseDGCXFAOScripMasterFTPFileInfo()", " GetDGCXScripMasterFileInfo() Failed.", 39);
				return -1;
			}

			m_objLinkListForTempDGCXFAORecords.CopyList(l_objLinkListForRecords);

			if( -1 == m_objTempDGCXFAOScripInfo.ModifyTimeParamForDownLoadDGCXFAOScripMasterFileInfo(l_objLinkListForRecords, TickerPlant_Common.TransferType.DOWNLOAD_FILE_TRANSFER) )
			{
				CErrorLog.WriteLog("DGCXDataInfo.cs", " InitialiseDGCXFAOScripMasterFTPFileInfo()", " LoadDGCXFAOScripMasterFileInfo() Failed.", 39);
				return -1;
			}
			l_objLinkListForRecords.DeleteAllNodes();
			return 0;
		}
		/// <summary>
		/// Applies the staged records. First it registers them as change records, then it loads
		/// them into the main holder tagged SERVER_REQUEST, and finally it empties the staging
		/// list. If either step fails, it returns -1 before emptying, so the staged records remain
		/// for another attempt.
		/// </summary>
		public short AddOrUpdateTempToMainDGCXFAOScripFileInfo()
		{
			if( -1 == m_objDGCXFAOScripInfo.AddInChangeRecordsHash(m_objLinkListForTempDGCXFAORecords))
			{
				CErrorLog.WriteLog("DGCXDataInfo.cs", " AddOrUpdateTempToMainDGCXFAOScripFileInfo()", "AddInChangeRecordsHashDGCXFAO() Failed.", 39);
				return -1;
			}
			if( -1 == m_objDGCXFAOScripInfo.LoadDGCXFAOScripMasterFileInfo(m_objLinkListForTempDGCXFAORecords, TickerPlant_Common.TransferType.SERVER_REQUEST) )
			{
				CErrorLog.WriteLog("DGCXDataInfo.cs", " AddOrUpdateTempToMainDGCXFAOScripFileInfo()", "LoadDGCXFAOScripMasterFileInfo() Failed.", 39);
				return -1;
			}
			m_objLinkListForTempDGCXFAORecords.DeleteAllNodes();
			return 0;
		}
		/// <summary>
		/// Expiry dates for an FAO underlying identifier, written into the caller's sorted list.
		/// The overload taking a byte array reads the FNO holder instead.
		/// </summary>
		public short GetExpiryDates(int f_nIdentifierOfTheUnderLying, ref SortedList f_nSortedListExpiryDates)
		{
			if(-1 == m_objDGCXFAOScripInfo.GetExpiryDates(f_nIdentifierOfTheUnderLying, ref f_nSortedListExpiryDates) )
			{
				CErrorLog.WriteLog("DGCXDataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.", 39);
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Expiry dates by symbol, exact-match flag and instrument. A failure is returned without
		/// logging.
		/// </summary>
		public short GetExpiryDates(string f_strSymbol, bool f_bExactmatch, string f_strInstrument, ref ArrayList f_nArrayExpiryDates)
		{
			if( -1 == m_objDGCXFAOScripInfo.GetExpiryDates(f_strSymbol, f_bExactmatch, f_strInstrument, ref f_nArrayExpiryDates) )
			{
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Same as the previous overload, but further narrowed by option type.
		/// </summary>
		public short GetExpiryDates(string f_strSymbol, bool f_bExactmatch, string f_strInstrument,string f_strOptionType, ref ArrayList f_nArrayExpiryDates)
		{
			if( -1 == m_objDGCXFAOScripInfo.GetExpiryDates(f_strSymbol, f_bExactmatch, f_strInstrument, f_strOptionType, ref f_nArrayExpiryDates) )
			{
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Passes the holder's result through unchanged, so any value it returns reaches the
		/// caller, not only 0 or -1.
		/// </summary>
		public short CheckFileSizeIntegrity(long f_nFileSize)
		{
			return m_objDGCXFAOScripInfo.CheckFileSizeIntegrity(f_nFileSize);
		}
		/// <summary>
		/// Update-time bounds of the last downloaded file, read from the temp holder.
		/// GetDGCXFAOMaxLastUpdateTime and GetDGCXFAOMinLastUpdateTime read the main holder
		/// instead. None of the FAO time reads take the lock used by the FNO ones.
		/// </summary>
		public int GetDGCXFAOTempMaxLastUpdateTime()
		{
			return m_objTempDGCXFAOScripInfo.GetMaxLastUpdateTime();
		}
		public int GetDGCXFAOTempMinLastUpdateTime()
		{
			return m_objTempDGCXFAOScripInfo.GetMinLastUpdateTime();
		}
		/// <summary>
		/// Latest update time held by the main FAO holder, returned exactly as the holder reports
		/// it.
		/// </summary>
		public int GetDGCXFAOMaxLastUpdateTime()
		{
			return m_objDGCXFAOScripInfo.GetMaxLastUpdateTime();
		}
		/// <summary>
		/// Fills the caller's touchline object from the FAO touchline holder by the five-part key.
		/// No log entry is written on -1.
		/// </summary>
		public short GetDGCXFAOTouchlineRecord(int f_nFTCode,
											   int  f_nIdentifierOfTheUnderlying,
											   int  f_nExpiryDate,
											   int  f_nStrikePrice,
											   byte[]  f_btOptionType,
											   CTickerPlantDGCXTouchline f_objTickerPlantDGCXTouchline)
		{
			if( -1 == m_objDGCXFAOTouchlineInfo.GetDGCXFAOTouchlineInfo(f_nFTCode,
																	  f_nIdentifierOfTheUnderlying,
																	  f_nExpiryDate,
																	  f_nStrikePrice,
																	  f_btOptionType,
				                                                     f_objTickerPlantDGCXTouchline) )
			{
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Earliest update time held by the main FAO holder, passed through unchanged.
		/// </summary>
		public int GetDGCXFAOMinLastUpdateTime()
		{
			return m_objDGCXFAOScripInfo.GetMinLastUpdateTime();
		}
		/// <summary>
		/// Write result passed through unchanged from the main holder.
		/// </summary>
		public short WriteDGCXFAOScrip()
		{
			return m_objDGCXFAOScripInfo.WriteDGCXFAOScrip();
		}

		/// <summary>
		/// Contract-type records from the main FAO holder, written into the caller's list.
		/// </summary>
		public short GetContractTypeRecords(ref CLINKLIST f_objLinkListDGCXFAOScripMaster )
		{
			if( -1 == m_objDGCXFAOScripInfo.GetContractTypeRecords(ref f_objLinkListDGCXFAOScripMaster) )
			{
				CErrorLog.WriteLog("DGCXDataInfo.cs", "GetContractTypeRecords()", "GetContractTypeRecords() Failed.", 39);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Same as GetContractTypeRecords, filtered by symbol with the exact-match flag.
		/// </summary>
		public short GetContractTypeRecordsWithSymbol(string f_strSymbol, bool f_bExactmatch,ref CLINKLIST f_objLinkListDGCXFAOScripMaster )
		{
			if( -1 == m_objDGCXFAOScripInfo.GetContractTypeRecordsWithSymbol( f_strSymbol, f_bExactmatch, ref f_objLinkListDGCXFAOScripMaster) )
			{
				CErrorLog.WriteLog("DGCXDataInfo.cs", "GetContractTypeRecordsWithSymbol()", "GetContractTypeRecordsWithSymbol() Failed.", 39);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Uses the same negative-contract-type gate as GetDGCXFAOScripInfo. For 0 or above it
		/// returns 0 and leaves the list untouched.
		/// </summary>
		public short GetDGCXFAOScripInfoForQuickWatch(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListDGCXFAOScripMaster)
		{
			if( f_objTickerPlantPortFolioInfo.m_nContractType < 0 )
			{
				if(-1 == m_objDGCXFAOScripInfo.GetDGCXFAOScripInfoForQuickWatch(f_objTickerPlantPortFolioInfo, ref f_objLinkListDGCXFAOScripMaster) )
				{
					CErrorLog.WriteLog("DGCXDataInfo.cs", " GetDGCXFAOScripInfo()", "GetDGCXFAOScripInfo() Failed.", 39);
					return -1;
				}
			}
			return 0;
		}

		/// <summary>
		/// Quick-watch lookup that fills the caller's scrip object. The strike price is passed as a
		/// string, next to option type and instrument type.
		/// </summary>
		public short GetDGCXFAOQuickWatch(string f_strSymbol, int f_nExpiryDate, string f_strInstrumentType, 
										 string f_strOptionType, string f_strStrikePrice, 
			ref CTickerPlantDGCXScripInfo f_objTickerPlantDGCXScripInfo)
		{
			if( -1 == m_objDGCXFAOScripInfo.GetDGCXFAOQuickWatch(f_strSymbol, f_nExpiryDate, f_strInstrumentType, 
																f_strOptionType, f_strStrikePrice, 
																ref f_objTickerPlantDGCXScripInfo ))
			{
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Quick-watch lookup by symbol, expiry and instrument type only, without option type or
		/// strike.
		/// </summary>
		public short GetDGCXFAOQuickWatch(string f_strSymbol, int f_nExpiryDate, string f_strInstrumentType,
			ref CTickerPlantDGCXScripInfo f_objTickerPlantDGCXScripInfo)
		{
			if( -1 == m_objDGCXFAOScripInfo.GetDGCXFAOQuickWatch(f_strSymbol, f_nExpiryDate, f_strInstrumentType,
												 ref f_objTickerPlantDGCXScripInfo) )
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Strike prices for one symbol, instrument, option type and expiry, written into the
		/// caller's list.
		/// </summary>
		public short GetDGCXFAOStrikePrice( string f_strSymbol, string f_strInstrument, string f_strOptionType, 
											  int f_nExpiryDate, ref ArrayList f_nArrayStrikePrices )
		{
			if( -1 == m_objDGCXFAOScripInfo.GetDGCXFAOStrikePrice(f_strSymbol, f_strInstrument, f_strOptionType, f_nExpiryDate, ref f_nArrayStrikePrices ) )
			{
				return -1;
			}
			return 0;
		}
		
		/// <summary>
		/// Same two-step conversion as the two-argument overload, with f_bNOMDFlag passed through
		/// to the touchline conversion. The additional lookup's result is again ignored.
		/// </summary>
		public short ConvertStructToClassInfo(tagInfoFeedDGCXFAOTouchline f_stInfoFeedDGCXFAOTouchline, 
			CTickerPlantDGCXTouchline f_objTickerPlantDGCXFAOTouchline, bool f_bNOMDFlag)
		{
			CTickerPlantDGCXFAOAdditional l_objTickerPlantDGCXFAOAdditional = new CTickerPlantDGCXFAOAdditional();
		
			int l_nReturn = -1;

			m_objDGCXFAOAdditionalInfo.GetDGCXFAOAdditionalDetail(f_stInfoFeedDGCXFAOTouchline.InfoFeedMsgHeader.SegmentId,
																f_stInfoFeedDGCXFAOTouchline.InfoFeedMsgHeader.InstrumentType,
																f_stInfoFeedDGCXFAOTouchline.FTCode,
																f_stInfoFeedDGCXFAOTouchline.IdentifierOfTheUnderlying,
																f_stInfoFeedDGCXFAOTouchline.ExpiryDate,
																f_stInfoFeedDGCXFAOTouchline.StrikePrice,
																f_stInfoFeedDGCXFAOTouchline.OptionType,
																ref l_objTickerPlantDGCXFAOAdditional);

			if( -1 == m_objDGCXFAOTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedDGCXFAOTouchline, 
				l_objTickerPlantDGCXFAOAdditional, 
				f_objTickerPlantDGCXFAOTouchline, f_bNOMDFlag) )
			{
				CErrorLog.WriteLog("DGCXDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", 39);
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Symbols matching the portfolio, read from the main FAO holder. There is no contract-type
		/// gate here.
		/// </summary>
		public short GetDGCXFAOSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,ref ArrayList f_strArrayListSymbol)
		{
			if( -1 == m_objDGCXFAOScripInfo.GetDGCXFAOSymbol(f_objTickerPlantPortFolioInfo,ref f_strArrayListSymbol) )
			{
				CErrorLog.WriteLog("DGCXDataInfo.cs", " GetDGCXFAOSymbol()", "GetDGCXFAOSymbol() Failed.", 39);
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Resolves a key string to an instrument ID through the main FAO holder. The result is
		/// written into the ref argument.
		/// </summary>
		public short GetInstrumentID(string f_strDGCXKey, ref int f_nInstrumentID)
		{
			if(-1 == m_objDGCXFAOScripInfo.GetInstrumentID(f_strDGCXKey, ref f_nInstrumentID) )
			{
				return -1;
			}
			return 0;
		}

		//FNO_DGCX

		public short GetDGCXFNOScripInfoForQuickWatch(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, 
		ref CLINKLIST f_objLinkListDGCXFNOScripMaster)
		{
			// Both branches make the same call, so the FNO quick-watch query runs for any contract
			// type. The FAO version, by contrast, queries only for negative values.
			if( f_objTickerPlantPortFolioInfo.m_nContractType < 0 )
			{
				if(-1 == m_objDGCXFNOScripInfo.GetDGCXFNOScripInfoForQuickWatch(f_objTickerPlantPortFolioInfo, ref f_objLinkListDGCXFNOScripMaster) )
				{
					CErrorLog.WriteLog("DGCXDataInfo.cs", " m_objDGCXFNOScripInfo()", "m_objDGCXFNOScripInfo() Failed.", 39);
					return -1;
				}
			}
			else
			{
				if(-1 == m_objDGCXFNOScripInfo.GetDGCXFNOScripInfoForQuickWatch(f_objTickerPlantPortFolioInfo, ref f_objLinkListDGCXFNOScripMaster) )
				{
					CErrorLog.WriteLog("DGCXDataInfo.cs", " m_objDGCXFNOScripInfo()", "m_objDGCXFNOScripInfo() Failed.", 39);
					return -1;
				}
			}
			return 0;
		}
		/// <summary>
		/// FNO expiry dates by symbol, exact-match flag and instrument. A failure is returned
		/// without logging.
		/// </summary>
		public short GetFNOExpiryDates(string f_strSymbol, bool f_bExactmatch, string f_strInstrument, ref ArrayList f_nArrayExpiryDates)
		{
			if (-1 == m_objDGCXFNOScripInfo.GetExpiryDates(f_strSymbol, f_bExactmatch, f_strInstrument, ref f_nArrayExpiryDates)) 
			{
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// FNO strike prices for one symbol, instrument, option type and expiry.
		/// </summary>
		public short GetDGCXFNOStrikePrice( string f_strSymbol, string f_strInstrument, string f_strOptionType, 
											  int f_nExpiryDate, ref ArrayList f_nArrayStrikePrices )
		{
			if( -1 == m_objDGCXFNOScripInfo.GetDGCXFNOStrikePrice(f_strSymbol, f_strInstrument, f_strOptionType, f_nExpiryDate, ref f_nArrayStrikePrices) )
			{
				return -1;
			}
			return 0;
		}

		public short GetDGCXFNOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, 
			ref CLINKLIST f_objLinkListDGCXFNOScripMaster)
		{
			// Like the FAO version, this queries only when m_nContractType is negative. Otherwise
			// it returns 0 and leaves the caller's list as it was.
			if( f_objTickerPlantPortFolioInfo.m_nContractType < 0 )
			{
				if(-1 == m_objDGCXFNOScripInfo.GetDGCXFNOScripInfo(f_objTickerPlantPortFolioInfo, 
																   ref f_objLinkListDGCXFNOScripMaster) )
				{
					CErrorLog.WriteLog("DGCXDataInfo.cs", " GetDGCXFNOScripInfo()", "GetDGCXFNOScripInfo() Failed.", 39);
					return -1;
				}
			}
			return 0;
		}

		/// <summary>
		/// FNO contract-type records, written into the caller's list.
		/// </summary>
		public short GetFNOContractTypeRecords(ref CLINKLIST f_objLinkListDGCXFNOScripMaster)
		{
			if( -1 == m_objDGCXFNOScripInfo.GetContractTypeRecords(ref f_objLinkListDGCXFNOScripMaster) )
			{
				CErrorLog.WriteLog("DGCXDataInfo.cs", "GetFNOContractTypeRecords()", "GetFNOContractTypeRecords() Failed.", 39);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// FNO contract-type records filtered by symbol with the exact-match flag.
		/// </summary>
		public short GetFNOContractTypeRecordsWithSymbol(string f_strSymbol, bool f_bExactmatch,
			ref CLINKLIST f_objLinkListDGCXFNOScripMaster)
		{
			if( -1 == m_objDGCXFNOScripInfo.GetContractTypeRecordsWithSymbol( f_strSymbol, f_bExactmatch, 
				ref f_objLinkListDGCXFNOScripMaster) )
			{
				CErrorLog.WriteLog("DGCXDataInfo.cs", "GetFNOContractTypeRecordsWithSymbol()", "GetFNOContractTypeRecordsWithSymbol() Failed.", 39);
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// FNO quick-watch lookup with option type and strike given as strings.
		/// </summary>
		public short GetDGCXFNOQuickWatch(string f_strSymbol, int f_nExpiryDate, string f_strInstrumentType, 
			string f_strOptionType, string f_strStrikePrice, 
			ref CTickerPlantDGCXFNOScripInfo f_objTickerPlantDGCXScripInfo)
		{
			if( -1 == m_objDGCXFNOScripInfo.GetDGCXFNOQuickWatch(f_strSymbol, f_nExpiryDate, f_strInstrumentType, 
				f_strOptionType, f_strStrikePrice, 
				ref f_objTickerPlantDGCXScripInfo ))
			{
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// FNO contracts are keyed by FT code, unique identifier bytes and symbol bytes, not by the
		/// five-part FAO key. This lookup fills the caller's object.
		/// </summary>
		public short GetDGCXFNOScripInfo(int f_nFTCode, byte[] f_btUniqueIdentifier,
			byte[] f_btSymbol, 
			CTickerPlantDGCXFNOScripInfo f_objTickerPlantDGCXScripInfo)
		{
			if(-1 == m_objDGCXFNOScripInfo.GetDGCXFNOScripInfo(f_nFTCode, f_btUniqueIdentifier, f_btSymbol, 
																f_objTickerPlantDGCXScripInfo) )
			{
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Fills the caller's FNO touchline object using the three-part FNO key.
		/// </summary>
		public short GetDGCXFNOTouchlineRecord(int f_nFTCode, byte[] f_btUniqueIdentifier,
			byte[] f_btSymbol, 
			CTickerPlantDGCXFNOTouchline f_objTickerPlantDGCXTouchline)
		{
			if( -1 == m_objDGCXFNOTouchlineInfo.GetDGCXFNOTouchlineInfo(f_nFTCode, f_btUniqueIdentifier, 
																		f_btSymbol, f_objTickerPlantDGCXTouchline) )
			{
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Removes the FNO touchline for the three-part key. The result is not logged.
		/// </summary>
		public short DeleteDGCXFNOTouchlineRecord(int f_nFTCode, byte[] f_btUniqueIdentifier,
			byte[] f_btSymbol)
		{
			if( -1 == m_objDGCXFNOTouchlineInfo.DeleteDGCXFNOTouchlineInfo(f_nFTCode, f_btUniqueIdentifier, f_btSymbol) )
			{
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Removes FNO additional detail. The leading fixed arguments are 10 and 2, where the FAO
		/// delete passes 10 and 1.
		/// </summary>
		public short DeleteDGCXFNOAdditionalRecord(int f_nFTCode, byte[] f_btUniqueIdentifier,
			byte[] f_btSymbol )
		{		
			if( -1 == m_objDGCXFNOAdditionalInfo.DeleteDGCXFNOAdditionalInfo(10,2, f_nFTCode, f_btUniqueIdentifier, f_btSymbol ) )
			{
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Expiry dates keyed by FNO unique identifier bytes, read from the FNO holder.
		/// </summary>
		public short GetExpiryDates(byte[] f_btUniqueIdentifier, ref SortedList f_nSortedListExpiryDates)
		{
			if(-1 == m_objDGCXFNOScripInfo.GetExpiryDates(f_btUniqueIdentifier, ref f_nSortedListExpiryDates) )
			{
				CErrorLog.WriteLog("DGCXDataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.", 39);
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Expiry dates keyed by FNO symbol bytes. On failure the log text is the same as the
		/// identifier-based overload's.
		/// </summary>
		public short GetExpiryDatesForSymbol(byte[] f_btSymbol, ref SortedList f_nSortedListExpiryDates)
		{
			if(-1 == m_objDGCXFNOScripInfo.GetExpiryDatesForSymbol(f_btSymbol, ref f_nSortedListExpiryDates) )
			{
				CErrorLog.WriteLog("DGCXDataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.", 39);
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// FNO two-step conversion. First it looks up stored additional detail by segment,
		/// instrument type, FT code, unique identifier and symbol, ignoring the lookup's result.
		/// Then it hands that detail to the touchline conversion.
		/// </summary>
		public short ConvertStructToClassInfo(tagInfoFeedDGCXFNOTouchline f_stInfoFeedDGCXTouchline, 
			CTickerPlantDGCXFNOTouchline f_objTickerPlantDGCXTouchline)
		{
			CTickerPlantDGCXFNOAdditional	l_objTickerPlantDGCXFNOAdditional	= new CTickerPlantDGCXFNOAdditional();

			m_objDGCXFNOAdditionalInfo.GetDGCXFNOAdditionalDetail(	f_stInfoFeedDGCXTouchline.InfoFeedMsgHeader.SegmentId,
				f_stInfoFeedDGCXTouchline.InfoFeedMsgHeader.InstrumentType,
				f_stInfoFeedDGCXTouchline.FTCode,
				f_stInfoFeedDGCXTouchline.UniqueIdentifier,
				f_stInfoFeedDGCXTouchline.Symbol,
				ref l_objTickerPlantDGCXFNOAdditional);

			if( -1 == m_objDGCXFNOTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedDGCXTouchline, 
				l_objTickerPlantDGCXFNOAdditional, 
				f_objTickerPlantDGCXTouchline) )
			{
				CErrorLog.WriteLog("DGCXDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", 39);
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Same two-step FNO conversion, with f_bNOMDFlag passed through to the touchline
		/// conversion.
		/// </summary>
		public short ConvertStructToClassInfo(tagInfoFeedDGCXFNOTouchline f_stInfoFeedDGCXFNOTouchline, 
			CTickerPlantDGCXFNOTouchline f_objTickerPlantDGCXFNOTouchline, bool f_bNOMDFlag)
		{
			CTickerPlantDGCXFNOAdditional l_objTickerPlantDGCXFNOAdditional = new CTickerPlantDGCXFNOAdditional();
		
			int l_nReturn = -1;

			m_objDGCXFNOAdditionalInfo.GetDGCXFNOAdditionalDetail(f_stInfoFeedDGCXFNOTouchline.InfoFeedMsgHeader.SegmentId,
								f_stInfoFeedDGCXFNOTouchline.InfoFeedMsgHeader.InstrumentType,
								f_stInfoFeedDGCXFNOTouchline.FTCode,
								f_stInfoFeedDGCXFNOTouchline.UniqueIdentifier,
								f_stInfoFeedDGCXFNOTouchline.Symbol,
								ref l_objTickerPlantDGCXFNOAdditional);

			if( -1 == m_objDGCXFNOTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedDGCXFNOTouchline, 
									l_objTickerPlantDGCXFNOAdditional, 
									f_objTickerPlantDGCXFNOTouchline, f_bNOMDFlag) )
			{
				CErrorLog.WriteLog("DGCXDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", 39);
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Maps a -1 from the FNO touchline update to a logged -1. Any other result becomes 0.
		/// </summary>
		public short AddOrUpdateDGCXFNOTouchlineInfo(CTickerPlantDGCXFNOTouchline f_objTickerPlantDGCXTouchline)
		{
			if( -1 == m_objDGCXFNOTouchlineInfo.UpdateDGCXFNOTouchlineInfo(f_objTickerPlantDGCXTouchline) )
			{
				CErrorLog.WriteLog("DGCXDataInfo.cs", " AddOrUpdateDGCXFNOTouchlineInfo()", "AddOrUpdateDGCXFNOTouchlineInfo() Failed.", 39);
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// The FNO additional holder decides between add and update. Only -1 is logged.
		/// </summary>
		public short AddDGCXFNOAdditionalInfo(CTickerPlantDGCXFNOAdditional f_objTickerPlantDGCXFNOAdditional)
		{
			if( -1 == m_objDGCXFNOAdditionalInfo.AddOrUpdateDGCXFNOAdditionalDetail(f_objTickerPlantDGCXFNOAdditional) )
			{
				CErrorLog.WriteLog("DGCXDataInfo.cs","AddOrUpdateDGCXFNOAdditionalDetail()", "AddOrUpdateDGCXFNOAdditionalDetail() Failed.", 39);
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Converts through the FNO additional holder that the FNO touchline conversions later
		/// query.
		/// </summary>
		public short ConvertStructToClassInfo(tagInfoFeedDGCXFNOAdditionalInfo f_stInfoFeedDGCXFNOAdditionalInfo,
			CTickerPlantDGCXFNOAdditional		  f_objTickerPlantDGCXFNOAdditional)
		{
			if( -1 == m_objDGCXFNOAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedDGCXFNOAdditionalInfo, f_objTickerPlantDGCXFNOAdditional) )
			{
				CErrorLog.WriteLog("DGCXDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", 39);
				return -1;
			}
			return 0;
		}	
		
		/// <summary>
		/// Resolves a key string to an FNO instrument ID through the FNO holder.
		/// </summary>
		public short GetFNOInstrumentID(string f_strDGCXKey, ref int f_nInstrumentID)
		{
			if(-1 == m_objDGCXFNOScripInfo.GetFNOInstrumentID(f_strDGCXKey, ref f_nInstrumentID) )
			{
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// The argument order here is symbol before unique identifier, the reverse of the other FNO
		/// lookups. Swapping them at a call site would still compile.
		/// </summary>
		public short GetDGCXFNOGetQuoteScripDataInfo(	int f_nFTCode,
														byte[] f_btSymbol,
														byte[] f_btUniqueIdentifier,
														ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
		{
			if(-1 == m_objDGCXFNOScripInfo.GetDGCXFNOGetQuoteScripDataInfo(	f_nFTCode,
																			f_btSymbol,
																			f_btUniqueIdentifier,
																			ref f_objGetQuoteScripDataInfo) )
			{
				CErrorLog.WriteLog("DGCXDataInfo.cs", " GetDGCXFNOGetQuoteScripDataInfo()", " GetMCXFAOGetQuoteScripDataInfo() Failed.", 39);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Reads under the shared static lock. If the holder throws, the exception is logged and 0
		/// is returned, because l_nMaxTime keeps its initial value. A result of 0 can therefore
		/// mean either a real 0 or a failure.
		/// </summary>
		public int GetDGCXFNOMaxLastUpdateTime()
		{
			int l_nMaxTime = 0;
			lock(m_objMREDGCXFNOScrip)
			{
				try
				{
					l_nMaxTime = m_objDGCXFNOScripInfo.GetDGCXFNOMaxLastUpdateTime();
				}
				catch( Exception exceptionObject)
				{
					CErrorLog.WriteLog("DGCXDataInfo.cs", " GetDGCXFNOMaxLastUpdateTime()", " GetDGCXFNOMaxLastUpdateTime() Failed.  Execption : " + exceptionObject.Message, 39);
					return l_nMaxTime;
				}
			}
			return l_nMaxTime;
		}
		/// <summary>
		/// Passes the FNO holder's size check result through unchanged.
		/// </summary>
		public short CheckFileSizeIntegrityDGCXFNOScrip(long f_nFileSize)
		{
			return m_objDGCXFNOScripInfo.CheckFileSizeIntegrity(f_nFileSize);
		}

		/// <summary>
		/// Holds the shared lock while the FNO holder applies the incremental file. The holder's
		/// return value is ignored, so this method returns -1 only when an exception is thrown.
		/// </summary>
		public short UpdateFNOScripMasterIncrementalFileInfo(string f_strFileName)
		{
			lock(m_objMREDGCXFNOScrip)
			{
				try
				{
					m_objDGCXFNOScripInfo.UpdateScripMasterIncrementalFileInfo(f_strFileName);
				}
				catch( Exception exceptionObject)
				{
					CErrorLog.WriteLog("DGCXDataInfo.cs", " UpdateFNOScripMasterIncrementalFileInfo()", " UpdateScripMasterIncrementalFileInfo() Failed.  Execption : " + exceptionObject.Message, 39);
					return -1;
				}
			}
			return 0;
		}
		/// <summary>
		/// Temp-file maximum time under the shared lock. As with the main maximum, a thrown
		/// exception is logged and 0 is returned.
		/// </summary>
		public int GetDGCXFNOTempMaxLastUpdateTime()
		{
			int l_nMaxTime = 0;
			lock(m_objMREDGCXFNOScrip)
			{
				try
				{
					l_nMaxTime = m_objDGCXFNOScripInfo.GetDGCXFNOTempMaxLastUpdateTime();
				}
				catch( Exception exceptionObject)
				{
					CErrorLog.WriteLog("DGCXDataInfo.cs", " GetMCXFAOTempMaxLastUpdateTime()", " GetMCXFAOTempMaxLastUpdateTime() Failed.  Execption : " + exceptionObject.Message, 39);
					return l_nMaxTime;
				}
			}
			return l_nMaxTime;
		}	
		/// <summary>
		/// Temp-file minimum time under the shared lock. A thrown exception is logged and 0 is
		/// returned, the same value a successful read of 0 would give.
		/// </summary>
		public int GetDGCXFNOTempMinLastUpdateTime()
		{
			int l_nMinTime = 0;
			lock(m_objMREDGCXFNOScrip)
			{
				try
				{
					l_nMinTime = m_objDGCXFNOScripInfo.GetDGCXFNOTempMinLastUpdateTime();
				}
				catch( Exception exceptionObject)
				{
					CErrorLog.WriteLog("DGCXDataInfo.cs", " GetMCXFAOTempMinLastUpdateTime()", " GetMCXFAOTempMinLastUpdateTime() Failed.  Execption : " + exceptionObject.Message, 39);
					return l_nMinTime;
				}
			}
			return l_nMinTime;
		}	
	}
}
