/*
 * Single entry point for ACE FAO market data, delegating to a scrip master store, a touchline
 * store and an additional-info store that it creates and owns. Most methods forward their
 * arguments and treat only a -1 result as failure; in most cases they also write an error-log
 * entry, then return -1, and otherwise return 0. A few return the callee's value unchanged.
 * Touchline conversion first looks up the matching additional-info record, then hands the raw feed
 * structure and that record to the touchline store. Refreshing the scrip master from a downloaded
 * file takes two calls: InitialiseACEFAOScripMasterFTPFileInfo stages records in a member list,
 * and AddOrUpdateTempToMainACEFAOScripFileInfo later merges them and empties that list.
 */
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_ACE
{
	/// <summary>
	/// Summary description for CACEDataInfo.
	/// </summary>
	public class CACEDataInfo
	{
		/// <summary>
		/// Scrip master store; serves every symbol, expiry and contract query below and performs
		/// the scrip file loads and writes.
		/// </summary>
		private CACEScripInfo			m_objACEScripInfo;
		/// <summary>
		/// Touchline store used by the convert, add/update, get and delete touchline methods.
		/// </summary>
		private CACETouchlineInfo		m_objACETouchlineInfo;		
		/// <summary>
		/// Additional-info store; a record is looked up in it before each touchline conversion from
		/// a feed structure.
		/// </summary>
		private CACEFAOAdditionalInfo	m_objACEFAOAdditionalInfo;
		/// <summary>
		/// Staging list shared between two calls: filled by InitialiseACEFAOScripMasterFTPFileInfo,
		/// then consumed and emptied by AddOrUpdateTempToMainACEFAOScripFileInfo.
		/// </summary>
		private	CLINKLIST				m_objLinkListForTempACEFAORecords;

		//constructor
		public CACEDataInfo()
		{
			// All three stores and the staging list are created here, so no method checks them for
			// null.
			m_objACEScripInfo					    = new CACEScripInfo();
			m_objACETouchlineInfo					= new CACETouchlineInfo();
			m_objACEFAOAdditionalInfo				= new CACEFAOAdditionalInfo();
			m_objLinkListForTempACEFAORecords	    = new CLINKLIST();
		}

		/// <summary>
		/// Loads a scrip master file directly into the main records. It reads the file into a local
		/// list, loads that list with the temp-to-main transfer type, then empties the list. Unlike
		/// most methods here, it returns -1 without writing to the error log.
		/// </summary>
		public short InitialiseACEFAOScripMasterFileInfo(string f_strFileName)
		{
			CLINKLIST	l_objLinkListACEFAOScripMaster = new CLINKLIST();
				
			if (-1 == m_objACEScripInfo.GetACEScripMasterFileInfo(f_strFileName,l_objLinkListACEFAOScripMaster))
			{
				return -1 ;
			}
			
			if (-1 == m_objACEScripInfo.LoadACEFAOScripMasterFileInfo(l_objLinkListACEFAOScripMaster,TransferType.P_TEMP_TO_MAIN_RECORDS_TRANSFER))
			{
				return -1 ;
			}

			// Nodes are deleted only after both steps succeed; an early -1 return skips this.
			l_objLinkListACEFAOScripMaster.DeleteAllNodes();
			return 0;
		}
		
		//This is the function called to convert and save structures received from Price Manager into class objects.
		public short ConvertStructToClassInfo(tagInfoFeedACETouchline f_stInfoFeedACETouchline,CTickerPlantACETouchline  f_objTickerPlantACETouchline)
		{
			// A fresh additional-info object is made per call and filled by the lookup below, so
			// separate conversions never share one.
			CTickerPlantACEFAOAdditional l_objTickerPlantACEFAOAdditional	= new CTickerPlantACEFAOAdditional();

			//find corresponding record in additional info hash and then do the conversion using the structure and the class

			// Get copy of the additional info record corresponding to the FT Code
			m_objACEFAOAdditionalInfo.GetACEFAOAdditionalDetail(f_stInfoFeedACETouchline.InfoFeedMsgHeader.SegmentId,
																(short)f_stInfoFeedACETouchline.InfoFeedMsgHeader.InstrumentType,
																f_stInfoFeedACETouchline.FTCode,
																f_stInfoFeedACETouchline.Symbol,
																f_stInfoFeedACETouchline.UniqueIdentifier,
																ref l_objTickerPlantACEFAOAdditional);

			// The lookup's return value is not checked, so conversion proceeds with the additional
			// object in whatever state the lookup left it. That lookup is keyed by segment,
			// instrument type narrowed to short, FT code, symbol and unique identifier.
			if (-1 == m_objACETouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedACETouchline,l_objTickerPlantACEFAOAdditional,f_objTickerPlantACETouchline))
			{
				CErrorLog.WriteLog(CACEConstants.TERMINAL_FILE_NAME_ACEFAODATAINFO," ConvertStructToClassInfo()"," ConvertStructToClassInfo() Failed.",(short)enumErrorStrategy.P_NO_ACTION);
				return -1 ;
			}

			return 0;
		}
		
		//This is the function called to convert and save structures received from Price Manager into class objects.
		public short ConvertStructToClassInfo(CTickerPlantACEFAOAdditional  f_objTickerPlantACEFAOAdditional, CTickerPlantACETouchline  f_objTickerPlantACETouchline)
		{
			// Overload for when the additional-info record is already at hand: no lookup is done
			// and no feed structure is involved.
			if (-1 == m_objACETouchlineInfo.ConvertStructToClassInfo(f_objTickerPlantACEFAOAdditional, f_objTickerPlantACETouchline))
			{
				CErrorLog.WriteLog(CACEConstants.TERMINAL_FILE_NAME_ACEFAODATAINFO," ConvertStructToClassInfo()"," ConvertStructToClassInfo() Failed.",(short)enumErrorStrategy.P_NO_ACTION);
				return -1 ;
			}
			return 0;
		}

		public short ConvertStructToClassInfo(tagInfoFeedACEFAOAdditionalInfo f_stInfoFeedACEFAOAdditionalInfo,CTickerPlantACEFAOAdditional  f_objTickerPlantACEFAOAdditional)
		{
			// Only converts the raw additional-info structure into the caller's object;
			// AddACEFAOAdditionalInfo is the separate call here that adds or updates a stored
			// record.
			if (-1 == m_objACEFAOAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedACEFAOAdditionalInfo,f_objTickerPlantACEFAOAdditional))
			{
				CErrorLog.WriteLog(CACEConstants.TERMINAL_FILE_NAME_ACEFAODATAINFO," ConvertStructToClassInfo()"," ConvertStructToClassInfo() Failed.",(short)enumErrorStrategy.P_NO_ACTION);
				return -1 ;
			}
			return 0;
		}
		
		public short AddACEFAOAdditionalInfo(CTickerPlantACEFAOAdditional		f_objTickerPlantACEFAOAdditional)
		{
			if (-1 == m_objACEFAOAdditionalInfo.AddOrUpdateACEFAOAdditionalDetail(f_objTickerPlantACEFAOAdditional))
			{
				CErrorLog.WriteLog(CACEConstants.TERMINAL_FILE_NAME_ACEFAODATAINFO, "AddACEFAOAdditionalInfo()", "AddACEFAOAdditionalInfo() Failed.", (short)enumErrorStrategy.P_NO_ACTION);
				return -1 ;
			}
			return 0;
		}
		
		public short ConvertStructToClassInfo(tagInfoFeedACETouchline f_stInfoFeedACETouchline, CTickerPlantACETouchline f_objTickerPlantACETouchline,bool f_bNoMDFlag)
		{
			// Same lookup-then-convert sequence as the two-argument touchline overload, with
			// f_bNoMDFlag passed unchanged to the touchline store.
			CTickerPlantACEFAOAdditional l_objTickerPlantACEFAOAdditional	= new CTickerPlantACEFAOAdditional();

			//find corresponding record in additional info hash and then do the conversion using the structure and the class

			// Get copy of the additional info record corresponding to the FT Code
			m_objACEFAOAdditionalInfo.GetACEFAOAdditionalDetail(f_stInfoFeedACETouchline.InfoFeedMsgHeader.SegmentId,
				(short)f_stInfoFeedACETouchline.InfoFeedMsgHeader.InstrumentType,
				f_stInfoFeedACETouchline.FTCode,
				f_stInfoFeedACETouchline.Symbol,
				f_stInfoFeedACETouchline.UniqueIdentifier,
				ref l_objTickerPlantACEFAOAdditional);

			if (-1 == m_objACETouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedACETouchline,l_objTickerPlantACEFAOAdditional,f_objTickerPlantACETouchline,f_bNoMDFlag))
			{
				CErrorLog.WriteLog(CACEConstants.TERMINAL_FILE_NAME_ACEFAODATAINFO," ConvertStructToClassInfo()"," ConvertStructToClassInfo() Failed.",(short)enumErrorStrategy.P_NO_ACTION);
				return -1 ;
			}

			return 0;
		}

		//This is the function called when a FAO Touchline Request is called.
		public short GetACEFAOTouchlineRecord(int f_nFTCode, byte[] f_btUniqueIdentifier, byte[] f_btSymbol, CTickerPlantACETouchline f_objTickerPlantACETouchline)
		{
			// Touchline read and delete, like the additional-record delete below, return -1
			// without logging, leaving reporting to the caller.
			if (-1 == m_objACETouchlineInfo.GetACEFAOTouchlineRecord(f_nFTCode, f_btUniqueIdentifier , f_btSymbol, f_objTickerPlantACETouchline))
				return -1 ;
			
			return 0 ;
		}

		public short DeleteACEFAOTouchlineRecord(int f_nFTCode, byte[] f_btUniqueIdentifier, byte[] f_btSymbol)
		{
			if (-1 == m_objACETouchlineInfo.DeleteACEFAOTouchlineRecord(f_nFTCode, f_btUniqueIdentifier , f_btSymbol))
				return -1 ;
			
			return 0 ;
		}

		public short DeleteACEFAOAdditionalRecord(int f_nFTCode, byte[] f_btUniqueIdentifier, byte[] f_btSymbol)
		{
			// Segment and instrument type are fixed to ACE and ACE FAO. The callee takes the
			// symbol before the unique identifier, the reverse of this method's parameter order.
			if(-1 == m_objACEFAOAdditionalInfo.DeleteACEFAOAdditionalInfo((int)enumSegmentTypes.P_ACE_SEGMENT, (short)enumInstrumentTypes.P_INSTRUMENT_ACE_FAO, f_nFTCode , f_btSymbol, f_btUniqueIdentifier))
				return -1 ;

			return 0 ;
		}

		public short GetACEFAOScripInfo(int f_nFTCode, byte[] f_btSymbol, byte[] f_btUniqueIdentifier, CTickerPlantACEScripInfo f_objTickerPlantACEScripInfo)
		{
			if (-1 == m_objACEScripInfo.GetACEFAOScripInfo(f_nFTCode, f_btSymbol, f_btUniqueIdentifier, f_objTickerPlantACEScripInfo)) 
			{
				CErrorLog.WriteLog(CACEConstants.TERMINAL_FILE_NAME_ACEFAODATAINFO, " GetACEFAOScripInfo()" ,"GetACEFAOScripInfo() Failed.", (short)enumErrorStrategy.P_NO_ACTION);
				return -1 ;
			}
			return 0 ;
		}

		public short GetACEScripInfo(string f_strSymbol, int f_nExpiryDate , ref CTickerPlantACEScripInfo  f_objTickerPlantACEScripInfo)
		{
			// Forwards to the scrip store's symbol-and-expiry lookup, which fills
			// f_objTickerPlantACEScripInfo by reference; the log entry names GetACEFAOScripInfo.
			if (-1 == m_objACEScripInfo.GetACEFAOScripInfo(f_strSymbol, f_nExpiryDate , ref f_objTickerPlantACEScripInfo)) 
			{
				CErrorLog.WriteLog(CACEConstants.TERMINAL_FILE_NAME_ACEFAODATAINFO, " GetACEFAOScripInfo()" ,"GetACEFAOScripInfo() Failed.", (short)enumErrorStrategy.P_NO_ACTION);
				return -1 ;
			}
			return 0 ;
		}
		
		public short GetACEFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListACEFAOScripMaster, bool f_bExactStatus)
		{
			// The list is passed by ref, so the scrip store may replace the caller's list object
			// as well as fill it.
			if (-1 == m_objACEScripInfo.GetACEFAOScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListACEFAOScripMaster, f_bExactStatus)) 
			{
				CErrorLog.WriteLog(CACEConstants.TERMINAL_FILE_NAME_ACEFAODATAINFO, " GetACEFAOScripInfo()" ,"GetACEFAOScripInfo() Failed.", (short)enumErrorStrategy.P_NO_ACTION);
				return -1 ;
			}
			return 0 ;
		}
		
		public short GetACEFAOScripInfo(string f_strSymbolInfoKey, CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListACEFAOScripMaster)
		{
			if (-1 == m_objACEScripInfo.GetACEFAOScripInfo(f_strSymbolInfoKey, f_objTickerPlantPortFolioInfo, ref f_objLinkListACEFAOScripMaster)) 
			{
				CErrorLog.WriteLog(CACEConstants.TERMINAL_FILE_NAME_ACEFAODATAINFO, " GetACEFAOScripInfo()" ,"GetACEFAOScripInfo() Failed.", (short)enumErrorStrategy.P_NO_ACTION);
				return -1 ;
			}
			return 0 ;
		}


		public short AddOrUpdateACETouchlineInfo(CTickerPlantACETouchline f_objTickerPlantACETouchline)
		{
			if (-1 == m_objACETouchlineInfo.AddOrUpdateACETouchlineInfo(f_objTickerPlantACETouchline))
			{
				CErrorLog.WriteLog(CACEConstants.TERMINAL_FILE_NAME_ACEFAODATAINFO," AddOrUpdateACETouchlineInfo()"," AddOrUpdateACETouchlineInfo() Failed.",(short)enumErrorStrategy.P_NO_ACTION);
				return -1 ;
			}
			return 0 ;
		}

		//This is the FAO function.
		public short GetACEFAOScripInfo(string f_sInstrumentType , ref ArrayList f_strArrayListSymbol)
		{
			// The ArrayList is passed by ref, so the store may hand back a different list instance
			// to the caller.
			if (-1 == m_objACEScripInfo.GetACEFAOScripInfo(f_sInstrumentType, ref f_strArrayListSymbol))
			{
				CErrorLog.WriteLog(CACEConstants.TERMINAL_FILE_NAME_ACEFAODATAINFO, "GetACEFAOScripInfo()", "GetACEFAOScripInfo() Failed." , (short)enumErrorStrategy.P_NO_ACTION);
				return -1 ;
			}
			return 0 ;
		}
		
		public short GetExpiryDates(string f_strSymbol, bool f_bExactmatch , ref ArrayList f_nArrayExpiryDates )
		{
			// f_bExactmatch is forwarded unchanged; this overload fills an ArrayList.
			if (-1 == m_objACEScripInfo.GetExpiryDates(f_strSymbol, f_bExactmatch  , ref f_nArrayExpiryDates))
			{
				CErrorLog.WriteLog(CACEConstants.TERMINAL_FILE_NAME_ACEFAODATAINFO, " GetExpiryDates()"," GetExpiryDates() Failed." ,(short)enumErrorStrategy.P_NO_ACTION);
				return -1 ;
			}
			return 0 ;
		}
		
		public short GetACEFAOQuickWatch(string f_strSymbol, int f_nExpiryDate , ref CTickerPlantACEScripInfo  f_objTickerPlantScripInfo)
		{
			// The scrip info object comes back through ref, so the caller's reference may point to
			// a different object afterwards.
			if (-1 == m_objACEScripInfo.GetACEFAOQuickWatch(f_strSymbol, f_nExpiryDate , ref f_objTickerPlantScripInfo))
			{
				CErrorLog.WriteLog(CACEConstants.TERMINAL_FILE_NAME_ACEFAODATAINFO," GetACEFAOQuickWatch()"," GetACEFAOQuickWatch() Failed." ,(short)enumErrorStrategy.P_NO_ACTION);
				return -1 ;
			}
					
			return 0 ;
		}
		
		public short GetACEFAOGetQuoteScripDataInfo(int f_nFTCode, byte[] f_strSymbol, byte[] f_btUniqueIdentifier,ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
		{
			if (-1 == m_objACEScripInfo.GetACEFAOGetQuoteScripDataInfo(f_nFTCode, f_strSymbol, f_btUniqueIdentifier, ref f_objGetQuoteScripDataInfo)) 
			{
				CErrorLog.WriteLog(CACEConstants.TERMINAL_FILE_NAME_ACEFAODATAINFO, " GetACEFAOGetQuoteScripDataInfo()" ," GetACEFAOGetQuoteScripDataInfo() Failed.", (short)enumErrorStrategy.P_NO_ACTION);
				return -1 ;
			}
				
			return 0 ;
		}
		
		//this function calls the various cleanup functions
		public void CleanUp()
		{
			// Clears the touchline store, then the scrip store's FAO data, then the
			// additional-info store; the staging list is not emptied here.
			m_objACETouchlineInfo.CleanUp();
			m_objACEScripInfo.CleanupFAO();
			m_objACEFAOAdditionalInfo.CleanUp();
		}
		/// <summary>
		/// to cleanup the static data in the scrip object
		/// </summary>
		public void CleanUpFAOScripInfo()
		{
			// Clears only the scrip store's FAO data, leaving touchline and additional-info
			// records in place.
			m_objACEScripInfo.CleanupFAO();
		}
		
		/// <summary>
		/// First half of the two-step refresh. It reads the file into a local list and hands those
		/// records to the staging list. It then runs the main-to-temp time update on the local list
		/// and finally empties the local list.
		/// </summary>
		public short InitialiseACEFAOScripMasterFTPFileInfo(string f_strFileName)
		{
			CLINKLIST	l_objLinkListACEFAOScripMaster = new CLINKLIST();
				
			if (-1 == m_objACEScripInfo.GetACEScripMasterFileInfo(f_strFileName,l_objLinkListACEFAOScripMaster))
			{
				CErrorLog.WriteLog(CACEConstants.TERMINAL_FILE_NAME_ACEFAODATAINFO," InitialiseACEFAOScripMasterFTPFileInfo()"," GetACEScripMasterFileInfo() Failed.",(short)enumErrorStrategy.P_NO_ACTION);
				return -1 ;
			}
			
			// Staging happens before ModifyTimeParamForDownLoadACEFAOScripMasterFileInfo runs on
			// the local list; if that later step fails, the staging list keeps what was added.
			m_objLinkListForTempACEFAORecords.CopyList(l_objLinkListACEFAOScripMaster);

			if (-1 == m_objACEScripInfo.ModifyTimeParamForDownLoadACEFAOScripMasterFileInfo(l_objLinkListACEFAOScripMaster,TransferType.P_MAIN_TO_TEMP_RECORDS_TRANSFER))
			{
				CErrorLog.WriteLog(CACEConstants.TERMINAL_FILE_NAME_ACEFAODATAINFO," InitialiseACEFAOScripMasterFTPFileInfo()"," LoadACEFAOScripMasterFileInfo() Failed.",(short)enumErrorStrategy.P_NO_ACTION);
				return -1 ;
			}

			l_objLinkListACEFAOScripMaster.DeleteAllNodes();
			return 0;
		}

		/// <summary>
		/// Second half of the refresh; it must follow InitialiseACEFAOScripMasterFTPFileInfo, which
		/// fills the staging list. Records are first added to the change-records hash, then loaded
		/// with the FTP-to-temp transfer type. The staging list is emptied only when both steps
		/// succeed, so after a failure its records remain in it.
		/// </summary>
		public short AddOrUpdateTempToMainACEFAOScripFileInfo()
		{
			if (-1 == m_objACEScripInfo.AddInChangeRecordsHashACEFAO(m_objLinkListForTempACEFAORecords))
			{
				CErrorLog.WriteLog(CACEConstants.TERMINAL_FILE_NAME_ACEFAODATAINFO," AddOrUpdateTempToMainACEFAOScripFileInfo()","AddInChangeRecordsHash() Failed.",(short)enumErrorStrategy.P_NO_ACTION);
				return -1 ;
			}

			if (-1 == m_objACEScripInfo.LoadACEFAOScripMasterFileInfo(m_objLinkListForTempACEFAORecords,TransferType.P_FTP_TO_TEMP_RECORDS_TRANSFER))
			{
				CErrorLog.WriteLog(CACEConstants.TERMINAL_FILE_NAME_ACEFAODATAINFO," AddOrUpdateTempToMainACEFAOScripFileInfo()","LoadACEFAOScripMasterFileInfo() Failed.",(short)enumErrorStrategy.P_NO_ACTION);
				return -1 ;
			}

			m_objLinkListForTempACEFAORecords.DeleteAllNodes();
			return 0;
		}

		//A Function To Write ACE FAO Scrip List
		public short WriteACEFAOScrip()
		{
			//The below function writes the FAO scrip list to the scrip file
			return (m_objACEScripInfo.WriteACEFAOScrip());
		}

		/// <summary>
		/// Returns the scrip store's result directly, with no -1 check or logging; the write and
		/// update-time methods around it behave the same way.
		/// </summary>
		public short CheckFileSizeIntegrityACEScrip(long f_nFileSize)
		{
			return (m_objACEScripInfo.CheckFileSizeIntegrity(f_nFileSize));
		}

		/// <summary>
		/// Returns an int time value rather than a status code, passed through unchanged from the
		/// scrip store, as are the two temp variants below.
		/// </summary>
		public int GetACEFAOMaxLastUpdateTime()
		{
			return (m_objACEScripInfo.GetACEFAOMaxLastUpdateTime());
		}

		public int GetACEFAOTempMaxLastUpdateTime()
		{
			return (m_objACEScripInfo.GetACEFAOTempMaxLastUpdateTime());
		}

		public int GetACEFAOTempMinLastUpdateTime()
		{
			return (m_objACEScripInfo.GetACEFAOTempMinLastUpdateTime());
		}

		//To Write The Optimum ACE FAO Scrip Hash Table
		public short WriteOptimumACEFAOScripMaster()
		{
			return(m_objACEScripInfo.WriteOptimumACEFAOScripMaster());
		}

		public short GetContractTypeRecords( ref CLINKLIST f_objLinkListACEFAOScripMaster)
		{
			// Fills the caller's list through ref; only a -1 from the scrip store is logged and
			// returned.
			if(-1 == m_objACEScripInfo.GetContractTypeRecords(ref f_objLinkListACEFAOScripMaster))
			{
				CErrorLog.WriteLog(CACEConstants.TERMINAL_FILE_NAME_ACEFAODATAINFO, " GetContractTypeRecords()"," GetContractTypeRecords() Failed.", (short)enumErrorStrategy.P_NO_ACTION);
				return -1;
			}
			return(0);
		}
		
		public short GetContractTypeRecordsWithSymbol(string f_strSymbol,bool f_bExactmatch ,ref CLINKLIST f_objLinkListACEFAOScripMaster)
		{
			if(-1 == m_objACEScripInfo.GetContractTypeRecordsWithSymbol(f_strSymbol,f_bExactmatch, ref f_objLinkListACEFAOScripMaster))
			{
				CErrorLog.WriteLog(CACEConstants.TERMINAL_FILE_NAME_ACEFAODATAINFO, " GetContractTypeRecordsWithSymbol()"," GetContractTypeRecordsWithSymbol() Failed.", (short)enumErrorStrategy.P_NO_ACTION);
				return -1;
			}
			return(0);
		}

	    public short GetExpiryDates(string f_strSymbol,ref ArrayList f_nArrayExpiryDates)
		{
			 // The three GetExpiryDates overloads from here differ in output: this one fills an
			 // ArrayList, the next a SortedList, and the last returns a single expiry through
			 // f_nExpiryDate.
			 if (-1 == m_objACEScripInfo.GetExpiryDates(f_strSymbol, ref f_nArrayExpiryDates))
			{
				CErrorLog.WriteLog(CACEConstants.TERMINAL_FILE_NAME_ACEFAODATAINFO, " GetExpiryDates()"," GetExpiryDates() Failed." , (short)enumErrorStrategy.P_NO_ACTION);
				return -1 ;
			}
			return 0 ;
		}

		public short GetExpiryDates(string f_strSymbol,ref SortedList f_nSortedListExpiryDates)
		{
			 if (-1 == m_objACEScripInfo.GetExpiryDates(f_strSymbol, ref f_nSortedListExpiryDates))
			{
				CErrorLog.WriteLog(CACEConstants.TERMINAL_FILE_NAME_ACEFAODATAINFO, " GetExpiryDates()"," GetExpiryDates() Failed." , (short)enumErrorStrategy.P_NO_ACTION);
				return -1 ;
			}
			return 0 ;
		}

		/// <summary>
		/// The SortedList is passed by value, not by ref, so the scrip store can change its
		/// contents but cannot replace the caller's list; the expiry comes back through the ref
		/// int.
		/// </summary>
		public short GetExpiryDates(string f_strSymbol, byte[] f_btUniqueIdentifier, SortedList f_nSortedListExpiryDates,ref int f_nExpiryDate)
		{
			if (-1 == m_objACEScripInfo.GetExpiryDates(f_strSymbol, f_btUniqueIdentifier, f_nSortedListExpiryDates, ref f_nExpiryDate))
			{
				CErrorLog.WriteLog(CACEConstants.TERMINAL_FILE_NAME_ACEFAODATAINFO, " GetExpiryDates()"," GetExpiryDates() Failed." , (short)enumErrorStrategy.P_NO_ACTION);
				return -1 ;
			}
			return 0 ;
		}
	}
}
