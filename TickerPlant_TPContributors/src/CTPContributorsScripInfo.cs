/*
 * Loads contributor scrip master records for six instrument kinds (forward, spot, cross currency,
 * MIFOR, MIOIS and TDR) from binary files of fixed-size records and routes them to one holder
 * object per kind. GetTPContributorsScripMasterFileInfo reads each record as raw bytes, marshals
 * it into tagInfoFeedTPContributorsFOREXScripInfo and copies it field by field into a
 * CTickerPlantTPContributorsFOREXScripInfo node of a CLINKLIST. At start-up, the Initialize
 * methods feed such a list to the main holders. The FTP methods instead stage a downloaded file in
 * a pending list and a separate temp holder, and the AddOrUpdateTempToMain methods later merge
 * that pending list into the main holder. The remaining methods forward queries, file writes and
 * cleanup to the holder for the requested kind and reduce its result to TP_SUCCESS or TP_FAILURE.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using TickerPlant_Common;
using System.Text;


namespace TickerPlant_TPContributors
{
	/// <summary>
	/// Owns two holders per instrument kind plus one pending record list per kind. Most methods
	/// return CErrorCodes.TP_SUCCESS or TP_FAILURE as a short. The exceptions are the time getters,
	/// which return the holder's int, and the cleanup methods, which return nothing.
	/// </summary>
	public class CTPContributorsScripInfo
	{
		// member variables
		private CTPContributorsFWDScripInfo m_objTPContributorsFWDScripInfo;
		/// <summary>
		/// These are the main holders, one per kind; the forward one is declared just above. The
		/// Initialize methods load them with TRANSFER_TYPE_INIT and the AddOrUpdateTempToMain
		/// methods merge into them with TRANSFER_TYPE_UPDATE. The query, write and cleanup methods
		/// all work on them.
		/// </summary>
		private CTPContributorsSpotScripInfo m_objTPContributorsSpotScripInfo;
		private CTPContributorsCrossCurrencyScripInfo m_objTPContributorsCrossCurrencyScripInfo;
		private CTPContributorsFOREXMIFORScripInfo m_objTPContributorsFOREXMIFORScripInfo;
		private CTPContributorsFOREXMIOISScripInfo m_objTPContributorsFOREXMIOISScripInfo;
		private CTPContributorsFOREXTDRScripInfo m_objTPContributorsFOREXTDRScripInfo;
		/// <summary>
		/// These temp holders have the same types as the main ones. In this class they receive only
		/// the ModifyTimeParamForDownLoad calls made by the FTP methods, and only the
		/// GetTemp...Min/MaxLastUpdateTime getters read them.
		/// </summary>
		private CTPContributorsFWDScripInfo m_objTempTPContributorsFWDScripInfo;
		private CTPContributorsSpotScripInfo m_objTempTPContributorsSpotScripInfo;
		private CTPContributorsCrossCurrencyScripInfo m_objTempTPContributorsCrossCurrencyScripInfo;
		private CTPContributorsFOREXMIFORScripInfo m_objTempTPContributorsFOREXMIFORScripInfo;
		private CTPContributorsFOREXMIOISScripInfo m_objTempTPContributorsFOREXMIOISScripInfo;
		private CTPContributorsFOREXTDRScripInfo m_objTempTPContributorsFOREXTDRScripInfo;
		/// <summary>
		/// These pending lists are filled by CopyList in the FTP methods and drained by the
		/// matching AddOrUpdateTempToMain method, which clears a list only after its merge
		/// succeeds. The FTP call for a kind must therefore come before the merge call for that
		/// kind; otherwise the merge works on whatever the list already holds.
		/// </summary>
		private CLINKLIST m_objLinkListForTempSpotRecords;
		private CLINKLIST m_objLinkListForTempFWDRecords;
		private CLINKLIST m_objLinkListForTempCrossCurrencyRecords;
		private CLINKLIST m_objLinkListForTempFOREXMIFORRecords;
		private CLINKLIST m_objLinkListForTempFOREXMIOISRecords;
		private CLINKLIST m_objLinkListForTempFOREXTDRRecords;

		// constructor
		public CTPContributorsScripInfo()
		{
			// Every holder and list is created here, so no member field is null and the methods
			// below dereference them without checks.
			m_objTPContributorsFWDScripInfo = new CTPContributorsFWDScripInfo();	
			m_objTPContributorsSpotScripInfo = new CTPContributorsSpotScripInfo();			
			m_objTPContributorsCrossCurrencyScripInfo = new CTPContributorsCrossCurrencyScripInfo();	
			m_objTPContributorsFOREXMIFORScripInfo = new CTPContributorsFOREXMIFORScripInfo();	
			m_objTPContributorsFOREXMIOISScripInfo = new CTPContributorsFOREXMIOISScripInfo();	
			m_objTPContributorsFOREXTDRScripInfo = new CTPContributorsFOREXTDRScripInfo();
			// The temp holders are separate instances from the main holders created above, so time
			// values computed during a download are recorded on these objects and not on the main
			// ones.
			m_objTempTPContributorsFWDScripInfo = new CTPContributorsFWDScripInfo();	
			m_objTempTPContributorsSpotScripInfo = new CTPContributorsSpotScripInfo();
			m_objTempTPContributorsCrossCurrencyScripInfo = new CTPContributorsCrossCurrencyScripInfo();					
			m_objTempTPContributorsFOREXMIFORScripInfo = new CTPContributorsFOREXMIFORScripInfo();		
			m_objTempTPContributorsFOREXMIOISScripInfo = new CTPContributorsFOREXMIOISScripInfo();		
			m_objTempTPContributorsFOREXTDRScripInfo = new CTPContributorsFOREXTDRScripInfo();
			// The pending lists start empty. They hold records only between an FTP initialise call
			// and the merge that clears them.
			m_objLinkListForTempSpotRecords = new CLINKLIST();
			m_objLinkListForTempFWDRecords = new CLINKLIST();
			m_objLinkListForTempCrossCurrencyRecords = new CLINKLIST();
			m_objLinkListForTempFOREXMIFORRecords = new CLINKLIST();
			m_objLinkListForTempFOREXMIOISRecords = new CLINKLIST();
			m_objLinkListForTempFOREXTDRRecords = new CLINKLIST();
		}

		/// <summary>
		/// Copies a marshalled file record into the class form the holders use. Header and scrip
		/// detail scalars are assigned directly, and the fixed-width text fields are copied byte
		/// for byte into arrays the destination already owns, so those arrays must exist and be
		/// long enough. The method always returns TP_SUCCESS. If a byte array is shorter than its
		/// copy length, Buffer.BlockCopy throws, and every caller in this class runs inside a try
		/// whose catch turns that into TP_FAILURE.
		/// </summary>
		private short ConvertStructToClassInfo(tagInfoFeedTPContributorsFOREXScripInfo f_stInfoFeedTPContributorsFOREXScripInfo, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
		{
			// Header fields are assigned one to one with no range or value checks. The instrument
			// type copied here is what LoadTPContributorsScripMasterFileInfo later routes on.
			f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.SegmentId;
			f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgCategory;
			f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgCode;
			f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgTimeStamp;
			// Exactly 12 bytes of the version are copied into the existing destination array; any
			// bytes beyond the first 12 in either array are left as they were.
			Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
			f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgLength;
			// Scrip detail scalars, including LastUpdateTime and both multipliers, are stored as
			// read, with no conversion or scaling applied here.
			f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nCityCode = f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CityCode;
			f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nContributorCode = f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ContributorCode;
			f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nConversionMultiplier = f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ConversionMultiplier;
			f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode = f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.FTCode;
			f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime = f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.LastUpdateTime;
			f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nPriceMultiplier = f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.PriceMultiplier;
			f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRegionCode = f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.RegionCode;
			// Each text field is copied at its own fixed width: 41, 21, 21, 65, 7, 11 and 26
			// bytes. Any NUL padding in the source travels along, so code that compares the
			// composite symbol as text must trim '\0' first, as the cross currency and MIFOR
			// branches do.
			Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CompositeSymbol, 0, f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol, 0, 41);
			Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ExchangeSymbol, 0, f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btExchangeSymbol, 0, 21);
			Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Source, 0, f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSource, 0, 21);
			Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Description, 0, f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btDescription, 0, 65);
			Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.SourceShortName, 0, f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSourceShortName, 0, 7);
			Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ShortSymbol, 0, f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btShortSymbol, 0, 11);
			Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.UniqueSymbol, 0, f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btUniqueSymbol, 0, 26);

			// Nothing above can return early, so this is the only result. The test on it in the
			// generic branch of GetTPContributorsScripMasterFileInfo therefore always passes.
			return CErrorCodes.TP_SUCCESS;
		}

		/// <summary>
		/// Start-up load for spot records: it reads the named file into a local list, hands the
		/// list to the spot holder with TRANSFER_TYPE_INIT and then clears it. The file name alone
		/// picks the reading branch, so passing another kind's file name loads that kind's records
		/// into the spot holder. A missing known file gives an empty list, which still reaches the
		/// load call.
		/// </summary>
		public short InitializeTPContributorsSpotScripMasterFileInfo(string f_strFileName)
		{
			// The list is local, so records from a failed read are dropped with it and never reach
			// the holder.
			CLINKLIST l_objTPContributorsScripMasterList = new CLINKLIST();

			if (CErrorCodes.TP_FAILURE == GetTPContributorsScripMasterFileInfo(f_strFileName, l_objTPContributorsScripMasterList))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " InitializeTPContributorsSpotScripMasterFileInfo()", " GetTPContributorsScripMasterFileInfo() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}
						
			// Runs only when the read succeeded. A load failure is logged and returned, and the
			// early return skips the clear because the local list is discarded anyway.
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsSpotScripInfo.LoadTPContributorSpotScripMasterFileInfo(l_objTPContributorsScripMasterList, TransferType.TRANSFER_TYPE_INIT))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " InitializeTPContributorsSpotScripMasterFileInfo()", " LoadTPContributorSpotScripMasterFileInfo() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}
			// Clearing happens only after a successful load, so the holder has finished with the
			// list before its nodes are removed.
			l_objTPContributorsScripMasterList.DeleteAllNodes();
			return CErrorCodes.TP_SUCCESS;
		}

		/// <summary>
		/// Same read-then-load sequence as the spot initialise method; here the consumer is the
		/// forward holder's LoadTPContributorsFWDScripMasterFileInfo.
		/// </summary>
		public short InitializeTPContributorsFwdScripMasterFileInfo(string f_strFileName)
		{
			CLINKLIST l_objTPContributorsScripMasterList = new CLINKLIST();

			if (CErrorCodes.TP_FAILURE == GetTPContributorsScripMasterFileInfo(f_strFileName, l_objTPContributorsScripMasterList))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " InitializeTPContributorsFwdScripMasterFileInfo()", " GetTPContributorsScripMasterFileInfo() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}

			// Nothing in this method checks the records' instrument type, so whatever the chosen
			// file held is passed to the forward holder.
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsFWDScripInfo.LoadTPContributorsFWDScripMasterFileInfo(l_objTPContributorsScripMasterList, TransferType.TRANSFER_TYPE_INIT))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " InitializeTPContributorsFwdScripMasterFileInfo()", " LoadTPContributorFwdScripMasterFileInfo() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}
			l_objTPContributorsScripMasterList.DeleteAllNodes();
			return CErrorCodes.TP_SUCCESS;
		}

		/// <summary>
		/// Same read-then-load sequence for cross currency. When called with
		/// TPContributorsCrossCurrencyScripMaster.dat, the reader drops every record whose trimmed
		/// composite symbol equals "USDINRCOMP" before the holder sees the list.
		/// </summary>
		public short InitializeTPContributorsCrossCurrencyScripMasterFileInfo(string f_strFileName)
		{
			CLINKLIST l_objTPContributorsScripMasterList = new CLINKLIST();


			if (CErrorCodes.TP_FAILURE == GetTPContributorsScripMasterFileInfo(f_strFileName, l_objTPContributorsScripMasterList))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " InitializeTPContributorsCrossCurrencyScripMasterFileInfo()", " GetTPContributorsScripMasterFileInfo() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}

			// The cross currency holder receives the filtered list with TRANSFER_TYPE_INIT; a
			// failure from it is logged and passed on.
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsCrossCurrencyScripInfo.LoadTPContributorsCrossCurrencyScripMasterFileInfo(l_objTPContributorsScripMasterList, TransferType.TRANSFER_TYPE_INIT))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " InitializeTPContributorsCrossCurrencyScripMasterFileInfo()", " LoadTPContributorCrossCurrrencyScripMasterFileInfo() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}
			l_objTPContributorsScripMasterList.DeleteAllNodes();
			return CErrorCodes.TP_SUCCESS;
		}

		/// <summary>
		/// MIFOR start-up load. With the name TPContributorsMiforScripMaster.dat, the reader
		/// applies the same "USDINRCOMP" filter used for cross currency before the MIFOR holder
		/// sees the records.
		/// </summary>
		public short InitialiseTPContributorsFOREXMIFORScripMasterFileInfo(string f_strFileName)
		{
			CLINKLIST l_objTPContributorsScripMasterList = new CLINKLIST();

			if (CErrorCodes.TP_FAILURE == GetTPContributorsScripMasterFileInfo(f_strFileName, l_objTPContributorsScripMasterList))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " InitialiseTPContributorsFOREXMIFORScripMasterFileInfo()", " GetTPContributorsScripMasterFileInfo() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}

			// TRANSFER_TYPE_INIT marks this as the start-up load, as opposed to the
			// TRANSFER_TYPE_UPDATE merge in
			// AddOrUpdateTempToMainTPContributorsFOREXMIFORScripFileInfo.
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsFOREXMIFORScripInfo.LoadTPContributorsFOREXMIFORScripMasterFileInfo(l_objTPContributorsScripMasterList, TransferType.TRANSFER_TYPE_INIT))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " InitialiseTPContributorsFOREXMIFORScripMasterFileInfo()", " LoadTPContributorsFOREXMIFORScripMasterFileInfo() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}
			l_objTPContributorsScripMasterList.DeleteAllNodes();
			return CErrorCodes.TP_SUCCESS;
		}


		/// <summary>
		/// MIOIS start-up load; its reading branch appends every record, with no symbol filter.
		/// </summary>
		public short InitializeTPContributorsFOREXMIOISScripMasterFileInfo(string f_strFileName)
		{
			CLINKLIST l_objTPContributorsScripMasterList = new CLINKLIST();

			if (CErrorCodes.TP_FAILURE == GetTPContributorsScripMasterFileInfo(f_strFileName, l_objTPContributorsScripMasterList))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " InitializeTPContributorsFOREXMIOISScripMasterFileInfo()", " GetTPContributorsScripMasterFileInfo() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}

			// A load failure is logged and reported; on success the local list is cleared below.
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsFOREXMIOISScripInfo.LoadTPContributorsFOREXMIOISScripMasterFileInfo(l_objTPContributorsScripMasterList, TransferType.TRANSFER_TYPE_INIT))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " InitializeTPContributorsFOREXMIOISScripMasterFileInfo()", " LoadTPContributorsFOREXMIOISScripMasterFileInfo() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}

			
			l_objTPContributorsScripMasterList.DeleteAllNodes();
			return CErrorCodes.TP_SUCCESS;
		}


		/// <summary>
		/// TDR start-up load, following the same sequence; its reading branch appends every record
		/// unfiltered.
		/// </summary>
		public short InitializeTPContributorsFOREXTDRScripMasterFileInfo(string f_strFileName)
		{
			CLINKLIST l_objTPContributorsScripMasterList = new CLINKLIST();

			if (CErrorCodes.TP_FAILURE == GetTPContributorsScripMasterFileInfo(f_strFileName, l_objTPContributorsScripMasterList))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " InitializeTPContributorsFOREXTDRScripMasterFileInfo()", " GetTPContributorsScripMasterFileInfo() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}

			// A failure returns at once, before the clear, and reports TP_FAILURE to the caller.
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsFOREXTDRScripInfo.LoadTPContributorsFOREXTDRScripMasterFileInfo(l_objTPContributorsScripMasterList, TransferType.TRANSFER_TYPE_INIT))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " InitializeTPContributorsFOREXTDRScripMasterFileInfo()", " LoadTPContributorsFOREXTDRScripMasterFileInfo() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}

			l_objTPContributorsScripMasterList.DeleteAllNodes();
			return CErrorCodes.TP_SUCCESS;
		}

		/// <summary>
		/// Fetches the forward source list into a new local ArrayList and hands it to the caller
		/// only if it holds at least one entry. If the holder fails, or succeeds with zero entries,
		/// the caller's variable keeps the object it passed in. For example, a caller that passes
		/// null and gets zero sources still holds null, together with TP_SUCCESS.
		/// </summary>
		public short GetTPContributorFWDSourceList(ref ArrayList f_objArrayTPContributorsFWDSourceListInfo)
		{
			// A local list is used so that an empty or failed result never replaces the caller's
			// reference.
			ArrayList l_objArrayTPContributorsFWDSourceListInfo = new ArrayList();

			if (CErrorCodes.TP_FAILURE == m_objTPContributorsFWDScripInfo.GetTPContributorFWDSourceListInfo(ref l_objArrayTPContributorsFWDSourceListInfo))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " GetTPContributorFWDSourceList()", " GetTPContributorSpotSourceListInfo() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}	
						
			// Count > 0 is the only condition for the hand-over. With one or more entries, the
			// caller's reference is replaced by this new list rather than filled in place.
			if (l_objArrayTPContributorsFWDSourceListInfo.Count > 0)
			{
				f_objArrayTPContributorsFWDSourceListInfo = l_objArrayTPContributorsFWDSourceListInfo;
			}
			
			return CErrorCodes.TP_SUCCESS;
		}

		/// <summary>
		/// Spot version of the forward source list method, with the same rule: if the spot holder
		/// returns no entries, the caller keeps its own list.
		/// </summary>
		public short GetTPContributorSpotSourceList(ref ArrayList f_objArrayTPContributorsSpotSourceListInfo)
		{
			ArrayList l_objArrayTPContributorsSpotSourceListInfo = new ArrayList();

			if (CErrorCodes.TP_FAILURE == m_objTPContributorsSpotScripInfo.GetTPContributorSpotSourceListInfo(ref l_objArrayTPContributorsSpotSourceListInfo))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " GetTPContributorSpotSourceList()", " GetTPContributorSpotSourceListInfo() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}	
			// Zero entries leave the caller's ArrayList as it was passed; one or more entries
			// replace it outright.
			if (l_objArrayTPContributorsSpotSourceListInfo.Count > 0)
			{
				f_objArrayTPContributorsSpotSourceListInfo = l_objArrayTPContributorsSpotSourceListInfo;
			}
			return CErrorCodes.TP_SUCCESS;
		}

		/// <summary>
		/// Maps a source name to its short name by instrument type. Each type is tested in turn,
		/// and the first match delegates to that kind's holder, whose failure is logged and
		/// returned. INSTRUMENT_TYPE_EQUITY selects the spot holder. A type that matches none of
		/// the six branches falls through to the final log and TP_FAILURE, leaving
		/// f_strSourceShortName untouched.
		/// </summary>
		public short GetTPContributorSourceShortName(int f_nInstType, string f_strSource, ref string f_strSourceShortName)
		{
			
			// Forwards are tested first. Every branch returns from inside itself, so at most one
			// holder is asked.
			if(CCommonConstants.INSTRUMENT_TYPE_FORWARDS == f_nInstType)
			{
				if (CErrorCodes.TP_FAILURE == m_objTPContributorsFWDScripInfo.GetTPContributorFWDSourceShortName(f_strSource, ref f_strSourceShortName))
				{
					CErrorLog.WriteLog("TPContributorsScripInfo.cs", "GetTPContributorFWDSourceShortName()", "GetTPContributorSourceShortName() Failed.", 14);
					return CErrorCodes.TP_FAILURE;
				}
				return CErrorCodes.TP_SUCCESS;
			}
			else if(CCommonConstants.INSTRUMENT_TYPE_EQUITY == f_nInstType)
			{
				// Equity maps to the spot holder; it is the one kind here whose instrument type
				// name differs from its holder's name.
				if (CErrorCodes.TP_FAILURE == m_objTPContributorsSpotScripInfo.GetTPContributorSpotSourceShortName(f_strSource, ref f_strSourceShortName))
				{
					CErrorLog.WriteLog("TPContributorsScripInfo.cs", "GetTPContributorSpotSourceShortName()", "GetTPContributorSourceShortName() Failed.", 14);
					return CErrorCodes.TP_FAILURE;
				}
				return CErrorCodes.TP_SUCCESS;
			}
			else if(CCommonConstants.INSTRUMENT_TYPE_CROSS_CURRENCY == f_nInstType)
			{
				if (CErrorCodes.TP_FAILURE == m_objTPContributorsCrossCurrencyScripInfo.GetTPContributorCrossCurrencySourceShortName(f_strSource, ref f_strSourceShortName))
				{
					CErrorLog.WriteLog("TPContributorsScripInfo.cs", "GetTPContributorCrossCurrencySourceShortName()", "GetTPContributorSourceShortName() Failed.", 14);
					return CErrorCodes.TP_FAILURE;
				}
				return CErrorCodes.TP_SUCCESS;
			}
			else if(CCommonConstants.INSTRUMENT_TYPE_FOREX_MIFOR == f_nInstType)
			{
				if (CErrorCodes.TP_FAILURE == m_objTPContributorsFOREXMIFORScripInfo.GetTPContributorFOREXMIFORSourceShortName(f_strSource, ref f_strSourceShortName))
				{
					CErrorLog.WriteLog("TPContributorsScripInfo.cs", "GetTPContributorFOREXMIFORSourceShortName()", "GetTPContributorSourceShortName() Failed.", 14);
					return CErrorCodes.TP_FAILURE;
				}
				return CErrorCodes.TP_SUCCESS;
			}
			else if(CCommonConstants.INSTRUMENT_TYPE_FOREX_MIOIS == f_nInstType)
			{
				if (CErrorCodes.TP_FAILURE == m_objTPContributorsFOREXMIOISScripInfo.GetTPContributorFOREXMIOISSourceShortName(f_strSource, ref f_strSourceShortName))
				{
					CErrorLog.WriteLog("TPContributorsScripInfo.cs", "GetTPContributorFOREXMIOISSourceShortName()", "GetTPContributorSourceShortName() Failed.", 14);
					return CErrorCodes.TP_FAILURE;
				}
				return CErrorCodes.TP_SUCCESS;
			}
			else if(CCommonConstants.INSTRUMENT_TYPE_FOREX_TDR == f_nInstType)
			{
				if (CErrorCodes.TP_FAILURE == m_objTPContributorsFOREXTDRScripInfo.GetTPContributorFOREXTDRSourceShortName(f_strSource, ref f_strSourceShortName))
				{
					CErrorLog.WriteLog("TPContributorsScripInfo.cs", "GetTPContributorFOREXTDRSourceShortName()", "GetTPContributorSourceShortName() Failed.", 14);
					return CErrorCodes.TP_FAILURE;
				}
				return CErrorCodes.TP_SUCCESS;
			}
			// Reached only when the instrument type matched none of the six branches, so no holder
			// has been asked.
			CErrorLog.WriteLog("TPContributorsScripInfo.cs", "GetTPContributorSourceShortName()", "GetTPContributorSourceShortName() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
			return CErrorCodes.TP_FAILURE;
		}

		/// <summary>
		/// Cross currency version of the source list methods: the caller's ArrayList is replaced
		/// only when the holder returns at least one entry.
		/// </summary>
		public short GetTPContributorCrossCurrencySourceList(ref ArrayList f_objArrayTPContributorsCrossCurrencySourceListInfo)
		{
			ArrayList l_objArrayTPContributorsCrossCurrencySourceListInfo = new ArrayList();

			if (CErrorCodes.TP_FAILURE == m_objTPContributorsCrossCurrencyScripInfo.GetTPContributorCrossCurrencySourceListInfo(ref l_objArrayTPContributorsCrossCurrencySourceListInfo))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " GetTPContributorCrossCurrencySourceList()", " GetTPContributorCrossCurrencySourceListInfo() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}	

			// With zero entries the caller keeps its original list and still gets TP_SUCCESS, so
			// success alone does not mean the list was refreshed.
			if (l_objArrayTPContributorsCrossCurrencySourceListInfo.Count > 0)
			{
				f_objArrayTPContributorsCrossCurrencySourceListInfo = l_objArrayTPContributorsCrossCurrencySourceListInfo;
			}
			return CErrorCodes.TP_SUCCESS;
		}

		/// <summary>
		/// MIFOR source list, with the same rule: a non-empty result replaces the caller's
		/// reference and an empty one leaves it as passed.
		/// </summary>
		public short GetTPContributorFOREXMIFORSourceList(ref ArrayList f_objArrayTPContributorsFOREXMIFORSourceListInfo)
		{
			ArrayList l_objArrayTPContributorsFOREXMIFORSourceListInfo = new ArrayList();

			if (CErrorCodes.TP_FAILURE == m_objTPContributorsFOREXMIFORScripInfo.GetTPContributorFOREXMIFORSourceListInfo(ref l_objArrayTPContributorsFOREXMIFORSourceListInfo))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " GetTPContributorFOREXMIFORSourceList()", " GetTPContributorFOREXMIFORSourceListInfo() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}	
			
			if (l_objArrayTPContributorsFOREXMIFORSourceListInfo.Count > 0)
			{
				f_objArrayTPContributorsFOREXMIFORSourceListInfo = l_objArrayTPContributorsFOREXMIFORSourceListInfo;
			}
			return CErrorCodes.TP_SUCCESS;
		}

		/// <summary>
		/// MIOIS source list, with the same replace-only-when-non-empty rule as the other source
		/// list methods.
		/// </summary>
		public short GetTPContributorFOREXMIOISSourceList(ref ArrayList f_objArrayTPContributorsFOREXMIOISSourceListInfo)
		{
			ArrayList l_objArrayTPContributorsFOREXMIOISSourceListInfo = new ArrayList();

			if (CErrorCodes.TP_FAILURE == m_objTPContributorsFOREXMIOISScripInfo.GetTPContributorFOREXMIOISSourceListInfo(ref l_objArrayTPContributorsFOREXMIOISSourceListInfo))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " GetTPContributorFOREXMIOISSourceList()", " GetTPContributorFOREXMIOISSourceListInfo() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}
				
			if (l_objArrayTPContributorsFOREXMIOISSourceListInfo.Count > 0)
			{
				f_objArrayTPContributorsFOREXMIOISSourceListInfo = l_objArrayTPContributorsFOREXMIOISSourceListInfo;
			}
			return CErrorCodes.TP_SUCCESS;
		}

		/// <summary>
		/// Reads every fixed-size record of the named file in the terminal masters folder and
		/// appends it to f_objTPContributorsScripMasterList in file order, after whatever the list
		/// already holds. Known master file names read through a stream held by a per-kind
		/// singleton, and return success with nothing added when the file is absent. Any other name
		/// opens the path directly, creating an empty file first if needed. An exception during
		/// reading is swallowed and reported as TP_FAILURE, and nodes appended before it stay in
		/// the list.
		/// </summary>
		public short GetTPContributorsScripMasterFileInfo(string f_strFileName, CLINKLIST f_objTPContributorsScripMasterList)
		{
			
			FileStream l_objFileStream = null, l_objBinaryWriter = null;
			
			string l_strFilePath = "";
			string l_strTerminalMastersPath = "";

			// The folder is created if it is absent. This step sits outside any try, so an
			// exception from it propagates to the caller instead of becoming TP_FAILURE.
			l_strTerminalMastersPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters";
			if (l_strTerminalMastersPath != null && !Directory.Exists(l_strTerminalMastersPath))
			{					
				Directory.CreateDirectory(l_strTerminalMastersPath);
			}
			// Ensures exactly one separator before the file name. For example, for
			// TPContributorsTDRScripMaster.dat the path becomes <startup
			// path>\MarketViewTerminalMasters\TPContributorsTDRScripMaster.dat.
			if (!l_strTerminalMastersPath.EndsWith("\\"))
			{
				l_strTerminalMastersPath += "\\";
			}

			l_strFilePath = l_strTerminalMastersPath + f_strFileName;


			// Seven names take the singleton-stream path below, and the comparison is exact and
			// case-sensitive. "TPContributorsFOREXScripMaster.dat" passes this test but matches
			// none of the six inner branches, so for that name the method returns TP_SUCCESS with
			// nothing read.
			if(f_strFileName == "TPContributorsSpotScripMaster.dat" || f_strFileName == "TPContributorsFWDScripMaster.dat" || f_strFileName == "TPContributorsFOREXScripMaster.dat" || f_strFileName == "TPContributorsCrossCurrencyScripMaster.dat" || f_strFileName == "TPContributorsMiforScripMaster.dat" || f_strFileName == "TPContributorsMioisScripMaster.dat" || f_strFileName == "TPContributorsTDRScripMaster.dat")
			{
				// For these names the path is used only for the existence check; the bytes come
				// from the stream the singleton provides, not from a stream opened on the path.
				if(f_strFileName == "TPContributorsSpotScripMaster.dat")
				{
					// An absent file is not an error: the list stays as it was passed, and the
					// caller goes on as if the file held no records.
					if(!File.Exists(l_strFilePath))
					{
						return CErrorCodes.TP_SUCCESS;
					}

					try
					{
						// read from the binary file
						l_objFileStream = CGetTPContributorsSpotScripFromFile.GetObj_CGetTPContributorsSpotScripFromFile().l_ReadFileTPContributorsSpot;			
						// The stream comes from a shared singleton and may already have been read,
						// so it is rewound to offset 0 before the first record.
						l_objFileStream.Seek(0, SeekOrigin.Begin);
						// The buffer is exactly one marshalled record long, so each Read below
						// asks for one whole record. A file whose size passes
						// CheckFileSizeIntegrity divides evenly into such records.
						byte[] l_byteBuff = new byte[Marshal.SizeOf(typeof(tagInfoFeedTPContributorsFOREXScripInfo))];

						Object l_objStruct;
						tagInfoFeedTPContributorsFOREXScripInfo l_stInfoFeedTPContributorsFOREXScripInfo;
						CTickerPlantTPContributorsFOREXScripInfo l_objTickerPlantTPContributorsFOREXScripInfo;
						// The loop ends when Read returns 0 at end of stream. Each pass creates a
						// fresh struct and a fresh node, so no two list entries share an instance.
						while (l_objFileStream.Read(l_byteBuff, 0, l_byteBuff.Length) > 0)
						{
							l_stInfoFeedTPContributorsFOREXScripInfo = new tagInfoFeedTPContributorsFOREXScripInfo();
							
							l_objTickerPlantTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();

							// One unmanaged block the size of the struct is allocated per record,
							// as the staging area that Marshal.PtrToStructure reads from; it is
							// freed at the end of the same pass.
							IntPtr l_ptrBuf = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stInfoFeedTPContributorsFOREXScripInfo));

							Marshal.Copy(l_byteBuff, 0, l_ptrBuf, Marshal.SizeOf(l_stInfoFeedTPContributorsFOREXScripInfo));

							// PtrToStructure builds the managed struct, including its byte-array
							// fields, from the raw bytes laid out in the struct's declared order.
							l_objStruct = Marshal.PtrToStructure(l_ptrBuf, l_stInfoFeedTPContributorsFOREXScripInfo.GetType());
							l_stInfoFeedTPContributorsFOREXScripInfo = (tagInfoFeedTPContributorsFOREXScripInfo)(l_objStruct);
                            // DestroyStructure runs after the struct has been copied out into
                            // managed memory, so the value just built is unaffected; FreeCoTaskMem
                            // below then releases the block itself.
                            Marshal.DestroyStructure(l_ptrBuf, l_stInfoFeedTPContributorsFOREXScripInfo.GetType());

							// The conversion result is not tested here. It is always TP_SUCCESS,
							// and if the conversion throws, control jumps to the catch.
							ConvertStructToClassInfo(l_stInfoFeedTPContributorsFOREXScripInfo, l_objTickerPlantTPContributorsFOREXScripInfo);
							
							// Spot records are appended unfiltered, in file order.
							f_objTPContributorsScripMasterList.AddNode(l_objTickerPlantTPContributorsFOREXScripInfo);
						
							Marshal.FreeCoTaskMem(l_ptrBuf);					
						}
						// close the binary file				
						CGetTPContributorsSpotScripFromFile.GetObj_CGetTPContributorsSpotScripFromFile().l_ReadFileTPContributorsSpot.Close();
									
					}
					catch (Exception l_objError)
					{	
						// The exception object is dropped without logging, so only the TP_FAILURE
						// code reaches the caller; records appended before the error remain in the
						// list.
						l_objError = null;
						return CErrorCodes.TP_FAILURE;
					}
					finally
					{
						// On every exit, normal or after an error, the stream taken from the
						// singleton is closed and disposed and the local is reset.
						if (l_objFileStream != null)
						{
							l_objFileStream.Close();
							l_objFileStream.Dispose();
							l_objFileStream = null;
						}
					}
				}
				else if(f_strFileName == "TPContributorsFWDScripMaster.dat")
				{
					// Forward file: the same singleton-stream read as the spot branch, with every
					// record appended unfiltered.
					if(!File.Exists(l_strFilePath))
					{
						return CErrorCodes.TP_SUCCESS;
					}

					try
					{
						// read from the binary file
						l_objFileStream = CGetTPContributorsFWDScripFromFile.GetObj_CGetTPContributorsFWDScripFromFile().l_ReadFileTPContributorsFWD;			
						// Rewinds the shared forward stream, for the same reason as in the spot
						// branch.
						l_objFileStream.Seek(0, SeekOrigin.Begin);
						byte[] l_byteBuff = new byte[Marshal.SizeOf(typeof(tagInfoFeedTPContributorsFOREXScripInfo))];

						Object l_objStruct;
						tagInfoFeedTPContributorsFOREXScripInfo l_stInfoFeedTPContributorsFOREXScripInfo;
						CTickerPlantTPContributorsFOREXScripInfo l_objTickerPlantTPContributorsFOREXScripInfo;
						// The record loop is identical to the spot branch; only the stream source
						// differs.
						while (l_objFileStream.Read(l_byteBuff, 0, l_byteBuff.Length) > 0)
						{
							l_stInfoFeedTPContributorsFOREXScripInfo = new tagInfoFeedTPContributorsFOREXScripInfo();
							
							l_objTickerPlantTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();

							IntPtr l_ptrBuf = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stInfoFeedTPContributorsFOREXScripInfo));

							Marshal.Copy(l_byteBuff, 0, l_ptrBuf, Marshal.SizeOf(l_stInfoFeedTPContributorsFOREXScripInfo));

							l_objStruct = Marshal.PtrToStructure(l_ptrBuf, l_stInfoFeedTPContributorsFOREXScripInfo.GetType());
							l_stInfoFeedTPContributorsFOREXScripInfo = (tagInfoFeedTPContributorsFOREXScripInfo)(l_objStruct);
                            Marshal.DestroyStructure(l_ptrBuf, l_stInfoFeedTPContributorsFOREXScripInfo.GetType());

							ConvertStructToClassInfo(l_stInfoFeedTPContributorsFOREXScripInfo, l_objTickerPlantTPContributorsFOREXScripInfo);
							
							f_objTPContributorsScripMasterList.AddNode(l_objTickerPlantTPContributorsFOREXScripInfo);
						
							Marshal.FreeCoTaskMem(l_ptrBuf);					
						}
									
					}
					catch (Exception l_objError)
					{	
						// A failure swallows the exception and returns TP_FAILURE, leaving earlier
						// records appended; the finally below still closes the stream.
						l_objError = null;
						return CErrorCodes.TP_FAILURE;
					}
					finally
					{
						if (l_objFileStream != null)
						{
							l_objFileStream.Close();
							l_objFileStream.Dispose();
							l_objFileStream = null;
						}
					}
				}
				else if(f_strFileName == "TPContributorsCrossCurrencyScripMaster.dat")
				{
					// Cross currency file: the same singleton-stream read as the branches above,
					// except that each record's composite symbol is tested before it is appended.
					if(!File.Exists(l_strFilePath))
					{
						return CErrorCodes.TP_SUCCESS;
					}

					try
					{
						// read from the binary file
						l_objFileStream = CGetTPContributorsCrossCurrencyScripFromFile.GetObj_CGetTPContributorsCrossCurrencyScripFromFile().l_ReadFileTPContributorsCrossCurrency;			
						// Rewinds the shared cross currency stream before reading.
						l_objFileStream.Seek(0, SeekOrigin.Begin);
						byte[] l_byteBuff = new byte[Marshal.SizeOf(typeof(tagInfoFeedTPContributorsFOREXScripInfo))];

						Object l_objStruct;
						tagInfoFeedTPContributorsFOREXScripInfo l_stInfoFeedTPContributorsFOREXScripInfo;
						CTickerPlantTPContributorsFOREXScripInfo l_objTickerPlantTPContributorsFOREXScripInfo;
						while (l_objFileStream.Read(l_byteBuff, 0, l_byteBuff.Length) > 0)
						{
							l_stInfoFeedTPContributorsFOREXScripInfo = new tagInfoFeedTPContributorsFOREXScripInfo();
							
							l_objTickerPlantTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();

							IntPtr l_ptrBuf = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stInfoFeedTPContributorsFOREXScripInfo));

							Marshal.Copy(l_byteBuff, 0, l_ptrBuf, Marshal.SizeOf(l_stInfoFeedTPContributorsFOREXScripInfo));

							l_objStruct = Marshal.PtrToStructure(l_ptrBuf, l_stInfoFeedTPContributorsFOREXScripInfo.GetType());
							l_stInfoFeedTPContributorsFOREXScripInfo = (tagInfoFeedTPContributorsFOREXScripInfo)(l_objStruct);
                            Marshal.DestroyStructure(l_ptrBuf, l_stInfoFeedTPContributorsFOREXScripInfo.GetType());

							// The record is converted first so the symbol test below can read the
							// class-form composite symbol bytes.
							ConvertStructToClassInfo(l_stInfoFeedTPContributorsFOREXScripInfo, l_objTickerPlantTPContributorsFOREXScripInfo);

							// Decodes the whole destination array as ASCII, NUL padding included.
							// For example, a 41-byte array holding "USDINRCOMP" followed by 31
							// NULs decodes to a 41-character string.
							string l_strSymbolName = Encoding.ASCII.GetString(l_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol);
							// Trim('\0') strips NULs from both ends only, so the example above
							// becomes "USDINRCOMP" and is skipped. A symbol padded with spaces, or
							// differing in case, does not match and is appended.
							if(l_strSymbolName.Trim('\0') != "USDINRCOMP")
							{
								f_objTPContributorsScripMasterList.AddNode(l_objTickerPlantTPContributorsFOREXScripInfo);
							}
							
						
							Marshal.FreeCoTaskMem(l_ptrBuf);					
						}
									
					}
					catch (Exception l_objError)
					{	
						// Errors become TP_FAILURE with no log; nodes already added stay in the
						// caller's list.
						l_objError = null;
						return CErrorCodes.TP_FAILURE;
					}
					finally
					{
						// Closes and disposes the cross currency stream on every exit; the method
						// returns right after this branch.
						if (l_objFileStream != null)
						{
							l_objFileStream.Close();
							l_objFileStream.Dispose();
						}
					}
				}
				else if(f_strFileName == "TPContributorsMiforScripMaster.dat")
				{
					// MIFOR file: the same singleton-stream read, with the same "USDINRCOMP"
					// composite-symbol filter as the cross currency branch.
					if(!File.Exists(l_strFilePath))
					{
						return CErrorCodes.TP_SUCCESS;
					}
					try
					{
					// read from the binary file
					l_objFileStream = CGetTPContributorsFOREXMIFORScripFromFile.GetObj_CGetTPContributorsFOREXMIFORScripFromFile().l_ReadFileTPContributorsFOREXMIFOR;			
					// Rewinds the shared MIFOR stream before reading.
					l_objFileStream.Seek(0, SeekOrigin.Begin);
					byte[] l_byteBuff = new byte[Marshal.SizeOf(typeof(tagInfoFeedTPContributorsFOREXScripInfo))];

					Object l_objStruct;
					tagInfoFeedTPContributorsFOREXScripInfo l_stInfoFeedTPContributorsFOREXScripInfo;
					CTickerPlantTPContributorsFOREXScripInfo l_objTickerPlantTPContributorsFOREXScripInfo;
					while (l_objFileStream.Read(l_byteBuff, 0, l_byteBuff.Length) > 0)
					{
						l_stInfoFeedTPContributorsFOREXScripInfo = new tagInfoFeedTPContributorsFOREXScripInfo();
							
						l_objTickerPlantTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();

						IntPtr l_ptrBuf = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stInfoFeedTPContributorsFOREXScripInfo));

						Marshal.Copy(l_byteBuff, 0, l_ptrBuf, Marshal.SizeOf(l_stInfoFeedTPContributorsFOREXScripInfo));

						l_objStruct = Marshal.PtrToStructure(l_ptrBuf, l_stInfoFeedTPContributorsFOREXScripInfo.GetType());
						l_stInfoFeedTPContributorsFOREXScripInfo = (tagInfoFeedTPContributorsFOREXScripInfo)(l_objStruct);
                        Marshal.DestroyStructure(l_ptrBuf, l_stInfoFeedTPContributorsFOREXScripInfo.GetType());

						ConvertStructToClassInfo(l_stInfoFeedTPContributorsFOREXScripInfo, l_objTickerPlantTPContributorsFOREXScripInfo);

						// Same ASCII decode and NUL trim as the cross currency branch; only an
						// exact match after trimming is left out of the list.
						string l_strSymbolName = Encoding.ASCII.GetString(l_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol);
						if(l_strSymbolName.Trim('\0') != "USDINRCOMP")
						{
							f_objTPContributorsScripMasterList.AddNode(l_objTickerPlantTPContributorsFOREXScripInfo);
						}
							
						Marshal.FreeCoTaskMem(l_ptrBuf);					
					}
					}
					catch (Exception l_objError)
					{	
						l_objError = null;
						return CErrorCodes.TP_FAILURE;
					}
					finally
					{
						if (l_objFileStream != null)
						{
							l_objFileStream.Close();
							l_objFileStream.Dispose();
							l_objFileStream = null;
						}
					}
				}
				else if(f_strFileName == "TPContributorsMioisScripMaster.dat")
				{
					// MIOIS file: singleton-stream read with every record appended; this branch
					// has no symbol filter.
					if(!File.Exists(l_strFilePath))
					{
						return CErrorCodes.TP_SUCCESS;
					}
					try
					{
					// read from the binary file
					l_objFileStream = CGetTPContributorsFOREXMIOISScripFromFile.GetObj_CGetTPContributorsFOREXMIOISScripFromFile().l_ReadFileTPContributorsFOREXMIOIS;			
					// Rewinds the shared MIOIS stream before reading.
					l_objFileStream.Seek(0, SeekOrigin.Begin);
					byte[] l_byteBuff = new byte[Marshal.SizeOf(typeof(tagInfoFeedTPContributorsFOREXScripInfo))];

					Object l_objStruct;
					tagInfoFeedTPContributorsFOREXScripInfo l_stInfoFeedTPContributorsFOREXScripInfo;
					CTickerPlantTPContributorsFOREXScripInfo l_objTickerPlantTPContributorsFOREXScripInfo;
					while (l_objFileStream.Read(l_byteBuff, 0, l_byteBuff.Length) > 0)
					{
						l_stInfoFeedTPContributorsFOREXScripInfo = new tagInfoFeedTPContributorsFOREXScripInfo();
							
						l_objTickerPlantTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();

						IntPtr l_ptrBuf = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stInfoFeedTPContributorsFOREXScripInfo));

						Marshal.Copy(l_byteBuff, 0, l_ptrBuf, Marshal.SizeOf(l_stInfoFeedTPContributorsFOREXScripInfo));

						l_objStruct = Marshal.PtrToStructure(l_ptrBuf, l_stInfoFeedTPContributorsFOREXScripInfo.GetType());
						l_stInfoFeedTPContributorsFOREXScripInfo = (tagInfoFeedTPContributorsFOREXScripInfo)(l_objStruct);
                        Marshal.DestroyStructure(l_ptrBuf, l_stInfoFeedTPContributorsFOREXScripInfo.GetType());

						ConvertStructToClassInfo(l_stInfoFeedTPContributorsFOREXScripInfo, l_objTickerPlantTPContributorsFOREXScripInfo);

						// Appended without a symbol test, unlike the cross currency and MIFOR
						// branches.
						f_objTPContributorsScripMasterList.AddNode(l_objTickerPlantTPContributorsFOREXScripInfo);
							
						Marshal.FreeCoTaskMem(l_ptrBuf);					
					}
					}
					catch (Exception l_objError)
					{	
						l_objError = null;
						return CErrorCodes.TP_FAILURE;
					}
					finally
					{
						if (l_objFileStream != null)
						{
							l_objFileStream.Close();
							l_objFileStream.Dispose();
							l_objFileStream = null;
						}
					}
				}
				else if(f_strFileName == "TPContributorsTDRScripMaster.dat")
				{
					// TDR file: singleton-stream read with every record appended unfiltered.
					if(!File.Exists(l_strFilePath))
					{
						return CErrorCodes.TP_SUCCESS;
					}

					try
					{
					// read from the binary file
					l_objFileStream = CGetTPContributorsFOREXTDRScripFromFile.GetObj_CGetTPContributorsFOREXTDRScripFromFile().l_ReadFileTPContributorsFOREXTDR;			
					// Rewinds the shared TDR stream before reading.
					l_objFileStream.Seek(0, SeekOrigin.Begin);
					byte[] l_byteBuff = new byte[Marshal.SizeOf(typeof(tagInfoFeedTPContributorsFOREXScripInfo))];

					Object l_objStruct;
					tagInfoFeedTPContributorsFOREXScripInfo l_stInfoFeedTPContributorsFOREXScripInfo;
					CTickerPlantTPContributorsFOREXScripInfo l_objTickerPlantTPContributorsFOREXScripInfo;
					while (l_objFileStream.Read(l_byteBuff, 0, l_byteBuff.Length) > 0)
					{
						l_stInfoFeedTPContributorsFOREXScripInfo = new tagInfoFeedTPContributorsFOREXScripInfo();
							
						l_objTickerPlantTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();

						IntPtr l_ptrBuf = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stInfoFeedTPContributorsFOREXScripInfo));

						Marshal.Copy(l_byteBuff, 0, l_ptrBuf, Marshal.SizeOf(l_stInfoFeedTPContributorsFOREXScripInfo));

						l_objStruct = Marshal.PtrToStructure(l_ptrBuf, l_stInfoFeedTPContributorsFOREXScripInfo.GetType());
						l_stInfoFeedTPContributorsFOREXScripInfo = (tagInfoFeedTPContributorsFOREXScripInfo)(l_objStruct);
                        Marshal.DestroyStructure(l_ptrBuf, l_stInfoFeedTPContributorsFOREXScripInfo.GetType());

						ConvertStructToClassInfo(l_stInfoFeedTPContributorsFOREXScripInfo, l_objTickerPlantTPContributorsFOREXScripInfo);

						// Appended in file order without filtering.
						f_objTPContributorsScripMasterList.AddNode(l_objTickerPlantTPContributorsFOREXScripInfo);
							
						Marshal.FreeCoTaskMem(l_ptrBuf);					
					}
					}
					catch (Exception l_objError)
					{	
						l_objError = null;
						return CErrorCodes.TP_FAILURE;
					}
					finally
					{
						if (l_objFileStream != null)
						{
							l_objFileStream.Close();
							l_objFileStream.Dispose();
							l_objFileStream = null;
						}
					}

				}
			}
			else
			{
				// For any other name, a missing file is created empty, so the open below succeeds
				// and the loop reads zero records, returning TP_SUCCESS with nothing added. This
				// step sits outside the try, so if FileMode.CreateNew throws, that exception
				// reaches the caller.
				if (!File.Exists(l_strFilePath))
				{
					// The stream is used only to create the file and is closed and disposed at
					// once, before the file is reopened for reading.
					l_objBinaryWriter = new FileStream(l_strFilePath, FileMode.CreateNew);
					l_objBinaryWriter.Close();
					l_objBinaryWriter.Dispose();
				}

				try
				{
					// read from the binary file
					l_objFileStream = new FileStream(l_strFilePath, FileMode.Open, FileAccess.Read);
			
					// Same one-record buffer as in the singleton branches, but here the stream is
					// opened read-only on the path itself and belongs to this method.
					byte[] l_byteBuff = new byte[Marshal.SizeOf(typeof(tagInfoFeedTPContributorsFOREXScripInfo))];

					Object l_objStruct;
					tagInfoFeedTPContributorsFOREXScripInfo l_stInfoFeedTPContributorsFOREXScripInfo;
					CTickerPlantTPContributorsFOREXScripInfo l_objTickerPlantTPContributorsFOREXScripInfo;
					// Records are read in file order until Read returns 0.
					while (l_objFileStream.Read(l_byteBuff, 0, l_byteBuff.Length) > 0)
					{
						l_stInfoFeedTPContributorsFOREXScripInfo = new tagInfoFeedTPContributorsFOREXScripInfo();
							
						l_objTickerPlantTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();

						IntPtr l_ptrBuf = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stInfoFeedTPContributorsFOREXScripInfo));

						Marshal.Copy(l_byteBuff, 0, l_ptrBuf, Marshal.SizeOf(l_stInfoFeedTPContributorsFOREXScripInfo));

						l_objStruct = Marshal.PtrToStructure(l_ptrBuf, l_stInfoFeedTPContributorsFOREXScripInfo.GetType());
						l_stInfoFeedTPContributorsFOREXScripInfo = (tagInfoFeedTPContributorsFOREXScripInfo)(l_objStruct);
                        Marshal.DestroyStructure(l_ptrBuf, l_stInfoFeedTPContributorsFOREXScripInfo.GetType());

						// The only branch that tests the conversion result. Since that result is
						// always TP_SUCCESS, every record read is appended.
						if(CErrorCodes.TP_SUCCESS == ConvertStructToClassInfo(l_stInfoFeedTPContributorsFOREXScripInfo, l_objTickerPlantTPContributorsFOREXScripInfo))
						{
							f_objTPContributorsScripMasterList.AddNode(l_objTickerPlantTPContributorsFOREXScripInfo);
						}
							
						Marshal.FreeCoTaskMem(l_ptrBuf);					
					}	
				}
				catch (Exception l_objError)
				{	
					// Errors, including a failed open, are reported only as TP_FAILURE; nodes
					// already added stay in the caller's list.
					l_objError = null;
					return CErrorCodes.TP_FAILURE;
				}
				finally
				{
					// On success or failure, the stream this method opened is closed and disposed
					// here.
					if (l_objFileStream != null)
					{
						l_objFileStream.Close();
						l_objFileStream.Dispose();
						l_objFileStream = null;
					}
				}
			}
			// Reached by every branch that did not return earlier, including the name that passed
			// the outer test but matched no inner branch.
			return CErrorCodes.TP_SUCCESS;
		}
		/// <summary>
		/// Walks a record list and routes each record by the instrument type in its header:
		/// forwards go to the forward holder and equity to the spot holder. Records of any other
		/// type, and null nodes, are skipped without effect. The first update failure stops the
		/// walk and returns TP_FAILURE, with the earlier records already applied.
		/// </summary>
		public short LoadTPContributorsScripMasterFileInfo(CLINKLIST f_objTPContributorsScripMasterList)
		{
			CTickerPlantTPContributorsFOREXScripInfo l_objTickerPlantTPContributorsFOREXScripInfo = null;
			


			// The node count is taken once before the loop, and the walk visits exactly that many
			// positions using the list's own traversal.
			int l_nTotalNoOfSymbols = f_objTPContributorsScripMasterList.GetNoOfNodes();
			for (int l_nLoopVariable = 0; l_nLoopVariable < l_nTotalNoOfSymbols; l_nLoopVariable++)
			{			
				// GetFirstNode begins the traversal on the first pass and GetNextNode continues it
				// on every later pass.
				if (l_nLoopVariable == 0)
				{
					l_objTickerPlantTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsScripMasterList.GetFirstNode();
                }
                else
				{
					l_objTickerPlantTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsScripMasterList.GetNextNode();
                }

				// A null node is skipped and does not count as a failure.
				if (null != l_objTickerPlantTPContributorsFOREXScripInfo)
				{
					// Only forwards and equity are handled here; cross currency, MIFOR, MIOIS and
					// TDR records pass through with no effect.
					if(CCommonConstants.INSTRUMENT_TYPE_FORWARDS == l_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType)
					{
						if (CErrorCodes.TP_FAILURE == m_objTPContributorsFWDScripInfo.UpdateTPContributorsFWDScripInfo(l_objTickerPlantTPContributorsFOREXScripInfo))
						{
							CErrorLog.WriteLog("TPContributorsScripInfo.cs", " LoadTPContributorsScripMasterFileInfo()", "UpdateTPContributorsFWDScripInfo() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
							return CErrorCodes.TP_FAILURE;
						}
					}
					else if(CCommonConstants.INSTRUMENT_TYPE_EQUITY == l_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType)
					{
						// Equity records update the spot holder one record at a time through
						// UpdateTPContributorsSpotScripInfo.
						if (CErrorCodes.TP_FAILURE == m_objTPContributorsSpotScripInfo.UpdateTPContributorsSpotScripInfo(l_objTickerPlantTPContributorsFOREXScripInfo))
						{
							CErrorLog.WriteLog("TPContributorsScripInfo.cs", " LoadTPContributorsScripMasterFileInfo()", "UpdateTPContributorsSpotScripInfo() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
							return CErrorCodes.TP_FAILURE;
						}
					}
					
				}
			}
			// Success means every forward or equity record updated its holder; an empty list also
			// returns success.
			return CErrorCodes.TP_SUCCESS;
		}

		/// <summary>
		/// Passes a portfolio to the forward holder, which works on the caller's list by reference.
		/// Any result from the holder other than TP_FAILURE is reported as TP_SUCCESS.
		/// </summary>
		public short GetTPContributorsFWDScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListTPContributorsFWDScripMaster)
		{
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsFWDScripInfo.GetTPContributorsFWDScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListTPContributorsFWDScripMaster))
			{
				return CErrorCodes.TP_FAILURE;
			}
			return CErrorCodes.TP_SUCCESS;
		}

		/// <summary>
		/// This overload looks up one forward record by FT code and composite symbol and has the
		/// holder write it into the caller's existing object; only TP_FAILURE is passed through.
		/// </summary>
		public short GetTPContributorsFWDScripInfo(int f_nFTCode, byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
		{
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsFWDScripInfo.GetTPContributorsFWDScripInfo(f_nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
			{
				return CErrorCodes.TP_FAILURE;
			}
			return CErrorCodes.TP_SUCCESS;
		}

		/// <summary>
		/// Spot version of the portfolio overload. The list is passed by reference, so the spot
		/// holder may hand back a different list object.
		/// </summary>
		public short GetTPContributorsSpotScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListTPContributorsSpotScripMaster)
		{
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsSpotScripInfo.GetTPContributorsSpotScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListTPContributorsSpotScripMaster))
			{
				return CErrorCodes.TP_FAILURE;
			}
			return CErrorCodes.TP_SUCCESS;
		}

		/// <summary>
		/// Spot lookup by FT code and composite symbol into the caller's object; any result other
		/// than TP_FAILURE becomes TP_SUCCESS.
		/// </summary>
		public short GetTPContributorsSpotScripInfo(int f_nFTCode, byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
		{
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsSpotScripInfo.GetTPContributorsSpotScripInfo(f_nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
			{
				return CErrorCodes.TP_FAILURE;
			}
			return CErrorCodes.TP_SUCCESS;
		}

		/// <summary>
		/// Cross currency portfolio query; the caller's list reference goes straight to the holder.
		/// </summary>
		public short GetTPContributorsCrossCurrencyScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListTPContributorsCrossCurrencyScripMaster)
		{
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsCrossCurrencyScripInfo.GetTPContributorsCrossCurrencyScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListTPContributorsCrossCurrencyScripMaster))
			{
				return CErrorCodes.TP_FAILURE;
			}
			return CErrorCodes.TP_SUCCESS;
		}

		/// <summary>
		/// Cross currency single-record lookup, with the same pass-through of TP_FAILURE.
		/// </summary>
		public short GetTPContributorsCrossCurrencyScripInfo(int f_nFTCode, byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
		{
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsCrossCurrencyScripInfo.GetTPContributorsCrossCurrencyScripInfo(f_nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
			{
				return CErrorCodes.TP_FAILURE;
			}
			return CErrorCodes.TP_SUCCESS;
		}

		/// <summary>
		/// MIFOR portfolio query, delegated unchanged apart from reducing the result code.
		/// </summary>
		public short GetTPContributorsFOREXMIFORScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListTPContributorsFOREXMIFORScripMaster)
		{
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsFOREXMIFORScripInfo.GetTPContributorsFOREXMIFORScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListTPContributorsFOREXMIFORScripMaster))
			{
				return CErrorCodes.TP_FAILURE;
			}
			return CErrorCodes.TP_SUCCESS;
		}

		/// <summary>
		/// MIFOR single-record lookup by FT code and composite symbol.
		/// </summary>
		public short GetTPContributorsFOREXMIFORScripInfo(int f_nFTCode, byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
		{
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsFOREXMIFORScripInfo.GetTPContributorsFOREXMIFORScripInfo(f_nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
			{
				return CErrorCodes.TP_FAILURE;
			}
			return CErrorCodes.TP_SUCCESS;
		}

		/// <summary>
		/// MIOIS portfolio query, delegated unchanged apart from reducing the result code.
		/// </summary>
		public short GetTPContributorsFOREXMIOISScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListTPContributorsFOREXMIOISScripMaster)
		{
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsFOREXMIOISScripInfo.GetTPContributorsFOREXMIOISScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListTPContributorsFOREXMIOISScripMaster))
			{
				return CErrorCodes.TP_FAILURE;
			}
			return CErrorCodes.TP_SUCCESS;
		}

		/// <summary>
		/// MIOIS single-record lookup by FT code and composite symbol.
		/// </summary>
		public short GetTPContributorsFOREXMIOISScripInfo(int f_nFTCode, byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
		{
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsFOREXMIOISScripInfo.GetTPContributorsFOREXMIOISScripInfo(f_nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
			{
				return CErrorCodes.TP_FAILURE;
			}
			return CErrorCodes.TP_SUCCESS;
		}

		/// <summary>
		/// TDR portfolio query, delegated unchanged apart from reducing the result code.
		/// </summary>
		public short GetTPContributorsFOREXTDRScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListTPContributorsFOREXTDRScripMaster)
		{
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsFOREXTDRScripInfo.GetTPContributorsFOREXTDRScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListTPContributorsFOREXTDRScripMaster))
			{
				return CErrorCodes.TP_FAILURE;
			}
			return CErrorCodes.TP_SUCCESS;
		}

		/// <summary>
		/// TDR single-record lookup by FT code and composite symbol.
		/// </summary>
		public short GetTPContributorsFOREXTDRScripInfo(int f_nFTCode, byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
		{
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsFOREXTDRScripInfo.GetTPContributorsFOREXTDRScripInfo(f_nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
			{
				return CErrorCodes.TP_FAILURE;
			}
			return CErrorCodes.TP_SUCCESS;
		}

		/// <summary>
		/// Unlike the source list methods, this passes the caller's ArrayList reference straight to
		/// the forward holder, so whatever the holder does to the list or the reference reaches the
		/// caller, even on failure.
		/// </summary>
		public short GetTPContributorFWDSymbol(ref ArrayList f_strArrayList)
		{
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsFWDScripInfo.GetTPContributorFWDSymbol(ref f_strArrayList))
			{
				return CErrorCodes.TP_FAILURE;
			}
			return CErrorCodes.TP_SUCCESS;
		}
		
		/// <summary>
		/// Spot symbols, passed straight to the spot holder by reference.
		/// </summary>
		public short GetTPContributorSpotSymbol(ref ArrayList f_strArrayList)
		{
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsSpotScripInfo.GetTPContributorSpotSymbol(ref f_strArrayList))
			{
				return CErrorCodes.TP_FAILURE;
			}
			return CErrorCodes.TP_SUCCESS;
		}

		/// <summary>
		/// Cross currency symbols, with the same direct pass-through.
		/// </summary>
		public short GetTPContributorCrossCurrencySymbol(ref ArrayList f_strArrayList)
		{
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsCrossCurrencyScripInfo.GetTPContributorCrossCurrencySymbol(ref f_strArrayList))
			{
				return CErrorCodes.TP_FAILURE;
			}
			return CErrorCodes.TP_SUCCESS;
		}

		/// <summary>
		/// MIFOR symbols, with the same direct pass-through.
		/// </summary>
		public short GetTPContributorFOREXMIFORSymbol(ref ArrayList f_strArrayList)
		{
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsFOREXMIFORScripInfo.GetTPContributorFOREXMIFORSymbol(ref f_strArrayList))
			{
				return CErrorCodes.TP_FAILURE;
			}
			return CErrorCodes.TP_SUCCESS;
		}
		/// <summary>
		/// MIOIS symbols, with the same direct pass-through.
		/// </summary>
		public short GetTPContributorFOREXMIOISSymbol(ref ArrayList f_strArrayList)
		{
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsFOREXMIOISScripInfo.GetTPContributorFOREXMIOISSymbol(ref f_strArrayList))
			{
				return CErrorCodes.TP_FAILURE;
			}
			return CErrorCodes.TP_SUCCESS;
		}
		/// <summary>
		/// TDR symbols, with the same direct pass-through.
		/// </summary>
		public short GetTPContributorFOREXTDRSymbol(ref ArrayList f_strArrayList)
		{
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsFOREXTDRScripInfo.GetTPContributorFOREXTDRSymbol(ref f_strArrayList))
			{
				return CErrorCodes.TP_FAILURE;
			}
			return CErrorCodes.TP_SUCCESS;
		}
		/// <summary>
		/// Looks up a forward record by composite symbol alone, with no FT code, and has the holder
		/// write it into the caller's object.
		/// </summary>
		public short GetTPContributorFWDScripInfo(byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
		{
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsFWDScripInfo.GetTPContributorFWDScripInfo(f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
			{
				return CErrorCodes.TP_FAILURE;
			}
			return CErrorCodes.TP_SUCCESS;
		}
		/// <summary>
		/// Spot lookup by composite symbol alone.
		/// </summary>
		public short GetTPContributorSpotScripInfo(byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
		{
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsSpotScripInfo.GetTPContributorSpotScripInfo(f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
			{
				return CErrorCodes.TP_FAILURE;
			}
			return CErrorCodes.TP_SUCCESS;
		}
		/// <summary>
		/// Cross currency lookup by composite symbol alone.
		/// </summary>
		public short GetTPContributorCrossCurrencyScripInfo(byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
		{
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsCrossCurrencyScripInfo.GetTPContributorCrossCurrencyScripInfo(f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
			{
				return CErrorCodes.TP_FAILURE;
			}
			return CErrorCodes.TP_SUCCESS;
		}
		/// <summary>
		/// MIFOR lookup by composite symbol alone.
		/// </summary>
		public short GetTPContributorFOREXMIFORScripInfo(byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
		{
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsFOREXMIFORScripInfo.GetTPContributorFOREXMIFORScripInfo(f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
			{
				return CErrorCodes.TP_FAILURE;
			}
			return CErrorCodes.TP_SUCCESS;
		}
		/// <summary>
		/// MIOIS lookup by composite symbol alone.
		/// </summary>
		public short GetTPContributorFOREXMIOISScripInfo(byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
		{
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsFOREXMIOISScripInfo.GetTPContributorFOREXMIOISScripInfo(f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
			{
				return CErrorCodes.TP_FAILURE;
			}
			return CErrorCodes.TP_SUCCESS;
		}
		/// <summary>
		/// TDR lookup by composite symbol alone.
		/// </summary>
		public short GetTPContributorFOREXTDRScripInfo(byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
		{
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsFOREXTDRScripInfo.GetTPContributorFOREXTDRScripInfo(f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
			{
				return CErrorCodes.TP_FAILURE;
			}
			return CErrorCodes.TP_SUCCESS;
		}

		/// <summary>
		/// Tests whether a file length is a whole multiple of one marshalled record. With a record
		/// size of n, a length of 3n passes and 3n + 1 fails. A length of 0 passes, matching the
		/// empty-file case the reader also treats as success, and a negative exact multiple passes
		/// too, because its remainder is 0.
		/// </summary>
		public short CheckFileSizeIntegrity(long f_nFileSize)
		{
			// Marshal.SizeOf gives the unmanaged record size, the same size the reader uses for
			// its buffer, so the two agree on what one record is.
			if((f_nFileSize % Marshal.SizeOf(typeof(tagInfoFeedTPContributorsFOREXScripInfo))) == 0)
			{
				return CErrorCodes.TP_SUCCESS;
			}
			return CErrorCodes.TP_FAILURE;
		}

		/***********************FTP Download Methods***************************/
		public short InitializeTPContributorsFWDScripMasterFTPFileInfo(string f_strFileName)
		{
			// Stages a downloaded forward file. The file is read as at start-up, its records are
			// copied into the pending forward list, and then the temp forward holder runs its time
			// pass with TRANSFER_TYPE_FTP. The main forward holder is not touched until
			// AddOrUpdateTempToMainTPContributorsFWDScripFileInfo runs.
			CLINKLIST l_objTPContributorsScripMasterList = new CLINKLIST();

			if (CErrorCodes.TP_FAILURE == GetTPContributorsScripMasterFileInfo(f_strFileName, l_objTPContributorsScripMasterList))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " InitializeTPContributorsFWDScripMasterFTPFileInfo()", " GetTPContributorsScripMasterFileInfo() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}
			// The copy is taken before the time pass, so the pending list is filled even if the
			// time pass then fails.
			m_objLinkListForTempFWDRecords.CopyList(l_objTPContributorsScripMasterList);
			
						
			// The temp holder receives the list, not the main one, and the
			// GetTempTPContributorsFWD...LastUpdateTime getters read from it.
			if (CErrorCodes.TP_FAILURE == m_objTempTPContributorsFWDScripInfo.ModifyTimeParamForDownLoadTPContributorsFWDScripMasterFileInfo(l_objTPContributorsScripMasterList, TransferType.TRANSFER_TYPE_FTP))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " InitializeTPContributorsSpotScripMasterFTPFileInfo()", " ModifyTimeParamForDownLoadTPContributorsFWDScripMasterFileInfo() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}
			// Only the local list is cleared here; the pending list is a separate CLINKLIST and is
			// left for the later merge.
			l_objTPContributorsScripMasterList.DeleteAllNodes();
			return CErrorCodes.TP_SUCCESS;
		}

		/// <summary>
		/// Spot staging: reads the file, copies the records into the pending spot list, then runs
		/// the temp spot holder's time pass with TRANSFER_TYPE_FTP.
		/// </summary>
		public short InitializeTPContributorsSpotScripMasterFTPFileInfo(string f_strFileName)
		{
			CLINKLIST l_objTPContributorsScripMasterList = new CLINKLIST();

			if (CErrorCodes.TP_FAILURE == GetTPContributorsScripMasterFileInfo(f_strFileName, l_objTPContributorsScripMasterList))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " InitializeTPContributorsSpotScripMasterFTPFileInfo()", " GetTPContributorsScripMasterFileInfo() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}
			
			// The pending spot list is filled here and later drained by
			// AddOrUpdateTempToMainTPContributorsSpotScripFileInfo.
			m_objLinkListForTempSpotRecords.CopyList(l_objTPContributorsScripMasterList);
			
						
			if (CErrorCodes.TP_FAILURE == m_objTempTPContributorsSpotScripInfo.ModifyTimeParamForDownLoadTPContributorsSpotScripMasterFileInfo(l_objTPContributorsScripMasterList, TransferType.TRANSFER_TYPE_FTP))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " InitializeTPContributorsSpotScripMasterFTPFileInfo()", " ModifyTimeParamForDownLoadTPContributorsSpotScripMasterFileInfo() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}
			l_objTPContributorsScripMasterList.DeleteAllNodes();
			return CErrorCodes.TP_SUCCESS;
		}

		/// <summary>
		/// Cross currency staging. With its file name, the "USDINRCOMP" filter applies during the
		/// read, so filtered records never reach the pending list.
		/// </summary>
		public short InitializeTPContributorsCrossCurrencyScripMasterFTPFileInfo(string f_strFileName)
		{
			CLINKLIST l_objTPContributorsScripMasterList = new CLINKLIST();

			if (CErrorCodes.TP_FAILURE == GetTPContributorsScripMasterFileInfo(f_strFileName, l_objTPContributorsScripMasterList))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " InitializeTPContributorsCrossCurrencyScripMasterFTPFileInfo()", " GetTPContributorsScripMasterFileInfo() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}
			// Copies the filtered records into the pending cross currency list before the time
			// pass.
			m_objLinkListForTempCrossCurrencyRecords.CopyList(l_objTPContributorsScripMasterList);
						
						
			if (CErrorCodes.TP_FAILURE == m_objTempTPContributorsCrossCurrencyScripInfo.ModifyTimeParamForDownLoadTPContributorsCrossCurrencyScripMasterFileInfo(l_objTPContributorsScripMasterList, TransferType.TRANSFER_TYPE_FTP))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " InitializeTPContributorsSpotScripMasterFTPFileInfo()", " ModifyTimeParamForDownLoadTPContributorsCrossCurrencyScripMasterFileInfo() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}
			l_objTPContributorsScripMasterList.DeleteAllNodes();
			return CErrorCodes.TP_SUCCESS;
		}
		/// <summary>
		/// MIFOR staging, with the same composite-symbol filter on read as cross currency.
		/// </summary>
		public short InitializeTPContributorsFOREXMIFORScripMasterFTPFileInfo(string f_strFileName)
		{
			CLINKLIST l_objTPContributorsScripMasterList = new CLINKLIST();

			if (CErrorCodes.TP_FAILURE == GetTPContributorsScripMasterFileInfo(f_strFileName, l_objTPContributorsScripMasterList))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " InitializeTPContributorsFOREXMIFORScripMasterFTPFileInfo()", " GetTPContributorsScripMasterFileInfo() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}
			
			// The pending MIFOR list is filled here; a failed time pass below still leaves it
			// filled.
			m_objLinkListForTempFOREXMIFORRecords.CopyList(l_objTPContributorsScripMasterList);
			
						
			if (CErrorCodes.TP_FAILURE == m_objTempTPContributorsFOREXMIFORScripInfo.ModifyTimeParamForDownLoadTPContributorsFOREXMIFORScripMasterFileInfo(l_objTPContributorsScripMasterList, TransferType.TRANSFER_TYPE_FTP))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " InitializeTPContributorsFOREXMIFORScripMasterFTPFileInfo()", " ModifyTimeParamForDownLoadTPContributorsFOREXMIFORScripMasterFileInfo() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}
			l_objTPContributorsScripMasterList.DeleteAllNodes();
			return CErrorCodes.TP_SUCCESS;
		}
		/// <summary>
		/// MIOIS staging; every record read is staged.
		/// </summary>
		public short InitializeTPContributorsFOREXMIOISScripMasterFTPFileInfo(string f_strFileName)
		{
			CLINKLIST l_objTPContributorsScripMasterList = new CLINKLIST();

			if (CErrorCodes.TP_FAILURE == GetTPContributorsScripMasterFileInfo(f_strFileName, l_objTPContributorsScripMasterList))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " InitializeTPContributorsFOREXMIOISScripMasterFTPFileInfo()", " GetTPContributorsScripMasterFileInfo() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}
			
			// The pending MIOIS list is filled before the time pass.
			m_objLinkListForTempFOREXMIOISRecords.CopyList(l_objTPContributorsScripMasterList);
						
						
			if (CErrorCodes.TP_FAILURE == m_objTempTPContributorsFOREXMIOISScripInfo.ModifyTimeParamForDownLoadTPContributorsFOREXMIOISScripMasterFileInfo(l_objTPContributorsScripMasterList, TransferType.TRANSFER_TYPE_FTP))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " InitializeTPContributorsFOREXMIOISScripMasterFTPFileInfo()", " ModifyTimeParamForDownLoadTPContributorsFOREXMIOISScripMasterFileInfo() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}
			
			l_objTPContributorsScripMasterList.DeleteAllNodes();
			return CErrorCodes.TP_SUCCESS;
		}
		/// <summary>
		/// TDR staging; every record read is staged.
		/// </summary>
		public short InitializeTPContributorsFOREXTDRScripMasterFTPFileInfo(string f_strFileName)
		{
			CLINKLIST l_objTPContributorsScripMasterList = new CLINKLIST();

			if (CErrorCodes.TP_FAILURE == GetTPContributorsScripMasterFileInfo(f_strFileName, l_objTPContributorsScripMasterList))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " InitializeTPContributorsFOREXTDRScripMasterFTPFileInfo()", " GetTPContributorsScripMasterFileInfo() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}
			
			
			// The pending TDR list is filled before the time pass with TRANSFER_TYPE_FTP.
			m_objLinkListForTempFOREXTDRRecords.CopyList(l_objTPContributorsScripMasterList);
						
						
			if (CErrorCodes.TP_FAILURE == m_objTempTPContributorsFOREXTDRScripInfo.ModifyTimeParamForDownLoadTPContributorsFOREXTDRScripMasterFileInfo(l_objTPContributorsScripMasterList, TransferType.TRANSFER_TYPE_FTP))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " InitializeTPContributorsFOREXTDRScripMasterFTPFileInfo()", " ModifyTimeParamForDownLoadTPContributorsFOREXTDRScripMasterFileInfo() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}
			l_objTPContributorsScripMasterList.DeleteAllNodes();
			return CErrorCodes.TP_SUCCESS;
		}
		/// <summary>
		/// Merges the pending forward records into the main forward holder in three steps: it
		/// registers them with AddInChangeRecordsHash, loads them with TRANSFER_TYPE_UPDATE, then
		/// empties the pending list. If either step fails, the list is kept, so calling again
		/// retries with the same records and the change registration runs again for them.
		/// </summary>
		public short AddOrUpdateTempToMainTPContributorsFWDScripFileInfo()
		{
			// Change registration comes before the load, so a load failure after it leaves the
			// records registered but not loaded.
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsFWDScripInfo.AddInChangeRecordsHash(m_objLinkListForTempFWDRecords))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " AddOrUpdateTempToMainTPContributorsFWDScripFileInfo()", "AddInChangeRecordsHash() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}
			
			// TRANSFER_TYPE_UPDATE marks this as a merge into existing data, as opposed to the
			// TRANSFER_TYPE_INIT start-up load.
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsFWDScripInfo.LoadTPContributorsFWDScripMasterFileInfo(m_objLinkListForTempFWDRecords, TransferType.TRANSFER_TYPE_UPDATE))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " AddOrUpdateTempToMainTPContributorsFWDScripFileInfo()", "LoadTPContributorsFWDScripMasterFileInfo() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}
			// The pending list is emptied only after both steps succeed. If the pending list is
			// already empty, both steps receive zero records.
			m_objLinkListForTempFWDRecords.DeleteAllNodes();
			return CErrorCodes.TP_SUCCESS;
		}

		/// <summary>
		/// Spot merge, in the same order: change registration, update load, then clearing the
		/// pending spot list on success.
		/// </summary>
		public short AddOrUpdateTempToMainTPContributorsSpotScripFileInfo()
		{
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsSpotScripInfo.AddInChangeRecordsHash(m_objLinkListForTempSpotRecords))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " AddOrUpdateTempToMainTPContributorsSpotScripFileInfo()", "AddInChangeRecordsHash() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}
			
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsSpotScripInfo.LoadTPContributorSpotScripMasterFileInfo(m_objLinkListForTempSpotRecords, TransferType.TRANSFER_TYPE_UPDATE))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " AddOrUpdateTempToMainTPContributorsSpotScripFileInfo()", "LoadTPContributorSpotScripMasterFileInfo() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}
			m_objLinkListForTempSpotRecords.DeleteAllNodes();
			return CErrorCodes.TP_SUCCESS;
		}


		/// <summary>
		/// Cross currency merge, with the same two-step order and the same clear-on-success rule.
		/// </summary>
		public short AddOrUpdateTempToMainTPContributorsCrossCurrencyScripFileInfo()
		{
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsCrossCurrencyScripInfo.AddInChangeRecordsHash(m_objLinkListForTempCrossCurrencyRecords))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " AddOrUpdateTempToMainTPContributorsCrossCurrencyScripFileInfo()", "AddInChangeRecordsHash() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}
			
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsCrossCurrencyScripInfo.LoadTPContributorsCrossCurrencyScripMasterFileInfo(m_objLinkListForTempCrossCurrencyRecords, TransferType.TRANSFER_TYPE_UPDATE))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " AddOrUpdateTempToMainTPContributorsCrossCurrencyScripFileInfo()", "LoadTPContributorsCrossCurrencyScripMasterFileInfo() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}
			m_objLinkListForTempCrossCurrencyRecords.DeleteAllNodes();
			return CErrorCodes.TP_SUCCESS;
		}
		/// <summary>
		/// MIFOR merge, following the same sequence and clearing the pending MIFOR list only on
		/// success.
		/// </summary>
		public short AddOrUpdateTempToMainTPContributorsFOREXMIFORScripFileInfo()
		{
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsFOREXMIFORScripInfo.AddInChangeRecordsHash(m_objLinkListForTempFOREXMIFORRecords))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " AddOrUpdateTempToMainTPContributorsFOREXMIFORScripFileInfo()", "AddInChangeRecordsHash() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}
			
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsFOREXMIFORScripInfo.LoadTPContributorsFOREXMIFORScripMasterFileInfo(m_objLinkListForTempFOREXMIFORRecords, TransferType.TRANSFER_TYPE_UPDATE))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " AddOrUpdateTempToMainTPContributorsFOREXMIFORScripFileInfo()", "LoadTPContributorsFOREXMIFORScripMasterFileInfo() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}
			m_objLinkListForTempFOREXMIFORRecords.DeleteAllNodes();
			return CErrorCodes.TP_SUCCESS;
		}
		/// <summary>
		/// MIOIS merge, following the same sequence and clearing the pending MIOIS list only on
		/// success.
		/// </summary>
		public short AddOrUpdateTempToMainTPContributorsFOREXMIOISScripFileInfo()
		{
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsFOREXMIOISScripInfo.AddInChangeRecordsHash(m_objLinkListForTempFOREXMIOISRecords))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " AddOrUpdateTempToMainTPContributorsFOREXMIOISScripFileInfo()", "AddInChangeRecordsHash() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}
			
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsFOREXMIOISScripInfo.LoadTPContributorsFOREXMIOISScripMasterFileInfo(m_objLinkListForTempFOREXMIOISRecords, TransferType.TRANSFER_TYPE_UPDATE))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " AddOrUpdateTempToMainTPContributorsFOREXMIOISScripFileInfo()", "LoadTPContributorsFOREXMIOISScripMasterFileInfo() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}
			m_objLinkListForTempFOREXMIOISRecords.DeleteAllNodes();
			return CErrorCodes.TP_SUCCESS;
		}
		/// <summary>
		/// TDR merge, following the same sequence; if either step fails, the pending TDR list
		/// survives for a retry.
		/// </summary>
		public short AddOrUpdateTempToMainTPContributorsFOREXTDRScripFileInfo()
		{
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsFOREXTDRScripInfo.AddInChangeRecordsHash(m_objLinkListForTempFOREXTDRRecords))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " AddOrUpdateTempToMainTPContributorsFOREXTDRScripFileInfo()", "AddInChangeRecordsHash() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}
			
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsFOREXTDRScripInfo.LoadTPContributorsFOREXTDRScripMasterFileInfo(m_objLinkListForTempFOREXTDRRecords, TransferType.TRANSFER_TYPE_UPDATE))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " AddOrUpdateTempToMainTPContributorsFOREXTDRScripFileInfo()", "LoadTPContributorsFOREXTDRScripMasterFileInfo() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}
			m_objLinkListForTempFOREXTDRRecords.DeleteAllNodes();
			return CErrorCodes.TP_SUCCESS;
		}

		/// <summary>
		/// Returns the latest update time as kept by the main forward holder, straight from the
		/// holder with no status code.
		/// </summary>
		public int GetTPContributorsFWDMaxLastUpdateTime()
		{
			return m_objTPContributorsFWDScripInfo.GetMaxLastUpdateTime();
		}
		/// <summary>
		/// Returns the same figure from the temp forward holder, which in this class is fed only by
		/// InitializeTPContributorsFWDScripMasterFTPFileInfo.
		/// </summary>
		public int GetTempTPContributorsFWDMaxLastUpdateTime()
		{
			return m_objTempTPContributorsFWDScripInfo.GetMaxLastUpdateTime();
		}
		/// <summary>
		/// Returns the earliest update time from the temp forward holder; together with the max
		/// getter it gives the time range of the staged download.
		/// </summary>
		public int GetTempTPContributorsFWDMinLastUpdateTime()
		{
			return m_objTempTPContributorsFWDScripInfo.GetMinLastUpdateTime();
		}
		/// <summary>
		/// Spot main max, followed by the temp max and min getters, each read directly from its
		/// holder.
		/// </summary>
		public int GetTPContributorsSpotMaxLastUpdateTime()
		{
			return m_objTPContributorsSpotScripInfo.GetMaxLastUpdateTime();
		}
		public int GetTempTPContributorsSpotMaxLastUpdateTime()
		{
			return m_objTempTPContributorsSpotScripInfo.GetMaxLastUpdateTime();
		}
		public int GetTempTPContributorsSpotMinLastUpdateTime()
		{
			return m_objTempTPContributorsSpotScripInfo.GetMinLastUpdateTime();
		}
		/// <summary>
		/// Cross currency main max, followed by the temp max and min getters.
		/// </summary>
		public int GetTPContributorsCrossCurrencyMaxLastUpdateTime()
		{
			return m_objTPContributorsCrossCurrencyScripInfo.GetMaxLastUpdateTime();
		}
		public int GetTempTPContributorsCrossCurrencyMaxLastUpdateTime()
		{
			return m_objTempTPContributorsCrossCurrencyScripInfo.GetMaxLastUpdateTime();
		}
		public int GetTempTPContributorsCrossCurrencyMinLastUpdateTime()
		{
			return m_objTempTPContributorsCrossCurrencyScripInfo.GetMinLastUpdateTime();
		}
		/// <summary>
		/// MIFOR main max, followed by the temp max and min getters.
		/// </summary>
		public int GetTPContributorsFOREXMIFORMaxLastUpdateTime()
		{
			return m_objTPContributorsFOREXMIFORScripInfo.GetMaxLastUpdateTime();
		}
		public int GetTempTPContributorsFOREXMIFORMaxLastUpdateTime()
		{
			return m_objTempTPContributorsFOREXMIFORScripInfo.GetMaxLastUpdateTime();
		}
		public int GetTempTPContributorsFOREXMIFORMinLastUpdateTime()
		{
			return m_objTempTPContributorsFOREXMIFORScripInfo.GetMinLastUpdateTime();
		}
		/// <summary>
		/// The MIOIS and TDR main max getters come first, followed by the temp max and min getters
		/// for each.
		/// </summary>
		public int GetTPContributorsFOREXMIOISMaxLastUpdateTime()
		{
			return m_objTPContributorsFOREXMIOISScripInfo.GetMaxLastUpdateTime();
		}
		public int GetTPContributorsFOREXTDRMaxLastUpdateTime()
		{
			return m_objTPContributorsFOREXTDRScripInfo.GetMaxLastUpdateTime();
		}
		public int GetTempTPContributorsFOREXMIOISMaxLastUpdateTime()
		{
			return m_objTempTPContributorsFOREXMIOISScripInfo.GetMaxLastUpdateTime();
		}
		public int GetTempTPContributorsFOREXMIOISMinLastUpdateTime()
		{
			return m_objTempTPContributorsFOREXMIOISScripInfo.GetMinLastUpdateTime();
		}
		public int GetTempTPContributorsFOREXTDRMaxLastUpdateTime()
		{
			return m_objTempTPContributorsFOREXTDRScripInfo.GetMaxLastUpdateTime();
		}
		public int GetTempTPContributorsFOREXTDRMinLastUpdateTime()
		{
			return m_objTempTPContributorsFOREXTDRScripInfo.GetMinLastUpdateTime();
		}

		/// <summary>
		/// Asks the forward holder to write its records; a failure is logged here and returned, and
		/// success passes through.
		/// </summary>
		public short WriteTPContributorsFWDScrip()
		{
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsFWDScripInfo.WriteTPContributorsFWDScrip())
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " WriteTPContributorsFWDScrip()", " WriteTPContributorsFWDScrip() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}
			return CErrorCodes.TP_SUCCESS;
		}

		/// <summary>
		/// Asks the spot holder to write its records; a failure is logged and returned.
		/// </summary>
		public short WriteTPContributorsSpotScrip()
		{
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsSpotScripInfo.WriteTPContributorsSpotScrip())
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " WriteTPContributorsSpotScrip()", " WriteTPContributorsSpotScrip() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}
			return CErrorCodes.TP_SUCCESS;
		}
		/// <summary>
		/// Asks the cross currency holder to write its records; a failure is logged and returned.
		/// </summary>
		public short WriteTPContributorsCrossCurrencyScrip()
		{
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsCrossCurrencyScripInfo.WriteTPContributorsCrossCurrencyScrip())
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " WriteTPContributorsCrossCurrencyScrip()", " WriteTPContributorsCrossCurrencyScrip() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}
			return CErrorCodes.TP_SUCCESS;
		}
		/// <summary>
		/// Asks the MIFOR holder to write its records; a failure is logged and returned.
		/// </summary>
		public short WriteTPContributorsFOREXMIFORScrip()
		{
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsFOREXMIFORScripInfo.WriteTPContributorsFOREXMIFORScrip())
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " WriteTPContributorsFOREXMIFORScrip()", " WriteTPContributorsFOREXMIFORScrip() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}
			return CErrorCodes.TP_SUCCESS;
		}
		/// <summary>
		/// Asks the MIOIS holder to write its records; a failure is logged and returned.
		/// </summary>
		public short WriteTPContributorsFOREXMIOISScrip()
		{
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsFOREXMIOISScripInfo.WriteTPContributorsFOREXMIOISScrip())
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " WriteTPContributorsFOREXMIOISScrip()", " WriteTPContributorsFOREXMIOISScrip() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}
			return CErrorCodes.TP_SUCCESS;
		}
		/// <summary>
		/// Asks the TDR holder to write its records; a failure is logged and returned.
		/// </summary>
		public short WriteTPContributorsFOREXTDRScrip()
		{
			if (CErrorCodes.TP_FAILURE == m_objTPContributorsFOREXTDRScripInfo.WriteTPContributorsFOREXTDRScrip())
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " WriteTPContributorsFOREXTDRScrip()", " WriteTPContributorsFOREXTDRScrip() Failed.", CErrorCodes.ERROR_LEVEL_DEBUGLOG);
				return CErrorCodes.TP_FAILURE;
			}
			return CErrorCodes.TP_SUCCESS;
		}

		/// <summary>
		/// Cleanup reaches only the main cross currency holder; the temp holder and the pending
		/// list for this kind are left as they are.
		/// </summary>
		public void CleanUPCrossCurrency()
		{
			m_objTPContributorsCrossCurrencyScripInfo.Cleanup();
		}
		/// <summary>
		/// Cleans up only the main spot holder.
		/// </summary>
		public void CleanUpSpot()
		{
			m_objTPContributorsSpotScripInfo.Cleanup();
		}
		/// <summary>
		/// Cleans up only the main MIOIS holder.
		/// </summary>
		public void CleanUPFOREXMIOIS()
		{
			m_objTPContributorsFOREXMIOISScripInfo.Cleanup();
		}
		/// <summary>
		/// Cleans up only the main forward holder.
		/// </summary>
		public void CleanUpFwd()
		{
			m_objTPContributorsFWDScripInfo.Cleanup();
		}
		/// <summary>
		/// Cleans up only the main MIFOR holder.
		/// </summary>
		public void CleanUpFOREXMIFOR()
		{
			m_objTPContributorsFOREXMIFORScripInfo.Cleanup();
		}
		/// <summary>
		/// Cleans up only the main TDR holder; no method here resets the temp holders or the
		/// pending lists.
		/// </summary>
		public void CleanUpFOREXTDR()
		{
			m_objTPContributorsFOREXTDRScripInfo.Cleanup();
		}

	}
}
