/*
 * Front object for the CSE equity data held in memory. It owns one store each for scrips,
 * touchlines, additional details, index information, index additional details and the index
 * master, plus a second index master used as a staging copy. Most public methods forward to one
 * store and turn its result into 0 or -1, and some log the failure through CErrorLog first. Master
 * refreshes run in two steps: a file is first loaded into staging (the scrip store keeps its own),
 * then the AddOrUpdateTempToMain methods move changed records into the main copy. Touchline and
 * index conversions read additional details from their stores before they build the output object.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_CSE
{
	public class CCSEEQDataInfo
	{	
		private CCSEEQScripInfo						m_objCSEEQScripInfo;
		private CCSEEQTouchlineInfo					m_objCSEEQTouchlineInfo;
		private CCSEEQAdditionalInfo				m_objCSEEQAdditionalInfo;
		
		/*Indices*/
		private CCSEEQIndexInfo						m_objCSEEQIndexInfo;
		private CCSEEQIndexMasterInfo				m_objCSEEQIndexMasterInfo;
		/// <summary>
		/// Staging index master: InitialiseCSEEQIndexMasterFTPFileInfo fills it and
		/// AddOrUpdateTempToMainCSEEQIndexFileInfo reads it back, while the instance above serves
		/// lookups, writes and size checks.
		/// </summary>
		private CCSEEQIndexMasterInfo				m_objTempCSEEQIndexScripInfo;
		private CCSEEQIndexAdditionalInfo			m_objCSEEQIndexAdditionalInfo;
		
		
		/// <summary>
		/// All seven stores are created here, and nothing in this class assigns them again
		/// afterwards.
		/// </summary>
		public CCSEEQDataInfo()
		{
			m_objCSEEQScripInfo						= new CCSEEQScripInfo();
			m_objCSEEQTouchlineInfo					= new CCSEEQTouchlineInfo();
			m_objCSEEQAdditionalInfo				= new CCSEEQAdditionalInfo();
			
			m_objCSEEQIndexInfo						= new CCSEEQIndexInfo();
			m_objCSEEQIndexMasterInfo				= new CCSEEQIndexMasterInfo();
			m_objTempCSEEQIndexScripInfo			= new CCSEEQIndexMasterInfo();
			m_objCSEEQIndexAdditionalInfo			= new CCSEEQIndexAdditionalInfo();

			
		}

		/// <summary>
		/// Returns -1 after logging when the scrip store reports -1; any other result from the
		/// store counts as success.
		/// </summary>
		public Int16 InitialiseCSEEQScripMasterFileInfo( string f_strFileName ) 
		{
			if(-1 == m_objCSEEQScripInfo.InitialiseCSEEQScripMasterFileInfo( f_strFileName ))
			{
				CErrorLog.WriteLog("CSEDataInfo.cs", " InitialiseCSEEQScripMasterFileInfo()"," InitialiseCSEEQScripMasterFileInfo() Failed.",  (Int16)eErroCode.OPERATION_HAS_FAILED);
				return -1;									
			}			
			else
				return 0;

		}

		/// <summary>
		/// Loads the main index master straight from a file. The file is parsed into a local list,
		/// which is then loaded with TransferType.LOCAL_COPY, and the list's nodes are deleted
		/// after the load.
		/// </summary>
		public Int16 InitialiseCSEEQIndexMasterFileInfo( string f_strFileName ) 
		{    
			CLINKLIST l_objLinkListCSEEQIndexMaster  =  new CLINKLIST();

			if(-1 == m_objCSEEQIndexMasterInfo.GetCSEEQIndexMasterFileInfo( f_strFileName, l_objLinkListCSEEQIndexMaster ))
			{					
				CErrorLog.WriteLog("CSEDataInfo.cs", " InitialiseCSEEQIndexMasterFTPFileInfo()", "GetCSEEQIndexMasterFileInfo() Failed.",  (Int16)eErroCode.OPERATION_HAS_FAILED); 
				return -1;
			}
			
			if(-1 == m_objCSEEQIndexMasterInfo.LoadCSEEQIndexMasterFileInfo ( l_objLinkListCSEEQIndexMaster , TransferType.LOCAL_COPY ) )
			{
				CErrorLog.WriteLog("CSEDataInfo.cs", " InitialiseCSEEQIndexMasterFTPFileInfo()", "LoadCSEEQEQIndexMasterFileInfo() Failed.",  (Int16)eErroCode.OPERATION_HAS_FAILED); 
				return -1;										   
			}
                
			l_objLinkListCSEEQIndexMaster.DeleteAllNodes();
			return 0;
		}

		
		/// <summary>
		/// Fills the caller's list with scrip records for the given portfolio; because of the ref,
		/// the store may replace the list. Failures come back as -1 without logging, as in most
		/// plain lookups here.
		/// </summary>
		public Int16 GetCSEEQScripInfo( CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListCSEEQScripMaster )
		{
			if(-1 == m_objCSEEQScripInfo.GetCSEEQScripInfo( f_objTickerPlantPortFolioInfo	, ref f_objLinkListCSEEQScripMaster))
			{
				return -1;												
			}

			return 0;

		}

		/// <summary>
		/// Both this lookup and GetCSEEQScrip below report through f_nExistStatus and fill the
		/// passed scrip object, but they forward to differently named store methods.
		/// </summary>
		public Int16 GetCSEEQScripInfo( Int32 f_nFTCode, byte[] f_btSymbol, ref Int16  f_nExistStatus, CTickerPlantCSEEQScripInfo f_objTickerPlantCSEEQScripInfo )
		{
			if(-1 == m_objCSEEQScripInfo.GetCSEEQScripInfo( f_nFTCode, f_btSymbol, ref f_nExistStatus,  f_objTickerPlantCSEEQScripInfo ) )
			{
				return -1;												
			}

			return 0;
		}

		public Int16 GetCSEEQScrip( Int32 f_nFTCode, byte[] f_btSymbol, ref Int16  f_nExistStatus, CTickerPlantCSEEQScripInfo f_objTickerPlantCSEEQScripInfo )
		{
			if(-1 == m_objCSEEQScripInfo.GetCSEEQScrip( f_nFTCode , f_btSymbol, ref f_nExistStatus ,f_objTickerPlantCSEEQScripInfo ) )
			{
				return -1;												
			}

			return 0;
		}

		public Int16 GetCSEEQTouchlineRecord( Int32 f_nFTCode, byte[] f_btSymbol, CTickerPlantCSETouchlineInfo f_objTickerPlantCSETouchlineInfo )
		{			
			if( -1 == m_objCSEEQTouchlineInfo.GetCSEEQTouchlineRecord( f_nFTCode, f_btSymbol, f_objTickerPlantCSETouchlineInfo ) )
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// The touchline store sets f_nExistStatus; the return value here is only -1 or 0.
		/// </summary>
		public Int16 DeleteCSEEQTouchlineRecord( Int32 f_nFTCode, byte[] f_btSymbol, ref Int16 f_nExistStatus )
		{
			if( -1 == m_objCSEEQTouchlineInfo.DeleteCSEEQTouchlineRecord( f_nFTCode, f_btSymbol, ref f_nExistStatus ) )
			{
				return -1;
			}
			return 0;			
		}

		/// <summary>
		/// Removes the additional detail for one FTCode and symbol; the touchline entry for the
		/// same pair is removed separately through DeleteCSEEQTouchlineRecord.
		/// </summary>
		public Int16 DeleteCSEEQAdditionalRecord( Int32 f_nFTCode, byte[] f_btSymbol )
		{
			if( -1 == m_objCSEEQAdditionalInfo.DeleteCSEEQAdditionalInfo( f_nFTCode, f_btSymbol ) )
			{
				return -1;
			}
			return 0;			
		}

		/// <summary>
		/// Index names come from the main index master, not from the staging copy.
		/// </summary>
		public Int16 GetCSEIndexforQuickWatch(ref ArrayList f_strSymbolArraylist)
		{
			if(-1 == m_objCSEEQIndexMasterInfo.GetCSEEQIndexNames(ref f_strSymbolArraylist))
			{
				return -1;
			}
			return 0;
		}


		public Int16 ConvertStructToClassInfo(tagInfoFeedCSEAdditionalInfo f_stInfoFeedCSEAdditionalInfo, CTickerPlantCSEAdditionalInfo f_objTickerPlantCSEAdditionalInfo )
		{
			if( -1 == m_objCSEEQAdditionalInfo.ConvertStructToClassInfo( f_stInfoFeedCSEAdditionalInfo, f_objTickerPlantCSEAdditionalInfo ) ) 
			{
				return -1;
			}
			return 0;
			
		}

		/// <summary>
		/// Builds a touchline object from a feed struct in three ordered steps. The
		/// additional-detail store is updated from the struct, the detail for the same FTCode and
		/// symbol is read back into a fresh object, and that object goes to the touchline
		/// conversion. The update runs before the read so the read-back reflects this struct. Only
		/// a failed conversion is logged and returned as -1.
		/// </summary>
		public Int16 ConvertStructToClassInfo( tagInfoFeedCSEEQTouchline f_stInfoFeedCSEEQTouchline, CTickerPlantCSETouchlineInfo f_objTickerPlantCSEEQTouchline, bool l_bIsMDFlag )
		{
			// Starts as a new object and is passed by ref below, so the store may fill or replace
			// it.
			CTickerPlantCSEAdditionalInfo l_objTickerPlantCSEEQAdditionalInfo = new CTickerPlantCSEAdditionalInfo();
			
			if( -1 == m_objCSEEQAdditionalInfo.AddOrUpdateCSEEQAdditionalDetail( f_stInfoFeedCSEEQTouchline ) )
			{

			}
				
			if( -1 == m_objCSEEQAdditionalInfo.GetCSEEQAdditionalDetail( f_stInfoFeedCSEEQTouchline.FTCode, f_stInfoFeedCSEEQTouchline.Symbol, ref l_objTickerPlantCSEEQAdditionalInfo ) )
			{

			}

			if( -1 == m_objCSEEQTouchlineInfo.ConvertStructToClassInfo( f_stInfoFeedCSEEQTouchline, l_objTickerPlantCSEEQAdditionalInfo, f_objTickerPlantCSEEQTouchline, l_bIsMDFlag ) )
			{
				CErrorLog.WriteLog("CSEDataInfo.cs", " ConvertStructToClassInfo()"," ConvertStructToClassInfo() Failed.",  (Int16)eErroCode.OPERATION_HAS_FAILED);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Issue types, symbols per issue type and single-scrip fetches for the quick-watch list
		/// all come from the scrip store.
		/// </summary>
		public Int16 GetCSEEQIssueType(ref ArrayList f_objArrayListIssueType)
		{
			if(-1 == m_objCSEEQScripInfo.GetCSEEQIssueType( ref f_objArrayListIssueType ))
			{
				return -1;
			}
			return 0;
		}

		public Int16 GetCSESymbolforQuickWatch(string f_strIssueType, ref ArrayList f_strSymbolArraylist)
		{
			if(-1 == m_objCSEEQScripInfo.GetCSESymbolforQuickWatch( f_strIssueType, ref f_strSymbolArraylist ))
			{
				return -1;
			}
			return 0;
		}

		public Int16 GetCSEEQScripForQuickWatch(string f_strSymbol, CTickerPlantCSEEQScripInfo f_objTickerPlantCSEEQScripInfo)
		{
			if(-1 == m_objCSEEQScripInfo.GetCSEEQScripForQuickWatch( f_strSymbol,  f_objTickerPlantCSEEQScripInfo))
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// The quote object is passed by ref, so the store may replace the caller's object instead
		/// of only filling it.
		/// </summary>
		public Int16 GetCSEEQGetQuoteScripDataInfo( Int32 f_nFTCode, string f_strSymbol, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo )
		{
			if(-1 == m_objCSEEQScripInfo.GetCSEEQGetQuoteScripDataInfo( f_nFTCode, f_strSymbol, ref f_objGetQuoteScripDataInfo ))
			{
				return -1;
			}
			return 0;
					
		}
		
		public Int16 AddOrUpdateCSEEQTouchlineDetail( CTickerPlantCSETouchlineInfo f_objTickerPlantCSEEQTouchline )
		{
			if( -1 == m_objCSEEQTouchlineInfo.AddOrUpdateCSEEQTouchlineInfo( f_objTickerPlantCSEEQTouchline ) )
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Unlike AddCSEEQIndexAdditionalRecord, this method logs a failure before returning -1.
		/// </summary>
		public Int16 AddCSEEQAdditionalInfo( CTickerPlantCSEAdditionalInfo f_objTickerPlantCSEAdditionalInfo )
		{
			if( -1 == m_objCSEEQAdditionalInfo.AddOrUpdateCSEEQAdditionalDetail( f_objTickerPlantCSEAdditionalInfo ))
			{
				CErrorLog.WriteLog("CSEDataInfo.cs", " AddCSEEQAdditionalInfo()"," AddOrUpdateCSEEQAdditionalDetail() Failed.",  (Int16)eErroCode.OPERATION_HAS_FAILED);
				return -1;
			}			
			return 0;	
		}

		/// <summary>
		/// Moves scrip changes from the scrip store's own staged data into its main data.
		/// AddInChangeRecordsHash fills a local list, and LoadCSEEQScripMasterFileInfo then applies
		/// that list with TransferType.MEMORY_COPY. The order matters because the load is given the
		/// list that the first call built; the list's nodes are deleted afterwards.
		/// </summary>
		public Int16 AddOrUpdateTempToMainCSEEQScripFileInfo() 
		{    
			CLINKLIST l_objLinkListCSEEQScripMaster  =  new CLINKLIST();

			if(-1 == m_objCSEEQScripInfo.AddInChangeRecordsHash( l_objLinkListCSEEQScripMaster) )
			{					
				CErrorLog.WriteLog("CSEDataInfo.cs", " AddOrUpdateTempToMainCSEEQScripFileInfo()", " AddOrUpdateTempToMainCSEEQScripFileInfo() Failed.",  (Int16)eErroCode.OPERATION_HAS_FAILED); 
				return -1;
			}
			
			if(-1 == m_objCSEEQScripInfo.LoadCSEEQScripMasterFileInfo ( l_objLinkListCSEEQScripMaster , TransferType.MEMORY_COPY ) )
			{
				CErrorLog.WriteLog("CSEDataInfo.cs", " AddOrUpdateTempToMainCSEEQScripFileInfo()", "LoadCSEEQScripMasterFileInfo() Failed.",  (Int16)eErroCode.OPERATION_HAS_FAILED); 
				return -1;										   
			}
            
			l_objLinkListCSEEQScripMaster.DeleteAllNodes();
          
			return 0;
		}

		/// <summary>
		/// This method and the time and size checks below return the store's value unchanged,
		/// without mapping it to 0 or -1.
		/// </summary>
		public Int16 WriteCSEEQScrip()
		{
			return m_objCSEEQScripInfo.WriteCSEEQScrip();
		}

		public Int32 GetCSEEQMaxLastUpdateTime()
		{
			return m_objCSEEQScripInfo.GetCSEEQMaxLastUpdateTime();
		}

		public Int16 InitialiseCSEEQScripMasterFTPFileInfo( string f_strFileName ) 
		{
			if(-1 == m_objCSEEQScripInfo.InitializeCSEEQScripMasterFTPFileInfo( f_strFileName ))
			{					
				CErrorLog.WriteLog("CSEDataInfo.cs", " InitialiseCSEEQScripMasterFTPFileInfo()", " InitializeCSEEQScripMasterFTPFileInfo() Failed.",  (Int16)eErroCode.OPERATION_HAS_FAILED); 
				return -1;
			}                
			return 0;
		}


		/// <summary>
		/// Both Temp readers read the single scrip store, through GetMaxLastUpdateTime and
		/// GetCSEEQMinLastUpdateTime, while GetCSEEQMaxLastUpdateTime above calls a different store
		/// method.
		/// </summary>
		public Int32 GetTempCSEEQMaxLastUpdateTime()
		{
			return m_objCSEEQScripInfo.GetMaxLastUpdateTime();
		}

		public Int32 GetTempCSEEQMinLastUpdateTime()
		{
			return m_objCSEEQScripInfo.GetCSEEQMinLastUpdateTime();
		}

		public Int16 CheckCSEEQFileSizeIntegrity( Int64 f_nFileSize )    
		{
			return m_objCSEEQScripInfo.CheckFileSizeIntegrity( f_nFileSize );
		}

		/// <summary>
		/// Clears the scrip, touchline and main index master stores, each only when it is not null.
		/// The additional, index information, index additional and staging stores are not touched
		/// here; index information has its own CleanUpIndexInfo.
		/// </summary>
		public void CleanUp()
		{		
		    if(m_objCSEEQScripInfo != null)
			{
				m_objCSEEQScripInfo.CleanUp();
			}
			
			if(m_objCSEEQTouchlineInfo != null)
			{
				m_objCSEEQTouchlineInfo.CleanUp();
			}
			if(m_objCSEEQIndexMasterInfo != null)
			{
				m_objCSEEQIndexMasterInfo.Cleanup();			 
			}
			
		}

		
		/// <summary>
		/// Builds an index information object. The index additional detail is looked up by the
		/// header's segment id and instrument type and the struct's FTCode, then passed with the
		/// struct to the index conversion. The lookup's result does not change the flow: the
		/// conversion gets whatever object the ref parameter holds afterwards.
		/// </summary>
		public Int16 ConvertStructToClassInfo(tagInfoFeedCSEEQIndexInformation  f_stInfoFeedCSEEQIndexInformation, CTickerPlantCSEEQIndexInformation f_objTickerPlantCSEEQIndexInformation)
		{
			CTickerPlantCSEEQIndexAdditionalInfo l_objTickerPlantCSEEQIndexAdditionalInfo = new CTickerPlantCSEEQIndexAdditionalInfo();

			
			if(-1 != m_objCSEEQIndexAdditionalInfo.GetCSEEQIndexAdditionalDetail(f_stInfoFeedCSEEQIndexInformation.InfoFeedMsgHeader.SegmentId, f_stInfoFeedCSEEQIndexInformation.InfoFeedMsgHeader.InstrumentType, f_stInfoFeedCSEEQIndexInformation.FTCode,  ref l_objTickerPlantCSEEQIndexAdditionalInfo))
			{
				
			}
			
			if(-1 == m_objCSEEQIndexInfo.ConvertStructToClassInfo( f_stInfoFeedCSEEQIndexInformation , l_objTickerPlantCSEEQIndexAdditionalInfo, f_objTickerPlantCSEEQIndexInformation))
			{
				CErrorLog.WriteLog("CSEDataInfo.cs", " ConvertStructToClassInfo()", "ConvertStructToClassInfo() Failed.",  (Int16)eErroCode.OPERATION_HAS_FAILED);
				return -1;
			}
			return 0;
		}
		

		/// <summary>
		/// Unlike the scrip version, the list is passed by value, so the store can fill it but
		/// cannot replace it.
		/// </summary>
		public Int16 GetCSEEQIndexMasterInfo( CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objLinkListCSEEQIndexMaster )
		{
			if(-1 == m_objCSEEQIndexMasterInfo.GetCSEEQIndexMasterInfo(f_objTickerPlantPortFolioInfo, f_objLinkListCSEEQIndexMaster))
			{
				return -1;												
			}

			return 0;

		}

		public Int16 AddOrUpdateCSEEQIndexInfo( CTickerPlantCSEEQIndexInformation f_objTickerPlantCSEEQIndexInformation )
		{
			if( -1 == m_objCSEEQIndexInfo.AddOrUpdateCSEEQIndexInfo( f_objTickerPlantCSEEQIndexInformation ) )
			{
				CErrorLog.WriteLog("CSEDataInfo.cs", " AddOrUpdateCSEEQIndexInfo()"," AddOrUpdateCSEEQIndexInfo() Failed.",  (Int16)eErroCode.OPERATION_HAS_FAILED);
				return -1;
			}			  
			return 0;	
		}

		/// <summary>
		/// Three overloads look up one record in the main index master: by FTCode with an exist
		/// status, by symbol with a ref result the store may replace, or by segment id, instrument
		/// type and FTCode.
		/// </summary>
		public Int16 GetCSEEQIndexMasterRecord( Int32 f_nFTCode, ref Int16 f_nExistStatus, CTerminalCSEEQIndexMasterInfo f_objTerminalCSEEQIndexMasterInfo )
		{
			if(-1 == m_objCSEEQIndexMasterInfo.GetCSEEQIndexMasterRecord(f_nFTCode, ref f_nExistStatus , f_objTerminalCSEEQIndexMasterInfo))
			{
				return -1;												
			}
			return 0;
		}

		public Int16 GetCSEEQIndexMasterRecord( string f_strSymbol, ref CTerminalCSEEQIndexMasterInfo f_objTerminalCSEEQIndexMasterInfo )
		{
			if(-1 == m_objCSEEQIndexMasterInfo.GetCSEEQIndexMasterRecord( f_strSymbol, ref f_objTerminalCSEEQIndexMasterInfo ))
			{
				return -1;												
			}
			return 0;
		}

		public Int16 GetCSEEQIndexMasterRecord( Int32 f_nSegmentId, Int32 f_nInstrumenttype , Int32 f_nFTCode, CTerminalCSEEQIndexMasterInfo f_objTerminalCSEEQIndexMasterInfo )
		{
			if(-1 == m_objCSEEQIndexMasterInfo.GetCSEEQIndexMasterRecord(f_nSegmentId, f_nInstrumenttype , f_nFTCode , f_objTerminalCSEEQIndexMasterInfo))
			{
				return -1;												
			}
			return 0;
		}

		/// <summary>
		/// This overload reads the index information store, not the index master. C# chooses it
		/// over the one above only by the type of the last argument.
		/// </summary>
		public Int16 GetCSEEQIndexMasterRecord(int f_nSegmentId, int f_nInstrumenttype, int f_nFTCode, CTickerPlantCSEEQIndexInformation f_objTickerPlantCSEEQIndexInformation)
		{
			if(-1 == m_objCSEEQIndexInfo.GetCSEEQIndexInfoRecord(f_nSegmentId, f_nInstrumenttype , f_nFTCode , f_objTickerPlantCSEEQIndexInformation))
			{
				return -1;												
			}
			return 0;
		}

		public Int16 ConvertStructToClassInfo(tagInfoFeedCSEEQIndexAdditionalInfo f_stInfoFeedCSEEQIndexAdditional, CTickerPlantCSEEQIndexAdditionalInfo f_objTickerPlantCSEEQIndexAdditional)
		{
			if(-1 == m_objCSEEQIndexAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedCSEEQIndexAdditional, f_objTickerPlantCSEEQIndexAdditional))
			{
				CErrorLog.WriteLog("CSEDataInfo.cs", " ConvertStructToClassInfo()","ConvertStructToClassInfo() Failed.",  (Int16)eErroCode.OPERATION_HAS_FAILED);
				return -1;
			}
			return 0;
		}
	
		/// <summary>
		/// Unlike the index information add above, a failure here comes back as -1 without logging.
		/// </summary>
		public Int16 AddCSEEQIndexAdditionalRecord( CTickerPlantCSEEQIndexAdditionalInfo f_objTickerPlantCSEEQindexAdditional )
		{
			if( -1 == m_objCSEEQIndexAdditionalInfo.AddOrUpdateCSEEQIndexAdditionalDetail( f_objTickerPlantCSEEQindexAdditional ))
			{
				return -1;
			}			
			return 0;	
		}

		public Int16 DeleteCSEEQIndexAdditionalInfoRecord( Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode )
		{
			if( -1 == m_objCSEEQIndexAdditionalInfo.DeleteCSEEQIndexAdditionalInfo( f_nFTCode ) )
			{
				return -1;
			}
			return 0;			
		}

		/// <summary>
		/// Stages a newly fetched index master file. The file is parsed into a local list and
		/// loaded into the staging instance rather than the main one, so lookups keep reading the
		/// main master until AddOrUpdateTempToMainCSEEQIndexFileInfo runs.
		/// </summary>
		public Int16 InitialiseCSEEQIndexMasterFTPFileInfo( string f_strFileName ) 
		{		    
			CLINKLIST l_objLinkListCSEEQIndexMaster  =  new CLINKLIST();

			if(-1 == m_objTempCSEEQIndexScripInfo.GetCSEEQIndexMasterFileInfo( f_strFileName , l_objLinkListCSEEQIndexMaster ))
			{					
				CErrorLog.WriteLog("CSEDataInfo.cs", "InitialiseCSEEQIndexMasterFTPFileInfo()", "GetCSEEQIndexMasterFileInfo() Failed.",  (Int16)eErroCode.OPERATION_HAS_FAILED); 
				return -1;
			}
			
			if(-1 == m_objTempCSEEQIndexScripInfo.LoadCSEEQIndexMasterFileInfo ( l_objLinkListCSEEQIndexMaster , TransferType.LOCAL_COPY) )
			{
				CErrorLog.WriteLog("CSEDataInfo.cs", " InitialiseCSEEQIndexMasterFTPFileInfo()", " LoadCSEEQIndexMasterFileInfo() Failed.",  (Int16)eErroCode.OPERATION_HAS_FAILED); 
				return -1;										   
			}
                
			l_objLinkListCSEEQIndexMaster.DeleteAllNodes();
          
			return 0;
		}


		/// <summary>
		/// The maximum comes from the main index master; the two readers below use the staging
		/// instance.
		/// </summary>
		public Int32 GetCSEEQIndexMaxLastUpdateTime()
		{
			return m_objCSEEQIndexMasterInfo.GetMaxLastUpdateTime();
		}

		public Int32 GetCSEEQIndexTempMaxLastUpdateTime()
		{
			return m_objTempCSEEQIndexScripInfo.GetMaxLastUpdateTime();
		}

		public Int32 GetCSEEQIndexTempMinLastUpdateTime()
		{
			return m_objTempCSEEQIndexScripInfo.GetMinLastUpdateTime();
		}

		/// <summary>
		/// File size integrity is checked against the main index master, not the staging one.
		/// </summary>
		public Int16 CheckFileSizeIntegrityCSEEQIndex( Int64 f_nFileSize )    
		{
			return m_objCSEEQIndexMasterInfo.CheckFileSizeIntegrity(f_nFileSize);
		}

		/// <summary>
		/// Promotes staged index records to the main master in a fixed order. All staging records
		/// are read into a local list, the main master's AddInChangeRecordsHash receives that list,
		/// and the same list is then loaded into the main master with TransferType.MEMORY_COPY. If
		/// a step fails, it logs and returns -1, and the later steps do not run.
		/// </summary>
		public Int16 AddOrUpdateTempToMainCSEEQIndexFileInfo() 
		{    
			CLINKLIST l_objLinkListCSEEQIndexMaster  =  new CLINKLIST();

			if(-1 == m_objTempCSEEQIndexScripInfo.GetCSEEQIndexMasterInfo(l_objLinkListCSEEQIndexMaster))
			{					
				CErrorLog.WriteLog("CSEDataInfo.cs", " AddOrUpdateTempToMainCSEEQIndexFileInfo()", "GetCSEEQIndexMasterInfo() Failed.",  (Int16)eErroCode.OPERATION_HAS_FAILED); 
				return -1;
			}
			
			if(-1 == m_objCSEEQIndexMasterInfo.AddInChangeRecordsHash( l_objLinkListCSEEQIndexMaster) )
			{			
				CErrorLog.WriteLog("CSEDataInfo.cs", " AddOrUpdateTempToMainCSEEQIndexFileInfo()", "AddInChangeRecordsHash() Failed.",  (Int16)eErroCode.OPERATION_HAS_FAILED); 
				return -1;
			}
			
			if(-1 == m_objCSEEQIndexMasterInfo.LoadCSEEQIndexMasterFileInfo ( l_objLinkListCSEEQIndexMaster , TransferType.MEMORY_COPY ) )
			{		
				CErrorLog.WriteLog("CSEDataInfo.cs", " AddOrUpdateTempToMainCSEEQIndexFileInfo()", "LoadCSEEQIndexMasterFileInfo() Failed.",  (Int16)eErroCode.OPERATION_HAS_FAILED); 
				return -1;										   
			}                
			return 0;
		}

		public Int16 WriteCSEEQIndex()
		{
			return m_objCSEEQIndexMasterInfo.WriteCSEEQIndex();
		}

		/// <summary>
		/// Clears only the index information store, which CleanUp leaves alone.
		/// </summary>
		public void CleanUpIndexInfo()
		{
			m_objCSEEQIndexInfo.Cleanup();
		}
	}
}
